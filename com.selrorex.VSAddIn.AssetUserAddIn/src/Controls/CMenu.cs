/*
 * A sub-menu node of the context-menu model, built from a menu element's text attribute, that
 * keeps its child items in insertion order. GetMenuItem returns a MenuCommand with the text only;
 * the children stay in Items and are not added to it here.
 */
using System.Collections;
using System.Xml;
using Crownwood.Magic.Menus;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// A sub-menu: &lt;menu text="New"&gt; with its actions and menus as children.
	/// </summary>
	public class CMenu : CAbstractItem
	{
		private string _text;
		private ArrayList items = new ArrayList();

		public CMenu()
		{
		}

		public CMenu(XmlNode node)
		{
			_text = Util.GetAttribute(node, "text");
		}

		public ArrayList Items
		{
			get { return items; }
		}

		public void Add(CAbstractItem item)
		{
			items.Add(item);
		}

		public void Add(ArrayList list)
		{
			items.AddRange(list);
		}

		public override object GetMenuItem()
		{
			return new MenuCommand(_text);
		}
	}
}
