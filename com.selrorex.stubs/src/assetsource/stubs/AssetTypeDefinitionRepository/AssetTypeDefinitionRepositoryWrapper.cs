/*
 * Converts asset type definitions between the external model class and the wire-level
 * AssetTypeDefinition class, singly or in batches. Encoding copies the four string fields and
 * turns the constraint template name collection into a string array. Decoding turns that array
 * back into a java.util.ArrayList. The batch methods call the single-item methods in order.
 */
using System;

namespace com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository
{
	
	public class AssetTypeDefinitionRepositoryWrapper
	{

		public AssetTypeDefinitionRepositoryWrapper()
		{
		}
		
		public static AssetTypeDefinition EncodeAssetTypeDefinition(com.selrorex.external.assetsource.AssetTypeDefinition src)
		{
			if(src == null)
				return null;
			// The array is sized from the collection's underlying ArrayList and filled from its
			// iterator, so both must report the same elements; for names "a" and "b" the size is 2
			// and the array becomes {"a", "b"}. A null name collection throws here, and each
			// element must be a string.
			string[] assignCriteria = new string[((java.util.ArrayList)src.iv_ConstraintTemplateNames.iv_arrayList).size()];
			java.util.Iterator x = src.iv_ConstraintTemplateNames.iterator();
			int i=0;
			while(x.hasNext())
			{
				assignCriteria[i]=(string)x.next();
				++i;
			}
			AssetTypeDefinition assettypedefinition = new AssetTypeDefinition();
			assettypedefinition.iv_libraryId = src.iv_libraryId;
			assettypedefinition.iv_name = src.iv_name;
			assettypedefinition.iv_description = src.iv_description;
			assettypedefinition.iv_defaultConstraintTemplateName = src.iv_defaultConstraintTemplateName;
			assettypedefinition.iv_ConstraintTemplateNames = assignCriteria;
			return assettypedefinition;
		}
		
		public static com.selrorex.external.assetsource.AssetTypeDefinition DecodeAssetTypeDefinition(AssetTypeDefinition src)
		{
			if(src == null)
				return null;
			java.util.ArrayList assignCriteria = new java.util.ArrayList();
			// A wire definition sent with no names decodes to an empty list of names.
			for(int i = 0; src.iv_ConstraintTemplateNames != null && i < src.iv_ConstraintTemplateNames.Length; i++)
				assignCriteria.add(src.iv_ConstraintTemplateNames[i]);

			return new com.selrorex.external.assetsource.AssetTypeDefinition(src.iv_libraryId, src.iv_name, src.iv_description, src.iv_defaultConstraintTemplateName, assignCriteria);
		}

		/// <summary>
		/// Null input gives an empty collection, whereas EncodeAssetTypeDefinitions returns null
		/// for null input.
		/// </summary>
		public static java.util.Collection DecodeAssetTypeDefinitions(Object[] src)
		{
			if(src == null)
				return new java.util.ArrayList();
			AssetTypeDefinition _js;
			java.util.Collection wr = new java.util.ArrayList();
			for(int i = 0; i < src.Length; i++)
			{
				_js = (AssetTypeDefinition)src[i];
				wr.add(DecodeAssetTypeDefinition(_js));
			}

			return wr;
		}

		public static AssetTypeDefinition[] EncodeAssetTypeDefinitions(com.selrorex.common.ArrayListImpl src)
		{
			if(src == null)
				return null;
			AssetTypeDefinition[] enc = new AssetTypeDefinition[src.size()];
			for(int i = 0; i < enc.Length; i++)
				enc[i] = EncodeAssetTypeDefinition((com.selrorex.external.assetsource.AssetTypeDefinition)src.get(i));

			return enc;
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
