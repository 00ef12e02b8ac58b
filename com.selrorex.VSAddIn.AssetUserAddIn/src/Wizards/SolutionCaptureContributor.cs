using System;
using System.IO;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.Utility;
using EnvDTE;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Fills in default asset details when a Visual Studio solution is captured. It is enabled only
	/// when the captured resource is a Solution; the solution's artifacts are the outputs of its setup
	/// projects and its sources.
	/// </summary>
	public class SolutionCaptureContributor : ICaptureContributor {
		private static string CLASS_NAME = "SolutionCaptureContributor";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		public static string CONTRIBUTOR_ID = "com.selrorex.VSAddIn.AssetUserAddIn.Wizards.SolutionCaptureContributor";

		private bool m_isEnabled = false;
		private Solution m_solutionToCapture = null;

		public void init(ICaptureConfigurator configurator, Object resourceToCapture) {
			if (resourceToCapture is Solution) {
				this.m_isEnabled = true;
				this.m_solutionToCapture = (Solution) resourceToCapture;
				// On a recapture the existing asset data is kept.
				if (!configurator.isRecapture())
				{
					try
					{
						configurator.setAssetName(Path.GetFileNameWithoutExtension(m_solutionToCapture.FullName));
					}
					catch (System.Exception exc)
					{
						logger.severe(CLASS_NAME, "init", exc.ToString());
					}
					configurator.setAssetVersion("1.0");
					new DefaultValuesContributor().init(configurator);
				}
			}
		}

		public void saveProperties() {
		}

		public bool isEnabled() {
			return this.m_isEnabled;
		}

		public java.util.Collection getArtifactControls() {
			java.util.ArrayList lCW = new java.util.ArrayList();
			// Asked of every contributor; only a solution being captured has setup projects to offer.
			if (m_solutionToCapture != null)
			{
				foreach (Project project in m_solutionToCapture.Projects)
				{
					if (string.Compare(project.Kind, DTEConsts.PRJ_KIND_SETUP_PROJECT, true) == 0)
						lCW.add(new ACW_Setup_Output_Extension(DTEUtils.getOutputNames(project), WizardConsts.CW_CONSTS_OUTPUT_FILE, project));
				}
			}
			lCW.add(new ACW_Solution_SourcesByValue());
			return lCW;
		}
	}
}
