/*
 * Holds a CapturePropertiesData and exposes its capture processes as CaptureWizardProcess
 * wrappers. The data starts new and empty, is loaded from a file, stream or reader, or is passed
 * in. getCaptureWizardProcess looks a process up by name and creates it with version "1.0" and the
 * current date when missing, so a lookup can change the data. Other calls add or remove processes,
 * write the data to a directory or stream, and report its file name. Logging goes through a logger
 * named CaptureConfigurator.
 */
namespace com.selrorex.logidex.plugins.wizards.cm{
	public class CaptureWizardProcessData {
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.selrorex.automation.asset.CapturePropertiesData m_capturePropertiesData;
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static string CLASS_NAME = "CaptureConfigurator";
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger("CaptureConfigurator");
		
		public CaptureWizardProcessData(){
			// Each constructor calls initializeFields first and then assigns
			// m_capturePropertiesData, so only a null passed to the last constructor leaves it
			// null.
			this.initializeFields();
			m_capturePropertiesData = new com.selrorex.automation.asset.CapturePropertiesData();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
		public CaptureWizardProcessData(java.io.File capturePropertiesFile){
			this.initializeFields();
			m_capturePropertiesData = new com.selrorex.automation.asset.CapturePropertiesData(capturePropertiesFile);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
		public CaptureWizardProcessData(java.io.InputStream capturePropertiesStream){
			this.initializeFields();
			m_capturePropertiesData = new com.selrorex.automation.asset.CapturePropertiesData(capturePropertiesStream);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
		public CaptureWizardProcessData(java.io.Reader capturePropertiesReader){
			this.initializeFields();
			m_capturePropertiesData = new com.selrorex.automation.asset.CapturePropertiesData(capturePropertiesReader);
		}
		
		public CaptureWizardProcessData(com.selrorex.automation.asset.CapturePropertiesData capturePropertiesData){
			this.initializeFields();
			// Stores the given object as is, so this wrapper and the caller share the same data.
			m_capturePropertiesData = capturePropertiesData;
		}
		
		public virtual com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess getCaptureWizardProcess(string name){
			// The method name is passed to the entering, exiting and warning log calls.
			string s = "getCaptureWizardProcess";
			// Entry and exit are logged only when FINER is enabled, so those calls are skipped
			// otherwise.
			if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
				logger.entering("CaptureConfigurator", s);
			}
			com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess wizardProcess = null;
			com.selrorex.automation.asset.CaptureProcess captureProcess = m_capturePropertiesData.getProcess(name);
			// A missing process is added with version "1.0" and the current date. For example,
			// asking for an unknown name adds a new process to the data.
			if(captureProcess == null) {
				captureProcess = m_capturePropertiesData.addProcess(name, "1.0", new java.util.Date());
			}
			// If addProcess still returns null, a warning is logged and null is returned instead
			// of a wrapper.
			if(captureProcess != null) {
				wizardProcess = new com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess(captureProcess);
			}else{
				logger.warning("CaptureConfigurator", s, "cannot create or get the CaptureProcess");
			}
			if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
				logger.exiting("CaptureConfigurator", s);
			}
			return wizardProcess;
		}
		
		public virtual com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess addProcess(string name, string version, java.util.Date date){
			// Always goes through addProcess, without first looking for an existing process of
			// that name, and wraps its result directly.
			return new com.selrorex.logidex.plugins.wizards.cm.CaptureWizardProcess(m_capturePropertiesData.addProcess(name, version, date));
		}
		
		public virtual void removeProcess(string name){
			m_capturePropertiesData.removeProcess(name);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void write(java.io.File destinationDir){
			// Both write overloads delegate and let IOException propagate.
			m_capturePropertiesData.write(destinationDir);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void write(java.io.OutputStream outStream){
			m_capturePropertiesData.write(outStream);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void initializeFields(){
			m_capturePropertiesData = null;
		}
		
		public override string ToString(){
			// Delegates to the wrapped data, so the text describes the properties data, not this
			// wrapper.
			return m_capturePropertiesData.ToString();
		}
		
		public virtual string getFileName(){
			return m_capturePropertiesData.getFileName();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual object MemberwiseClone(){
			// The ObjectImpl.clone result is not used. The shallow copy from base.MemberwiseClone
			// shares m_capturePropertiesData with the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
