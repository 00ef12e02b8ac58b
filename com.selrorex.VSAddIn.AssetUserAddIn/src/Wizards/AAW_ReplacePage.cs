using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;

using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Wizard page that lets the user create a new artifact or replace an existing one.
	/// </summary>
	public class AAW_ReplacePage : System.Windows.Forms.UserControl, IExtensibleWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "AAW_ReplacePage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private System.Windows.Forms.ListView listArtifacts;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.RadioButton rbReplaceArtifact;
		private System.Windows.Forms.RadioButton rbNewArtifact;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		///<summary>
		// Reference to Session object that we use to keep Data passed to and from the WizardPage object
		///</summary>
		ISession		m_session = null;

		///<summary>
		// Reference to WizardControl object that we really use to pass data through so that the IExtensibleWizardPage
		// object can get at it (eg. to display)
		///</summary>
		WizardControl				m_wizardControl = null;
		WizardPage				m_wizardPage = null;

		private AssetMetadata m_assetMetadata = null;
		private common.metadata.Element m_solution = null;

		public AAW_ReplacePage()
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
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
																									   new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "22", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(204)))),
																									   new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "11")}, -1);
			this.listArtifacts = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.rbReplaceArtifact = new System.Windows.Forms.RadioButton();
			this.rbNewArtifact = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// listArtifacts
			// 
			this.listArtifacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listArtifacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader1,
																							 this.columnHeader2});
			this.listArtifacts.FullRowSelect = true;
			this.listArtifacts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listArtifacts.HideSelection = false;
			listViewItem1.StateImageIndex = 0;
			this.listArtifacts.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						  listViewItem1});
			this.listArtifacts.Location = new System.Drawing.Point(12, 72);
			this.listArtifacts.MultiSelect = false;
			this.listArtifacts.Name = "listArtifacts";
			this.listArtifacts.Size = new System.Drawing.Size(568, 184);
			this.listArtifacts.TabIndex = 5;
			this.listArtifacts.View = System.Windows.Forms.View.Details;
			this.listArtifacts.SelectedIndexChanged += new System.EventHandler(this.listArtifacts_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Reference";
			this.columnHeader2.Width = 150;
			// 
			// rbReplaceArtifact
			// 
			this.rbReplaceArtifact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rbReplaceArtifact.Location = new System.Drawing.Point(12, 40);
			this.rbReplaceArtifact.Name = "rbReplaceArtifact";
			this.rbReplaceArtifact.Size = new System.Drawing.Size(568, 30);
			this.rbReplaceArtifact.TabIndex = 4;
			this.rbReplaceArtifact.Text = "Replace an Existing Artifact";
			this.rbReplaceArtifact.CheckedChanged += new System.EventHandler(this.rbNewArtifact_CheckedChanged);
			// 
			// rbNewArtifact
			// 
			this.rbNewArtifact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rbNewArtifact.Checked = true;
			this.rbNewArtifact.Location = new System.Drawing.Point(12, 12);
			this.rbNewArtifact.Name = "rbNewArtifact";
			this.rbNewArtifact.Size = new System.Drawing.Size(568, 29);
			this.rbNewArtifact.TabIndex = 3;
			this.rbNewArtifact.TabStop = true;
			this.rbNewArtifact.Text = "Create a New Artifact";
			this.rbNewArtifact.CheckedChanged += new System.EventHandler(this.rbNewArtifact_CheckedChanged);
			// 
			// AAW_ReplacePage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listArtifacts,
																		  this.rbReplaceArtifact,
																		  this.rbNewArtifact});
			this.Name = "AAW_ReplacePage";
			this.Size = new System.Drawing.Size(592, 272);
			this.Enter += new System.EventHandler(this.OnEnter);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnEnter(object sender, System.EventArgs e)
		{
			// Handlers are detached while the page is rebuilt, so clearing the list and setting
			// radio buttons does not write AAW_ARTIFACT_TO_REPLACE back to the session or toggle
			// Finish midway; they are reattached only after the list is filled.
			listArtifacts.SelectedIndexChanged -= new EventHandler(this.listArtifacts_SelectedIndexChanged);
			rbNewArtifact.CheckedChanged -= new EventHandler(this.rbNewArtifact_CheckedChanged);
			rbReplaceArtifact.CheckedChanged -= new EventHandler(this.rbNewArtifact_CheckedChanged);

			// Setup other fields of the wizard
			m_wizardControl.Title			= "Replace an Existing Artifact?";
			m_wizardPage.CaptionTitle		= "Replace an Existing Artifact?";
			
			// Assumes an earlier page stored a candidate and metadata in the session; a missing
			// entry throws here.
			Candidate candidate = (Candidate) m_session.getProperty(WizardConsts.AAW_SELECTED_CANDIDATE);
			m_wizardPage.SubTitle			= "One or more artifact(s) of type \"" + candidate.getSchemaTypeName() + "\" already exists. You may choose the replace an existing artifact or create a new one.";

			m_assetMetadata = (AssetMetadata) m_session.getProperty(WizardConsts.AAW_METADATA);
			m_solution = m_assetMetadata.getMetadata().getTopElement().getElementByName(AssetMetadata.ASSET_SOLUTION, null);
			
			Artifact targetArtifact = null;
			object obj = m_session.getProperty(WizardConsts.AAW_ARTIFACT_TO_REPLACE);
			if(obj != null)
				targetArtifact = (Artifact) obj;

			listArtifacts.Items.Clear();
			ArrayList notEmptyArtifacts = GetNotEmptyArtifacts(candidate.getSchemaTypeName());
			// A new artifact is offered only while the count of non-empty artifacts is below
			// getMaxOccurs() minus one; e.g. with max 3, two filled artifacts force Replace. The
			// else branch disables rbNewArtifact, so Create cannot be chosen later.
			if(notEmptyArtifacts.Count < candidate.getMaxOccurs()-1)
			{
                rbNewArtifact.Enabled = true;
				rbNewArtifact.Checked = true;
			}
            else
			{
				rbNewArtifact.Enabled = false;
				rbReplaceArtifact.Checked = true;
			}

			ListViewItem li;
			foreach(Artifact art in notEmptyArtifacts)
			{
				li = new ListViewItem(new string[]{art.getName(), art.getReference()});
				li.Tag = art;
				listArtifacts.Items.Add(li);

				// An artifact chosen on an earlier visit is matched by both id value and name,
				// then reselected and Replace is forced, so going back and forth keeps the
				// previous choice.
				if(targetArtifact != null && 
					targetArtifact.getId().getValue().Equals(art.getId().getValue()) &&
					targetArtifact.getName().Equals(art.getName()))
				{
					li.Selected = true;
					rbReplaceArtifact.Checked = true;
				}
			}

			// Next is always off on this page; only Finish is driven by the choice.
			m_wizardControl.EnableNextButton	= WizardControl.Status.No;

			listArtifacts.SelectedIndexChanged += new EventHandler(this.listArtifacts_SelectedIndexChanged);
			rbNewArtifact.CheckedChanged += new EventHandler(this.rbNewArtifact_CheckedChanged);
			rbReplaceArtifact.CheckedChanged += new EventHandler(this.rbNewArtifact_CheckedChanged);

			// Handlers were detached during setup, so this direct call applies the final radio and
			// list state once and sets Finish accordingly.
			rbNewArtifact_CheckedChanged(null, null);
		}

		private void rbNewArtifact_CheckedChanged(object sender, System.EventArgs e)
		{
			listArtifacts.Enabled = !rbNewArtifact.Checked;
			// With exactly one candidate under Replace, it is selected automatically so Finish can
			// be enabled without an extra click. Setting Selected raises SelectedIndexChanged,
			// which also records it.
			if(rbReplaceArtifact.Checked && listArtifacts.Items.Count == 1)
			{
				if(listArtifacts.SelectedItems == null || listArtifacts.SelectedItems.Count == 0)
					listArtifacts.Items[0].Selected = true;
			}

			WizardControl.Status status = WizardControl.Status.No;
			if(rbReplaceArtifact.Checked && listArtifacts.SelectedItems != null && listArtifacts.SelectedItems.Count > 0)
			{
				m_session.setProperty(WizardConsts.AAW_ARTIFACT_TO_REPLACE, listArtifacts.SelectedItems[0].Tag);
				status = WizardControl.Status.Yes;
			}

			// Create wins over Replace: choosing it clears any artifact to replace and still
			// enables Finish.
			if(rbNewArtifact.Enabled && rbNewArtifact.Checked)
			{
				m_session.setProperty(WizardConsts.AAW_ARTIFACT_TO_REPLACE, null);
				status = WizardControl.Status.Yes;
			}

			m_wizardControl.EnableFinishButton	= status;
		}

		/// <summary>
		/// Returns only artifacts of the given schema type whose reference is not null or
		/// whitespace; a null vector gives an empty list.
		/// </summary>
		private ArrayList GetNotEmptyArtifacts(string schema)
		{
			ArrayList artifacts = new ArrayList();
			java.util.Vector vector = m_assetMetadata.getArtifacts(schema);

            for(int i=0; vector != null && i<vector.size(); i++)
			{
				Artifact art = (Artifact) vector.elementAt(i);
				if(art.getReference() != null && art.getReference().Trim().Length > 0)
					artifacts.Add(art);
			}

			return artifacts;
		}

		#region WizardPage Implementation
		public void OnNext(object sender, System.ComponentModel.CancelEventArgs cancelEvent)
		{
		}

		
		#endregion	
	
	#region IExtensibleWizardPage Implementation
			
		public System.Windows.Forms.Control	Control
		{
			get { return this; }
		}

		public void	WizardPage_Init()
		{
			m_wizardControl.NextClick += new CancelEventHandler(this.OnNext);
		}

		/// <summary>
		/// Must run before the page is entered: OnEnter and the handlers dereference the session,
		/// wizard control and page with no null checks.
		/// </summary>
		public void	Init(ISession session, WizardControl wizardControl, WizardPage wizardPage)
		{
			// We need to preserve this Session object so that we can get to the changes made
			// by the previous page
			m_session = session;

			// Since this is the first well be called, we need to preserve the WizardControl object.
			m_wizardControl = wizardControl;

			// Also, preserve a copy of the WizardPage object
			m_wizardPage = wizardPage;

			// We don't have much to do here, so let's just let the other page do their inits
			WizardPage_Init();
		}

		//--------------------------------------------------------------------------
		// Method Name     : OnFinish()
		// Description     :  Method called when user presses OK.
		// Return Value    : 
		// Parameters      : 
		//--------------------------------------------------------------------------
		public void OnFinish()
		{
		}
		#endregion

		/// <summary>
		/// Deselecting under Replace, or any change while Create is checked, clears the recorded
		/// artifact and disables Finish.
		/// </summary>
		private void listArtifacts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(rbReplaceArtifact.Checked && listArtifacts.SelectedItems != null && listArtifacts.SelectedItems.Count > 0)
			{
				m_session.setProperty(WizardConsts.AAW_ARTIFACT_TO_REPLACE, listArtifacts.SelectedItems[0].Tag);
				m_wizardControl.EnableFinishButton	= WizardControl.Status.Yes;
			}
			else
			{
				m_session.setProperty(WizardConsts.AAW_ARTIFACT_TO_REPLACE, null);
				m_wizardControl.EnableFinishButton	= WizardControl.Status.No;
			}
		}

	}
}
