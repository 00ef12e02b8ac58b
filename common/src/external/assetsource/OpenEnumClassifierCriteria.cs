using com.selrorex.common;
using java.util;

namespace com.selrorex.external.assetsource
{
	/**
	 * Criteria defining an "open enumeration" for an asset classifier.
	 *
	 * A classifier of this type doesn't have fixed set of values.
	 */
	public class OpenEnumClassifierCriteria : EnumClassifierCriteria
	{
		public static new readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		private const long		serialVersionUID	= 871540326589116258L;

		public ArrayListImpl	iv_suggestedValues;

		public override void makeArraysForSerialization()
		{
		}

		/**
		 * Indicates whether this criteria has suggested values.
		 *
		 * @return true if it has suggested values.
		 */
		public virtual bool hasSuggestedValues()
		{
			// Both constructors create this list, so this returns true even when no suggestions
			// were given.
			return ( iv_suggestedValues != null);
		}

		/**
		 * Gets a collection of the suggested values in this criteria.
		 *
		 * @return a collection of values. The objects within the collection are of type java.lang.String
		 */
		public virtual Collection getSuggestedValues()
		{
			return iv_suggestedValues;
		}

		public override string getType()
		{
			// The constant is inherited from ClassifierCriteria and read through the closed enum
			// subclass; the value is the same.
			return ClosedEnumClassifierCriteria.OPEN_ENUM;
		}

		public override bool isValidValue(string value)
		{
			// Any value, including null, is valid; suggested values never restrict input.
			return true;
		}

		/*
		* Overrides Equals
		*/
		public override bool Equals(object obj)
		{
			if (!(obj is OpenEnumClassifierCriteria)) {
				return false;
			}
			OpenEnumClassifierCriteria classifierCriteria = (OpenEnumClassifierCriteria) obj;
			return (base.Equals(classifierCriteria)
				&& (Helper.equal(iv_suggestedValues , classifierCriteria.getSuggestedValues())));
		}

		/*
		 * Overrides ToString
		 */
		public override string ToString()
		{
			return new java.lang.StringBuffer()
				.append(base.ToString())
				.append("\nSuggestedValues: ").append(iv_suggestedValues)
				.ToString();
		}

		/**
		 * Create a new open enumeration classifier criteria.
		 *
		 * @param name the name of the classifier
		 * @param valueType the type of the classifier's values. Should be one of [boolean, string, decimal or date]
		 * @param suggestedValues a suggested set of values. This is for display only and does not restrict the set of allowed values. Can be null.
		 * @param multiValueClassifier True if the criteria should support multiple value selection for a classifier
		 */
		public OpenEnumClassifierCriteria(string name, string valueType, ArrayList suggestedValues, bool multiValueClassifier)
			: base(name, valueType, multiValueClassifier)
		{
			// Suggestions are kept for display only and take no part in validity or selection.
			iv_suggestedValues = new ArrayListImpl();
			iv_suggestedValues.setArrayList(suggestedValues);
		}

		/**
		 * Public zero-param constructor for serialization support
		 */
		public OpenEnumClassifierCriteria()
		{
			iv_suggestedValues = new ArrayListImpl();
		}

		/**
		 * @param suggestedValues The suggestedValues to set.
		 */
		public virtual void setSuggestedValues(ArrayList suggestedValues)
		{
			iv_suggestedValues.setArrayList(suggestedValues);
		}
	}
}
