/*
 * Three Windows Forms user controls, each offering one artifact to a capture wizard through
 * IExtensibleArtifactControl: a project's build output, a setup project's output (one file or a
 * zip of several), and a zip of a solution's source files. Each control's init stores the capture
 * configurator, fetches its saved property set and runs a private initialize routine that sets the
 * label text, the title, the checked flag and whether the check box may change; updateState runs
 * that routine again. Every other member reads the configurator or property set stored by init, so
 * init must come first. The zips named by getResultArtifact are written to disk only by
 * completeWork. On recapture, getChecked lets a saved "False" override the live state, and
 * getResultArtifact copies the ID of the matching existing artifact.
 */
using System;
using System.Windows.Forms;
using System.IO;

using java.util;

using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.logidex.plugins.wizards.cm;
using com.selrorex.common.logging;

using EnvDTE;
using VSLangProj;

using Exception = System.Exception;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	#region OutputFileExtension
	/// <summary>
	/// Offers a project's primary build output as a single-file artifact, filed under a library
	/// category when the project builds a class library.
	/// </summary>
	public class ACW_OutputFileExtension: 
		System.Windows.Forms.UserControl,
		com.selrorex.logidex.plugins.extensibility.IExtensibleArtifactControl
	{
		static private String CLASS_NAME = "ACW_OutputFileExtension";
		static private com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

		public const String COPYRIGHT = "Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

		public static String CONTROL_ID = "ACW_OutputFileExtension";

		/// <summary>
		/// Starts as the general output-file category and becomes "net-assembly" in init when the
		/// project's OutputType is Library; getCategory, the template check and the recapture
		/// lookup all use this value.
		/// </summary>
		private string m_outputFileCategory = WizardConsts.CW_CONSTS_OUTPUT_FILE;
		private System.Windows.Forms.Label labelOutputFile;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Project m_projectToCapture = null;
		private com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator m_captureConfigurator = null;
		private com.selrorex.logidex.plugins.extensibility.ICaptureProperties m_props = null;
		/// <summary>
		/// Set only in init, and only when the captured resource is an EnvDTE Project; otherwise
		/// the control reports itself as disabled.
		/// </summary>
		private bool m_isEnabled = false;

		/// <summary>
		/// Both flags are set by InitializeOutputFileArtifact: true only when the category is in
		/// the current template and an output file name was found; any other outcome clears both.
		/// </summary>
		private bool m_isChecked = false;
		private bool m_isCheckEnabled = false;
		private string m_hoverText = null;
		private string m_title = "Output File";

		/// <summary>
		/// Full path of the first output reported for the project; getResultArtifact uses it as the
		/// artifact file and its file name as the artifact name.
		/// </summary>
		private string m_outputFilename;

		public ACW_OutputFileExtension()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelOutputFile = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelOutputFile
			// 
			this.labelOutputFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelOutputFile.Name = "labelOutputFile";
			this.labelOutputFile.Size = new System.Drawing.Size(460, 80);
			this.labelOutputFile.TabIndex = 2;
			// 
			// ACW_OutputFileExtension
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelOutputFile});
			this.Name = "ACW_OutputFileExtension";
			this.Size = new System.Drawing.Size(460, 80);
			this.ResumeLayout(false);

		}
		#endregion

		#region IExtensibleArtifactControl Members

		/// <summary>
		/// The property set is keyed by the project contributor ID and this control's ID. A
		/// resource that is not a Project leaves the control disabled and skips artifact setup,
		/// though the configurator and properties are still stored.
		/// </summary>
		public void init(com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator configurator, Object resourceToCapture)
		{
			m_captureConfigurator = configurator;
			m_props = m_captureConfigurator.getArtifactControlProperties(ProjectCaptureContributor.CONTRIBUTOR_ID, CONTROL_ID);
			if (resourceToCapture is Project)
			{
				m_isEnabled = true;
				m_projectToCapture = (Project)resourceToCapture;
				try
				{
					// Reading the OutputType property can throw; the catch below logs it and keeps
					// the default category, so init still goes on to set up the artifact.
					prjOutputType outputType = 
						(prjOutputType)m_projectToCapture.Properties.Item("OutputType").Value;
					// Compares enum names as strings, so only the Library output type switches the
					// category; Exe and WinExe keep the default.
					if (prjOutputType.prjOutputTypeLibrary.ToString().Equals(outputType.ToString()))
						m_outputFileCategory = "net-assembly";
				}
				catch(Exception e)
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
						logger.info(CLASS_NAME, "Init", "unable to get output type" + e.ToString());
				}
				InitializeOutputFileArtifact();
			}
		}

		/// <summary>
		/// Recomputes title, label and check flags from the current template and outputs, for
		/// example after the template has changed.
		/// </summary>
		public void updateState()
		{
			InitializeOutputFileArtifact();
		}

		public bool isEnabled()
		{
			return m_isEnabled;
		}

		public string getTitle()
		{
			return m_title;
		}

		public Object getControl()
		{
			return this;
		}

		public string getHoverText()
		{
			return m_hoverText;
		}

		public string getCategory()
		{
			return m_outputFileCategory;
		}

		public void completeWork()
		{
		}

		/// <summary>
		/// The category string doubles as the artifact name, and containment 1 marks the file as
		/// stored with the asset.
		/// </summary>
		public com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact getResultArtifact()
		{
			String categoryName = m_outputFileCategory;
			com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact resultArtifact = new com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact(m_outputFileCategory, categoryName, 1, Path.GetFileName(m_outputFilename), m_outputFilename);

			// On recapture, the first existing artifact of this category that has the same name
			// and containment 1 gives its ID to the result; with no match the ID stays unset.
			if (m_captureConfigurator.isRecapture())
			{
				// fill in the artifact ID if this is a recapture
				com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[] artifacts = m_captureConfigurator.getExtensibleArtifacts(m_outputFileCategory);
				for (int i = 0; i < artifacts.Length; i++)
				{
					com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact artifact = artifacts[i];
					if (artifact.getArtifactName().Equals(categoryName))
					{
						if (artifact.getContainment().Equals(1))
						{
							resultArtifact.setArtifactID(artifact.getArtifactID().getValue());
							break;
						}
					}
				}
			}

			return resultArtifact;
		}

		/// <summary>
		/// Convert.ToString(bool) writes "True" or "False", the two forms getChecked parses back.
		/// </summary>
		public void saveProperties()
		{
			m_props.setProperty("IS_CHECKED", Convert.ToString(m_isChecked));
		}

		/// <summary>
		/// On recapture, a saved "False" forces the control unchecked; a missing key defaults to
		/// "True", and a saved "True" never turns a false state back on, so the live state then
		/// stands.
		/// </summary>
		public bool getChecked()
		{
			if (m_captureConfigurator.isRecapture())
			{
				string isCheckedStr = m_props.getProperty("IS_CHECKED", "True");
				bool isChecked = Convert.ToBoolean(isCheckedStr);
				if (!isChecked)
					m_isChecked = false;
			}
			return m_isChecked;
		}

		public void setChecked(bool isChecked)
		{
			m_isChecked = isChecked;
		}

		public bool getCheckEnabled()
		{
			return m_isCheckEnabled;
		}

		#endregion

		#region private members

		/// <summary>
		/// Fills the label, title and check flags. Any exception is logged and shown as the generic
		/// exception message with both flags cleared, so a failure leaves the artifact unselected
		/// instead of breaking the wizard.
		/// </summary>
		private void InitializeOutputFileArtifact()
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				logger.entering(CLASS_NAME, "InitializeOutputFileArtifact");
			try
			{
				if (m_captureConfigurator.isArtifactFromCurrentTemplate(m_outputFileCategory))
				{
					// Only the first output name is used. If the list is empty the field keeps
					// whatever an earlier call set, which is null on the first call.
					String[] outputs = DTEUtils.getOutputNames(m_projectToCapture);
					if (outputs.Length > 0)
					{
						m_outputFilename = outputs[0];
					}

					// Null and empty names both mean no build output, so the artifact cannot be
					// selected.
					if (m_outputFilename != null && m_outputFilename != "")
					{
						this.labelOutputFile.Text = "This artifact represents the project output - this could be exe, dll, etc.";
						// For example, an output of "C:\Proj\bin\Debug\App.dll" gives the title
						// "Output File : App.dll".
						m_title = "Output File : " + Path.GetFileName(m_outputFilename);
						m_isChecked = true;
						m_isCheckEnabled = true;
					}
					else
					{
						this.labelOutputFile.Text = WizardConsts.OUTPUT_FILE_MISSING;
						m_isChecked = false;
						m_isCheckEnabled = false;
					}
				}
				else
				{
					// The template has no slot for this category, so the warning names it and the
					// artifact is left unselected.
					this.labelOutputFile.Text = String.Format(WizardConsts.ARTIFACT_MISSING_WARNING, m_outputFileCategory);
					m_isChecked = false;
					m_isCheckEnabled = false;
				}
			}
			catch (Exception e)
			{
				// Logged only at INFO level; the user sees only the generic message set below.
				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
					logger.info(CLASS_NAME, "InitializeOutputFileArtifact", "Unexpected exception while capturing OutputFileArtifact: " + e.ToString());
				this.labelOutputFile.Text = WizardConsts.ARTIFACT_EXCEPTION_MESSAGE;
				m_isChecked = false;
				m_isCheckEnabled = false;
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				logger.exiting(CLASS_NAME, "InitializeOutputFileArtifact");
		}

		#endregion

	}
	#endregion

	#region Setup Output Extension
	/// <summary>
	/// Offers a setup project's output. One output file is used as it is; several outputs (for
	/// example an msi plus bootstrapper files) are zipped into one file in the application temp
	/// folder.
	/// </summary>
	public class ACW_Setup_Output_Extension: 
		System.Windows.Forms.UserControl,
		com.selrorex.logidex.plugins.extensibility.IExtensibleArtifactControl
	{
		static private String CLASS_NAME = "ACW_Setup_Output_Extension";
		static private com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

		public static String CONTROL_ID = "ACW_Setup_Output_Extension";

		static public String ARTIFACT_SAVE_MESSAGE = "If the project output is a single msi file then this artifact is represented by this msi file. If the project output contains multiple files, for example Bootstrapper files, then this artifact is represented by a zip with the all files from setup output.";
		/// <summary>
		/// Filled with the output file name and the category, for example "Setup 'Setup1.msi'
		/// captured as 'installer'".
		/// </summary>
		private const String ARTIFACT_TITLE = "Setup '{0}' captured as '{1}'";

		private System.Windows.Forms.Label labelOutputFile;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private String m_title = "Setup Output";
		private String m_hoverText = null;
		/// <summary>
		/// Supplied by the constructor instead of computed, unlike the category of the project
		/// output control.
		/// </summary>
		private String m_outputFileCategory = null;

		private bool m_isChecked = false;
		private bool m_isCheckEnabled = false;

		/// <summary>
		/// Product title found from the setup project's Title, then ProductName, then project name;
		/// it names the artifact and, with no msi among several outputs, the zip.
		/// </summary>
		private String m_productTitle = null;
		/// <summary>
		/// Either the single output's path or a temp-folder zip path; completeWork writes the zip
		/// to this path.
		/// </summary>
		private String m_outputFileFullName = null;

		private bool m_isEnabled = false;
		private com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator m_captureConfigurator = null;
		private com.selrorex.logidex.plugins.extensibility.ICaptureProperties m_props = null;

		private Project m_setupProject = null;
		private String[] m_outputs = null;

		/// <summary>
		/// The outputs, category and setup project come from the creator; init ignores its resource
		/// argument and uses these.
		/// </summary>
		public ACW_Setup_Output_Extension(String[] outputs, String outputCategory, Project setupProject)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			m_outputs = outputs;
			m_outputFileCategory = outputCategory;
			m_setupProject = setupProject;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelOutputFile = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelOutputFile
			// 
			this.labelOutputFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelOutputFile.Name = "labelOutputFile";
			this.labelOutputFile.Size = new System.Drawing.Size(460, 80);
			this.labelOutputFile.TabIndex = 3;
			// 
			// ACW_Setup_Output_Extension
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelOutputFile});
			this.Name = "ACW_Setup_Output_Extension";
			this.Size = new System.Drawing.Size(460, 80);
			this.ResumeLayout(false);

		}
		#endregion

		#region IExtensibleArtifactControl Members

		/// <summary>
		/// The property set is keyed by the solution contributor ID, not the project one.
		/// </summary>
		public void init(com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator configurator, Object resourceToCapture)
		{
			m_captureConfigurator = configurator;
			m_props = m_captureConfigurator.getArtifactControlProperties(SolutionCaptureContributor.CONTRIBUTOR_ID, CONTROL_ID);
			InitializeOutputFileArtifact();
		}

		public void updateState()
		{
			InitializeOutputFileArtifact();
		}

		public bool isEnabled()
		{
			return m_isEnabled;
		}

		public Object getControl()
		{
			return this;
		}

		public string getTitle()
		{
			return m_title;
		}

		public String getHoverText()
		{
			return m_hoverText;
		}

		public String getCategory()
		{
			return m_outputFileCategory;
		}

		public void completeWork()
		{
			// if multiple outputs, make a zip file from them
			if (m_outputs.GetLength(0) > 1)
			{
				// Copies the output paths into a java.util.ArrayList, the list type
				// ZipFileList.makeZip takes.
				ArrayList fileList = new ArrayList();
				for (int k = 0, n = m_outputs.GetLength(0); k < n; k++)
					fileList.add(m_outputs[k]);
				// The first output's directory is passed as the zip's base directory, so all
				// outputs are expected to sit beside it.
				String dir = Path.GetDirectoryName(m_outputs[0]);
				ZipFileList.makeZip(fileList, dir, m_outputFileFullName, true);
			}
		}

		/// <summary>
		/// Names the artifact after the product title instead of the category, so the recapture
		/// lookup below matches on that title.
		/// </summary>
		public  com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact getResultArtifact()
		{
			// always save setup output with asset
			String artifactCategoryName = m_productTitle;
			com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact resultArtifact = new com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact(m_outputFileCategory, artifactCategoryName,
				1, Path.GetFileName(m_outputFileFullName), m_outputFileFullName);

			if (m_captureConfigurator.isRecapture())
			{
				// fill in the artifact ID if this is a recapture
				com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[] artifacts = m_captureConfigurator.getExtensibleArtifacts(m_outputFileCategory);

				for (int i = 0; i < artifacts.Length; i++)
				{
					com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact artifact = artifacts[i];
					if (artifact.getArtifactName().Equals(artifactCategoryName))
					{
						if (artifact.getContainment().Equals(1))
						{
							resultArtifact.setArtifactID(artifact.getArtifactID().getValue());
							break;
						}
					}
				}
			}
			return resultArtifact;
		}

		public void saveProperties()
		{
			m_props.setProperty("IS_CHECKED", Convert.ToString(m_isChecked));
		}

		/// <summary>
		/// Same rule as the other controls: a saved "False" on recapture forces unchecked, anything
		/// else leaves the live state.
		/// </summary>
		public bool getChecked()
		{
			if (m_captureConfigurator.isRecapture())
			{
				string isCheckedStr = m_props.getProperty("IS_CHECKED", "True");
				bool isChecked = Convert.ToBoolean(isCheckedStr);
				if (!isChecked)
					m_isChecked = false;
			}
			return m_isChecked;
		}

		public void setChecked(bool isChecked)
		{
			m_isChecked = isChecked;
		}

		public bool getCheckEnabled()
		{
			return m_isCheckEnabled;
		}

		#endregion

		#region private members

		/// <summary>
		/// Unlike the other two controls this routine catches no exceptions, so a failure reading
		/// setup project properties reaches the caller of init or updateState.
		/// </summary>
		private void InitializeOutputFileArtifact()
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				logger.entering(CLASS_NAME, "InitializeOutputFileArtifact");

			// An empty output list disables the control; enabled, checked and check-enabled are
			// then not reset, so they keep any earlier values.
			if (m_outputs.GetLength(0) > 0)
			{
				if (m_captureConfigurator.isArtifactFromCurrentTemplate(m_outputFileCategory))
				{
					m_isEnabled = true;
					m_isChecked = true;
					m_isCheckEnabled = true;

					// get product name
					Property titleProperty = m_setupProject.Properties.Item("Title");
					// A value of only spaces counts as missing, but an accepted value is stored
					// untrimmed.
					if (titleProperty != null && titleProperty.Value != null && titleProperty.Value.ToString().Trim().Length > 0)
					{
						m_productTitle = titleProperty.Value.ToString();
					} 
					else 
					{
						Property productProperty = m_setupProject.Properties.Item("ProductName");
						if (productProperty != null && productProperty.Value != null && productProperty.Value.ToString().Trim().Length > 0)
						{
							m_productTitle = productProperty.Value.ToString();
						} 
						else 
						{
							m_productTitle = m_setupProject.Name;
						}
					}

					// Must run after m_productTitle is set, because the zip name can fall back to
					// the product title.
					m_outputFileFullName = getOutputFileFullName(m_outputs);
					this.labelOutputFile.Text = ARTIFACT_SAVE_MESSAGE;

					// Uses the zip's file name when outputs were zipped, so the title shows the
					// archive rather than any single output.
					m_title = String.Format(ARTIFACT_TITLE, Path.GetFileName(m_outputFileFullName), m_outputFileCategory);
				}
				else
				{
					m_isEnabled = false;
				}
			}
			else
			{
				m_isEnabled = false;
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				logger.exiting(CLASS_NAME, "InitializeOutputFileArtifact");
		}

		// get output file path
		// (to get zip file name for multifile output / bootstrapper)
		private String getOutputFileFullName(String[] outputs)
		{
			// Example: outputs "Setup1.msi" and "setup.exe" give "Setup1.zip" in the temp folder;
			// with no msi and product title "My Tool 1.0", GetFileNameWithoutExtension drops ".0"
			// and gives "My Tool 1.zip".
			String outputFileFullName;

			if (outputs.GetLength(0) == 1)
			{
				// no need to zip, simply use this file name
				outputFileFullName = outputs[0];
			}
			else
			{
				// create a zip, name is based on product name
				// First, looking for msi file
				outputFileFullName = getMsiFileName(outputs);

				// If there are no msi file then use product name or project name as a zip name
				if (outputFileFullName == null)
					outputFileFullName = m_productTitle;

				// Get full name for file in temp
				outputFileFullName = ApplicationTempFolder.GetInstance().GetTempFileFullName(Path.GetFileNameWithoutExtension(outputFileFullName) + ".zip", false);
			}
			
			return outputFileFullName;
		}

		// search outputs for msi file
		private String getMsiFileName(String[] outputs)
		{
			// Returns the first output whose extension is ".msi" in any case, or null when there
			// is none.
			String msiFile = null;
			for (int i = 0, n = outputs.GetLength(0); i < n; i++)
			{
				if (Path.GetExtension(outputs[i]).ToLower().Equals(".msi"))
				{
					msiFile = outputs[i];
					break;
				}
			}
			return msiFile;
		}

		#endregion
	}
	#endregion

	#region SolutionSources
	/// <summary>
	/// Offers all of a solution's source files as one zip, but only when every project sits under
	/// some ancestor directory of the solution's folder; that ancestor becomes the zip's base
	/// directory.
	/// </summary>
	public class ACW_Solution_SourcesByValue: 
		System.Windows.Forms.UserControl,
		com.selrorex.logidex.plugins.extensibility.IExtensibleArtifactControl
	{
		static private String CLASS_NAME = "ACW_Solution_SourcesByValue";
		static private com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// With the limit at Int32.MaxValue, only a -1 distance, meaning no shared ancestor,
		/// rejects a project.
		/// </summary>
		private const int BASE_DIR_MAX_DISTANCE = Int32.MaxValue; // max distamce on one drive 
		private const String ARTIFACT_TITLE = "Solution '{0}' sources captured as '{1}'";
		private const String WARNING_SOLUTION_PROJECTS_RESIDE_OUTSIDE_THE_ROOT_DIR = "The following project(s) do not share a common directory with the solution: {0}. A '{1}' artifact has not been captured. Please relocate your project(s) under the solution and recapture. You may also manually create a '{1}' artifact and attach it by editing the asset.";

		public static String CONTROL_ID = "ACW_Solution_SourcesByValue";

		private System.Windows.Forms.Label labelSources;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Solution m_solutionToCapture = null;
		private com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator m_captureConfigurator = null;
		private com.selrorex.logidex.plugins.extensibility.ICaptureProperties m_props = null;
		private bool m_isEnabled = false;

		private bool m_isChecked = false;
		private bool m_isCheckEnabled = false;
		private string m_hoverText = null;
		private string m_title = "Solution sources (zipped)";
		private string m_category = WizardConsts.CW_CONSTS_SOLUTION_SOURCES;

		private string m_sourcesZipFileName;
		/// <summary>
		/// Starts as the solution folder and is narrowed to the highest ancestor any project
		/// needed; computed by InitializeSourcesArtifact and used by completeWork.
		/// </summary>
		private String m_baseDir;

		/// <summary>
		/// Result of compareDirs: the ancestor of the solution folder that contains the project
		/// folder and how many levels up it is, or ("", -1) when none exists.
		/// </summary>
		private class dirsCompareResult 
		{
			private String m_basedir;
			private int m_distance;

			public dirsCompareResult(string basedir, int distance)
			{
				m_basedir	= basedir;
				m_distance	= distance;
			}

			public String GetBaseDir()
			{
				return m_basedir;
			}

			public int GetDistance()
			{
				return m_distance;
			}
		}

		public ACW_Solution_SourcesByValue()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSources = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelSources
			// 
			this.labelSources.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSources.Name = "labelSources";
			this.labelSources.Size = new System.Drawing.Size(460, 80);
			this.labelSources.TabIndex = 4;
			// 
			// ACW_Solution_SourcesByValue
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelSources});
			this.Name = "ACW_Solution_SourcesByValue";
			this.Size = new System.Drawing.Size(460, 80);
			this.ResumeLayout(false);

		}
		#endregion

		#region IExtensibleArtifactControl Members

		/// <summary>
		/// Non-Solution resources leave the control disabled and unset, so completeWork and
		/// getResultArtifact rely on a Solution having been passed here.
		/// </summary>
		public void init(com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator configurator, Object resourceToCapture)
		{
			m_captureConfigurator = configurator;
			m_props = m_captureConfigurator.getArtifactControlProperties(SolutionCaptureContributor.CONTRIBUTOR_ID, CONTROL_ID);

			if (resourceToCapture is Solution)
			{
				m_isEnabled = true;
				m_solutionToCapture = (Solution)resourceToCapture;
				InitializeSourcesArtifact();
			}
		}

		public void updateState()
		{
			InitializeSourcesArtifact();
		}

		public bool isEnabled()
		{
			return m_isEnabled;
		}

		public Object getControl()
		{
			return this;
		}
		  
		public string getTitle()
		{
			return m_title;
		}

		public String getHoverText()
		{
			return m_hoverText;
		}

		public String getCategory()
		{
			return m_category;
		}

		/// <summary>
		/// Lists the solution file first, then every source each project reports, and zips them to
		/// the temp path chosen during initialization.
		/// </summary>
		public void completeWork()
		{
			ArrayList files = new ArrayList();

			// add solution file
			files.add(m_solutionToCapture.FullName);

			// add project's files and direcroties from all projects in the solution
            foreach (EnvDTE.Project project in m_solutionToCapture.Projects)
			{
				DTEUtils.TraceProject(project);
				// The returned java Collection is walked with an iterator; a name already in the
				// list, for example a file shared by two projects, is skipped so the zip holds it
				// once.
				Collection projectFiles = DTEUtils.getProjectSources(project);
				java.util.Iterator it = projectFiles.iterator();
				while (it.hasNext())
				{
					String filename = (String)it.next();
					if (!files.contains(filename))
						files.add(filename);
				}
			}

			// Relies on m_baseDir and m_sourcesZipFileName from InitializeSourcesArtifact; both
			// are set only when every project lies under a common ancestor.
			ZipFileList.makeZip(files, m_baseDir, m_sourcesZipFileName, true);
		}

		public  com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact getResultArtifact()
		{
			// always save sources with asset
			String artifactCategoryName = DTEUtils.getSolutionName(m_solutionToCapture);
			// The artifact is named after the solution, and that name is what the recapture lookup
			// below matches.
			com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact resultArtifact = new com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact(m_category, artifactCategoryName,
				1, Path.GetFileName(m_sourcesZipFileName), m_sourcesZipFileName);

			if (m_captureConfigurator.isRecapture())
			{
				// fill in the artifact ID if this is a recapture
				com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[] artifacts = m_captureConfigurator.getExtensibleArtifacts(m_category);

				for (int i = 0; i < artifacts.Length; i++)
				{
					com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact artifact = artifacts[i];
					if (artifact.getArtifactName().Equals(artifactCategoryName))
					{
						if (artifact.getContainment().Equals(1))
						{
							resultArtifact.setArtifactID(artifact.getArtifactID().getValue());
							break;
						}
					}
				}
			}

			return resultArtifact;
		}

		public void saveProperties()
		{
			m_props.setProperty("IS_CHECKED", Convert.ToString(m_isChecked));
		}

		/// <summary>
		/// Same recapture override as the other controls: only a saved "False" changes the result.
		/// </summary>
		public bool getChecked()
		{
			if (m_captureConfigurator.isRecapture())
			{
				string isCheckedStr = m_props.getProperty("IS_CHECKED", "True");
				bool isChecked = Convert.ToBoolean(isCheckedStr);
				if (!isChecked)
					m_isChecked = false;
			}
			return m_isChecked;
		}

		public void setChecked(bool isChecked)
		{
			m_isChecked = isChecked;
		}

		public bool getCheckEnabled()
		{
			return m_isCheckEnabled;
		}

		#endregion

		#region private members

		/// <summary>
		/// Checks that every project can be placed under an ancestor of the solution folder,
		/// widening m_baseDir as needed; exceptions are logged and shown as the generic message
		/// with both flags cleared.
		/// </summary>
		private void InitializeSourcesArtifact()
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				logger.entering(CLASS_NAME, "InitializeSourcesArtifact");

			try
			{
				if (m_captureConfigurator.isArtifactFromCurrentTemplate(m_category))
				{

					String solutionDir = Path.GetDirectoryName(
						m_solutionToCapture.FullName);
					// Reset to the solution folder on each call so repeated updateState calls
					// start from scratch.
					m_baseDir = solutionDir;
					bool isCaptureAbaility = true;
					String projectAscendants = "";

					// Example: solution folder "C:\Work\Sln" and a project in "C:\Work\Lib" match
					// one level up at "C:\Work", which becomes the base; a project on another
					// drive finds no match and is listed in the warning.
					foreach (EnvDTE.Project project in m_solutionToCapture.Projects)
					{
						String projectDir = Path.GetDirectoryName(
							DTEUtils.GetProjectFullName(project));

						dirsCompareResult comperisonResult;
						comperisonResult = compareDirs(solutionDir, projectDir);

						// A rejected project is not used to narrow the base, and every rejected
						// project name is gathered for the warning.
						if ((-1 == comperisonResult.GetDistance()) || (comperisonResult.GetDistance() > BASE_DIR_MAX_DISTANCE))
						{
							isCaptureAbaility = false;
							if (projectAscendants.Equals(""))
								projectAscendants = "'" + project.Name + "'";
							else
								projectAscendants = projectAscendants + ", '" + project.Name + "'";
						} 
						else 
						{
							// A shorter path is a higher ancestor, so keeping the shortest leaves
							// a base that covers every accepted project.
							if (m_baseDir.Length > comperisonResult.GetBaseDir().Length)
								m_baseDir = comperisonResult.GetBaseDir();
						}
					}
					
					// The zip file name is the solution file name with ".zip", placed in the
					// application temp folder.
					if (isCaptureAbaility) 
					{
						m_sourcesZipFileName = ApplicationTempFolder.GetInstance().GetTempFileFullName(Path.GetFileNameWithoutExtension(m_solutionToCapture.FullName) + ".zip", false);
						this.labelSources.Text = "This is a zip of all solution sources.";
						m_title = String.Format(ARTIFACT_TITLE, DTEUtils.getSolutionName(m_solutionToCapture), m_category);
						m_isChecked = true;
						m_isCheckEnabled = true;
					}
					else
					{
						String message = String.Format(WARNING_SOLUTION_PROJECTS_RESIDE_OUTSIDE_THE_ROOT_DIR, projectAscendants, m_category);
						this.labelSources.Text = message;
						m_isChecked = false;
						m_isCheckEnabled = false;
					}

				}
				else
				{
					this.labelSources.Text = String.Format(WizardConsts.ARTIFACT_MISSING_WARNING, m_category);
					m_isChecked = false;
					m_isCheckEnabled = false;
				}
			}
			catch(Exception e)
			{
				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
					logger.info(CLASS_NAME, "InitializeSourcesArtifact", "Unexpected exception while capturing SourcesArtifact: " + e.ToString());
				this.labelSources.Text = WizardConsts.ARTIFACT_EXCEPTION_MESSAGE;
				m_isChecked = false;
				m_isCheckEnabled = false;
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				logger.exiting(CLASS_NAME, "InitializeSourcesArtifact");
		}

		/// <summary>
		/// Walks up from masterDir one level at a time until dir equals it or lies inside it,
		/// counting the levels climbed.
		/// </summary>
		private dirsCompareResult compareDirs(string masterDir, string dir)
		{
			int distance = 0;
			while (true) 
			{
				// Path.GetDirectoryName returns null above a root such as "C:\", which ends the
				// walk when no ancestor matched.
				if (masterDir == null || masterDir.Equals(""))
					break;
				// Prefix test on whole path segments, ignoring case: a master of "C:\Src" matches
				// "C:\Src" and "C:\src\App" but not "C:\Src2\App".
				String masterPrefix = masterDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? masterDir : masterDir + Path.DirectorySeparatorChar;
				if (String.Compare(dir, masterDir, true) == 0 || (dir.Length >= masterPrefix.Length && String.Compare(dir, 0, masterPrefix, 0, masterPrefix.Length, true) == 0))
					return new dirsCompareResult(masterDir, distance);
				// Example: "C:\Work\Sln" becomes "C:\Work", then "C:\", then null.
				masterDir = Path.GetDirectoryName(masterDir);
				distance++;
			}
			// The -1 distance is the marker InitializeSourcesArtifact uses to reject the project.
			return new dirsCompareResult("", -1);
		}
		#endregion
	}
	#endregion
}
