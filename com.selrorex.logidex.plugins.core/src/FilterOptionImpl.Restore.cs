using org.jdom;

namespace com.selrorex.logidex.plugins.core
{
	public partial class FilterOptionImpl
	{
		/// <summary>
		/// Reads the attributes written by saveToXML; an absent attribute keeps its current value.
		/// </summary>
		public virtual void  restoreFromXML(Element elem)
		{
			if (elem.getAttributeValue(ATTR_TITLE) != null)
				title = elem.getAttributeValue(ATTR_TITLE);
			if (elem.getAttributeValue(ATTR_BRANCH) != null)
				branchType = System.Int32.Parse(elem.getAttributeValue(ATTR_BRANCH));
			if (elem.getAttributeValue(ATTR_CHECKED) != null)
				@checked = "true".Equals(elem.getAttributeValue(ATTR_CHECKED));
		}
	}
}
