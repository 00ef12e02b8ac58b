/*
 * Lists the assets related to a published asset in a sortable details view and lets the user open
 * one of them. LoadInfo clears the list and adds one row per related asset, giving its relation
 * type, name, version and a description looked up by URN in the library model. Each row keeps its
 * RelatedAsset in the row's Tag, and a "No Related Assets" label is shown when there are none. A
 * double-click, or a right-click followed by the popup's Open Asset command, reaches
 * OpenCurrentlySelectedAsset. That method reads the selected row's Tag and hands the URN to the
 * library viewer and to an info tool window, so LoadInfo must run first to store the asset whose
 * library it uses.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Crownwood.Magic.Controls;

using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	/// <summary>
	/// Tab page listing the assets related to a published asset.
	/// </summary>
	public class AV_RelatedAssetsPage : com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms.BaseTabPage
	{
		/// <summary>Copyright Information</summary>
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		
		private static string CLASS_NAME = "AV_RelatedAssetsPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		private ListView listViewRelatedAssets;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj framework;
		private Crownwood.Magic.Menus.PopupMenu assetMenu;
		/// <summary>
		/// The same comparer instance is installed as the list's sorter and later retargeted by the
		/// column-click handler, so both act on one shared sort state.
		/// </summary>
		private ListViewItemComparer relAssetsComparer;
		private ColumnHeader columnHeader5;
		private LLNoItemsLabel relAssetsNoItemsLabel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by LoadInfo and returned by GetInfo; the open path casts it to reach the library for
		/// the viewer and the info window.
		/// </summary>
		private PublishedAssetWrapper asset = null;

		public AV_RelatedAssetsPage() : base()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "AssetPropertiesTabCtrl");
			}

			relAssetsNoItemsLabel = new LLNoItemsLabel();
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			relAssetsNoItemsLabel.InfoText = "No Related Assets";
			// This has to follow InitializeComponent, because listViewRelatedAssets is only
			// created there.
			relAssetsNoItemsLabel.AttachToListView(listViewRelatedAssets);
			relAssetsNoItemsLabel.Visible = false;
			Controls.Add(relAssetsNoItemsLabel);
			
			framework = com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj.getInstance();
			
			// The popup holds a single Open Asset command and is shown only by the right-click
			// handler.
			assetMenu = new Crownwood.Magic.Menus.PopupMenu();
			Crownwood.Magic.Menus.MenuCommand itemTag = new Crownwood.Magic.Menus.MenuCommand("Open Asset");
			itemTag.Click += new EventHandler(OpenAsset);
			assetMenu.MenuCommands.AddRange(new Crownwood.Magic.Menus.MenuCommand[] {
																						 itemTag});
			
			
			// Create the viewComparer using the selected column.
			relAssetsComparer = new ListViewItemComparer();
			listViewRelatedAssets.ListViewItemSorter = relAssetsComparer;

			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "AssetPropertiesTabCtrl");
			}
		}

		private void OpenAsset(Object sender, EventArgs e)
		{
			OpenCurrentlySelectedAsset();
		}

		private void OpenCurrentlySelectedAsset()
		{
			// MultiSelect is false, so there is at most one selected row; with no selection
			// nothing happens.
			if (listViewRelatedAssets.SelectedItems.Count > 0)
			{
				ListViewItem viewItem = listViewRelatedAssets.SelectedItems[0];
				RelatedAsset related = (RelatedAsset)viewItem.Tag;
				// Rows whose related asset has no URN cannot be opened and are ignored.
				if (related.getURN() != null)
				{
					// Send selection event through PlugInLibrary
					((DefaultAssetIdentifierWrapper)asset).getLibrary().getViewer().genericSelection(related.getURN());

					// Now fill out the InfoView controls
					InfoViewCtrl info = (InfoViewCtrl)framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
					// The tool window found or created by the framework is loaded with the same
					// URN and library that were sent to the viewer, then made visible.
					info.LoadAssetInfo(related.getURN(), ((DefaultAssetIdentifierWrapper)asset).getLibrary());
					info.setVisible(true);
				}
			}
		}

		private void listViewRelatedAssets_MouseDown(object sender, MouseEventArgs e)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "listViewRelatedAssets_MouseDown");
			}
		
			try
			{
				// Only the right button is handled here; left clicks keep the list's default
				// selection behaviour.
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					ListViewItem item = listViewRelatedAssets.GetItemAt(e.X, e.Y);
					if (item != null)
					{
						Point point = new Point(e.X, e.Y);					
						// The old selection is cleared first so that the right-clicked row becomes
						// the single selected row, which Open Asset then reads.
						if (listViewRelatedAssets.SelectedItems.Count > 0) 
						{
							listViewRelatedAssets.SelectedItems[0].Selected = false;
						}
						item.Selected = true;
					
						RelatedAsset related = (RelatedAsset)item.Tag;
						// The menu appears only for rows with a URN, matching the check in
						// OpenCurrentlySelectedAsset.
						if (related.getURN() != null)
						{
							// The mouse position is relative to the list, so it is converted to
							// screen coordinates for the popup.
							assetMenu.TrackPopup(listViewRelatedAssets.PointToScreen(point));
						}
					}
				}
			}
			catch (Exception exp)
			{
				// Exceptions are logged and swallowed so that a failure does not propagate out of
				// the mouse event.
				logger.severe(CLASS_NAME + "::listViewRelatedAssets_MouseDown Catch()");
				logger.severe(exp.ToString());
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "listViewRelatedAssets_MouseDown");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewRelatedAssets = new System.Windows.Forms.ListView();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listViewRelatedAssets
			// 
			this.listViewRelatedAssets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.columnHeader9,
																									 this.columnHeader10,
																									 this.columnHeader5,
																									 this.columnHeader11});
			this.listViewRelatedAssets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewRelatedAssets.FullRowSelect = true;
			this.listViewRelatedAssets.GridLines = true;
			this.listViewRelatedAssets.HideSelection = false;
			this.listViewRelatedAssets.Location = new System.Drawing.Point(6, 6);
			this.listViewRelatedAssets.MultiSelect = false;
			this.listViewRelatedAssets.Name = "listViewRelatedAssets";
			this.listViewRelatedAssets.Size = new System.Drawing.Size(588, 348);
			this.listViewRelatedAssets.TabIndex = 0;
			this.listViewRelatedAssets.View = System.Windows.Forms.View.Details;
			this.listViewRelatedAssets.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewRelatedAssets_MouseDown);
			this.listViewRelatedAssets.DoubleClick += new System.EventHandler(this.listViewRelatedAssets_DoubleClick);
			this.listViewRelatedAssets.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewRelatedAssets_ColumnClick);
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Relation Type";
			this.columnHeader9.Width = 90;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Name";
			this.columnHeader10.Width = 90;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Version";
			this.columnHeader5.Width = 50;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Description";
			this.columnHeader11.Width = 120;
			// 
			// AV_RelatedAssetsPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listViewRelatedAssets});
			this.DockPadding.All = 6;
			this.Name = "AV_RelatedAssetsPage";
			this.Size = new System.Drawing.Size(600, 360);
			this.ResumeLayout(false);

		}
		#endregion

		public override object GetInfo()
		{
			return asset;
		}
		
		public override void LoadInfo(object InfoObject)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "LoadInfo");
			}

			asset = (PublishedAssetWrapper)InfoObject;
			listViewRelatedAssets.Items.Clear();
			
			ListViewItem viewItem;
			RelatedAsset[] relatedAssets = ((DefaultAssetIdentifierWrapper)asset).getPublishedAsset().getRelatedAssets();
			DisplayAsset info;
			foreach (RelatedAsset related in relatedAssets)
			{
				viewItem = listViewRelatedAssets.Items.Add(related.getRelationshipType());
				viewItem.SubItems.Add(related.getName());
				viewItem.SubItems.Add(related.getVersion());
				
				// If the library model has no display asset for the URN, the description column
				// gets an empty string.
				info = ((DefaultAssetIdentifierWrapper)asset).getLibrary().getLibraryModel().findDisplayAssetByURN(related.getURN());
				viewItem.SubItems.Add((info == null) ? "" : info.getAssetDescription());

				// Attach whole object
				viewItem.Tag = related;
			}
			// The label covers the list only when the asset has no related assets, for example on
			// a reload that yields zero rows.
			if (relatedAssets.Length > 0)
			{
				relAssetsNoItemsLabel.Visible = false;
			}
			else
			{
				relAssetsNoItemsLabel.Visible = true;
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "LoadInfo");
			}
		}
		
		public override string Caption
		{
			get
			{
				return "Related Assets";
			}
		}


		private void listViewRelatedAssets_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "listViewRelatedAssets_ColumnClick");
			}

			// Set the column will do all the work of setting and sorting.
			relAssetsComparer.SetColumn(e.Column);
			// Sort reorders the rows with the comparer that was assigned as ListViewItemSorter in
			// the constructor.
			listViewRelatedAssets.Sort();

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "listViewRelatedAssets_ColumnClick");
			}
		}

		private void listViewRelatedAssets_DoubleClick(object sender, EventArgs e)
		{
			OpenCurrentlySelectedAsset();
		}
	}
}
