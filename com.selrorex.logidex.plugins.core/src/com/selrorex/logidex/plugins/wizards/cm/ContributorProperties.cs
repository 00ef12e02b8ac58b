/*
 * Property view limited to one contributor's keys. Keys are stored under the prefix CONTRIBUTOR +
 * contributor name + ".", formatKey adds that prefix, and isMyKey accepts only keys that start
 * with it.
 */
namespace com.selrorex.logidex.plugins.wizards.cm{
	public class ContributorProperties : com.selrorex.logidex.plugins.wizards.cm.BaseWizardProperties {
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public new static string COPYRIGHT;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string m_fullyQualifiedContributor;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string m_propertyFilter;
		
		public ContributorProperties(com.selrorex.automation.asset.CaptureProperties captureProperties, string fullyQualifiedContributor)
			: base(captureProperties){
			this.initializeFields();
			m_fullyQualifiedContributor = fullyQualifiedContributor;
			// The filter is built once here. For contributor "a.b", key "x" becomes CONTRIBUTOR
			// followed by "a.b.x".
			m_propertyFilter = com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess.CONTRIBUTOR + m_fullyQualifiedContributor + ".";
		}
		
		public override string formatKey(string key){
			return m_propertyFilter + key;
		}
		
		public override bool isMyKey(string key){
			// IndexOf returns 0 only when the key starts with the filter, so a match later in the
			// key or none (-1) is rejected. string.IndexOf(string) compares with the current
			// culture.
			int i = key.IndexOf(m_propertyFilter);
			if(i == 0) {
				return true;
			}
			return false;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void initializeFields(){
			// Runs after the base constructor and before this constructor assigns both fields.
			m_fullyQualifiedContributor = null;
			m_propertyFilter = null;
		}
	}
}
