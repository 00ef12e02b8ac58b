/*
 * Reads one availability rule from XML and decides whether a menu action stays enabled for a
 * target object. The constructor splits the filter children into two groups: applicability tests
 * under applyfor, and value tests placed directly on the rule. testAttribute first asks the given
 * IAvailabilityRule whether the rule applies at all, then whether every value test passes.
 */
using System;
using System.Collections;
using System.Xml;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for CRule.
	/// </summary>
	public class CRule
	{
        private String id;

        //currently the menu item can't be disabled and enabled dynamically.So this is the workaround.
        private ArrayList _filters;
        /// <summary>
        /// Tests taken from the filter children of the applyfor element. If any of them fails
        /// canApply, the rule does not apply and the action stays enabled.
        /// </summary>
        private ArrayList _applyfilters;
        
        public CRule(XmlNode node)
		{
            _filters = new ArrayList(3);
            _applyfilters = new ArrayList(3);

            this.id=Util.GetAttribute(node, "id");

            // The rule node is expected to contain an applyfor child, because the result is used
            // without a null check.
            XmlNode applyforNode=node.SelectSingleNode("applyfor");

			XmlNodeList list= applyforNode.SelectNodes("filter");
            IEnumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                XmlNode subnode = (XmlNode)enumerator.Current;

                _applyfilters.Add(new CFilter(subnode));
            }

            list=node.SelectNodes("filter");
            enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                XmlNode subnode = (XmlNode)enumerator.Current;

                _filters.Add(new CFilter(subnode));
            }
           
		}

        public string ID
        {
            get { return id; }
        }

        /// <summary>
        /// Example: one applyfor filter and two plain filters. If canApply returns false, the
        /// result is true at once. Otherwise the result is false at the first filter that fails
        /// testAttribute, and true when both pass or when both lists are empty.
        /// </summary>
        public bool testAttribute(IAvailabilityRule availabilityRule,Object obj)
        {
            for (int i = 0; i < _applyfilters.Count; i++)
            {
                CFilter f = (CFilter)_applyfilters[i];

                if(!availabilityRule.canApply(obj, f.Name, f.Value))
                {
                    return true;
                }
            }

            for (int i = 0; i < _filters.Count; i++)
            {
                CFilter f = (CFilter)_filters[i];

                if (!availabilityRule.testAttribute(obj,f.Name,f.Value))
                {
                    return false;
                }
            }

            return true;
        }
	}
}
