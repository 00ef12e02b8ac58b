/*
 * Shows a dialog listing every page that the InfoViewCtrl passed to the constructor reports, with
 * one list row per page and the page kept in the row's Tag. Selection changes decide which buttons
 * work: Activate needs exactly one selected row, and Save also needs that row's page to be dirty.
 * Activate hands the page back to the view and closes the dialog. Save and Close Window(s) act on
 * every selected row and then rebuild the list from the view, so the rows and button states follow
 * the view's current pages.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	public class WindowsDialog : System.Windows.Forms.Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private System.Windows.Forms.ColumnHeader WindowName;
		private System.Windows.Forms.ListView listWindows;
		private com.selrorex.VSAddIn.AssetUserAddIn.Views.InfoViewCtrl infoView;
		private System.Windows.Forms.Button butActivate;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butCloseWindows;
		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.Button butHelp;

		private static string CLASS_NAME = "WindowsDialog";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// InitializeComponent runs first, but infoView must be set before the form loads, because
		/// the Load handler reads it to fill the list.
		/// </summary>
		public WindowsDialog(InfoViewCtrl infoView)
		{
			InitializeComponent();
			this.infoView = infoView;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();				
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			butActivate = new System.Windows.Forms.Button();
			listWindows = new System.Windows.Forms.ListView();
			WindowName = new System.Windows.Forms.ColumnHeader();
			butClose = new System.Windows.Forms.Button();
			butSave = new System.Windows.Forms.Button();
			butCloseWindows = new System.Windows.Forms.Button();
			butHelp = new System.Windows.Forms.Button();
			SuspendLayout();

			butActivate.Enabled = false;
			butActivate.Location = new System.Drawing.Point(328, 8);
			butActivate.Name = "butActivate";
			butActivate.Size = new System.Drawing.Size(112, 24);
			butActivate.TabIndex = 0;
			butActivate.Text = "&Activate";
			butActivate.Click += new System.EventHandler(ActivateButton_Click);

			listWindows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{WindowName});
			listWindows.HideSelection = false;
			listWindows.Location = new System.Drawing.Point(8, 8);
			listWindows.Name = "listWindows";
			listWindows.Size = new System.Drawing.Size(312, 304);
			listWindows.TabIndex = 1;
			listWindows.View = System.Windows.Forms.View.Details;
			listWindows.SelectedIndexChanged += new System.EventHandler(this.listWindows_SelectedIndexChanged);

			WindowName.Text = "Name";
			WindowName.Width = 308;
			
			butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			butClose.Location = new System.Drawing.Point(288, 320);
			butClose.Name = "butClose";
			butClose.Size = new System.Drawing.Size(72, 24);
			butClose.TabIndex = 3;
			butClose.Text = "Close";

			butSave.Enabled = false;
			butSave.Location = new System.Drawing.Point(328, 40);
			butSave.Name = "butSave";
			butSave.Size = new System.Drawing.Size(112, 24);
			butSave.TabIndex = 4;
			butSave.Text = "&Save";
			butSave.Click += new System.EventHandler(SaveButton_Click);

			butCloseWindows.Location = new System.Drawing.Point(328, 112);
			butCloseWindows.Name = "butCloseWindows";
			butCloseWindows.Size = new System.Drawing.Size(112, 24);
			butCloseWindows.TabIndex = 5;
			butCloseWindows.Text = "Close Window(s)";
			butCloseWindows.Click += new System.EventHandler(this.CloseWindowsButton_Click);

			butHelp.Location = new System.Drawing.Point(368, 320);
			butHelp.Name = "butHelp";
			butHelp.Size = new System.Drawing.Size(72, 24);
			butHelp.TabIndex = 6;
			butHelp.Text = "Help";

			AcceptButton = butClose;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = butClose;
			ClientSize = new System.Drawing.Size(448, 349);
			Controls.AddRange(new System.Windows.Forms.Control[]{butHelp,butCloseWindows,butSave,butClose,listWindows,butActivate});
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "WindowsDialog";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Windows";
			Load += new System.EventHandler(WindowsDialog_Load);
			ResumeLayout(false);
		}

		private void ActivateButton_Click(object sender, System.EventArgs e)
		{
			// Index 0 exists here because the Activate button is enabled only when exactly one row
			// is selected.
			ITabPage tabPage = (ITabPage)listWindows.SelectedItems[0].Tag;
			infoView.ActivatePage(tabPage);
			Close();
		}

		private void WindowsDialog_Load(object sender, System.EventArgs e)
		{
			listWindows.SmallImageList = TreeViewIconManager.GetMainImageList();
			ReloadWindowsList();
		}

		private void ReloadWindowsList()
		{
			ICollection tabPages = infoView.getAllPages();
			listWindows.Items.Clear();
			foreach(ITabPage tabPage in tabPages)
			{
				ListViewItem li = listWindows.Items.Add(tabPage.Caption);
				li.ImageIndex = tabPage.ImageIndex;
				li.Tag = tabPage;
			}
			// The handler is called directly with null arguments to recompute both button states
			// after the rebuild, because the earlier selection is gone.
			listWindows_SelectedIndexChanged(null, null);
		}// end of ReloadWindowsList method

		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			// Every selected row is saved, not just one, and the list is rebuilt afterwards so the
			// Save button reflects the pages' new Dirty state.
			for(int i=listWindows.SelectedItems.Count-1; i>=0; i--)
			{
				
				ITabPage tabPage = (ITabPage)listWindows.SelectedItems[i].Tag;
				infoView.SavePage(tabPage);

			}
			ReloadWindowsList();
		}// end of SaveButton_Click

		private void CloseWindowsButton_Click(object sender, System.EventArgs e)
		{
			for(int i=listWindows.SelectedItems.Count-1; i>=0; i--)
			{
				
				ITabPage tabPage = (ITabPage)listWindows.SelectedItems[i].Tag;
				infoView.RemovePage(tabPage);

			}
			ReloadWindowsList();
		}

		private void listWindows_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listWindows.SelectedItems.Count == 1)
			{
				butActivate.Enabled = true;
				ITabPage tabPage = (ITabPage)listWindows.SelectedItems[0].Tag;
				if(tabPage.Dirty)
				{
					butSave.Enabled = true;
				}
				else
				{
					butSave.Enabled = false;
				}
			}
			else
			{
				butActivate.Enabled = false;
				butSave.Enabled = false;
			}
		}// end of listWindows_SelectedIndexChanged method

	}//end of WindowsDialog class
}
