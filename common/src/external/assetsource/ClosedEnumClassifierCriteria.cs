using com.selrorex.common;

namespace com.selrorex.external.assetsource
{
	/**
	 * Criteria defining a "closed enumeration" for an asset classifier.
	 *
	 * A classifier of this type may only have values from its set of allowed values.
	 */
	public class ClosedEnumClassifierCriteria : EnumClassifierCriteria
	{
		public static new readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		private const long		serialVersionUID	= 413792981724181593L;

		public ArrayListImpl	iv_validValues;

		public override void makeArraysForSerialization()
		{
		}

		/**
		 * Gets a collection of the valid values in this criteria.
		 *
		 * @return a collection of values. The objects within the collection are of type java.lang.String
		 */
		public virtual java.util.Collection getValidValues()
		{
			// Returns the live wrapper, so callers can change the valid values through it.
			return iv_validValues;
		}

		/**
		 * Sets the collection of valid values. Has no effect if this is an "ordered" type.
		 *
		 * @param validValues a collection of valid values. The objects within the collection MUST be of type java.lang.String
		 */
		public virtual void setValidValues(java.util.ArrayList validValues)
		{
			// Replaces the list content through the wrapper the constructors always create, so
			// this never meets a null field.
			iv_validValues.setArrayList(validValues);
		}

		public override string getType()
		{
			return ClosedEnumClassifierCriteria.CLOSED_ENUM;
		}

		public override bool isValidValue(string value)
		{
			// Matching uses the list's contains, so the exact string must be present.
			return iv_validValues.contains(value);
		}

		/*
		* Overrides Equals
		*/
		public override bool Equals(object obj)
		{
			if (!(obj is ClosedEnumClassifierCriteria)) {
				return false;
			}
			ClosedEnumClassifierCriteria classifierCriteria = (ClosedEnumClassifierCriteria) obj;
			// Both the base fields (selected values, name, value type) and the valid values must
			// match.
			return (base.Equals(classifierCriteria)
				&& (Helper.equal(iv_validValues , classifierCriteria.getValidValues())));
		}

		/*
		 * Overrides ToString
		 */
		public override string ToString()
		{
			return new java.lang.StringBuffer()
				.append(base.ToString())
				.append("\nValidValues: ").append(iv_validValues)
				.ToString();
		}

		/**
		 * Create a new closed enumeration classifier criteria.
		 *
		 * @param name the name of the classifier
		 * @param valueType the type of the classifier's values. Should be one of [boolean, string, decimal or date]
		 * @param validValues a ArrayList of values that this criteria considers valid
		 * @param multiValueClassifier True if the criteria should support multiple value selection for a classifier
		 */
		public ClosedEnumClassifierCriteria(string name, string valueType, java.util.ArrayList validValues, bool multiValueClassifier)
			: base(name, valueType, multiValueClassifier)
		{
			iv_validValues = new ArrayListImpl();
			iv_validValues.setArrayList(validValues);
		}

		/**
		 * Public zero-param constructor for serialization support
		 */
		public ClosedEnumClassifierCriteria()
		{
			iv_validValues = new ArrayListImpl();
		}
	}
}
