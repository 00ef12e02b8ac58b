/*
 * Property view for process-level keys. formatKey leaves keys unchanged, and isMyKey accepts any
 * key that does not start with the ARTIFACTCONTROL or CONTRIBUTOR prefix.
 */
namespace com.selrorex.logidex.plugins.wizards.cm{
	public class ProcessProperties : com.selrorex.logidex.plugins.wizards.cm.BaseWizardProperties {
		public ProcessProperties(com.selrorex.automation.asset.CaptureProperties captureProperties)
			: base(captureProperties){
		}

		public override string formatKey(string key){
			return key;
		}
		
		public override bool isMyKey(string key){
			// A key starting with either prefix (IndexOf returns 0) belongs to a contributor or
			// artifact-control view and is rejected here.
			if(key.IndexOf(com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess.ARTIFACTCONTROL) != 0 && key.IndexOf(com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess.CONTRIBUTOR) != 0) {
				return true;
			}
			return false;
		}
	}
}
