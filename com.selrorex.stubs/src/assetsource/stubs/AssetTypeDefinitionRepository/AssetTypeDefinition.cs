/*
 * Holds one asset type definition as XmlSerializer reads and writes it in the service namespace.
 * Every member is marked nullable, so a null field is written as an element with xsi:nil rather
 * than left out.
 */
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository
{
	[XmlType(Namespace="http://services.example/types")]
	public class AssetTypeDefinition
	{
		[XmlElement(IsNullable=true)]
		public string iv_name;

		[XmlElement(IsNullable=true)]
		public string iv_libraryId;

		[XmlElement(IsNullable=true)]
		public string iv_defaultConstraintTemplateName;

		[XmlArray(IsNullable=true)]
		public string[] iv_ConstraintTemplateNames;

		[XmlElement(IsNullable=true)]
		public string iv_description;

		public AssetTypeDefinition()
		{
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}

}
