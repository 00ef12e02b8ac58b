/*
 * Wraps one CaptureProcess and hands out property views over its capture properties: one for
 * process-level keys, one per contributor, and one per artifact control within a contributor. Each
 * getter builds a new view on every call and passes it m_process.getCaptureProperties(). The views
 * differ only in how they prefix and filter keys. ContributorProperties and ProcessProperties take
 * their key prefixes from the CONTRIBUTOR and ARTIFACTCONTROL constants here.
 */
namespace com.selrorex.logidex.plugins.wizards.cm{
	public class CaptureWizardProcess {
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string SEPARATOR;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string CONTRIBUTOR;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ARTIFACTCONTROL;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string CONTROL;
		
		private com.selrorex.automation.asset.CaptureProcess m_process;
		
		public CaptureWizardProcess(com.selrorex.automation.asset.CaptureProcess process){
			// initializeFields first sets m_process to null, then the given process is stored. A
			// null process is accepted here and fails only when a getter calls
			// getCaptureProperties on it.
			this.initializeFields();
			m_process = process;
		}
		
		public virtual com.selrorex.logidex.plugins.wizards.cm.ProcessProperties getProcessProperties(){
			com.selrorex.logidex.plugins.wizards.cm.ProcessProperties processProperties = new com.selrorex.logidex.plugins.wizards.cm.ProcessProperties(m_process.getCaptureProperties());
			return processProperties;
		}
		
		/// <summary>
		/// fullyQualifiedContributor picks which contributor's keys the view exposes.
		/// ContributorProperties prefixes them with CONTRIBUTOR, the name and a dot.
		/// </summary>
		public virtual com.selrorex.logidex.plugins.wizards.cm.ContributorProperties getContributorProperties(string fullyQualifiedContributor){
			com.selrorex.logidex.plugins.wizards.cm.ContributorProperties contributorProperties = new com.selrorex.logidex.plugins.wizards.cm.ContributorProperties(m_process.getCaptureProperties(), fullyQualifiedContributor);
			return contributorProperties;
		}
		
		/// <summary>
		/// Needs both the contributor and the control name, so an artifact-control view is scoped
		/// under one contributor.
		/// </summary>
		public virtual com.selrorex.logidex.plugins.wizards.cm.ArtifactControlProperties getArtifactControlProperties(string fullyQualifiedContributor, string artifactControlName){
			com.selrorex.logidex.plugins.wizards.cm.ArtifactControlProperties artifactControlProperties = new com.selrorex.logidex.plugins.wizards.cm.ArtifactControlProperties(m_process.getCaptureProperties(), fullyQualifiedContributor, artifactControlName);
			return artifactControlProperties;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void initializeFields(){
			m_process = null;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override string ToString(){
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
