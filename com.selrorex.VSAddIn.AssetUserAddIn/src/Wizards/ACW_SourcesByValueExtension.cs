/*
 * Offers a wizard control that, for a Visual Studio project, packs the project's source files into
 * a zip and reports it as a by-value artifact. init stores the capture configurator and, only when
 * given a Project, enables the control and runs InitializeSourcesArtifact, which picks the temp
 * zip path, the title and the check state; updateState reruns that step. After the user confirms,
 * completeWork writes the zip and getResultArtifact describes it, reusing an earlier artifact ID
 * on recapture. The checked state is saved as the IS_CHECKED property and read back by getChecked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;

using EnvDTE;
using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	public class ACW_SourcesByValueExtension : System.Windows.Forms.UserControl, IExtensibleArtifactControl
	{
		private static string CLASS_NAME = "ACW_SourcesByValueExtension";

		private static Logger logger = Logger.getLogger(CLASS_NAME);
		/// <summary>
		/// Used with the project contributor ID as the key that fetches this control's stored
		/// capture properties in init.
		/// </summary>
		public static string CONTROL_ID = "ACW_SourcesByValueExtension";

		public const string COPYRIGHT = "Copyright (c) 2004 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// {0} becomes the project name and {1} the category, e.g. "Project 'Foo' sources captured
		/// as '&lt;category&gt;'".
		/// </summary>
		private const string ARTIFACT_TITLE = "Project '{0}' sources captured as '{1}'";

		/// <summary>
		/// Full temp path of the zip; set only by InitializeSourcesArtifact when the category is in
		/// the current template, and read by completeWork and getResultArtifact.
		/// </summary>
		private string m_sourcesZipFileName;

		private System.Windows.Forms.Label labelSources;
		private System.ComponentModel.Container components = null;

		private Project m_projectToCapture = null;
		private ICaptureConfigurator m_captureConfigurator = null;
		private ICaptureProperties m_props = null;
		/// <summary>
		/// Becomes true only when init receives a Project; otherwise the control stays disabled.
		/// </summary>
		private bool m_isEnabled = false;
		private bool m_isChecked = false;
		private bool m_isCheckEnabled = false;

		private string m_hoverText = null;

		private string m_title = "Project sources (zipped)";
		private string m_category = WizardConsts.CW_CONSTS_PROJECT_SOURCES;

		public ACW_SourcesByValueExtension()
		{
			// This call is required by the Windows.Forms Designer.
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
			this.labelSources.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSources.Name = "labelSources";
			this.labelSources.Size = new System.Drawing.Size(460, 80);
			this.labelSources.TabIndex = 3;
			// 
			// ACW_SourcesByValueExtension
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelSources});
			this.Name = "ACW_SourcesByValueExtension";
			this.Size = new System.Drawing.Size(460, 80);
			this.ResumeLayout(false);

		}
		#endregion

		#region IExtensibleArtifactControl Members

		/// <summary>
		/// Any resource that is not a Project leaves the control disabled and skips artifact
		/// initialization, so m_projectToCapture stays null.
		/// </summary>
		public void init(ICaptureConfigurator configurator, object resourceToCapture )
		{
			m_captureConfigurator = configurator;

			m_props = m_captureConfigurator.getArtifactControlProperties( ProjectCaptureContributor.CONTRIBUTOR_ID, CONTROL_ID );

			if ( resourceToCapture is Project )
			{
				m_isEnabled = true;
				m_projectToCapture = (Project)resourceToCapture;
			
				this.InitializeSourcesArtifact();
			}
		}

		public void updateState()
		{
			this.InitializeSourcesArtifact();
		}

		public bool isEnabled()
		{
			return m_isEnabled;
		}

		public object getControl()
		{
			return (object)this;
		}

		public string getTitle()
		{
			return m_title;
		}

		public string getHoverText()
		{
			return m_hoverText;
		}

		public string getCategory()
		{
			return m_category;
		}

		public void completeWork()
		{
			// Zips the project's source collection into the temp file, with paths based on the
			// directory that holds the project file; relies on InitializeSourcesArtifact having
			// set m_sourcesZipFileName.
			Collection srcColl = DTEUtils.getProjectSources(m_projectToCapture);
			string fDir = System.IO.Path.GetDirectoryName( DTEUtils.GetProjectFullName(m_projectToCapture));

			com.selrorex.logidex.plugins.wizards.cm.ZipFileList.makeZip( srcColl, fDir, this.m_sourcesZipFileName, true);
		}

		public IExtensibleArtifact getResultArtifact()
		{
			string name = m_projectToCapture.Name;
			// The artifact takes the zip's bare file name as its reference and the full temp path
			// as its source file.
			ExtensibleArtifact artifact = new ExtensibleArtifact( m_category, name, (int)Containment.BY_VALUE, System.IO.Path.GetFileName( m_sourcesZipFileName ), m_sourcesZipFileName );

			// On recapture, the new artifact takes the ID of the first earlier artifact in the
			// same category that has the same project name and is also by value; with no such
			// match it keeps no earlier ID.
			if ( m_captureConfigurator.isRecapture() )
			{
				IExtensibleArtifact[] artifacts = m_captureConfigurator.getExtensibleArtifacts( m_category );

				for ( int ii = 0, jj = artifacts.Length ; ii < jj ; ii++ )
				{
					IExtensibleArtifact prevArtifact = artifacts[ii];

					if ( prevArtifact.getArtifactName().Equals( name ) )
					{
						if ( prevArtifact.getContainment().Equals( Containment.BY_VALUE ))
						{
							artifact.setArtifactID( prevArtifact.getArtifactID().getValue() );
							break;
						}
					}
				}
			}

			return artifact;
		}

		public void saveProperties()
		{
			m_props.setProperty("IS_CHECKED", Convert.ToString( m_isChecked ));
		}

		public bool getChecked()
		{
			if ( m_captureConfigurator.isRecapture() )
			{
				// A missing property counts as "True"; only a stored false changes the state, e.g.
				// "False" unchecks the box even after InitializeSourcesArtifact checked it, while
				// "True" leaves the current value alone.
				string checkedStr = m_props.getProperty("IS_CHECKED", "True");

				// if this is set false, we do not want to override, since it may
				// be checked due to a defaulting construct
				bool b = Convert.ToBoolean( checkedStr );
				if ( !b )
				{
					m_isChecked = false;
				}
			} 

			return m_isChecked;
		}

		public void setChecked( bool isChecked )
		{
			m_isChecked = isChecked;
		}

		public bool getCheckEnabled()
		{
			return m_isCheckEnabled;
		}

		#endregion


		/// <summary>
		/// Sets the label, title and check state from whether the current template contains this
		/// category.
		/// </summary>
		private void InitializeSourcesArtifact()
		{
			if ( logger.isLoggable( com.selrorex.common.logging.Level.FINER ) )
			{
				logger.entering( CLASS_NAME, "InitializeSourcesArtifact");
			}

			try
			{
				// pre-populate the form
				if ( m_captureConfigurator.isArtifactFromCurrentTemplate( m_category ) )
				{
					// The zip is named after the project file: C:\src\Foo\Foo.csproj gives Foo.zip
					// inside the application temp folder; the file itself is not created here.
					m_sourcesZipFileName = ApplicationTempFolder.GetInstance().GetTempFileFullName( System.IO.Path.GetFileNameWithoutExtension(DTEUtils.GetProjectFullName(m_projectToCapture)) + ".zip", false/*don't create file*/);
					this.labelSources.Text = "This is a zip of all project sources.";
					m_title = String.Format( ARTIFACT_TITLE, m_projectToCapture.Name, m_category );
					m_isChecked = true;
					m_isCheckEnabled = true;
				} 
				else
				{
					this.labelSources.Text = String.Format( WizardConsts.ARTIFACT_MISSING_WARNING, m_category );
					m_isChecked = false;
					m_isCheckEnabled = false;
				}
			}
			catch ( Exception e )
			{
				// Any failure leaves the box unchecked and disabled and shows the generic
				// exception message instead of the sources text.
				if ( logger.isLoggable( com.selrorex.common.logging.Level.INFO ))
				{
					logger.info( CLASS_NAME, "InitializeSourcesArtifact", "Unexpected exception while capturing SourcesArtifact: " + e.ToString());
				}
				this.labelSources.Text = WizardConsts.ARTIFACT_EXCEPTION_MESSAGE;
                m_isChecked = false;
				m_isCheckEnabled = false;
			}

			if ( logger.isLoggable( com.selrorex.common.logging.Level.FINER ) )
			{
				logger.exiting( CLASS_NAME, "InitializeSourcesArtifact");
			}

		} // InitializeSourcesArtifact


	}
}
