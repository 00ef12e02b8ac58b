/*
 * Wraps one asset-source classifier criteria as a list of editable value entries and writes the
 * edited selection back into a criteria object. The constructor fills the list through wrapValues,
 * whose shape depends on the criteria type: ordered criteria give "Min Value" and "Max Value"
 * entries, while closed and open enums give their selected values followed by the remaining valid
 * or suggested values. Callers may add entries and check display names, which are compared
 * ignoring case. saveAndClone then sets the min/max or the selected-value set of the object
 * returned by Helper.copySerializedObject from the current entries.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core
{
	public class ClassifierCriteriaWrapper
	{
		[JavaFlags(25)]
		public static string OPEN_ENUM = com.selrorex.external.assetsource.ClassifierCriteria.OPEN_ENUM;

		[JavaFlags(25)]
		public static string CLOSED_ENUM = com.selrorex.external.assetsource.ClassifierCriteria.CLOSED_ENUM;

		[JavaFlags(25)]
		public static string ORDERED = com.selrorex.external.assetsource.ClassifierCriteria.ORDERED;

		private com.selrorex.external.assetsource.ClassifierCriteria classifierCriteria;

		/// <summary>
		/// Holds ClassifierCriteriaValueWrapper entries; its order is the display order, with Min
		/// before Max, or selected values before unselected ones, and addValue appends to the end.
		/// </summary>
		private java.util.ArrayList/*<ClassifierCriteriaValueWrapper>*/ valueWrappers;

		private bool fromTACSpec;

		/// <summary>
		/// Base text for generated names; assigned "new value" in initializeFields.
		/// </summary>
		[JavaFlags(0x00000012)]
		private string NEW_VALUE_NAME_TEMPLATE;

		public ClassifierCriteriaWrapper(com.selrorex.external.assetsource.ClassifierCriteria classifierCriteria) : 
				this(classifierCriteria, false)
		{
		}

		public ClassifierCriteriaWrapper(com.selrorex.external.assetsource.ClassifierCriteria classifierCriteria, bool onlySelected)
		{
			// Defaults must be set first, and classifierCriteria must be assigned before
			// wrapValues runs because wrapValues reads its type from the field rather than from
			// its argument.
			this.initializeFields();
			this.classifierCriteria = classifierCriteria;
			this.valueWrappers = this.wrapValues(classifierCriteria, onlySelected);
		}

		public virtual com.selrorex.external.assetsource.ClassifierCriteria getClassifierCriteria()
		{
			return this.classifierCriteria;
		}

		public virtual bool isMultiValued()
		{
			return this.classifierCriteria.isMultiValued();
		}

		public virtual java.util.ArrayList getValueWrappers()
		{
			return this.valueWrappers;
		}

		public virtual string getNewValueUniqName()
		{
			// Tries "new value 1", "new value 2", and so on, until containsValue finds no entry
			// with that name; e.g. with "New Value 1" present, the result is "new value 2", since
			// the match ignores case.
			int number = 1;
			while (true)
			{
				if (!this.containsValue("" + this.NEW_VALUE_NAME_TEMPLATE + " " + number))
				{
					return "" + this.NEW_VALUE_NAME_TEMPLATE + " " + number;
				}
				number = number + 1;
			}
		}

		/// <summary>
		/// Returns a new list of entries for the criteria's type; a type matching none of the three
		/// constants yields an empty list.
		/// </summary>
		private java.util.ArrayList wrapValues(com.selrorex.external.assetsource.ClassifierCriteria criteria, bool onlySelected)
		{
			java.util.ArrayList wrappers = new java.util.ArrayList();
			ClassifierCriteriaValueWrapper wrapper;
			string type = this.classifierCriteria.getType();
			if (ClassifierCriteriaWrapper.ORDERED.Equals(type))
			{
				com.selrorex.external.assetsource.OrderedClassifierCriteria ordered = (com.selrorex.external.assetsource.OrderedClassifierCriteria) criteria;
				bool selected;
				// A bound counts as selected only when it is non-null and not blank after
				// trimming; e.g. min "5" and max "  " give Min selected and Max unselected.
				if (((ordered.getMinValue() != null) && (ordered.getMinValue().Trim().Length > 0)))
				{
					selected = true;
				}
				else
				{
					selected = false;
				}
				// Without onlySelected, both bound entries are always added; with it, only the
				// non-blank ones are, so min "5" and max "" give a single "Min Value" entry.
				if (!onlySelected)
				{
					OrderedCriteriaValueWrapper minWrapper = new OrderedCriteriaValueWrapper("Min Value", criteria, this);
					minWrapper.setValue(ordered.getMinValue());
					minWrapper.setSelected(selected);
					wrappers.add(minWrapper);
				}
				else if (selected)
				{
					OrderedCriteriaValueWrapper minWrapper = new OrderedCriteriaValueWrapper("Min Value", criteria, this);
					minWrapper.setValue(ordered.getMinValue());
					minWrapper.setSelected(selected);
					wrappers.add(minWrapper);
				}
				if (((ordered.getMaxValue() != null) && (ordered.getMaxValue().Trim().Length > 0)))
				{
					selected = true;
				}
				else
				{
					selected = false;
				}
				if (!onlySelected)
				{
					OrderedCriteriaValueWrapper maxWrapper = new OrderedCriteriaValueWrapper("Max Value", criteria, this);
					maxWrapper.setValue(ordered.getMaxValue());
					maxWrapper.setSelected(selected);
					wrappers.add(maxWrapper);
				}
				else if (selected)
				{
					OrderedCriteriaValueWrapper maxWrapper = new OrderedCriteriaValueWrapper("Max Value", criteria, this);
					maxWrapper.setValue(ordered.getMaxValue());
					maxWrapper.setSelected(selected);
					wrappers.add(maxWrapper);
				}
				return wrappers;
			}
			if (ClassifierCriteriaWrapper.CLOSED_ENUM.Equals(type))
			{
				com.selrorex.external.assetsource.ClosedEnumClassifierCriteria closedEnum = (com.selrorex.external.assetsource.ClosedEnumClassifierCriteria) criteria;
				// Every selected value becomes a selected entry, in the order the collection
				// iterates.
				java.util.Collection selectedValues = ((com.selrorex.external.assetsource.EnumClassifierCriteria) closedEnum).getSelectedValues();
				java.util.Iterator selectedIterator = selectedValues.iterator();
				java.util.Iterator validIterator = closedEnum.getValidValues().iterator();
				while (selectedIterator.hasNext())
				{
					string value = (string) selectedIterator.next();
					wrapper = new ClassifierCriteriaValueWrapper(value, criteria, this);
					wrapper.setSelected(true);
					wrappers.add(wrapper);
				}
				// With onlySelected the loop never runs; otherwise valid values that are already
				// selected are skipped, so no value appears twice.
				while ((validIterator.hasNext() && !onlySelected))
				{
					string value = (string) validIterator.next();
					if (!selectedValues.contains(value))
					{
						wrapper = new ClassifierCriteriaValueWrapper(value, criteria, this);
						wrapper.setSelected(false);
						wrappers.add(wrapper);
					}
				}
				return wrappers;
			}
			if (ClassifierCriteriaWrapper.OPEN_ENUM.Equals(type))
			{
				com.selrorex.external.assetsource.OpenEnumClassifierCriteria openEnum = (com.selrorex.external.assetsource.OpenEnumClassifierCriteria) criteria;
				java.util.Collection selectedValues = ((com.selrorex.external.assetsource.EnumClassifierCriteria) openEnum).getSelectedValues();
				java.util.Iterator selectedIterator = selectedValues.iterator();
				java.util.Iterator suggestedIterator = openEnum.getSuggestedValues().iterator();
				while (selectedIterator.hasNext())
				{
					string value = (string) selectedIterator.next();
					wrapper = new ClassifierCriteriaValueWrapper(value, criteria, this);
					wrapper.setSelected(true);
					wrappers.add(wrapper);
				}
				// Same scheme as the closed enum, but unselected entries come from the suggested
				// values.
				while ((suggestedIterator.hasNext() && !onlySelected))
				{
					string value = (string) suggestedIterator.next();
					if (!selectedValues.contains(value))
					{
						wrapper = new ClassifierCriteriaValueWrapper(value, criteria, this);
						wrapper.setSelected(false);
						wrappers.add(wrapper);
					}
				}
				return wrappers;
			}
			return wrappers;
		}

		public virtual string getType()
		{
			return this.classifierCriteria.getType();
		}

		public virtual string getName()
		{
			return this.classifierCriteria.getName();
		}

		public virtual bool hasValues()
		{
			// A null or empty list both count as having no values.
			if (((this.valueWrappers == null) || (this.valueWrappers.size() <= 0)))
			{
				return false;
			}
			return true;
		}

		public virtual void addValue(ClassifierCriteriaValueWrapper value)
		{
			this.valueWrappers.add(value);
		}

		public virtual bool contains(ClassifierCriteriaValueWrapper value)
		{
			return this.valueWrappers.contains(value);
		}

		public virtual bool containsValue(string value)
		{
			// Matches display values ignoring case; the cast assumes every entry is a
			// ClassifierCriteriaValueWrapper.
			for (int i = 0; i < this.valueWrappers.size(); i++)
			{
				ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) this.valueWrappers.get(i);
				if (wrapper.getDisplayValue().Equals(value, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The entry being renamed is skipped, so renaming "Red" to "RED" still counts as unique;
		/// any other entry with a case-insensitive match makes it false.
		/// </summary>
		public virtual bool isUniqName(string newValue, ClassifierCriteriaValueWrapper originValue)
		{
			for (int i = 0; i < this.valueWrappers.size(); i++)
			{
				ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) this.valueWrappers.get(i);
				if (!wrapper.Equals(originValue) && wrapper.getDisplayValue().Equals(newValue, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			// Two wrappers are equal when their criteria names match ignoring case; values are not
			// compared.
			if (!(obj is ClassifierCriteriaWrapper))
			{
				return false;
			}
			ClassifierCriteriaWrapper other = (ClassifierCriteriaWrapper) obj;
			return this.getName().Equals(other.getName(), StringComparison.OrdinalIgnoreCase);
		}

		public virtual bool isFromTACSpec()
		{
			return this.fromTACSpec;
		}

		public virtual void setFromTACSpec(bool isFromTACSpec)
		{
			this.fromTACSpec = isFromTACSpec;
		}

		public override string ToString()
		{
			return ("" + this.getName() + " [") + this.valueWrappers + "]";
		}

		/// <summary>
		/// Returns the object produced by Helper.copySerializedObject with the entries applied, or
		/// null for an unrecognised type.
		/// </summary>
		public virtual com.selrorex.external.assetsource.ClassifierCriteria saveAndClone()
		{
			string type = this.classifierCriteria.getType();
			if (ORDERED.Equals(type))
			{
				com.selrorex.external.assetsource.OrderedClassifierCriteria ordered = (com.selrorex.external.assetsource.OrderedClassifierCriteria) this.classifierCriteria;
				ordered = (com.selrorex.external.assetsource.OrderedClassifierCriteria) com.selrorex.common.Helper.copySerializedObject(ordered);
				int i = 0;
				// Every entry is cast to OrderedCriteriaValueWrapper and matched by its exact
				// display text; an unselected bound is stored as "".
				while (i < this.valueWrappers.size())
				{
					OrderedCriteriaValueWrapper wrapper = (OrderedCriteriaValueWrapper) this.valueWrappers.get(i);
					if (wrapper.getDisplayValue().Equals("Min Value"))
					{
						ordered.setMinValue(wrapper.isSelected() ? wrapper.getValue() : "");
					}
					if (wrapper.getDisplayValue().Equals("Max Value"))
					{
						ordered.setMaxValue(wrapper.isSelected() ? wrapper.getValue() : "");
					}
					i = (i + 1);
				}
				return ordered;
			}
			if ((CLOSED_ENUM.Equals(type) || OPEN_ENUM.Equals(type)))
			{
				com.selrorex.external.assetsource.EnumClassifierCriteria enumCriteria = (com.selrorex.external.assetsource.EnumClassifierCriteria) this.classifierCriteria;
				enumCriteria = (com.selrorex.external.assetsource.EnumClassifierCriteria) com.selrorex.common.Helper.copySerializedObject(enumCriteria);
				java.util.Collection selectedValues = enumCriteria.getSelectedValues();
				// The selected values are taken into an array first, so removal does not modify
				// the collection while it is being walked.
				string[] oldSelected = (string[]) com.selrorex.logidex.plugins.utility.CollectionsUtil.toArray(selectedValues, new string[0]);
				for (int i = 0; i < oldSelected.Length; i++)
				{
					enumCriteria.removeSelectedValue(oldSelected[i]);
				}
				// Selected entries are re-added by display value in list order, which also picks
				// up entries added through addValue.
				for (int i = 0; i < this.valueWrappers.size(); i++)
				{
					ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) this.valueWrappers.get(i);
					if (wrapper.isSelected())
					{
						enumCriteria.addSelectedValue(wrapper.getDisplayValue());
					}
				}
				return enumCriteria;
			}
			return null;
		}

		/// <summary>
		/// Sets the field defaults; the constructor calls it before assigning anything else.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never), JavaFlags(0x00008002)]
		private void initializeFields()
		{
			valueWrappers = null;
			fromTACSpec = false;
			NEW_VALUE_NAME_TEMPLATE = "new value";
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00008004)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
