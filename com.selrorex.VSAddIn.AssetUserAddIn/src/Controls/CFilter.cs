using System.Xml;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// A filter element of the menu configuration: &lt;filter name="connected" value="true"/&gt;.
	/// </summary>
	public class CFilter
	{
		private string _name;
		private string _value;

		public CFilter(XmlNode node)
		{
			_name = Util.GetAttribute(node, "name");
			_value = Util.GetAttribute(node, "value");
		}

		public string Name
		{
			get { return _name; }
		}

		public string Value
		{
			get { return _value; }
		}
	}
}
