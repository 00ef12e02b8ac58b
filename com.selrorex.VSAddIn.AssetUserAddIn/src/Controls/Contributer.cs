/*
 * Holds one contributer from the XML: the target type name, a menu tree, and a test for whether a
 * given object qualifies. testFilter uses the expression child when one is present, and otherwise
 * requires every filter child to pass. Menu building splices in templates already loaded into the
 * ContextMenuManager singleton.
 */
using System;
using System.Collections;
using System.Xml;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for Contributer.
	/// </summary>
	public class Contributer
	{
		private static string CLASS_NAME="Contributer";
		/// <summary>
		/// Static, yet assigned again by every constructor.
		/// </summary>
		private static Logger logger;

		private string _objectTypeName;
		private ArrayList _filters;
		/// <summary>
		/// When set, it replaces the plain filter list in testFilter. If several expression
		/// children exist, the last one is kept.
		/// </summary>
		private FilterExpression m_Expression;

		private ArrayList toplevelItems = new ArrayList();

		private CMenu rootMenu = new CMenu();
		
		private Hashtable _actions=new Hashtable(10);


		public Contributer(XmlNode node)
		{
			logger=Logger.getLogger(CLASS_NAME);
			_filters=new ArrayList(2);

			_objectTypeName = Util.GetAttribute(node, "object");

			XmlNodeList ndEntities = node.ChildNodes;
			IEnumerator enumerator = ndEntities.GetEnumerator();

			while (enumerator.MoveNext())
			{
				XmlNode subNode = (XmlNode) enumerator.Current;
				if ( subNode.Name.ToLower() == "filter")
				{
					_filters.Add( new CFilter(subNode));
				}
				if (subNode.Name.ToLower() == "rootmenu")
				{
					processNode(subNode, rootMenu);
				}
				if (subNode.Name.ToLower()=="expression")
				{
					m_Expression=new FilterExpression(subNode);
				}
			}
		}

		public CMenu getRoot()
		{
			return rootMenu;
		}

		/// <summary>
		/// Example: two filter children and no expression. A null IFilter gives true; otherwise the
		/// result is false at the first failing testAttribute and true when both pass.
		/// </summary>
		public bool testFilter(Object _val,IFilter filter)
		{
			if (m_Expression!=null)
			{
				return m_Expression.Test(_val,filter);
			}

			if(_filters==null || _filters.Count==0 || filter==null)
				return true;

			for(int i=0;i<_filters.Count;i++)
			{
				CFilter f=(CFilter)_filters[i];

				if(!filter.testAttribute(_val,f.Name,f.Value))
				{
					return false;
				}
			}

			return true;
		}

		public string ObjectTypeName
		{
			get
			{
				return _objectTypeName;
			}
		}

		/// <summary>
		/// Recursive like the walk in CTemplate, except that a template element is replaced by the
		/// referenced template's root items. An id that init has not loaded yet is skipped without
		/// error.
		/// </summary>
		private void processNode(XmlNode node, CMenu parent)
		{
			XmlNodeList list= node.ChildNodes;
			IEnumerator enumerator = list.GetEnumerator();
			while(enumerator.MoveNext())
			{
				XmlNode subnode = (XmlNode) enumerator.Current;

                if (subnode.Name.ToLower() == "menu")
                {
                    CMenu submenu = new CMenu(subnode);
                    parent.Add(submenu);
                    processNode(subnode, submenu);
                }
                else if (subnode.Name.ToLower() == "template")
                {
                    string id = Util.GetAttribute(subnode, "id");

                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer(id);
                    }

                    CTemplate template = ContextMenuManager.GetInstance().GetTemplate(id);

                    if (template != null)
                    {
                        parent.Add(template.getRoot().Items);
                    }
                }
                else
                {
                    parent.Add(new CAction(subnode));
                }
			}
		}
	}
}
