using com.selrorex.common;

namespace com.selrorex.external.assetsource
{
	/**
	 * Criteria defining an "ordered set" for an asset classifier.
	 *
	 * A classifier with this criteria is valid for all values of type T where MinValue &lt;= value &lt;= MaxValue.
	 */
	public class OrderedClassifierCriteria : ClassifierCriteria
	{
		public static new readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		private const long		serialVersionUID	= 8131830525167906502L;

		public string		iv_minValue;

		public string		iv_maxValue;

		public override void makeArraysForSerialization()
		{
		}

		public override bool isMultiValued()
		{
			// A range holds a single value per classifier.
			return false;
		}

		/**
		 * Sets the minimum value for this criteria.
		 *
		 * @param minValue The minimum value for the range represented by this criteria.
		 */
		public virtual void setMinValue(string minValue)
		{
			iv_minValue = minValue;
		}

		/**
		 * Sets the maximum value for this criteria.
		 *
		 * @param maxValue The maximum value for the range represented by this criteria.
		 */
		public virtual void setMaxValue(string maxValue)
		{
			iv_maxValue = maxValue;
		}

		/**
		 * Gets the minimum value for this criteria.
		 *
		 * @return the minimum value for the range represented by this criteria.
		 */
		public virtual string getMinValue()
		{
			return iv_minValue;
		}

		/**
		 * Gets the maximum value for this criteria.
		 *
		 * @return the maximum value for the range represented by this criteria.
		 */
		public virtual string getMaxValue()
		{
			return iv_maxValue;
		}

		public override string getType()
		{
			return ClassifierCriteria.ORDERED;
		}

		public override bool isValidValue(string value)
		{
			if (value == null) {
				// Null is rejected once any bound exists; with no bounds it falls through.
				if (iv_minValue != null || iv_maxValue != null) {
					return false;
				}
			}

			string type = getValueType();
			if (type.Equals(ClassifierCriteria.STRING_TYPE)) {
				// An empty bound string means that side of the range is open.
				if (iv_minValue != null && iv_minValue.Length > 0) {
					// Ordinal comparison means "B" < "a", since uppercase letters sort before
					// lowercase.
					if (string.CompareOrdinal(value, iv_minValue) < 0) {
						return false;
					}
				}
				if (iv_maxValue != null && iv_maxValue.Length > 0) {
					if (string.CompareOrdinal(value, iv_maxValue) > 0) {
						return false;
					}
				}
			} else if (type.Equals(ClassifierCriteria.DECIMAL_TYPE)) {
				java.lang.Float val = null;
				// Parsing is skipped for null, which only gets here when both bounds are null, so
				// the bound checks below are then skipped too.
				if (value != null) { // only constructed when we actually check it
					// A non-numeric bound throws a number format error; a non-numeric value
					// returns false.
					try {
						val = new java.lang.Float(value);
					} catch (java.lang.NumberFormatException) {
						return false;
					}
				}

				if (iv_minValue != null && iv_minValue.Length > 0) {
					java.lang.Float l = new java.lang.Float(iv_minValue);
					if (val.floatValue() < l.floatValue()) {
						return false;
					}
				}
				if (iv_maxValue != null && iv_maxValue.Length > 0) {
					java.lang.Float l = new java.lang.Float(iv_maxValue);
					if (val.floatValue() > l.floatValue()) {
						return false;
					}
				}
			} else if (type.Equals(ClassifierCriteria.DATE_TYPE)) {
				java.sql.Date val = null;
				if (value != null) { // only constructed when we actually check it
					// Values must be in yyyy-mm-dd form, e.g. "2004-03-15"; other text is invalid.
					try {
						val = java.sql.Date.valueOf(value);
					} catch (java.lang.IllegalArgumentException) {
						return false;
					}
				}
				if (iv_minValue != null && iv_minValue.Length > 0) {
					java.sql.Date d = java.sql.Date.valueOf(iv_minValue);
					// Bounds are inclusive: a value equal to the min or max date passes.
					if (val.before(d)) {
						return false;
					}
				}
				if (iv_maxValue != null && iv_maxValue.Length > 0) {
					java.sql.Date d = java.sql.Date.valueOf(iv_maxValue);
					if (val.after(d)) {
						return false;
					}
				}
			}
			// Value types other than string, decimal and date, such as boolean, accept any value.
			return true;
		}

		public override bool containsValues()
		{
			// A range with both bounds null or empty selects nothing and is skipped by compliance
			// checks.
			return ((iv_minValue != null && iv_minValue.Length > 0) || (iv_maxValue != null && iv_maxValue.Length > 0));
		}

		/*
		* Overrides Equals
		*/
		public override bool Equals(object obj)
		{
			if (!(obj is OrderedClassifierCriteria)) {
				return false;
			}
			OrderedClassifierCriteria classifierCriteria = (OrderedClassifierCriteria) obj;
			return (base.Equals(classifierCriteria)
				&& (Helper.equal(iv_minValue , classifierCriteria.getMinValue()))
				&& (Helper.equal(iv_maxValue , classifierCriteria.getMaxValue())));
		}

		/*
		 * Overrides ToString
		 */
		public override string ToString()
		{
			return new java.lang.StringBuffer()
				.append(base.ToString())
				.append("\nMinVal: ").append(iv_minValue)
				.append("\nMaxVal: ").append(iv_maxValue)
				.ToString();
		}

		/**
		 * Create a new OrderedClassifierCriteria. No MinValue / MaxValue limits specified.
		 */
		public OrderedClassifierCriteria(string name, string valueType)
			: base(name, valueType)
		{
		}

		/*
		 * Public zero-param constructor for serialization support
		 */
		public OrderedClassifierCriteria()
		{
		}

		public override bool isSelectedValue(string value)
		{
			// For a range, every valid value counts as selected.
			return isValidValue(value);
		}
	}
}
