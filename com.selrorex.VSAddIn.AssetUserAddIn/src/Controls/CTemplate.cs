/*
 * Builds a reusable menu tree from a template node, keyed by its id attribute, so that
 * contributers can splice its items into their own menus.
 */
using System;
using System.Collections;
using System.Xml;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for CTemplate.
	/// </summary>
	public class CTemplate
	{
        private string _id;
        private ArrayList items = new ArrayList(5);

        /// <summary>
        /// Unnamed container whose Items hold the template's top-level entries.
        /// </summary>
        private CMenu rootMenu = new CMenu();

		public CTemplate(XmlNode node)
		{
            _id = Util.GetAttribute(node, "id");

            processNode(node, rootMenu);
		}

        public string ID
        {
            get
            {
                return _id;
            }
        }

        public CMenu getRoot()
        {
            return rootMenu;
        }

        /// <summary>
        /// Walks child nodes depth-first. A menu element (name compared case-insensitively) becomes
        /// a CMenu that is filled recursively, and every other child node becomes a CAction under
        /// the current parent.
        /// </summary>
        private void processNode(XmlNode node, CMenu parent)
        {
            XmlNodeList list = node.ChildNodes;
            IEnumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                XmlNode subnode = (XmlNode)enumerator.Current;
                if (subnode.Name.ToLower() == "menu")
                {
                    CMenu submenu = new CMenu(subnode);
                    parent.Add(submenu);
                    processNode(subnode, submenu);
                }
                else
                {
                    parent.Add(new CAction(subnode));
                }
            }
        }
	}
}
