using System.Xml;
using Crownwood.Magic.Menus;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// A menu action: &lt;action text="Connect" class="LibraryTreeCtrl_Connect" availabilityrule="r1" image="3"/&gt;.
	/// class names the public method of the viewer that a click invokes; a &lt;separator/&gt; element is a line.
	/// </summary>
	public class CAction : CAbstractItem
	{
		private string _text;
		private string _actionClass;
		private string _availabilityRule;
		private int _imageIndex = -1;

		public CAction(XmlNode node)
		{
			_text = node.Name.ToLower() == "separator" ? "-" : Util.GetAttribute(node, "text");
			_actionClass = Util.GetAttribute(node, "class");
			_availabilityRule = Util.GetAttribute(node, "availabilityrule");
			string image = Util.GetAttribute(node, "image");
			if (image != null)
				_imageIndex = int.Parse(image);
		}

		public string ActionClass
		{
			get { return _actionClass; }
		}

		public string AvailabilityRule
		{
			get { return _availabilityRule; }
		}

		public override object GetMenuItem()
		{
			return new MenuCommand(_text, ContextMenuManager.GetInstance().ImageList, _imageIndex, null);
		}
	}
}
