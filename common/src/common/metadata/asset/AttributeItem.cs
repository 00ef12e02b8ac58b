using System;
using com.ms.vjsharp.lang;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> This class provides an abstraction over the selrorex.common.metadata.Attribute
	/// class. Clients use this abstraction to manipulate the attributes in the
	/// metadata schema for a given asset. Attribute manipulation is done 
	/// through the Item interface methods.
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/common/metadata/asset/Item;")]
	public class AttributeItem : Item
	{
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static System.String COPYRIGHT;

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Every Item call is delegated to this attribute; the wrapper keeps no state of its own.
		/// </summary>
		private Attribute iv_attribute;
		
		/// <summary> Construct an AttributeItem. </summary>
		/// <param name="attribute">the backing store
		/// </param>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public AttributeItem(Attribute attribute)
		{
			// The attribute is held by reference, so changes made through the Item are seen by the
			// schema element and the reverse.
			iv_attribute = attribute;
		}
		
		/// <summary> Get the valid values from the schema.</summary>
		/// <returns> valid values
		/// </returns>
		public virtual java.util.Vector getValidValues()
		{
			return iv_attribute.getValidValues();
		}
		
		/// <summary> Indicates that this attribute has a fixed value.</summary>
		/// <returns> whether the attribute is fixed
		/// </returns>
		public virtual bool isFixed()
		{
			return iv_attribute.isFixed();
		}
		
		/// <summary> Indicates whether the value is valid.</summary>
		/// <returns> whether the value is valid
		/// </returns>
		public virtual bool isValid()
		{
			return iv_attribute.isValid();
		}
		
		/// <summary> Provides help text.</summary>
		/// <returns> help text
		/// </returns>
		public virtual System.String getHelpText()
		{
			return iv_attribute.getHelpText();
		}
		
		/// <summary> Gets the maximum length of the value.</summary>
		/// <returns> maximum length
		/// </returns>
		public virtual int getMaxLength()
		{
			return iv_attribute.getMaxLength();
		}
		
		/// <summary> Indicates whether the value is mandatory.</summary>
		/// <returns> mandatoriness
		/// </returns>
		public virtual bool isMandatory()
		{
			return iv_attribute.isMandatory();
		}
		
		/// <summary> Indicates whether the value can be multi-lined.</summary>
		/// <returns> whether multiple lines are allowed
		/// </returns>
		public virtual bool isMultiLine()
		{
			return iv_attribute.isMultiLine();
		}
	}
}
