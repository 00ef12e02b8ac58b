/*
 * A checkable filter choice tied to one branch type, saved to and restored from a JDOM element.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface IFilterOption {
		string getOptionTitle();
		
		bool isChecked();
		
		void setChecked(bool flag);
		
		int getBranchType();
		
		org.jdom.Element saveToXML();
		
		void restoreFromXML(org.jdom.Element elem);
	}
}
