using com.selrorex.common;

namespace com.selrorex.external.assetsource
{
	/**
	 * Criteria used to determine allowed values for asset classifiers.
	 */
	public abstract class ClassifierCriteria : java.io.Serializable
	{
		private const long		serialVersionUID	= 444047954191785522L;

		public static readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		/**
		 * Type name for ordered enumerations
		 */
		public static string ORDERED = "ordered";

		/**
		 * Type name for open enumerations
		 */
		public static string OPEN_ENUM = "open_enumeration";

		/**
		 * Type name for closed enumerations
		 */
		public static string CLOSED_ENUM = "closed_enumeration";

		/**
		 * Literal for BooleanType
		 */
		public static readonly string	BOOLEAN_TYPE	= "boolean";

		/**
		 * Literal for StringType
		 */
		public static readonly string	STRING_TYPE	= "string";

		/**
		 * Literal for DecimalType
		 */
		public static readonly string	DECIMAL_TYPE	= "decimal";

		/**
		 * Literal for DateType
		 */
		public static readonly string	DATE_TYPE	= "date";

		public  string		iv_name;

		/// <summary>
		/// Expected to hold one of the value type literals below; ordered range checks depend on
		/// it.
		/// </summary>
		public string		iv_valueType;

		/**
		 * Make an arrays of the valid values in the criteria in order to publish as PMM.
		 */
		public abstract void makeArraysForSerialization();

		/**
		 * Gets the type.
		 *
		 * @return	ClassifierCriteria.OPEN_ENUM
		 * 				ClassifierCriteria.CLOSED_ENUM
		 * 				ClassifierCriteria.ORDERED
		 */
		public abstract string getType();

		/**
		 * Checks to see if a value is valid
		 *
		 * @param value The value to check
		 * @return true, if it's valid.
		 */
		public abstract bool isValidValue(string value);

		/**
		 * Checks to see if a value is marked as selected
		 *
		 * @param value The value to check
		 * @return true, if it's selected.
		 */
		public abstract bool isSelectedValue(string value);

		/**
		 * Returns boolean where is true if more than one value can area applicable for the classifier, false if only one.
		 *
		 * @return True if the classifier is multi-valued.
		 */
		public abstract bool isMultiValued();

		/**
		 * Returns boolean where is true if any values are selected.
		 *
		 * @return True if any values are selected.
		 */
		public abstract bool containsValues();

		/**
		 * @return
		 */
		public virtual string getName()
		{
			return iv_name;
		}

		/**
		 * Gets the valueType
		 *
		 * @return String
		 */
		public virtual string getValueType()
		{
			return iv_valueType;
		}

		/*
		* Constructor to support serializablity
		*/
		public ClassifierCriteria(string name, string valueType)
		{
			iv_name = name;
			iv_valueType = valueType;
		}

		/*
		 * Public zero-param constructor for serialization support
		 */
		public ClassifierCriteria()
		{
		}

		/*
		 * Equals
		 */
		public override bool Equals(object obj)
		{
			if (!(obj is ClassifierCriteria)) {
				return false;
			}
			ClassifierCriteria classifierCriteria = (ClassifierCriteria) obj;
			// The name must be non-null on the receiver; value type is compared null-tolerantly.
			return ((iv_name.Equals(classifierCriteria.getName()))
				&& (Helper.equal(iv_valueType , classifierCriteria.getValueType())));
		}

		/*
		 * Overrides hashCode so that the HashMap works properly
		 */
		public override int GetHashCode()
		{
			// Only the name is hashed, consistent with Equals always requiring equal names.
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_name);
		}

		/**
		 * Returns a String that represents the value of this object.
		 * @return a string representation of the receiver
		 */
		public override string ToString()
		{
			return new java.lang.StringBuffer()
				.append(com.ms.vjsharp.lang.ObjectImpl.jloToString(this))
				.append("\nName: ").append(iv_name)
				.append("\nValueType: ").append(iv_valueType)
				.append("\nType: ").append(getType().ToString())
				.ToString();
		}

		/**
		 * @param iv_name
		 */
		public virtual void setName(string iv_name)
		{
			this.iv_name = iv_name;
		}

		/**
		 * @param iv_valueType
		 */
		public virtual void setValueType(string iv_valueType)
		{
			this.iv_valueType = iv_valueType;
		}

		/*
		 * Clone
		 */
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
