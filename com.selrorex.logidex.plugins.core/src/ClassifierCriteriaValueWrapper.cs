/*
 * Wraps one display value of a classifier criterion, together with its parent criterion, its
 * parent wrapper, and selected and editable flags that both start false. Equality compares display
 * values without regard to case and, when this wrapper has a parent criterion, also requires equal
 * parent criteria. ToString shows the value and its selected flag.
 */
using System;

namespace com.selrorex.logidex.plugins.core
{
    public class ClassifierCriteriaValueWrapper
    {
        private external.assetsource.ClassifierCriteria parentCriteria;
        private ClassifierCriteriaWrapper parentWrapper;
        private string displayValue;
        private bool selected;
        private bool editable;

        public ClassifierCriteriaValueWrapper(string displayValue,
                                              external.assetsource.ClassifierCriteria parentCriteria, ClassifierCriteriaWrapper parentWrapper)
        {
            this.selected = false;
            this.editable = false;
            this.parentCriteria = parentCriteria;
            this.displayValue = displayValue;
            this.parentWrapper = parentWrapper;
        }

        /// <summary>
        /// Takes the parent criterion from the parent wrapper, so parentWrapper must not be null.
        /// </summary>
        public ClassifierCriteriaValueWrapper(string displayValue, ClassifierCriteriaWrapper parentWrapper)
        {
            this.selected = false;
            this.editable = false;
            this.parentCriteria = parentWrapper.getClassifierCriteria();
            this.displayValue = displayValue;
            this.parentWrapper = parentWrapper;
        }

        public virtual string getDisplayValue()
        {
            return displayValue;
        }
        public virtual bool isSelected()
        {
            return selected;
        }
        public virtual external.assetsource.ClassifierCriteria getParentCriteria()
        {
            return parentCriteria;
        }
        public virtual ClassifierCriteriaWrapper getParentWrapper()
        {
            return parentWrapper;
        }
        public virtual void setDisplayValue(string displayValue)
        {
            this.displayValue = displayValue;
        }
        public virtual void setSelected(bool isSelected)
        {
            this.selected = isSelected;
        }
        public virtual void setParentCriteria(external.assetsource.ClassifierCriteria parentCriteria)
        {
            this.parentCriteria = parentCriteria;
        }
        /// <summary>
        /// For example, "Red" and "RED" with equal parent criteria are equal, and with different
        /// ones they are not. When this wrapper's parent criterion is null, only the display values
        /// are compared, whatever the other wrapper holds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ClassifierCriteriaValueWrapper))
            {
                return false;
            }

            ClassifierCriteriaValueWrapper toCompareTo = (ClassifierCriteriaValueWrapper)obj;
            bool equals = this.displayValue.Equals(toCompareTo.getDisplayValue(), StringComparison.OrdinalIgnoreCase);

            //if this wrapper contains a parent criteria then the parent idens are compared
            if (this.parentCriteria != null && (!equals || !this.parentCriteria.Equals(toCompareTo.getParentCriteria())))
            {
                equals = false;
            }

            return equals;
        }

        /// <summary>
        /// For example, value "Red" selected gives "Red [true]".
        /// </summary>
        public override string ToString()
        {
            string ret = getDisplayValue() + " [" + (selected ? "true" : "false") + "]";
            return ret;
        }

        public virtual bool isEditable()
        {
            return editable;
        }
        public virtual void setEditable(bool editable)
        {
            this.editable = editable;
        }
    }
}
