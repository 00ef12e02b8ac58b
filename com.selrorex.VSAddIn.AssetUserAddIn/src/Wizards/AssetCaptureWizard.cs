/*
 * A Windows Forms wizard that captures an asset from a given resource and stores it in the active
 * library. The caller sets LibraryManager and then calls Init with the resource. When the wizard
 * control loads, LoadData fetches type definitions, templates and a capture configurator behind a
 * progress dialog, and LoadPages adds the page controls, each sharing the session and that
 * configurator. On Finish every page's OnFinish runs, the configurator yields the captured asset
 * and its save action, and a second batch of operations stores the artifacts and the asset before
 * the catalog is updated. Closing the form may then open the asset in a properties editor tool
 * window.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using com.selrorex.common.logging;
	using com.selrorex.common.metadata.asset;
	using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
	using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
	using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
	using com.selrorex.VSAddIn.ExtensibilitySupport;
	using com.selrorex.logidex.plugins.core;
	using LOGIDEXOPTIONPAGELib;
	using com.selrorex.VSAddIn.AssetUserAddIn.Services;
	using com.selrorex.VSAddIn.AssetUserAddIn.Views;
	using com.selrorex.external.assetsource;
	using com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.logidex.plugins.wizards.cm;

	public class AssetCaptureWizard : ExtensibleWizard
	{
		/// <summary>
		/// Page frames hosted by the wizard control; LoadPages fills each one with the Control of
		/// the matching ACW page below.
		/// </summary>
		private Crownwood.Magic.Controls.WizardPage WelcomePage;
		private Crownwood.Magic.Controls.WizardPage IdentificationPage;
		private Crownwood.Magic.Controls.WizardPage DescriptionPage;
		private Crownwood.Magic.Controls.WizardPage ClassifiersPage;
		private Crownwood.Magic.Controls.WizardPage ArtifactPage;
		private Crownwood.Magic.Controls.WizardPage FinishedPage;
		private ACW_DescriptionPage acw_DescriptionPage;
		private ACW_FinishPage acw_FinishPage;
		private ACW_ClassifiersPage acw_ClassifiersPage;
		private ACW_WelcomePage acw_WelcomePage;
		private ACW_IdentificationPage acw_IdentificationPage;
		private ACW_ArtifactsPage acw_ArtifactsPage;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Capture option properties, created with the form and read for SkipWelcome in LoadPages
		/// and AutoSubmit at Finish.
		/// </summary>
		private LOGIDEXOPTIONPAGELib.CaptureOptionPageProperties m_PageProps = new LOGIDEXOPTIONPAGELib.CaptureOptionPagePropertiesClass();
		private static string CLASS_NAME = "AssetCaptureWizard";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// Must be assigned through LibraryManager before Init, because Init asks it for the active
		/// library dispatcher.
		/// </summary>
		private DispatchingManager m_libraryManager = null;
		private ILibraryDispatcher m_library = null;

		/// <summary>
		/// Stays null until LoadData runs on the wizard control's Load event; the pages and the
		/// Finish handler all work on this same instance.
		/// </summary>
		private CaptureConfigurator m_captureConfigurator = null;
		private object m_resourceToCapture = null;
		/// <summary>
		/// Set only by the Finish handler; the Closed handler treats a non-null value as proof that
		/// Finish produced an asset.
		/// </summary>
		private CapturedAsset m_capturedAsset = null;

		public AssetCaptureWizard()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the resource to capture and sets up the wizard buttons for the active library.
		/// </summary>
		/// <param name="resourceToCapture">The resource from which the asset is captured.</param>
		public void Init(Object resourceToCapture)
		{
			if(logger.isLoggable(Level.FINER)) 
				logger.entering(CLASS_NAME, "Init");

			try
			{
				m_resourceToCapture = resourceToCapture;
				// The title comes from the welcome page caption even when LoadPages later leaves
				// that page out.
				this.wizardControl.Title = WelcomePage.CaptionTitle;
				wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
				wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;

				// If LibraryManager was never set, this throws, the catch below logs it, and
				// m_library stays null, so LoadData fails later on Load.
				m_library = m_libraryManager.getActiveLibraryDispatcher();

				wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
				wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			}
			catch(Exception ex)
			{
				// The exception is logged and swallowed, so the caller cannot tell that Init
				// failed.
				logger.severe(CLASS_NAME, "Init()", ex.ToString());
			}

			if(logger.isLoggable(Level.FINER)) 
				logger.exiting(CLASS_NAME, "Init");
		}

		/// <summary>
		/// Write-only; there is no getter.
		/// </summary>
		public DispatchingManager LibraryManager
		{
			set{ m_libraryManager = value;}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AssetCaptureWizard));
			this.WelcomePage = new Crownwood.Magic.Controls.WizardPage();
			this.acw_WelcomePage = new ACW_WelcomePage();
			this.IdentificationPage = new Crownwood.Magic.Controls.WizardPage();
			this.acw_IdentificationPage = new ACW_IdentificationPage();
			this.ClassifiersPage = new Crownwood.Magic.Controls.WizardPage();
			this.acw_ClassifiersPage = new ACW_ClassifiersPage();
			this.ArtifactPage = new Crownwood.Magic.Controls.WizardPage();
			this.acw_ArtifactsPage = new ACW_ArtifactsPage();
			this.FinishedPage = new Crownwood.Magic.Controls.WizardPage();
			this.acw_FinishPage = new ACW_FinishPage();
			this.DescriptionPage = new Crownwood.Magic.Controls.WizardPage();
			this.acw_DescriptionPage = new ACW_DescriptionPage();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.AssignDefaultButton = true;
			this.wizardControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
			this.wizardControl.Size = new System.Drawing.Size(506, 407);
			this.wizardControl.Title = "";
			this.wizardControl.Visible = true;
			this.wizardControl.Load += new System.EventHandler(this.wizardControl_Load);
			this.wizardControl.FinishClick += new System.EventHandler(this.wizardControl_FinishClick);
			// 
			// WelcomePage
			// 
			this.WelcomePage.CaptionTitle = "Asset Creation Wizard";
			this.WelcomePage.FullPage = true;
			this.WelcomePage.Name = "WelcomePage";
			this.WelcomePage.Selected = false;
			this.WelcomePage.Size = new System.Drawing.Size(506, 310);
			this.WelcomePage.SubTitle = "Welcome to the Asset Creation Wizard";
			this.WelcomePage.TabIndex = 3;
			this.WelcomePage.Title = "Start";
			// 
			// acw_WelcomePage
			// 
			this.acw_WelcomePage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.acw_WelcomePage.Name = "acw_WelcomePage";
			this.acw_WelcomePage.Size = new System.Drawing.Size(506, 310);
			this.acw_WelcomePage.TabIndex = 0;
			// 
			// IdentificationPage
			// 
			this.IdentificationPage.CaptionTitle = "Identify Your Asset";
			this.IdentificationPage.FullPage = false;
			this.IdentificationPage.Name = "IdentificationPage";
			this.IdentificationPage.Selected = false;
			this.IdentificationPage.Size = new System.Drawing.Size(506, 310);
			this.IdentificationPage.SubTitle = "The following identification has been extracted from your Solution, Project, or s" +
				"ettings.";
			this.IdentificationPage.TabIndex = 4;
			// 
			// acw_IdentificationPage
			// 
			this.acw_IdentificationPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.acw_IdentificationPage.Name = "acw_IdentificationPage";
			this.acw_IdentificationPage.Size = new System.Drawing.Size(506, 310);
			this.acw_IdentificationPage.TabIndex = 0;
			// 
			// ClassifiersPage
			// 
			this.ClassifiersPage.CaptionTitle = "Classify Your Asset";
			this.ClassifiersPage.FullPage = false;
			this.ClassifiersPage.Name = "ClassifiersPage";
			this.ClassifiersPage.Selected = false;
			this.ClassifiersPage.Size = new System.Drawing.Size(506, 310);
			this.ClassifiersPage.SubTitle = "Classifiers enable you to record various facts about your Asset. In turn, the cla" +
				"ssifier values allow consumers to perform queries for the Asset, based on these " +
				"values.";
			this.ClassifiersPage.TabIndex = 6;
			// 
			// acw_ClassifiersPage
			// 
			this.acw_ClassifiersPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.acw_ClassifiersPage.DockPadding.All = 8;
			this.acw_ClassifiersPage.Name = "acw_ClassifiersPage";
			this.acw_ClassifiersPage.Size = new System.Drawing.Size(506, 310);
			this.acw_ClassifiersPage.TabIndex = 0;
			// 
			// ArtifactPage
			// 
			this.ArtifactPage.CaptionTitle = "Capture Your Artifacts ";
			this.ArtifactPage.FullPage = false;
			this.ArtifactPage.Name = "ArtifactPage";
			this.ArtifactPage.Selected = false;
			this.ArtifactPage.Size = new System.Drawing.Size(506, 310);
			this.ArtifactPage.SubTitle = "The following artifacts have been detected.";
			this.ArtifactPage.TabIndex = 7;
			this.ArtifactPage.Title = "Capture Your Artifacts ";
			// 
			// acw_ArtifactsPage
			// 
			this.acw_ArtifactsPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.acw_ArtifactsPage.Name = "acw_ArtifactsPage";
			this.acw_ArtifactsPage.Size = new System.Drawing.Size(506, 310);
			this.acw_ArtifactsPage.TabIndex = 0;
			// 
			// FinishedPage
			// 
			this.FinishedPage.CaptionTitle = "Completing Your Asset ";
			this.FinishedPage.FullPage = false;
			this.FinishedPage.Name = "FinishedPage";
			this.FinishedPage.Selected = false;
			this.FinishedPage.Size = new System.Drawing.Size(506, 310);
			this.FinishedPage.SubTitle = "Do you want to save or edit this asset?";
			this.FinishedPage.TabIndex = 8;
			// 
			// acw_FinishPage
			// 
			this.acw_FinishPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.acw_FinishPage.Name = "acw_FinishPage";
			this.acw_FinishPage.Size = new System.Drawing.Size(506, 310);
			this.acw_FinishPage.TabIndex = 0;
			// 
			// DescriptionPage
			// 
			this.DescriptionPage.CaptionTitle = "Describe Your Asset";
			this.DescriptionPage.FullPage = false;
			this.DescriptionPage.Name = "DescriptionPage";
			this.DescriptionPage.Selected = false;
			this.DescriptionPage.Size = new System.Drawing.Size(506, 310);
			this.DescriptionPage.SubTitle = "The description and overview provide insight for the consumer of your Asset.";
			this.DescriptionPage.TabIndex = 9;
			// 
			// acw_DescriptionPage
			// 
			this.acw_DescriptionPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.acw_DescriptionPage.Name = "acw_DescriptionPage";
			this.acw_DescriptionPage.Size = new System.Drawing.Size(506, 310);
			this.acw_DescriptionPage.TabIndex = 0;
			// 
			// AssetCaptureWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(506, 407);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.wizardControl});
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(514, 434);
			this.Name = "AssetCaptureWizard";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Asset Creation Wizard";
			this.Closed += new System.EventHandler(this.AssetCaptureWizard_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void wizardControl_FinishClick(object sender, System.EventArgs e)
		{
			// The first progress dialog collects the OnFinish callback of every page, in the order
			// LoadPages added them.
			ProgressBarDialog2 progressBar = new ProgressBarDialog2();

			IExtensibleWizardPage extPage;
			foreach(Crownwood.Magic.Controls.WizardPage page in wizardControl.WizardPages)
			{
				// A page whose Control is not an IExtensibleWizardPage makes this cast throw; the
				// null check covers only pages that have no control.
				extPage = (IExtensibleWizardPage)page.Control;
				if(extPage != null)
					progressBar.Add(new ProgressBarHelper.OperationCallBack(extPage.OnFinish));
			}
			progressBar.RunWithProgress();

			m_capturedAsset = m_captureConfigurator.getCapturedAsset();
			// No asset means creating it at Finish failed: the error the pages registered is
			// shown and nothing is stored.
			if(m_capturedAsset == null)
			{
				ExceptionHandlerUtil.HandleGeneralException(progressBar.GetExceptions());
				return;
			}
			// The save action is a set of bit flags, tested below with & against DO_SUBMISSION,
			// DO_NEW_VERSION and DO_UPDATE.
			int saveAction = m_captureConfigurator.getSaveAction();
			string submissionNote = "";
			// An invalid asset is not rejected: its metadata is pruned and invalid items are
			// removed, and it is stored anyway.
			if(!m_capturedAsset.isValid())
			{
				m_capturedAsset.getMetadata().prune();
				m_capturedAsset.removeInvalidItems();
			}

			if((saveAction & CaptureConfigurator.DO_SUBMISSION) != 0)
			{
				submissionNote = m_captureConfigurator.getSubmissionNote();
				// The submission dialog appears only when auto-submit is off and the session flag
				// is true. The edited note is written back to the configurator and also passed to
				// StoreAssetOperation.
				if(!m_PageProps.AutoSubmit)
				{
					if((((System.Boolean)  m_session.getProperty(WizardConsts.CW_SUBMISSION_DIALOG_NEEDED)) == true) )
					{
						SubmissionDialog submissionDialog = new SubmissionDialog();
						submissionDialog.DeploymentNote = submissionNote;
						submissionDialog.ShowDialog((FrameworkObj.getInstance()).GetHandle());
						submissionNote = submissionDialog.DeploymentNote;
						m_captureConfigurator.setSubmissionNote(submissionNote);
					}
				}
			}
			// The capture artifact is saved before any store operation is queued.
			m_captureConfigurator.saveCaptureArtifact();

			ProgressBarDialog2 pd2 = new ProgressBarDialog2();

			// handle all artifacts by value
			java.util.ArrayList byValArtifacts = m_captureConfigurator.getByValArtifacts();
			if(byValArtifacts != null)
			{
				java.util.Iterator iterArtifact = byValArtifacts.iterator();
				
				while (iterArtifact.hasNext())
				{
					Artifact artifact = (Artifact)iterArtifact.next();
					if(artifact.getSourceFilename() != "")
					{
						java.io.File file = new java.io.File(artifact.getSourceFilename());
						if(file.exists())
						{
							StoreArtifactOperation storeArtifactOperation = new StoreArtifactOperation(m_library.getAssetSource(), m_capturedAsset.getId(), 
								artifact.getId().getValue(), artifact.getName(), file);
							pd2.Add(new ProgressBarHelper.OperationCallBack(storeArtifactOperation.Run));
						}
					}
				}
			}

			// The asset store is queued after all artifact stores; its exception is checked below
			// to decide on the catalog update.
			StoreAssetOperation storeAssetOperation = new StoreAssetOperation(m_capturedAsset, saveAction, submissionNote, m_library);
			pd2.Add(new ProgressBarHelper.OperationCallBack(storeAssetOperation.Run), 3);

			RetreiveAssetTypeDefinitions retreiveAssetTypeDefinitions = new RetreiveAssetTypeDefinitions(m_library);

			// If both DO_NEW_VERSION and DO_UPDATE are set, only this branch runs. A new version
			// fetches type definitions only if they are not yet retrieved, and an update unlocks
			// the asset instead.
			if((saveAction & ((CaptureConfigurator.DO_NEW_VERSION) )) != 0)
			{
				if(!m_library.getLibraryModel().isAssetTypeDefinitionsRetrieved())
					pd2.Add(new ProgressBarHelper.OperationCallBack(retreiveAssetTypeDefinitions.Run));
			}
			else if((saveAction & CaptureConfigurator.DO_UPDATE) != 0)
			{
				UnlockAssetOperation unlockAssetOperation = new UnlockAssetOperation(m_library.getAssetSource(), m_capturedAsset.getId(), m_capturedAsset.getName());
				pd2.Add(new ProgressBarHelper.OperationCallBack(unlockAssetOperation.Run), 1);
			}

			// The status query is queued last, whichever save action applies.
			GetAssetStatusOperation getAssetStatusOperation = new GetAssetStatusOperation(m_capturedAsset, m_library);
			pd2.Add(new ProgressBarHelper.OperationCallBack(getAssetStatusOperation.Run));

			pd2.RunWithProgress();

			// The catalog changes only when the asset store succeeded. A non-empty lockedBy files
			// the asset under the locked folder; otherwise it goes into both the edited and the
			// available folders.
			if(storeAssetOperation.GetException() == null)
			{
				AssetIdentifier assetIdentifier = m_library.getAssetSource().getAssetIdentifier(m_capturedAsset.getId());
				String lockedBy = m_capturedAsset.getLockedBy();
				if(lockedBy != null && !lockedBy.Equals(""))
				{
					m_library.getCatalog().addAsset(assetIdentifier,	Catalog.CATALOG_FOLDER_LOCKED);
				}
				else
				{
					m_library.getCatalog().addAsset(assetIdentifier, Catalog.CATALOG_FOLDER_EDITED);
					m_library.getCatalog().addAsset(assetIdentifier, Catalog.CATALOG_FOLDER_AVAILABLE);
				}
			}
			else
			{
				if(logger.isLoggable(Level.INFO))
					logger.info(CLASS_NAME, "wizardControl_FinishClick", "store asset faild, skipped adding to catalog operation. " + storeAssetOperation.GetException().ToString());
				// After a failed store the save action is reset to SAVE, and the Closed handler
				// then tests that reset value.
				m_captureConfigurator.setSaveAction(CaptureConfigurator.SAVE);
			}
		}

		private void AssetCaptureWizard_Closed(object sender, System.EventArgs e)
		{
			// Nothing happens on close unless Finish produced an asset; cancelling or a failed
			// creation skips the editor.
			if(m_capturedAsset != null)
			{
				int saveAction = m_captureConfigurator.getSaveAction();
				// The editor opens only when the save action has the bit with value 4 set.
				if((saveAction & 4) != 0)
				{
					InfoViewCtrl infoPage = (InfoViewCtrl)FrameworkObj.getInstance().OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");

					// Optional metadata entries are added before the asset is wrapped for the
					// editor.
					m_capturedAsset.getAssetMetadata().addOptionals();
					CapturedAssetWrapper aPage = new CapturedAssetWrapper(m_capturedAsset, m_library);
					aPage.setMappingData(new MappingsData());

					// The overview file is optional: if it is missing, a severe message is logged
					// but the editor still opens.
					object propFile = m_capturedAsset.getProperty(CapturedAsset.PROP_OVERVIEW_FILE);
					if(propFile != null)
					{
						java.io.File oFile = (java.io.File)propFile;
						aPage.setOverviewFile(oFile);
					}
					else
						logger.severe(CLASS_NAME, "AssetCaptureWizard_Closed", "cannot get overview file");

					// Any edit page already open for the same asset id is closed first, so each
					// asset has at most one such page.
					ITabPage tabInfo = infoPage.FindPage(aPage.getId(), PageType.ASSET_EDIT_PAGE);
					if(tabInfo != null)
						infoPage.PageClose(tabInfo);

					AssetPropertiesEditor propertiesEditor = new AssetPropertiesEditor(aPage, m_capturedAsset.getId());
					infoPage.AddPage(propertiesEditor, true);
					// LoadInfo is called after AddPage, once the editor is placed in the tool
					// window.
					propertiesEditor.LoadInfo(aPage);
					infoPage.setVisible(true);
				}
			}
		}

		private void LoadData()
		{
			// Type definitions and templates are queued only when the library model has not
			// retrieved them yet; configurator initialization is always queued, after them.
			ProgressBarDialog2 progressBar = new ProgressBarDialog2();
			RetreiveTemplatesOperation retreiveTemplatesOperation = new RetreiveTemplatesOperation(m_library);
			RetreiveAssetTypeDefinitions retreiveAssetTypeDefinitions = new RetreiveAssetTypeDefinitions(m_library);
			InitializeCaptureConfiguratorOperation initializeCaptureConfiguratorOperation = new 
				InitializeCaptureConfiguratorOperation(m_library, m_resourceToCapture, null, null);

			if(!m_library.getLibraryModel().isAssetTypeDefinitionsRetrieved())
				progressBar.Add(new ProgressBarHelper.OperationCallBack(retreiveAssetTypeDefinitions.Run));
			if(!m_library.getLibraryModel().isAssetsTemplatesRetrieved())
				progressBar.Add(new ProgressBarHelper.OperationCallBack(retreiveTemplatesOperation.Run));
			progressBar.Add(new ProgressBarHelper.OperationCallBack(initializeCaptureConfiguratorOperation.Run));

			progressBar.RunWithProgress();
			
			java.util.ArrayList contributors = initializeCaptureConfiguratorOperation.GetContributors();
			// LoadPages reads the contributors back from the session to decide whether to show the
			// welcome page.
			m_session.setProperty(WizardConsts.CW_CURRENT_CONTRIBUTORS, contributors);
			
			m_captureConfigurator = initializeCaptureConfiguratorOperation.GetCaptureConfigurator();
		}


		private void LoadPages()
		{
			WelcomePage.Dock = System.Windows.Forms.DockStyle.Fill;
			acw_WelcomePage.Dock = System.Windows.Forms.DockStyle.Fill;

			// The welcome page is shown only when SkipWelcome is false and the contributors list
			// has at least one entry. For example, a null list or a list of size 0 skips it
			// whatever the option says.
			bool skipWelcome = m_PageProps.SkipWelcome;
			object contributors = m_session.getProperty(WizardConsts.CW_CURRENT_CONTRIBUTORS);
			if(contributors != null )
			{
				java.util.ArrayList cc = (java.util.ArrayList) contributors;
				if(cc.size() == 0)
					skipWelcome = true;
			}
			else
				skipWelcome = true;

			if(!skipWelcome)
			{
				this.wizardControl.WizardPages.Add(this.WelcomePage);
				this.WelcomePage.Control = acw_WelcomePage.Control;
				acw_WelcomePage.setCaptureConfigurator(m_captureConfigurator);
				acw_WelcomePage.Init(m_session, wizardControl, WelcomePage);
			}

			// The five remaining pages are always added in this fixed order, and each receives the
			// configurator before its Init call.
			this.wizardControl.WizardPages.Add(this.IdentificationPage);
			this.IdentificationPage.Control = acw_IdentificationPage.Control;
			acw_IdentificationPage.setCaptureConfigurator(m_captureConfigurator);
			acw_IdentificationPage.Init(m_session, wizardControl, IdentificationPage);
				
			this.wizardControl.WizardPages.Add(this.DescriptionPage);
			this.DescriptionPage.Control = acw_DescriptionPage.Control;
			acw_DescriptionPage.setCaptureConfigurator(m_captureConfigurator);
			acw_DescriptionPage.Init(m_session, wizardControl, DescriptionPage);
				
			this.wizardControl.WizardPages.Add(this.ClassifiersPage);
			this.ClassifiersPage.Control = acw_ClassifiersPage.Control;
			acw_ClassifiersPage.setCaptureConfigurator(m_captureConfigurator);
			acw_ClassifiersPage.Init(m_session, wizardControl, ClassifiersPage);
				
			this.wizardControl.WizardPages.Add(this.ArtifactPage);
			this.ArtifactPage.Control = acw_ArtifactsPage.Control;
			acw_ArtifactsPage.setCaptureConfigurator(m_captureConfigurator);
			acw_ArtifactsPage.Init(m_session, wizardControl, ArtifactPage);
				
			this.wizardControl.WizardPages.Add(this.FinishedPage);
			this.FinishedPage.Control = acw_FinishPage.Control;
			acw_FinishPage.setCaptureConfigurator(m_captureConfigurator);
			acw_FinishPage.Init(m_session, wizardControl, FinishedPage);

		}

		private void wizardControl_Load(object sender, System.EventArgs e)
		{
			try
			{
				// LoadData must run first because LoadPages hands its configurator and
				// contributors to the pages.
				LoadData();
				LoadPages();
			}
			catch(Exception ex)
			{
				logger.severe(ex.ToString());
				// On failure an error dialog is shown, and the wizard stays open with whatever
				// pages were added before the exception.
				new LibOperExceptionDialog(Core.ResourceManagers.LibraryMessages.GetString("ERROR_HEADER"), "Initializing Capture wizard failed", 
					ex.ToString()).ShowDialog(this);
			}
		}
	}
}
