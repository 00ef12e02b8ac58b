using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> This class provides an abstraction over the
	/// selrorex.common.metadata.Element class when it is used to represent
	/// a classifier in a metadata schema for assets. Clients use this abstraction
	/// to manipulate classifiers in the metadata schema for a given asset.
	/// Manipulation includes adding new classifiers to the schema as well as
	/// modifying existing classifiers, i.e. setting their values.
	/// 
	/// </summary>
	public class Classifier : System.Object
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		[com.ms.vjsharp.cor.JavaFlags(28)]
		public static System.String CLASSIFIER_NAME;
		[com.ms.vjsharp.cor.JavaFlags(28)]
		public static System.String CLASSIFIER_TYPE;
		[com.ms.vjsharp.cor.JavaFlags(28)]
		public static System.String CLASSIFIER_VALUE;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String BOOLEAN_TYPE;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String STRING_TYPE;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String DECIMAL_TYPE;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String DATE_TYPE;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public Element iv_element;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public Attribute iv_name_attr;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public Attribute iv_value_attr;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public Attribute iv_type_attr;
		
		/// <summary> Construct a Classifier.
		/// 
		/// </summary>
		/// <param name="element">the element backing the classifier.
		/// </param>
		public Classifier(Element element)
		{
			// Resets all fields to null before they are read from the element, so a missing
			// attribute leaves its field null.
			Classifier enclosingInstance = this;
			enclosingInstance.assignFinalFields();
			iv_element = element;
			// Any of these attributes may be absent; the getters below that dereference them then
			// throw.
			iv_name_attr = (Attribute) iv_element.getAttribute("name");
			iv_value_attr = (Attribute) iv_element.getAttribute("value");
			iv_type_attr = (Attribute) iv_element.getAttribute("type");
		}
		
		public virtual System.String getName()
		{
			return iv_name_attr.getValue();
		}
		
		/// <summary> Gets the classifier name item.
		/// 
		/// </summary>
		/// <returns> classifier name item.
		/// </returns>
		public virtual Item getNameItem()
		{
			return new AttributeItem(iv_name_attr);
		}
		
		/// <summary> Returns classifier display name.
		/// Uses underlying element to get the display name. If the method returns
		/// an empty string, the actual element name is returned.
		/// 
		/// </summary>
		/// <returns> the Classifier's display name.
		/// </returns>
		public virtual System.String getDisplayName()
		{
			System.String displayName = iv_element.getDisplayName();
			// Both null and empty display names fall back to the name attribute.
			if (displayName == null || displayName.Length == 0)
			{
				return getName();
			}
			return displayName;
		}
		
		/// <summary> Gets the classifier type.
		/// 
		/// </summary>
		/// <returns> classifier type.
		/// </returns>
		public virtual System.String getType()
		{
			return iv_type_attr.getValue();
		}
		
		/// <summary> Gets the classifier type item.
		/// 
		/// </summary>
		/// <returns> classifier type item.
		/// </returns>
		public virtual Item getTypeItem()
		{
			return new AttributeItem(iv_type_attr);
		}
		
		/// <summary> Gets the classifier value item.
		/// 
		/// </summary>
		/// <returns> classifier value item.
		/// </returns>
		public virtual Item getValueItem()
		{
			return new AttributeItem(iv_value_attr);
		}
		
		/// <summary> Checks if more classifiers can be added by the client.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if more classifiers can be added.
		/// </returns>
		public virtual bool canAddMore()
		{
			// Asks the parent element whether another child with this name and schema type is
			// allowed; a classifier with no parent element cannot answer.
			return ((Element) iv_element.getParent()).isChildAllowed(getName(), getSchemaTypeName());
		}
		
		/// <summary> Checks if this classifier is mandatory.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if mandatory.
		/// 
		/// </returns>
		public virtual bool isMandatory()
		{
			return iv_element.isMandatory();
		}
		
		/// <summary> Checks if this classifier is ordinal.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if ordinal.
		/// </returns>
		public virtual bool isOrdinal()
		{
			return iv_value_attr.isOrdinal();
		}
		
		/// <summary> Test whether this classifier is unique.
		/// 
		/// </summary>
		/// <returns> unique.
		/// </returns>
		public virtual bool isUnique()
		{
			return iv_value_attr.isUnique();
		}
		
		/// <summary> Gets the classifier value.
		/// 
		/// </summary>
		/// <returns> classifier value.
		/// </returns>
		public virtual System.String getValue()
		{
			return iv_value_attr.getValue();
		}
		
		/// <summary> Sets the classifier value.
		/// 
		/// </summary>
		/// <param name="value">the new value of the attribute.
		/// </param>
		/// <throws>  com.selrorex.common.metadata.MetadataValueNotAllowedException </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataValueNotAllowedException;")]
		public virtual void  setValue(System.String value)
		{
			// Validates before storing, so a rejected value raises
			// MetadataValueNotAllowedException and the old value stays.
			iv_value_attr.setValueWithValidation(value);
		}
		
		/// <summary> Gets the valid classifier values.
		/// 
		/// </summary>
		/// <returns> valid classifier values.
		/// </returns>
		public virtual java.util.Vector getValidValues()
		{
			return iv_value_attr.getValidValues();
		}
		
		/// <summary> Gets the value requirement.
		/// 
		/// </summary>
		/// <returns> value requirement
		/// </returns>
		public virtual bool isValueRequired()
		{
			// Always true for classifiers, whatever the schema says.
			return true;
		}
		
		/// <summary> Gets the value classifier. Value classifier is a wrapper around valid
		/// value with transparent parser/unparser for ordinal values.
		/// 
		/// </summary>
		/// <returns> value classifier
		/// </returns>
		public virtual ValueClassifier getValueClassifier()
		{
			return iv_value_attr.getValueClassifier();
		}
		
		/// <summary> Checks if this classifier is valid.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if valid.
		/// </returns>
		public virtual bool isValid()
		{
			return iv_element.isValid();
		}
		
		/// <summary> Gets the classifier help text.
		/// 
		/// </summary>
		/// <returns> classifier help text.
		/// </returns>
		public virtual System.String getHelpText()
		{
			return iv_element.getHelpText();
		}
		
		/// <summary> Gets the external URI.
		/// 
		/// </summary>
		/// <returns> external uri
		/// </returns>
		public virtual System.String getExternalURI()
		{
			return iv_element.getExternalURI();
		}
		
		/// <summary> Gets the maximum length of the value.
		/// 
		/// </summary>
		/// <returns> maximum length
		/// </returns>
		public virtual int getMaxLength()
		{
			return iv_value_attr.getMaxLength();
		}
		
		/// <summary> Indicates whether the value can be multi-lined.
		/// 
		/// </summary>
		/// <returns> whether multiple lines are allowed
		/// </returns>
		public virtual bool isMultiLine()
		{
			return iv_value_attr.isMultiLine();
		}
		
		public virtual System.String getSchemaTypeName()
		{
			return iv_element.getSchemaTypeName();
		}
		
		/// <summary> Gets the classifier status.
		/// 
		/// </summary>
		/// <returns> classifier status.
		/// </returns>
		public virtual Status getStatus()
		{
			return iv_element.getStatus();
		}
		
		/// <summary> Test whether this classifier is an aggregation.
		/// 
		/// </summary>
		/// <returns> aggregation;
		/// </returns>
		public virtual bool isAggregation()
		{
			return iv_element.isAggregation();
		}
		
		/// <summary> Get the metadata element backing this class.
		/// 
		/// </summary>
		/// <returns> underlying element.
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual Element getElement()
		{
			return iv_element;
		}
		
		/// <summary> Returns String representation of the class</summary>
		public override System.String ToString()
		{
			// Prints only name and type; the value is left out.
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("Classifier{");
			s.Append(" name=\"");
			s.Append(getName());
			s.Append("\"");
			s.Append(", type=\"");
			s.Append(getType());
			s.Append("\"");
			s.Append("}");
			return s.ToString();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void assignFinalFields()
		{
			iv_element = null;
			iv_name_attr = null;
			iv_value_attr = null;
			iv_type_attr = null;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
