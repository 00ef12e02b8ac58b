/*
 * Shows and edits the general details of a model-based query (name, description, created and
 * modified dates, participants, status and alert subscription) as one page of a tabbed dialog.
 * LoadInfo copies the query wrapper's values into the controls while their change handlers are
 * detached, then reattaches them, so only later edits mark this page and its parent tab container
 * dirty. Save writes the control values back into the query. Name edits and ShowWarnings changes
 * rerun validation, which fills or collapses the warning panel above the controls and passes the
 * result to OnValidationStateChange subscribers. A library listener, added at the end of LoadInfo
 * and removed in BecameDisposed, updates the name box when the same query is renamed elsewhere.
 */
#region Using

using System;
using System.Drawing;
using System.Text.RegularExpressions;

using java.util ;
 
using com.selrorex.common.logging ;
using Level = com.selrorex.common.logging.Level ;

using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core ;

using com.selrorex.VSAddIn.AssetUserAddIn.Core ;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers ;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Services ;
 
using Label = System.Windows.Forms.Label ;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using System.Windows.Forms;
using System.Globalization;


#endregion

#region Specifications

/***************************
@specBegin MBQ_GeneralPage
This control is a general information page for MBQ. This control is a tab page of the build asset query tabbed dialog.

The draw of this control is as follows:
	-------------------
	|					|
	| message bar area	|
	|					|			
	|					|
	|					|
	|___________________|
	|					|
	|					|
	| Control area		|
	|					| 
	|					|
	|					|
	-------------------
	
	The control area is a panel contains different controls which is used to get the information of MBQ.	
	
@specEnd	
***************************/

#endregion Specifications

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	#region MBQ_GeneralPage : Panel

	/// <summary>
	/// This control is a general page for mbq.
	/// This control is a tab page of the tab containing control.
	/// It aggregates other controls that shows the general information of mbq.

	/// </summary>
	public class MBQ_GeneralPage : BaseTabPage
	{

		#region Static


		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
	
		// Logger stuff
		private static string CLASS_NAME = "MBQ_GeneralPage";
		/// <summary>
		/// One logger is shared by all instances; LoadInfo uses it for entry and exit tracing at
		/// the FINER level only.
		/// </summary>
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		// status message
		static ValidationState STATE_SPECIFY_NAME  = new ValidationState(ValidationState.ERROR, "You must specify query name.");
		static ValidationState STATE_NAME_EXISTS   = new ValidationState(ValidationState.ERROR, "Asset query with this name already exists.");
		static ValidationState STATE_NEED_RERUN_QUERY  = 
			new ValidationState(ValidationState.WARNING, "Query specification has been modified. Attached assets and query search result may not match the current specification. Run the query again to see the results of the modification.");

		#endregion
	
		#region variable
		private System.ComponentModel.IContainer components;
	
		private FrameworkObj framework;

		private System.Windows.Forms.Panel m_MainPanel;
		private System.Windows.Forms.Panel m_WarningPanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label m_lblWarning;
		private System.Windows.Forms.CheckBox cbAlert;
		private System.Windows.Forms.Label lblAlertImg;
		private com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelTextControl m_nameControl;
		private com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelTextControl m_descControl;
		private com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl m_createdDateControl;
		private com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl m_modifiedDateControl;
		private com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelSelectControl m_statusControl;
		private com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl m_participantsControl;
		private System.Windows.Forms.ImageList imageList1;

		// Model based Query Object
		private ModelBasedQueryWrapper Query = null; 
		#endregion

		public MBQ_GeneralPage()
		{
			InitializeComponent();

			// Every label is set to the same 110-pixel width so the value fields of all rows line
			// up in one column.
			m_nameControl.Label.Width = 110;
			// Hooked here as well as in LoadInfo; LoadInfo removes it first, so the handler is
			// attached only once after a load.
			m_nameControl.ValueTextBox.TextChanged  += new EventHandler(this.txtName_TextChanged);

			m_descControl.Label.Width = 110;
			m_descControl.ValueTextBox.AcceptsReturn = true;
			
			m_createdDateControl.Label.Width = 110;
			m_modifiedDateControl.Label.Width = 110;

			m_statusControl.Label.Width = 110;
			// Undocking the combo lets the fixed 136-pixel width take effect instead of stretching
			// across the row.
			m_statusControl.ValueCombo.Dock = DockStyle.None;
			m_statusControl.ValueCombo.Width = 136;
			m_statusControl.ValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;

			m_participantsControl.Label.Width = 110;
			
			// interest in library event
			m_libraryListener = new LibraryListener(this);
						
			framework = FrameworkObj.getInstance();

			// Hide the tabpage's message box
			m_WarningPanel.Height = 0;

			label4.Image = IconManager.GetMainImageList().Images[IconManager.getImageNum("bigwarning.gif")];
			lblAlertImg.Image = IconManager.GetMainImageList().Images[IconManager.getImageNum("alert_16.gif")];
		}

		#region Methods


		private LibraryListener m_libraryListener = null;
		/// <summary>
		/// Receives library events and passes renames on to the page only when the renamed query's
		/// URN matches the one this page shows.
		/// </summary>
		private class LibraryListener : LibraryDispatcherEventAdapter
		{
			private MBQ_GeneralPage generalPage ;
			public LibraryListener(MBQ_GeneralPage page)
			{
				generalPage = page ;
			}

			public override void queryRenamed(LibraryDispatcherEvent ev)
			{
				AssetQueryIdentifier ident = (AssetQueryIdentifier)ev.getSource() ;
				if (ident.getURN().Equals(generalPage.Query.getAssetQuery().getURN()))
				{
					generalPage.handleQueryRenamed(ident);
				}
			}
		}



		/// <summary>
		/// Setting the property refreshes the message bar only when the value really changes, so
		/// setting the same value again does no work.
		/// </summary>
		public override bool ShowWarnings
		{
			get
			{
				return base.ShowWarnings;
			}
			set
			{
				bool oldval = ShowWarnings;
				base.ShowWarnings = value;
				if (oldval != value)
				{
					this.UpdateMessageBar();
				}
			}
		}

		/// <summary>
		/// Detaches the rename listener from the active library, the same library LoadInfo attached
		/// it to.
		/// </summary>
		public override void BecameDisposed()
		{
			this.framework.getActiveLibrary().removeLibraryDispatcherListener(this.m_libraryListener);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support 
		/// this is generated using visual studio
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MBQ_GeneralPage));
			this.m_MainPanel = new System.Windows.Forms.Panel();
			this.m_participantsControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.m_statusControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelSelectControl();
			this.m_modifiedDateControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.m_createdDateControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.m_descControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelTextControl();
			this.m_nameControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelTextControl();
			this.cbAlert = new System.Windows.Forms.CheckBox();
			this.lblAlertImg = new System.Windows.Forms.Label();
			this.m_WarningPanel = new System.Windows.Forms.Panel();
			this.m_lblWarning = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.m_MainPanel.SuspendLayout();
			this.m_WarningPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_MainPanel
			// 
			this.m_MainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.m_participantsControl,
																					   this.m_statusControl,
																					   this.m_modifiedDateControl,
																					   this.m_createdDateControl,
																					   this.m_descControl,
																					   this.m_nameControl,
																					   this.cbAlert,
																					   this.lblAlertImg});
			this.m_MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_MainPanel.DockPadding.Left = 8;
			this.m_MainPanel.DockPadding.Right = 8;
			this.m_MainPanel.Location = new System.Drawing.Point(0, 40);
			this.m_MainPanel.Name = "m_MainPanel";
			this.m_MainPanel.Size = new System.Drawing.Size(507, 296);
			this.m_MainPanel.TabIndex = 0;
			// 
			// m_participantsControl
			// 
			this.m_participantsControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_participantsControl.DockPadding.Bottom = 2;
			this.m_participantsControl.DockPadding.Left = 8;
			this.m_participantsControl.DockPadding.Right = 8;
			this.m_participantsControl.DockPadding.Top = 2;
			this.m_participantsControl.LabelText = "Participants:";
			this.m_participantsControl.Location = new System.Drawing.Point(8, 189);
			this.m_participantsControl.Name = "m_participantsControl";
			this.m_participantsControl.Size = new System.Drawing.Size(491, 30);
			this.m_participantsControl.TabIndex = 21;
			this.m_participantsControl.ValueControlText = "";
			// 
			// m_statusControl
			// 
			this.m_statusControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_statusControl.DockPadding.Bottom = 2;
			this.m_statusControl.DockPadding.Left = 8;
			this.m_statusControl.DockPadding.Right = 8;
			this.m_statusControl.DockPadding.Top = 2;
			this.m_statusControl.LabelText = "Status:";
			this.m_statusControl.Location = new System.Drawing.Point(8, 166);
			this.m_statusControl.Name = "m_statusControl";
			this.m_statusControl.Size = new System.Drawing.Size(491, 23);
			this.m_statusControl.TabIndex = 20;
			// 
			// m_modifiedDateControl
			// 
			this.m_modifiedDateControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_modifiedDateControl.DockPadding.Bottom = 2;
			this.m_modifiedDateControl.DockPadding.Left = 8;
			this.m_modifiedDateControl.DockPadding.Right = 8;
			this.m_modifiedDateControl.DockPadding.Top = 2;
			this.m_modifiedDateControl.LabelText = "Modified:";
			this.m_modifiedDateControl.Location = new System.Drawing.Point(8, 138);
			this.m_modifiedDateControl.Name = "m_modifiedDateControl";
			this.m_modifiedDateControl.Size = new System.Drawing.Size(491, 28);
			this.m_modifiedDateControl.TabIndex = 19;
			this.m_modifiedDateControl.ValueControlText = "";
			// 
			// m_createdDateControl
			// 
			this.m_createdDateControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_createdDateControl.DockPadding.Bottom = 2;
			this.m_createdDateControl.DockPadding.Left = 8;
			this.m_createdDateControl.DockPadding.Right = 8;
			this.m_createdDateControl.DockPadding.Top = 2;
			this.m_createdDateControl.LabelText = "Created:";
			this.m_createdDateControl.Location = new System.Drawing.Point(8, 110);
			this.m_createdDateControl.Name = "m_createdDateControl";
			this.m_createdDateControl.Size = new System.Drawing.Size(491, 28);
			this.m_createdDateControl.TabIndex = 18;
			this.m_createdDateControl.ValueControlText = "";
			// 
			// m_descControl
			// 
			this.m_descControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_descControl.DockPadding.Bottom = 4;
			this.m_descControl.DockPadding.Left = 8;
			this.m_descControl.DockPadding.Right = 8;
			this.m_descControl.DockPadding.Top = 4;
			this.m_descControl.IsValueMultiline = true;
			this.m_descControl.LabelText = "Description:";
			this.m_descControl.Location = new System.Drawing.Point(8, 30);
			this.m_descControl.Name = "m_descControl";
			this.m_descControl.Size = new System.Drawing.Size(491, 80);
			this.m_descControl.TabIndex = 17;
			this.m_descControl.ValueControlText = "";
			// 
			// m_nameControl
			// 
			this.m_nameControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_nameControl.DockPadding.Bottom = 4;
			this.m_nameControl.DockPadding.Left = 8;
			this.m_nameControl.DockPadding.Right = 8;
			this.m_nameControl.DockPadding.Top = 4;
			this.m_nameControl.IsValueMultiline = false;
			this.m_nameControl.LabelText = "Name:";
			this.m_nameControl.Location = new System.Drawing.Point(8, 0);
			this.m_nameControl.Name = "m_nameControl";
			this.m_nameControl.Size = new System.Drawing.Size(491, 30);
			this.m_nameControl.TabIndex = 16;
			this.m_nameControl.ValueControlText = "";
			// 
			// cbAlert
			// 
			this.cbAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbAlert.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAlert.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cbAlert.Location = new System.Drawing.Point(132, 224);
			this.cbAlert.Name = "cbAlert";
			this.cbAlert.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbAlert.Size = new System.Drawing.Size(360, 32);
			this.cbAlert.TabIndex = 12;
			this.cbAlert.Text = "Alert me when new or updated assets that match this search are published";
			this.cbAlert.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAlert.CheckedChanged += new System.EventHandler(this.cbAlert_CheckedChanged);
			// 
			// lblAlertImg
			// 
			this.lblAlertImg.Location = new System.Drawing.Point(108, 216);
			this.lblAlertImg.Name = "lblAlertImg";
			this.lblAlertImg.Size = new System.Drawing.Size(24, 23);
			this.lblAlertImg.TabIndex = 15;
			// 
			// m_WarningPanel
			// 
			this.m_WarningPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.m_lblWarning,
																						  this.label4});
			this.m_WarningPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_WarningPanel.Name = "m_WarningPanel";
			this.m_WarningPanel.Size = new System.Drawing.Size(507, 40);
			this.m_WarningPanel.TabIndex = 12;
			// 
			// m_lblWarning
			// 
			this.m_lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lblWarning.Location = new System.Drawing.Point(24, 0);
			this.m_lblWarning.Name = "m_lblWarning";
			this.m_lblWarning.Size = new System.Drawing.Size(483, 40);
			this.m_lblWarning.TabIndex = 1;
			this.m_lblWarning.Text = "Query specification has been modified. Attached assets and query search result ma" +
				"y not match the current specification. Run the query again to see the results o" +
				"f the modification.";
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Left;
			this.label4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 40);
			this.label4.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MBQ_GeneralPage
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(300, 300);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_MainPanel,
																		  this.m_WarningPanel});
			this.Name = "MBQ_GeneralPage";
			this.Size = new System.Drawing.Size(507, 336);
			this.Load += new System.EventHandler(this.MBQ_GeneralPage_Load);
			this.SizeChanged += new System.EventHandler(this.MBQ_GeneralPage_SizeChanged);
			this.m_MainPanel.ResumeLayout(false);
			this.m_WarningPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code

		#region Methods

		#region Information Model control methods

		/// <summary>
		/// Loads the provided query into the controls. It registers a library dispatcher listener.
		/// </summary>
		public override void LoadInfo(Object InfoObject)
		{
			if (logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME, "LoadInfo()");

			// The cast throws if the object passed in is not a ModelBasedQueryWrapper.
			this.Query = (ModelBasedQueryWrapper)InfoObject;		
			
			// Clears any earlier registration of the listener on the query's library before it is
			// added again at the end of this method.
			Query.getLibrary().removeLibraryDispatcherListener(m_libraryListener);

			// The change handlers are detached while the controls are filled; otherwise setting
			// Text, SelectedItem and Checked below would raise them and mark the page dirty as if
			// the user had edited it.
			m_statusControl.ValueCombo.SelectedIndexChanged	-=  
				new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
			m_descControl.ValueTextBox.TextChanged   -= 
				new EventHandler(this.textQueryDesc_TextChanged);
			m_nameControl.ValueTextBox.TextChanged   -= 
				new EventHandler(this.txtName_TextChanged);
			this.cbAlert.CheckedChanged	-=  new System.EventHandler(this.cbAlert_CheckedChanged);

			// update the information
			m_nameControl.ValueTextBox.Text = Query.getName();
			
			// this is something come from java
			string desc = Query.getDescription();
			if (desc == null)
				desc = "";
			// Descriptions can arrive with bare "\n" line breaks, which a Windows text box does
			// not show as new lines; each is turned into "\r\n" first. An existing "\r\n" is
			// kept as it is.
			Regex re = new Regex("\r?\n", RegexOptions.Multiline);
			string txt1 = re.Replace(desc, "\r\n");
			m_descControl.ValueTextBox.Text = txt1;
			
			// java.util.Date counts years from 1900 and months from 0, so 1900 and 1 are added.
			// For example, getYear() 103 and getMonth() 0 give January 2003.
			Date d = new Date (Query.getLastModifiedDate()) ; 
			// Seconds are set to 0, so the ss part of the displayed time always reads 00.
			DateTime lastmodifiedDate = new DateTime(d.getYear() + 1900, d.getMonth() + 1, d.getDate(), d.getHours(), d.getMinutes(), 0) ;
			m_modifiedDateControl.ValueLabel.Text = lastmodifiedDate.ToString("dddd, dd MMMM yyyy HH:mm:ss", CultureInfo.CurrentCulture);
			
			d = new Date (Query.getCreatedDate()) ; 
			DateTime createdDate = new DateTime(d.getYear() + 1900, d.getMonth() + 1, d.getDate(), d.getHours(), d.getMinutes(), 0) ;
			m_createdDateControl.ValueLabel.Text = createdDate.ToString("dddd, dd MMMM yyyy HH:mm:ss", CultureInfo.CurrentCulture);
		
			// Names are joined with a plain comma and no space, for example "Ann Lee,Bo Chan".
			// AddParticipant relies on this same format.
			ProjectUser [] participants = Query.getParticipants();
			string names = "";
			if (participants != null)
			{
				for (int i = 0; i < participants.Length; i++)
				{
					names += participants[i].getFirstName() + " " + participants[i].getLastName();
					if (i != participants.Length - 1) 
						names += ",";
				}
			}
			m_participantsControl.ValueLabel.Text = names;
			
			ILibraryDispatcher ld = Query.getLibrary() ;
			
			// Since changing a model query is impossible when in anonymous mode the status combo box cannot be used then
			m_statusControl.ValueCombo.Items.Clear();
			// Anonymous users get an empty, disabled combo, so Save skips setting the status for
			// them.
			m_statusControl.ValueCombo.Enabled = (!Query.getLibrary().getProjectUser().isAnonymous());

			//Populate Status Controller
			if (!Query.getLibrary().getProjectUser().isAnonymous())
			{
				string [] query_statuses = ld.getLibraryModel().getQueryStatuses();
				for (int i =0; i < query_statuses.Length; i++)
				{
				    m_statusControl.ValueCombo.Items.Add(query_statuses[i]);
					// If no status matches the stored one, nothing is selected, and Save then
					// keeps the stored status.
					if (query_statuses[i].Equals(Query.getStatusName()))
						m_statusControl.ValueCombo.SelectedItem = m_statusControl.ValueCombo.Items[i] ;
				}
			}
			else
			{
				// Setting both height 0 and Visible false collapses the top-docked row so the rows
				// below it move up.
				this.m_statusControl.Height = 0;
				this.m_statusControl.Visible = false;
			}

			// Since changing a model query is impossible when in anonymous mode the editing fields below are hidden then
			if (Query.getLibrary().getProjectUser().isAnonymous())
			{
				m_nameControl.ValueTextBox.Enabled		= false;
				m_modifiedDateControl.Height = 0;
				m_modifiedDateControl.Visible			= false;
				m_createdDateControl.Height = 0;
				m_createdDateControl.Visible			= false;
				m_participantsControl.Height = 0;
				m_participantsControl.Visible			= false;
			}

			// Since changing a model query is impossible when in anonymous mode the alert subscription is hidden then
			if (Query.getLibrary().getProjectUser().isAnonymous())
			{
				this.cbAlert.Visible = false;
				this.lblAlertImg.Visible = false;
			}
			else
			{
				this.cbAlert.Enabled = true;
				// The saved subscription flag is shown here; cbAlert_CheckedChanged is still
				// detached, so this does not mark the page dirty.
				this.cbAlert.Checked = Query.getAssetQuery().isSubscribed();
			}

			// The handlers are reattached only after every control is filled, so only later
			// changes count as edits.
			m_nameControl.ValueTextBox.TextChanged   += 
				new EventHandler(this.txtName_TextChanged);
			this.cbAlert.CheckedChanged	+=  new System.EventHandler(this.cbAlert_CheckedChanged);
			m_statusControl.ValueCombo.SelectedIndexChanged	+=  
				new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
			m_descControl.ValueTextBox.TextChanged   += 
				new EventHandler(this.textQueryDesc_TextChanged);
			
			// Runs once the controls are filled, because validation reads the name box and
			// compares it with the loaded query.
			this.UpdateMessageBar();
			
			framework.getActiveLibrary().addLibraryDispatcherListener(m_libraryListener);

			if (logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME, "LoadInfo()");
		}

		/// <summary>
		/// Stores the values of the controls into the query and adds the current user to the participants.
		/// </summary>
		public override void Save()
		{
			// Writes the description and name as typed, without trimming, even though validation
			// trims the name.
			Query.setDescription(m_descControl.ValueTextBox.Text) ;
			Query.getAssetQuery().setName(m_nameControl.ValueTextBox.Text);
			
			if (!Query.getLibrary().getProjectUser().isAnonymous())
			{
				// With no status selected (for example, the stored status was not in the library's
				// list), the query keeps its previous status.
				if (m_statusControl.ValueCombo.SelectedItem != null)
					this.Query.getAssetQuery().setStatusName(m_statusControl.ValueCombo.SelectedItem.ToString()) ;
			}
			this.Query.getAssetQuery().setSubscribed(this.cbAlert.Checked);

			// Updates only the displayed participant list; nothing is written to the query here.
			m_participantsControl.ValueLabel.Text = AddParticipant(m_participantsControl.ValueLabel.Text);
			// Clears the flag on this page only; the parent container's flag set by
			// InternalSetDirty is left as it is.
			Dirty = false ;
		}
		
		/// <summary>
		/// Adds the currently logged in user to the list of participant strings.
		/// </summary>
		/// <param name="paricipants"> A comma-separated string of users' names. </param>
		private string AddParticipant(string paricipants) 
		{
			try 
			{
				ProjectUser user = Query.getLibrary().getProjectUser() ;
				string name = user.getFirstName()+ " " +user.getLastName() ;
				// The check is a substring search. If "Ann Lee" already appears anywhere in the
				// string, nothing is added. Otherwise "Bo Chan" with user "Ann Lee" becomes "Bo
				// Chan,Ann Lee".
				if (paricipants!=null && paricipants.IndexOf(name) < 0)
					paricipants = paricipants +"," + name;
				return paricipants ;
			}
			catch (System.Exception)
			{
			}
			// If reading the user fails, the exception is swallowed and the input string is
			// returned unchanged.
			return paricipants;
		}
	

		public override string Caption
		{
			get {return "General";} 
		}

		public override Object GetInfo()
		{
			return Query;
		}
		#endregion


		#region private

		/// <summary>
		/// Get parent tab container of this tabpage
		/// </summary>
		private ITabPage getParentPage()
		{
			// Returns null when the container is not an ITabPage, so InternalSetDirty then marks
			// only this page.
			if (this.TabContainer is ITabPage)
				return (ITabPage)this.TabContainer;
			return null;
		}

		/// <summary>
		/// Set this page and the parent tab page dirty flag
		/// </summary>
		private void InternalSetDirty(bool flag)
		{
			// Each edit handler below comes through here, so the parent tab container also learns
			// that something on this page changed.
			Dirty = flag;
			// notigy parent page  about changing 
			ITabPage parentpage = this.getParentPage();
			if (parentpage != null)
				parentpage.Dirty = flag;
		}

		private void textQueryDesc_TextChanged(object sender, System.EventArgs e)
		{
			this.InternalSetDirty(true);
		}

		private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.InternalSetDirty(true);
		}

		private void cbAlert_CheckedChanged(object sender, System.EventArgs e)
		{
			this.InternalSetDirty(true);
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			this.InternalSetDirty(true);

			// Only name edits revalidate, because the name is the only field the error states
			// depend on.
			UpdateMessageBar();
		}
		
		#endregion

		#region message
		public void UpdateMessageBar()
		{
			// When warnings are off, the panel is collapsed and subscribers are not notified.
			if (!this.ShowWarnings)
			{
				this.m_WarningPanel.Height = 0;
				return;
			}

			if (this.Query == null)
				return;

			ValidationState state = GetValidationState();
			// Subscribers receive every computed state, including null for a valid page, before
			// the panel is changed.
			if (this.av != null)
				this.av(state);

			if (state == null || state.getStatus() == ValidationState.OK) 
			{
				this.m_WarningPanel.Height = 0;
				return;
			}
			
			// 40 matches the designer height of the warning panel and of its label and icon.
			this.m_WarningPanel.Height = 40;
			this.label4.Image = state.getStateImage() ;
			this.m_lblWarning.Text = state.getMessage();	
		}

		public ValidationState GetValidationState()
		{
			// Checks run in priority order: an empty or blank name first, then a name clash, then
			// the rerun warning. Null means the page is valid.
			if (m_nameControl.ValueTextBox.Text.Trim().Length == 0)
				return STATE_SPECIFY_NAME;

			String name = m_nameControl.ValueTextBox.Text.Trim();
			ILibraryDispatcher ld = Query.getLibrary();
			// Do not do this check if the query name hasn't changed
			if (!name.Equals(Query.getName()))
			{
				// A name clashes with either kind of query in the library model, plain asset
				// queries as well as model-based ones.
				if (ld.getLibraryModel().hasAssetQueryWithName(name) || ld.getLibraryModel().hasModelBasedQueryWithName(name))
					return STATE_NAME_EXISTS;
			}

			
			// The rerun warning appears only when the specification has changed and at least one
			// asset is attached.
			if (Query != null && Query.getAssetQueryIdentifier().isSpecificationChanged() &&
				Query.getAttachedAssets().size()>0)
				return STATE_NEED_RERUN_QUERY;

			return null ;
		}	
		
		#endregion

		#region MBQ_GeneralPage Event
		/// <summary>
		/// This event will raised when validation state is changing.
		/// </summary>
		public event ValidationStateHandler OnValidationStateChange
		{
			// Synchronized accessors lock on the page instance while the av delegate is combined
			// or removed.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				this.av += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.av -= value;
			}
		}

		public delegate void ValidationStateHandler(ValidationState State);
		#endregion

		private void handleQueryRenamed(AssetQueryIdentifier ident)
		{
			// The query's name is updated first, so later validation compares the name box with
			// the new name and finds no clash with itself.
			this.Query.getAssetQuery().setName(ident.getName());
			
			// The handler is detached around the text change so an external rename neither marks
			// the page dirty nor reruns validation.
			this.m_nameControl.ValueTextBox.TextChanged -= new EventHandler(this.txtName_TextChanged);
			this.m_nameControl.ValueTextBox.Text = ident.getName();
			this.m_nameControl.ValueTextBox.TextChanged += new EventHandler(this.txtName_TextChanged);
		}
		
		/// <summary>
		/// Backing delegate for OnValidationStateChange; UpdateMessageBar invokes it only when it
		/// is not null.
		/// </summary>
		private ValidationStateHandler av = null ;
	
		private void MBQ_GeneralPage_Load(object sender, System.EventArgs e)
		{
			adjustControlsHeight();
		}

		private void MBQ_GeneralPage_SizeChanged(object sender, System.EventArgs e)
		{
			adjustControlsHeight();
		}

		private void adjustControlsHeight()
		{
			// measure alert checkbox
			int W = this.cbAlert.Width - 20;
			Graphics g = this.cbAlert.CreateGraphics();
			float h = g.MeasureString(this.cbAlert.Text, this.cbAlert.Font, W).Height;
			int height = (int)Math.Round(h) + 5;
			if (height < 20)
				height = 20;
			this.cbAlert.Height = height;
			g.Dispose();

			// measure value label
			W = this.m_participantsControl.Width - this.m_participantsControl.Label.Width;
			// Each Graphics object is disposed right after its measurement.
			g = this.m_participantsControl.CreateGraphics();
			h = g.MeasureString(this.m_participantsControl.ValueLabel.Text, this.m_participantsControl.ValueLabel.Font, W).Height;
			height = (int)Math.Round(h);
			if (height < 18)
				height = 18;
			this.m_participantsControl.Height = height;
			g.Dispose();

			this.Invalidate();
		}

		#endregion



	}

	#endregion MBQ_GeneralPage : Panel 
}
