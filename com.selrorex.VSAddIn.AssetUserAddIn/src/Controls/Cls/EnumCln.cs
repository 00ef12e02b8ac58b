/*
 * Represents an enumerated classifier whose chosen values are kept as Classifier objects in
 * _selectedValues. A single-valued classifier keeps at most its main classifier in the list and
 * just overwrites its value. A multi-valued (aggregation) classifier puts the first value into the
 * main classifier. Each further value becomes a new "descriptor" element under the parent element,
 * wrapped in a new Classifier, and removing that value deletes the element again. Meta must be set
 * before any other member is used. ToString and Equals both work over the selected list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
    public class EnumCln : BaseCln
    {

        /// <summary>
        /// Holds the main classifier and, when multi-valued, the classifiers built over added
        /// descriptor elements.
        /// </summary>
        protected ArrayList _selectedValues = new ArrayList();

        protected bool aggregation;

        protected bool hasValidValues;

        public override Classifier Meta
        {
            set
            {
                // The base setter runs first so that m_classifier and m_parentElement exist before
                // they are used below.
                base.Meta = value;
                string curValue = m_classifier.getValue();
                // A classifier with an empty value does not start out as selected.
                if (curValue.Length > 0)
                {
                    // This is a virtual call, so OpenEnumCln also records the current value as a
                    // suggestion here.
                    AddSelectedValue(m_classifier);
                }

                aggregation = m_classifier.isAggregation();
                // True when the metadata lists any valid values.
                hasValidValues = m_classifier.getValidValues().size() > 0;
            }
        }

        [Browsable(false)]
        public bool MultiValued
        {
            get { return aggregation; }
        }

        [Browsable(false)]
        public bool HasValidValues
        {
            get { return hasValidValues; }
        }

        public Classifier FindClassifierByValue(string val)
        {
            foreach (Classifier clr in _selectedValues)
            {
                // Case-insensitive match that returns the first hit, or null when nothing matches.
                if (clr.getValue().ToLower().Equals(val.ToLower()))
                {
                    return clr;
                }
            }
            return null;
        }

        public virtual bool AddSelectedValue(Classifier clr)
        {
            if (clr != null)
            {
                _selectedValues.Add(clr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null or blank input without changing anything. Errors in the inner
        /// block are shown in a message box and return false, and the outer catch returns false
        /// silently.
        /// </summary>
        public bool AddSelectedValueWithValidation(string selectedValue)
        {
            try
            {
                if (selectedValue != null && selectedValue.Trim().Length > 0)
                {
                    try
                    {
                        // Single-valued: the new value overwrites the main classifier. It is added
                        // to the list only when the list is empty, so it never appears twice.
                        if (!MultiValued)
                        {
                            m_classifier.setValue(selectedValue);
                            if (_selectedValues.Count == 0)
                            {
                                _selectedValues.Add(m_classifier);
                            }
                            return true;
                        }

                        // Multi-valued with an empty main classifier: the first value fills the
                        // main classifier instead of creating an element.
                        if (m_classifier.getValue() == "")
                        {
                            m_classifier.setValue(selectedValue);
                            _selectedValues.Add(m_classifier);
                            return true;
                        }

                        // Multi-valued with the main classifier already set. For example, with the
                        // main value "A", adding "B" creates a sibling descriptor with the same
                        // schema type, and the list becomes [A, B].
                        Element aggElement = m_parentElement.createChild("descriptor", this.SchemaTypeName, true);

                        string name = aggElement.getAttributeValue("name");
                        aggElement.setAttributeValue("value", selectedValue);

                        // An empty name attribute on the new element is replaced with
                        // INITIAL_CLASSIFIER_NAME. A null name is left as it is.
                        if (name != null && name.Trim().Length == 0)
                        {
                            com.selrorex.common.metadata.Attribute attr = (com.selrorex.common.metadata.Attribute)aggElement.getAttribute("name");
                            attr.setValue(INITIAL_CLASSIFIER_NAME);
                        }

                        Classifier newClr = new Classifier(aggElement);
                        _selectedValues.Add(newClr);
                    }
                    catch (Exception fe)
                    {
                        MessageBox.Show(fe.Message);
                        return false;
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        public void RemoveSelectedValue(string selectedValue)
        {
            // If no selected value matches, the lookup gives null and the overload below does
            // nothing.
            RemoveSelectedValue(FindClassifierByValue(selectedValue));
        }
        public void RemoveSelectedValue(Classifier selectedValue)
        {
            if (selectedValue != null)
            {
                // Single-valued: clears the main value and drops the main classifier from the
                // list, whichever classifier was passed in.
                if (!MultiValued)
                {
                    m_classifier.setValue("");
                    _selectedValues.Remove(m_classifier);
                }
                else
                {
                    // Multi-valued: a value equal to the main classifier's only empties the main
                    // classifier and keeps its element. Any other value has its element removed
                    // from the parent.
                    if (selectedValue.getValue().Equals(m_classifier.getValue()))
                    {
                        m_classifier.setValue("");
                    }
                    else
                    {
                        Element selectedElement = selectedValue.getElement();
                        Element parent = (Element)selectedElement.getParent();
                        parent.removeChild(selectedElement);
                    }
                    _selectedValues.Remove(selectedValue);
                }
            }
        }

        /// <summary>
        /// Removes the element of every selected classifier from its parent, the main classifier's
        /// included, then empties the list.
        /// </summary>
        public void RemoveAllSelectedValues()
        {
            for (int i = 0, j = _selectedValues.Count; i < j; ++i)
            {
                Classifier clr = (Classifier)_selectedValues[i];
                Element selectedElement = clr.getElement();
                Element parent = (Element)selectedElement.getParent();
                parent.removeChild(selectedElement);
            }
            _selectedValues.Clear();
        }

        public ArrayList GetSelectedValues()
        {
            // Returns the live list, so changes the caller makes to it change the selection.
            return _selectedValues;
        }

        public override string ToString()
        {
            string toReturn = "";
            for (int i = 0, j = _selectedValues.Count; i < j; ++i)
            {
                Classifier clr = (Classifier)_selectedValues[i];
                // Joins the values with ", " and no trailing separator: selected A and B give "A,
                // B".
                toReturn += clr.getValue() + (i == (j - 1) ? "" : ", ");
            }
            return toReturn;
        }

        /// <summary>
        /// Equal when the display names match and both lists have the same count and every
        /// classifier here is in the other list. Order does not matter.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is EnumCln)
            {
                EnumCln gcls = (EnumCln)obj;
                if (gcls.DisplayName.Equals(this.DisplayName))
                {
                    ArrayList selectedValues = gcls._selectedValues;
                    if (selectedValues.Count == this._selectedValues.Count)
                    {
                        foreach (Classifier clr in this._selectedValues)
                        {
                            if (!selectedValues.Contains(clr))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
