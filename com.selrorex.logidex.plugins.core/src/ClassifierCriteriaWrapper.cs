using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary>
	/// Wraps one classifier criteria so its values can be edited as a flat list of value wrappers
	/// and written back into a copy by saveAndClone. Equality goes by criteria name, ignoring case.
	/// </summary>
	public class ClassifierCriteriaWrapper
	{
		[JavaFlags(25)]
		public static string OPEN_ENUM = com.selrorex.external.assetsource.ClassifierCriteria.OPEN_ENUM;

		[JavaFlags(25)]
		public static string CLOSED_ENUM = com.selrorex.external.assetsource.ClassifierCriteria.CLOSED_ENUM;

		[JavaFlags(25)]
		public static string ORDERED = com.selrorex.external.assetsource.ClassifierCriteria.ORDERED;

		private com.selrorex.external.assetsource.ClassifierCriteria classifierCriteria;

		private java.util.ArrayList/*<ClassifierCriteriaValueWrapper>*/ valueWrappers;

		private bool fromTACSpec;

		[JavaFlags(0x00000012)]
		private string NEW_VALUE_NAME_TEMPLATE;

		/// <summary>
		/// Wraps every value, selected or not.
		/// </summary>
		public ClassifierCriteriaWrapper(com.selrorex.external.assetsource.ClassifierCriteria classifierCriteria) : 
				this(classifierCriteria, false)
		{
		}

		/// <summary>
		/// With onlySelected set, only selected enum values and non-blank ordered bounds are
		/// wrapped.
		/// </summary>
		public ClassifierCriteriaWrapper(com.selrorex.external.assetsource.ClassifierCriteria classifierCriteria, bool onlySelected)
		{
			ClassifierCriteriaWrapper _this = this;
			// Field defaults must be set before wrapValues runs, since getNewValueUniqName and the
			// value list depend on them.
			_this.initializeFields();
			this.classifierCriteria = classifierCriteria;
			this.valueWrappers = _this.wrapValues(classifierCriteria, onlySelected);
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

		/// <summary>
		/// Returns the first free name of the form "new value N", counting N up from 1 and
		/// comparing without regard to case. For example, if "new value 1" and "NEW VALUE 2" exist,
		/// the result is "new value 3".
		/// </summary>
		public virtual string getNewValueUniqName()
		{
			int num1 = 1;
			while (true)
			{
				if (!this.containsValue("" + this.NEW_VALUE_NAME_TEMPLATE + " " + num1))
				{
					return "" + this.NEW_VALUE_NAME_TEMPLATE + " " + num1;
				}
				num1 = num1 + 1;
			}
		}

		/// <summary>
		/// Builds the value list in a fixed order. Ordered criteria give "Min Value" then "Max
		/// Value". Enum criteria give the selected values first, then the unselected valid or
		/// suggested values. An unknown type yields an empty list.
		/// </summary>
		private java.util.ArrayList wrapValues(com.selrorex.external.assetsource.ClassifierCriteria criteria, bool onlySelected)
		{
			java.util.ArrayList list1 = new java.util.ArrayList();
			ClassifierCriteriaValueWrapper wrapper1;
			// The type is read from the stored field, not from the criteria argument. The
			// constructor assigns that field first, so both refer to the same object.
			string text1 = this.classifierCriteria.getType();
			if (ClassifierCriteriaWrapper.ORDERED.Equals(text1))
			{
				com.selrorex.external.assetsource.OrderedClassifierCriteria criteria1 = (com.selrorex.external.assetsource.OrderedClassifierCriteria) criteria;
				bool flag1;
				// A bound counts as selected only when it is non-null and not all whitespace.
				if (((criteria1.getMinValue() != null) && (criteria1.getMinValue().Trim().Length > 0)))
				{
					flag1 = true;
				}
				else
				{
					flag1 = false;
				}
				if (!onlySelected)
				{
					OrderedCriteriaValueWrapper wrapper2 = new OrderedCriteriaValueWrapper("Min Value", criteria, this);
					wrapper2.setValue(criteria1.getMinValue());
					wrapper2.setSelected(flag1);
					list1.add((object) wrapper2);
				}
				else if (flag1)
				{
					OrderedCriteriaValueWrapper wrapper3 = new OrderedCriteriaValueWrapper("Min Value", criteria, this);
					wrapper3.setValue(criteria1.getMinValue());
					wrapper3.setSelected(flag1);
					list1.add((object) wrapper3);
				}
				if (((criteria1.getMaxValue() != null) && (criteria1.getMaxValue().Trim().Length > 0)))
				{
					flag1 = true;
				}
				else
				{
					flag1 = false;
				}
				if (!onlySelected)
				{
					OrderedCriteriaValueWrapper wrapper4 = new OrderedCriteriaValueWrapper("Max Value", criteria, this);
					wrapper4.setValue(criteria1.getMaxValue());
					wrapper4.setSelected(flag1);
					list1.add((object) wrapper4);
				}
				else if (flag1)
				{
					OrderedCriteriaValueWrapper wrapper5 = new OrderedCriteriaValueWrapper("Max Value", criteria, this);
					wrapper5.setValue(criteria1.getMaxValue());
					wrapper5.setSelected(flag1);
					list1.add((object) wrapper5);
				}
				return list1;
			}
			if (ClassifierCriteriaWrapper.CLOSED_ENUM.Equals(text1))
			{
				com.selrorex.external.assetsource.ClosedEnumClassifierCriteria criteria2 = (com.selrorex.external.assetsource.ClosedEnumClassifierCriteria) criteria;
				java.util.Collection collection1 = ((com.selrorex.external.assetsource.EnumClassifierCriteria) criteria2).getSelectedValues();
				java.util.Iterator iterator1 = collection1.iterator();
				java.util.Iterator iterator2 = criteria2.getValidValues().iterator();
				// Selected values are added even if they are missing from the valid values list.
				while (iterator1.hasNext())
				{
					string text2 = (string) iterator1.next();
					wrapper1 = new ClassifierCriteriaValueWrapper(text2, criteria, this);
					wrapper1.setSelected(true);
					list1.add((object) wrapper1);
				}
				// With onlySelected set, this loop never runs, so only the selected values remain.
				while ((iterator2.hasNext() && !onlySelected))
				{
					string text3 = (string) iterator2.next();
					// Skips values already added as selected, so no value appears twice.
					if (!collection1.contains((object) text3))
					{
						wrapper1 = new ClassifierCriteriaValueWrapper(text3, criteria, this);
						wrapper1.setSelected(false);
						list1.add((object) wrapper1);
					}
				}
				return list1;
			}
			if (ClassifierCriteriaWrapper.OPEN_ENUM.Equals(text1))
			{
				com.selrorex.external.assetsource.OpenEnumClassifierCriteria criteria3 = (com.selrorex.external.assetsource.OpenEnumClassifierCriteria) criteria;
				java.util.Collection collection2 = ((com.selrorex.external.assetsource.EnumClassifierCriteria) criteria3).getSelectedValues();
				java.util.Iterator iterator3 = collection2.iterator();
				java.util.Iterator iterator4 = criteria3.getSuggestedValues().iterator();
				// An open enum may hold selected values that are not among the suggested ones, so
				// these are added first.
				while (iterator3.hasNext())
				{
					string text4 = (string) iterator3.next();
					wrapper1 = new ClassifierCriteriaValueWrapper(text4, criteria, this);
					wrapper1.setSelected(true);
					list1.add((object) wrapper1);
				}
				while ((iterator4.hasNext() && !onlySelected))
				{
					string text5 = (string) iterator4.next();
					if (!collection2.contains((object) text5))
					{
						wrapper1 = new ClassifierCriteriaValueWrapper(text5, criteria, this);
						wrapper1.setSelected(false);
						list1.add((object) wrapper1);
					}
				}
				return list1;
			}
			return list1;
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
			if (((this.valueWrappers == null) || (this.valueWrappers.size() <= 0)))
			{
				return false;
			}
			return true;
		}

		public virtual void addValue(ClassifierCriteriaValueWrapper value)
		{
			this.valueWrappers.add((object) value);
		}

		public virtual bool contains(ClassifierCriteriaValueWrapper value)
		{
			return this.valueWrappers.contains((object) value);
		}

		/// <summary>
		/// The comparison ignores case, which matches getNewValueUniqName and isUniqName.
		/// </summary>
		public virtual bool containsValue(string value)
		{
			for (int num1 = 0; num1 < this.valueWrappers.size(); num1++)
			{
				ClassifierCriteriaValueWrapper wrapper1 = (ClassifierCriteriaValueWrapper) this.valueWrappers.get(num1);
				if (wrapper1.getDisplayValue().Equals(value, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true when no other wrapper already shows newValue, ignoring case. originValue is
		/// skipped, so renaming a value to its own name still counts as unique.
		/// </summary>
		public virtual bool isUniqName(string newValue, ClassifierCriteriaValueWrapper originValue)
		{
			for (int num1 = 0; num1 < this.valueWrappers.size(); num1++)
			{
				ClassifierCriteriaValueWrapper wrapper1 = (ClassifierCriteriaValueWrapper) this.valueWrappers.get(num1);
				if (!wrapper1.Equals(originValue) && wrapper1.getDisplayValue().Equals(newValue, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// GetHashCode is not overridden to match this name-based equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is ClassifierCriteriaWrapper))
			{
				return false;
			}
			ClassifierCriteriaWrapper wrapper1 = (ClassifierCriteriaWrapper) obj;
			return this.getName().Equals(wrapper1.getName(), StringComparison.OrdinalIgnoreCase);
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
			string text1 = ("" + this.getName() + " [") + this.valueWrappers + "]";
			return text1;
		}

		/// <summary>
		/// Writes the edited values into a serialized copy, leaving the wrapped criteria unchanged.
		/// Returns null for an unknown type.
		/// </summary>
		public virtual com.selrorex.external.assetsource.ClassifierCriteria saveAndClone()
		{
			string text1 = this.classifierCriteria.getType();
			if (ORDERED.Equals(text1))
			{
				com.selrorex.external.assetsource.OrderedClassifierCriteria criteria1 = (com.selrorex.external.assetsource.OrderedClassifierCriteria) this.classifierCriteria;
				criteria1 = (com.selrorex.external.assetsource.OrderedClassifierCriteria) com.selrorex.common.Helper.copySerializedObject(criteria1);
				int num1 = 0;
				while (num1 < this.valueWrappers.size())
				{
					OrderedCriteriaValueWrapper wrapper1 = (OrderedCriteriaValueWrapper) this.valueWrappers.get(num1);
					// Ordered wrappers are matched by their fixed display labels. An unselected
					// bound is saved as an empty string rather than null.
					if (wrapper1.getDisplayValue().Equals("Min Value"))
					{
						criteria1.setMinValue(wrapper1.isSelected() ? wrapper1.getValue() : "");
					}
					if (wrapper1.getDisplayValue().Equals("Max Value"))
					{
						criteria1.setMaxValue(wrapper1.isSelected() ? wrapper1.getValue() : "");
					}
					num1 = (num1 + 1);
				}
				return criteria1;
			}
			if ((CLOSED_ENUM.Equals(text1) || OPEN_ENUM.Equals(text1)))
			{
				com.selrorex.external.assetsource.EnumClassifierCriteria criteria2 = (com.selrorex.external.assetsource.EnumClassifierCriteria) this.classifierCriteria;
				criteria2 = (com.selrorex.external.assetsource.EnumClassifierCriteria) com.selrorex.common.Helper.copySerializedObject(criteria2);
				java.util.Collection collection1 = criteria2.getSelectedValues();
				// The selected values are copied to an array first, so removing them does not
				// change the collection while it is being walked.
				string[] array1 = (string[]) com.selrorex.logidex.plugins.utility.CollectionsUtil.toArray(collection1, new string[0]);
				for (int num3 = 0; num3 < array1.Length; num3++)
				{
					criteria2.removeSelectedValue(array1[num3]);
				}
				// Selected values are re-added in list order, so the saved selection follows the
				// wrapper order.
				for (int num4 = 0; num4 < this.valueWrappers.size(); num4++)
				{
					ClassifierCriteriaValueWrapper wrapper2 = (ClassifierCriteriaValueWrapper) this.valueWrappers.get(num4);
					if (wrapper2.isSelected())
					{
						criteria2.addSelectedValue(wrapper2.getDisplayValue());
					}
				}
				return criteria2;
			}
			return null;
		}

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
