using System;

namespace com.selrorex.common.metadata.asset
{
	
	/// <summary> This class is the representation of a User Defined Classifier.
	/// </summary>
	
	public class UserDefinedClassifier:Classifier
	{
		public static System.String COPYRIGHT = CopyrightInfo.COPYRIGHT_STRING_FULL;

        /* The summary object containing this Classifier. */
        public AssetMetadata iv_parent;
		
		/// <summary> Set the name of the user defined classifier (checks for duplication with predefined classifiers), invokes backing element.
		/// 
		/// </summary>
		/// <param name="name">the name of the user defined classifier
		/// 
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the new name is not valid </throws>
		/// <throws>  MetadataSchemaConflictException if new name is same as name of a predefined classifier</throws>
		public virtual void  setName(System.String name)
		{
			// The parent decides validity; a name clash with a predefined classifier is reported
			// as a schema conflict, not a value error.
			if (!iv_parent.isValidUserDefinedClassifierName(name))
			{
				throw new MetadataSchemaConflictException("Cannot create user-defined classifier with the " + "same name as a predefined classifier ('" + name + "')");
			}
			
			// Format checks apply only after the clash check, so a clashing name never reaches the
			// attribute.
			iv_name_attr.setValueWithValidation(name);
		}
		
		/// <summary> Set the model type of this user defined
		/// classifier
		/// 
		/// </summary>
		/// <param name="type">the model type
		/// 
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the new type is not valid </throws>
		public virtual void  setType(System.String type)
		{
			iv_type_attr.setValueWithValidation(type);
		}
		
		//-------------------------------------------------------------------------
		
		public UserDefinedClassifier(Element e, AssetMetadata parent) : base(e)
		{
			InitBlock();
			// iv_parent must be set before setName is called, which dereferences it.
			this.iv_parent = parent;
		}
		
		//-------------------------------------------------------------------------
		
		void  InitBlock()
		{
			iv_parent = null;
		}
	}
}
