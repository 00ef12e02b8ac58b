/*
 * Describes one attribute in the metadata: its name, type, namespace, mandatory and value-required
 * flags, initial value, help text and constraints. It also checks candidate values against those
 * constraints. Setters fill in constraints after construction. isValidValue reads them in a fixed
 * order: empty values pass, then a fixed value, then an enumeration, then a maximum length, and
 * finally a decimal, date or dateTime parse chosen by type. Copies made by copy, Clone or
 * MemberwiseClone get their own valid-values list and their own classifier, but share the
 * namespace. Java serialization writes the namespace as a prefix and URI pair after the default
 * fields.
 */
using System;
namespace com.selrorex.common.metadata
{
	[com.ms.vjsharp.cor.JavaInterfaces("2;java/io/Serializable;java/lang/Cloneable;")]
	public partial class AttributeInfo : System.Object, java.io.Serializable, System.ICloneable
	{
		/// <summary>
		/// Sets validValues to an empty vector, so addValidValue works at once. It also copies
		/// mandatory into valueRequired; after that the two flags are independent, since
		/// setMandatory leaves valueRequired unchanged.
		/// </summary>
		public AttributeInfo(string attrName, string attrType, org.jdom.Namespace attrNamespace, bool mandatory, string initialValue, bool fixed_Renamed)
		{
			// Runs first so every field has its default before the arguments overwrite some of
			// them; ordinal, hidden, maxLength and the classifier keep those defaults.
			initializeFields();
			name = attrName;
			type = attrType;
			this.namespace_Renamed = attrNamespace;
			this.mandatory = mandatory;
			this.initialValue = initialValue;
			validValues = new java.util.Vector();
			valueRequired = mandatory;
			this.fixed_Renamed = fixed_Renamed;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public AttributeInfo()
		{
			initializeFields();
		}
		
		public virtual string getName()
		{
			return name;
		}
		
		public virtual string getType()
		{
			return type;
		}
		
		public virtual void  setType(string type)
		{
			this.type = type;
		}
		
		public virtual string getInitialValue()
		{
			return initialValue;
		}
		
		public virtual ValueClassifier getValueClassifier()
		{
			return valueClassifier;
		}
		
		public virtual bool isMandatory()
		{
			return mandatory;
		}
		
		public virtual bool isValueRequired()
		{
			return valueRequired;
		}
		
		public virtual bool isOrdinal()
		{
			return ordinal;
		}
		
		public virtual bool isMultiLine()
		{
			return multiLine;
		}
		
		public virtual bool isFixed()
		{
			return fixed_Renamed;
		}
		
		public virtual int getMaxLength()
		{
			return maxLength;
		}
		
		/// <summary>
		/// validates the attribute value of the node 
		/// </summary>
		public virtual bool isValidValue(string value_Renamed)
		{
			// Only the first branch whose condition holds decides the result. So a fixed or
			// enumerated attribute is never length- or type-checked, and a value within maxLength
			// still goes on to the type checks. Any other type with no constraint stays true.
			bool result = true;
			// Null and empty both pass before any fixed, enumeration or length rule is looked at.
			if (value_Renamed == null || (value_Renamed==null?0:value_Renamed.Length) == 0)
			{
				// if we don't have a test value, we should never be checking this, but play it safe
				result = true;
			}
			else if (fixed_Renamed == true)
			{
				// A fixed attribute accepts only its initialValue, compared with String.Equals,
				// which is case-sensitive; for example, initialValue "1.0" rejects "1.00".
				result = (value_Renamed != null && value_Renamed.Equals((System.Object) initialValue)) ? true : false;
				if (!result)
				{
					// The isLoggable guard keeps the message from being built unless FINER logging
					// is on; each failing branch repeats this pattern.
					if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
					{
						logger.finer("AttributeInfo.isValidValue() -- " + getName() + "=\"" + value_Renamed + "\" -- fixed value is \"" + initialValue + "\"");
					}
				}
			}
			else if (validValues != null && validValues.size() > 0 && valueClassifier != null && valueClassifier.equals(ValueClassifier.ENUMERATION))
			{
				// Compares based on .equal()
				result = validValues.contains(value_Renamed);
				// The enumeration branch is taken only when validValues is non-empty and the
				// classifier equals ENUMERATION. Without both, the list plays no part and checking
				// falls through to length and type.
				if (!result)
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
					{
						logger.finer("AttributeInfo.isValidValue() -- " + getName() + "=\"" + value_Renamed + "\" -- enumerated values are \"" + validValues + "\"");
					}
				}
			}
			else if (maxLength > 0 && value_Renamed != null && (value_Renamed==null?0:value_Renamed.Length) > maxLength)
			{
				// Length is checked only when maxLength is positive, so the default -1 and also 0
				// mean no limit; with maxLength 5, "abcdef" (6 chars) fails here.
				result = false;
				if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				{
					logger.finer("AttributeInfo.isValidValue() -- " + getName() + "=\"" + value_Renamed + "\" -- max length=" + maxLength);
				}
			}
			else if (com.selrorex.common.Helper.equal(getType(), "decimal"))
			{
				// The type is matched with Helper.equal against the exact names "decimal", "date"
				// and "dateTime", and parsing is left to Parse.
				result = Parse.isValidDecimal(value_Renamed);
				if (!result)
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
					{
						logger.finer("AttributeInfo.isValidValue() -- " + getName() + "=\"" + value_Renamed + "\" -- did not parse as a decimal");
					}
				}
			}
			else if (com.selrorex.common.Helper.equal(getType(), "date"))
			{
				result = Parse.isValidDate(value_Renamed);
				if (!result)
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
					{
						logger.finer("AttributeInfo.isValidValue() -- " + getName() + "=\"" + value_Renamed + "\" -- did not parse as a date");
					}
				}
			}
			else if (com.selrorex.common.Helper.equal(getType(), "dateTime"))
			{
				result = Parse.isValidDateTime(value_Renamed);
				if (!result)
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
					{
						logger.finer("AttributeInfo.isValidValue() -- " + getName() + "=\"" + value_Renamed + "\" -- did not parse as a datetime");
					}
				}
			}
			
			return result;
		}
		
		public virtual java.util.Vector getValidValues()
		{
			return validValues;
		}
		
		/// <summary> Returns true if the newValue was added to the list of valid values.
		/// Returns false if the newValue is already in the list of valid values.
		/// </summary>
		public virtual bool addValidValue(string newValue)
		{
			// Duplicates are found by the vector's equality test, so adding "A" twice keeps one
			// entry and returns false the second time.
			bool ret = false;
			
			if (!(validValues.contains(newValue)))
			{
				validValues.addElement(newValue);
				ret = true;
			}
			
			return ret;
		}
		
		/// <summary> Returns true if the removeValue is in the list of valid values.
		/// Returns false if the removeValue was not in the list of valid values.
		/// </summary>
		public virtual bool removeValidValue(string removeValue)
		{
			// Vector.removeElement drops only the first equal entry and reports whether one was
			// found.
			return validValues.removeElement(removeValue);
		}
		
		public virtual string getHelpText()
		{
			return helpText;
		}
		
		public virtual org.jdom.Namespace getNamespace()
		{
			return namespace_Renamed;
		}
		
		public virtual bool isHidden()
		{
			return hidden;
		}
		
		public override string ToString()
		{
			return "name=\"" + name + "\"" + ", type=\"" + type + "\"" + ", initialValue=\"" + initialValue + "\"" + ", mandatory=\"" + (mandatory ? "true" : "false") + "\"" + ", ordinal=\"" + (ordinal ? "true" : "false") + "\"" + ", multiLine=\"" + (multiLine ? "true" : "false") + "\"" + ", fixed=\"" + (fixed_Renamed ? "true" : "false") + "\"" + ", hidden=\"" + (hidden ? "true" : "false") + "\"" + ", maxLength=\"" + maxLength + "\"" + ", valueRequired=\"" + (valueRequired ? "true" : "false") + "\"" + ", valueClassifier=\"" + valueClassifier + "\"" + ", validValues=" + validValues + ", namespace=" + namespace_Renamed + ", helpText=\"" + helpText + "\"";
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setSchemaTypeName(string type)
		{
			schemaTypeName = type;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual string getSchemaTypeName()
		{
			return schemaTypeName;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setMandatory(bool value)
		{
			mandatory = value;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setMultiLine(bool multiLine)
		{
			this.multiLine = multiLine;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setMaxLength(int maxLength)
		{
			this.maxLength = maxLength;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setHelpText(string helpText)
		{
			// Null is stored as an empty string, matching the default.
			if (helpText == null)
				this.helpText = "";
			else
				this.helpText = helpText;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setNamespace(org.jdom.Namespace namespace_Renamed)
		{
			this.namespace_Renamed = namespace_Renamed;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setValidValues(java.util.Vector validValues)
		{
			// A null argument is ignored and the current list kept; a non-null list is stored by
			// reference, so later changes by the caller show here.
			if (validValues != null)
				this.validValues = validValues;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setOrdinal(bool value)
		{
			ordinal = value;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setHidden(bool value)
		{
			hidden = value;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setValueRequired(bool valueRequired)
		{
			this.valueRequired = valueRequired;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setValueClassifier(ValueClassifier valueClassifier)
		{
			this.valueClassifier = valueClassifier;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setInitialValue(string value)
		{
			initialValue = value;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setFixed(bool fixed_Renamed)
		{
			this.fixed_Renamed = fixed_Renamed;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private void  writeObject(java.io.ObjectOutputStream out_Renamed)
		{
			// The default fields go first, then the namespace as two strings, prefix then URI;
			// readObject must read them in this same order.
			out_Renamed.defaultWriteObject();
			
			if (namespace_Renamed == null)
			{
				// Two nulls stand for no namespace, and readObject turns that back into null.
				out_Renamed.writeObject((System.Object) null);
				out_Renamed.writeObject((System.Object) null);
			}
			else
			{
				out_Renamed.writeObject((System.Object) namespace_Renamed.getPrefix());
				out_Renamed.writeObject((System.Object) namespace_Renamed.getURI());
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void  readObject(java.io.ObjectInputStream in_Renamed)
		{
			in_Renamed.defaultReadObject();
			
			string prefix = (System.String) in_Renamed.readObject();
			string uri = (System.String) in_Renamed.readObject();
			
			if (prefix == null && uri == null)
			{
				namespace_Renamed = null;
			}
			else
			{
				// The namespace is rebuilt from the pair; a single null with a non-null partner
				// also takes this path.
				namespace_Renamed = org.jdom.Namespace.getNamespace(prefix, uri);
			}
		}
		
		/// <summary>
		/// Declared with new, so calls through an AttributeInfo reference, and Clone, return the
		/// field-by-field result of copy.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return copy();
		}
		
		System.Object System.ICloneable.Clone()
		{
			return MemberwiseClone();
		}
		/// <summary> Returns a copy of this AttributeInfo object.</summary>
		public virtual AttributeInfo copy()
		{
			// Starts from the parameterless constructor, then assigns every field that
			// initializeFields sets, so no default leaks into the copy.
			AttributeInfo attrCopy = new AttributeInfo();
			
			attrCopy.mandatory = mandatory;
			attrCopy.valueRequired = valueRequired;
			attrCopy.ordinal = ordinal;
			attrCopy.multiLine = multiLine;
			attrCopy.fixed_Renamed = fixed_Renamed;
			attrCopy.hidden = hidden;
			attrCopy.maxLength = maxLength;
			attrCopy.name = name;
			attrCopy.type = type;
			attrCopy.initialValue = initialValue;
			attrCopy.helpText = helpText;
			attrCopy.schemaTypeName = schemaTypeName;
			// The namespace reference is shared, unlike validValues and the classifier.
			attrCopy.namespace_Renamed = namespace_Renamed;
			
			// The copy always gets a fresh vector, even when the source list is null. Each element
			// is cast to string, so the list must hold only strings.
			attrCopy.validValues = new java.util.Vector();
			
			if (validValues != null)
			{
				java.util.Enumeration enumerator = validValues.elements();
				while (enumerator.hasMoreElements())
				{
					string val = (string) enumerator.nextElement();
					attrCopy.validValues.addElement(val);
				}
			}
			
			if (valueClassifier != null)
			{
				// The classifier is duplicated through ValueClassifier.copy rather than shared.
				attrCopy.valueClassifier = valueClassifier.copy();
			}
			else
			{
				attrCopy.valueClassifier = null;
			}
			
			return attrCopy;
		}
		
		public virtual string getQName()
		{
			// Example: prefix "xs" and name "id" give "xs:id"; no namespace, or a prefix that
			// Helper.isEmpty reports empty, gives plain "id".
			org.jdom.Namespace ns = getNamespace();
			string name = getName();
			
			if (ns == null)
			{
				return name;
			}
			else
			{
				string prefix = ns.getPrefix();
				
				if (com.selrorex.common.Helper.isEmpty(prefix))
				{
					return name;
				}
				else
				{
					return prefix + ":" + name;
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initializeFields()
		{
			// An attribute starts mandatory and value-required, with empty name, type, initial
			// value and help text, and maxLength -1 meaning no limit.
			name = "";
			type = "";
			initialValue = "";
			mandatory = true;
			validValues = null;
			valueClassifier = null;
			valueRequired = true;
			ordinal = false;
			multiLine = false;
			fixed_Renamed = false;
			hidden = false;
			maxLength = - 1;
			helpText = "";
			namespace_Renamed = null;
			schemaTypeName = null;
		}
	}
}
