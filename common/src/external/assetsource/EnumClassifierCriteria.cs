using com.selrorex.common;
using java.util;

namespace com.selrorex.external.assetsource
{
	/**
	 * Base for criteria defining an enumeration for an asset classifier.
	 */
	public abstract class EnumClassifierCriteria : ClassifierCriteria
	{
		public static new readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		private const long		serialVersionUID	= 7601710680580436925L;

		public ArrayListImpl	iv_selectedValues;

		public bool			iv_multiValueClassifier;

		public override void makeArraysForSerialization()
		{
		}

		public override bool isMultiValued()
		{
			return iv_multiValueClassifier;
		}

		/**
		 * Adds a selected value to the set of selected values. Will only allow values that are currently valid. The value of the selected value set can only be
		 * modified by CSSL actions.
		 * @param selectedValue
		 */
		public virtual bool addSelectedValue(string selectedValue)
		{
			// No validity check is made here; any string, including duplicates, is added.
			return iv_selectedValues.add(selectedValue);
		}

		/**
		 * Removes a selected value from the set of selected values. This can remove any value from the selected value set including currently invalid values. The
		 * value of the selected value set can only be modified by CSSL actions.
		 * @param selectedValue
		 */
		public virtual bool removeSelectedValue(string selectedValue)
		{
			return iv_selectedValues.remove(selectedValue);
		}

		public override bool containsValues()
		{
			// True as soon as one value is selected; an empty selection means the criteria imposes
			// nothing during compliance checks.
			Iterator it = iv_selectedValues.iterator();
			return it.hasNext();
		}

		/**
		 * Gets a collection of the selected values in this criteria.
		 *
		 * @return a collection of values. The objects within the collection are of type java.lang.String
		 */
		public virtual Collection getSelectedValues()
		{
			// Returns the live wrapper, so changes through it alter this criteria's selection.
			return iv_selectedValues;
		}

		/**
		 * Sets the collection of selected values.
		 *
		 * @param selectedValues a collection of selected values. The objects within the collection MUST be of type java.lang.String
		 */
		public virtual void setSelectedValues(ArrayList selectedValues)
		{
			iv_selectedValues.setArrayList(selectedValues);
		}

		/*
		 * Overrides Equals
		 */
		public override bool Equals(object obj)
		{
			if (!(obj is EnumClassifierCriteria)) {
				return false;
			}
			EnumClassifierCriteria classifierCriteria = (EnumClassifierCriteria) obj;
			return (base.Equals(classifierCriteria)
				&& (Helper.equal(iv_selectedValues , classifierCriteria.getSelectedValues())));
		}

		/*
		 * Overrides ToString
		 */
		public override string ToString()
		{
			return new java.lang.StringBuffer()
				.append(base.ToString())
				.append("\nSelectedValues: ").append(iv_selectedValues)
				.ToString();
		}

		/**
		 * Create a new enumeration classifier criteria.
		 */
		public EnumClassifierCriteria(string name, string valueType,  bool multiValueeClassifier)
			: base(name, valueType)
		{
			// Both constructors create the selection list, so it is never null afterwards.
			iv_selectedValues = new ArrayListImpl();
			iv_multiValueClassifier = multiValueeClassifier;
		}

		/**
		 * Zero-param constructor for serialization support
		 */
		public EnumClassifierCriteria()
		{
			iv_selectedValues = new ArrayListImpl();
		}

		/**
		 * @param multiValued
		 */
		public virtual void setMultiValued(bool iv_multiValueClassifier)
		{
			this.iv_multiValueClassifier = iv_multiValueClassifier;
		}

		public override bool isSelectedValue(string value)
		{
			for (Iterator it = getSelectedValues().iterator(); it.hasNext();) {
				// Compared null-tolerantly, so a null value matches a selected null entry.
				if (Helper.equal(it.next(), value)) {
					return true;
				}
			}
			return false;
		}
	}
}
