using System.Windows.Forms;
using EnvDTE;

using com.selrorex.logidex.plugins.extensibility;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Provides middle man to feed assembly info into the wizard. This is needed 
	/// for now so to allow us to have source parse OR file load logic in simple
	/// one line of code.
	/// </summary>
	public class AssemblyInfoContributor
	{
        private static string CLASS_NAME = "AssemblyInfoContributor";
        private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);


		private Project m_projectToCapture = null;
		private ICaptureConfigurator m_configurator = null;

		// Option to try our source lookup. This can be used to ensure our source
		// lookup is never checked.
		private bool m_TextParseEnabled = true;
		// Try assembly loading.
		private bool m_AssemblyLoadEnabled = true;

		public AssemblyInfoContributor()
		{

		}


        /// <summary>
        /// This must be called before processAssemblyInfo, which uses both values without checking
        /// them.
        /// </summary>
        public void init(ICaptureConfigurator configurator, Project projectToCapture)
		{
			m_configurator = configurator;
			m_projectToCapture = projectToCapture;
		}

		/// <summary>
		/// Set to false to skip source parsing entirely.
		/// </summary>
		public void setTextParseEnabled(bool enabled)
		{
			m_TextParseEnabled = enabled;
		}
		/// <summary>
		/// Set to false to skip reading the built output and go straight to source parsing.
		/// </summary>
		public void setAssemblyLoadEnabled(bool enabled)
		{
			m_AssemblyLoadEnabled = enabled;
		}

		/// <summary>
		/// The built output is tried first, and the source is parsed only if that does not succeed.
		/// Returns true if either reader succeeded, and the form is filled by at most one of them.
		/// </summary>
		public bool processAssemblyInfo()
		{
			bool bLoadedAssemblyInfo = false;
			//*****************************************************************
			// Load the assembly info from the project's output file if possible
			//*****************************************************************
			//
			if (m_AssemblyLoadEnabled)
			{
				IAssemblyInfoReader reader = new AIFromOutputFileReader();
				bLoadedAssemblyInfo = reader.captureAssemblyInfo(m_projectToCapture);

				// The form is filled only from a reader that reported success.
				if (bLoadedAssemblyInfo)
				{
					applyAssemblyInfoValues(m_configurator, reader);
				}
			}

			
			//*****************************************************************
			// If can't get from assembly info parse C# source.
			// Only C# projects are handled by AIFromSourceFilesReader.
			//*****************************************************************
			//
			if (!bLoadedAssemblyInfo && m_TextParseEnabled)
			{
				IAssemblyInfoReader reader = new AIFromSourceFilesReader();
				bLoadedAssemblyInfo = reader.captureAssemblyInfo(m_projectToCapture);

				if (bLoadedAssemblyInfo)
				{
					applyAssemblyInfoValues(m_configurator, reader);
				}
			}
			return bLoadedAssemblyInfo;
		}

		/// <summary>
		/// Only non-null values reach the form, so a value the reader did not capture leaves the
		/// existing form entry unchanged.
		/// </summary>
		private void applyAssemblyInfoValues(ICaptureConfigurator configurator,
			IAssemblyInfoReader reader)
		{
            ICapturedClassifier capturedClassifier;

			if (reader.GetAssemblyDescription() != null)
				configurator.setAssetDescription(reader.GetAssemblyDescription());

			if (reader.GetAssemblyCompany() != null)
			{
                // Every existing vendor entry is removed before the company is added, so the form
                // ends with exactly one vendor.
                java.util.Collection vendorsColl = configurator.getClassifiers("vendor");
                java.util.Iterator iVendors = vendorsColl.iterator();
                while (iVendors.hasNext())
                {
                    capturedClassifier = ((ICapturedClassifier)iVendors.next());
                    configurator.removeClassifier("vendor", capturedClassifier.getValue());
                }

                configurator.addClassifier("vendor", reader.GetAssemblyCompany());
            }

			if (reader.GetAssemblyTitle() != null)
				configurator.setAssetName(reader.GetAssemblyTitle());

			if (reader.GetAssemblyVersion() != null)
				configurator.setAssetVersion(reader.GetAssemblyVersion());
		}
	}
}
