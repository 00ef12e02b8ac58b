/*
 * Shows a dialog that lists pages with pending changes and lets the user pick which to save; the
 * caller clears and fills the list, shows the form, then reads back the checked pages. A static
 * image list of composed icons is built once for all instances. Each icon pairs a state glyph
 * (checked, unchecked or invalid) with an item-type icon. Each item's image index encodes both
 * that type and its state, and clicks on the glyph flip the check state and the index together. An
 * optional force mode removes every way to cancel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	public class SaveChangesToItem : System.Windows.Forms.Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		#region Fields
		private System.Windows.Forms.Label label1;
		private static string CLASS_NAME = "SaveChangesToItem";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListView windowsList;
		private System.Windows.Forms.Button butYes;
		private System.Windows.Forms.Button butCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Read only in the Load handler, so it takes effect only when set before the form is first
		/// shown.
		/// </summary>
		private bool m_ForceToClose = false;
		private static Hashtable m_images = new Hashtable();
		/// <summary>
		/// Shared by every instance and filled once by the static constructor with 12 composed
		/// images (4 item types times 3 states).
		/// </summary>
		private static ImageList imageList = new ImageList();
		#endregion

		#region Constructor
		public SaveChangesToItem()
		{
			InitializeComponent();
			// The indexes assigned in AddItem and the click handler point into this shared list.
			this.windowsList.SmallImageList = imageList;
		}
		#endregion

		#region Methods
		public void SetForceToClose(bool bForceToClose)
		{
			m_ForceToClose = bForceToClose;
		}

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
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.butYes = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.windowsList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(352, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Save changes to following items?";
			// 
			// butYes
			// 
			this.butYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.butYes.Location = new System.Drawing.Point(248, 256);
			this.butYes.Name = "butYes";
			this.butYes.Size = new System.Drawing.Size(88, 24);
			this.butYes.TabIndex = 2;
			this.butYes.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(344, 256);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(88, 24);
			this.butCancel.TabIndex = 4;
			this.butCancel.Text = "Cancel";
			// 
			// windowsList
			// 
			this.windowsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1});
			this.windowsList.Location = new System.Drawing.Point(8, 72);
			this.windowsList.Name = "windowsList";
			this.windowsList.Size = new System.Drawing.Size(424, 160);
			this.windowsList.TabIndex = 6;
			this.windowsList.View = System.Windows.Forms.View.Details;
			this.windowsList.Click += new System.EventHandler(this.windowsList_Click);
			this.windowsList.DoubleClick += new System.EventHandler(this.windowsList_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Items to save";
			this.columnHeader1.Width = 416;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(424, 32);
			this.label2.TabIndex = 7;
			this.label2.Text = "You have unsaved changes for the library connection.  Closing without saving will" +
				" lose your changes.";
			// 
			// SaveChangesToItem
			// 
			this.AcceptButton = this.butYes;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(440, 285);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label2,
																		  this.windowsList,
																		  this.butCancel,
																		  this.butYes,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveChangesToItem";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Changes";
			this.Load += new System.EventHandler(this.SaveChangesToItem_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region helper functions for icons
		/// <summary>
		///  
		///  0. checked, valid
		///  1. unchecked, valid
		///  2. checked, invalid
		///
		/// follow '3' indexes for each actual icon
		///  
		/// </summary>
		static SaveChangesToItem()
		{
			/// get icon for checked
			Bitmap bmp1 = new Bitmap(16, 16);
			Graphics g1 = Graphics.FromImage(bmp1);
			ControlPaint.DrawMenuGlyph(g1, 1, 2, 14, 14, MenuGlyph.Checkmark);
			g1.DrawRectangle(new Pen(new SolidBrush(SystemColors.ControlText), 2), 2, 2, 11, 11);
			g1.Dispose();

			// Second state glyph is a flat mixed checkbox, used for the unchecked state.
			Bitmap bmp2 = new Bitmap(16, 16);
			g1 = Graphics.FromImage(bmp2);
			ControlPaint.DrawMixedCheckBox(g1, 1, 1, 13, 13, System.Windows.Forms.ButtonState.Flat);
			g1.Dispose();
			// Adding Inactive to the flat mixed checkbox gives the invalid-state glyph.
			Bitmap bmp3 = new Bitmap(16, 16);
			g1 = Graphics.FromImage(bmp3);
			ControlPaint.DrawMixedCheckBox(g1, 1, 1, 13, 13, System.Windows.Forms.ButtonState.Inactive | System.Windows.Forms.ButtonState.Flat);
			g1.Dispose();
		

			Image [] backImages = new Image [3];
			backImages[0] = bmp1;
			backImages[1] = bmp2;
			backImages[2] = bmp3;

			
			// This order must match the base indexes in GetComposedImageIndex (0, 3, 6, 9).
			Image[] foreImages = new Image [4];
			foreImages[0] = TreeViewIconManager.GetMainImageList().Images[TreeViewIconManager.getImageNum("asset.gif")];
			foreImages[1] = TreeViewIconManager.GetMainImageList().Images[TreeViewIconManager.getImageNum("editing_asset.gif")];
			foreImages[2] = TreeViewIconManager.GetMainImageList().Images[TreeViewIconManager.getImageNum("mbsquery.gif")];
			foreImages[3] = TreeViewIconManager.GetMainImageList().Images[TreeViewIconManager.getImageNum("query.gif")];
			
			// Each composite puts the state glyph in the left 16 pixels and the type icon in the
			// right 16. Images are added type by type, so an image sits at type*3+state; for
			// example, query.gif unchecked is 3*3+1 = 10.
			imageList.ImageSize = new Size(32, 16);
			foreach(Image fore in foreImages)
			{
				foreach(Image back in backImages)
				{
					Bitmap buf = new Bitmap(32, 16);
					g1 = Graphics.FromImage(buf);
					g1.DrawImage(back, 0, 0);
					g1.DrawImage(fore, 16, 0);
					g1.Dispose();
					imageList.Images.Add(buf);
				
				}
			}
		}

		/// <summary>
		/// Any name not matched falls back to base 0, the asset.gif group.
		/// </summary>
		private static int GetComposedImageIndex(string imgName, bool isChecked, bool isValid)
		{
			int index = 0;
			if (imgName.Equals("editing_asset.gif"))
			{
				index = 3;
			}
			else if (imgName.Equals("mbsquery.gif"))
			{
				index = 6;
			}
			else if (imgName.Equals("query.gif"))
			{
				index = 9;
			}

			/// check for invalid status
			if (!isValid)
			{
				// An invalid item gets the invalid glyph whatever isChecked says.
				return index+2;
			}

			/// if checked, valid...
			if (isChecked)
			{
				return index;
			}
			else
				return index + 1;
		}
		#endregion

		#region item handling
		public void ClearItems()
		{
			windowsList.Items.Clear();
		}

		public void AddItem(String Name, ITabPage Page)
		{
			object obj = Page.GetInfo();
			bool isValid = Page.IsComplete();
			// A leading "*" marker is dropped from the display name.
			if (Name.StartsWith("*"))
			  Name = Name.Substring(1);
			if (!isValid)
				Name = "(incomplete)" + Name;

			ListViewItem item = windowsList.Items.Add(Name);
			item.Tag = Page;
			// Incomplete pages start unchecked and complete ones checked, matching the glyph
			// chosen below.
			item.Checked = Page.IsComplete();
			// Kept only when the page info is none of the four wrapper types below.
			item.ImageIndex = Page.ImageIndex;

			// set composed image index
			if (obj is PublishedAssetWrapper)
			{
				// Passing true matches the Checked value for complete pages; incomplete ones get
				// base+2 anyway.
				item.ImageIndex = GetComposedImageIndex("asset.gif", true, isValid);
			}
			else if (obj is CapturedAssetWrapper)
			{
				item.ImageIndex = GetComposedImageIndex("editing_asset.gif", true, isValid);
			}
			else if (obj is ModelBasedQueryWrapper)
			{
				item.ImageIndex = GetComposedImageIndex("mbsquery.gif", true, isValid);
			}
			else if (obj is StandardQueryWrapper)
			{
				item.ImageIndex = GetComposedImageIndex("query.gif", true, isValid);
			}
		}

		/// <summary>
		/// Returns the Tag (the ITabPage) of each checked item in list order, or an empty list if
		/// none are checked.
		/// </summary>
		public System.Collections.ArrayList getSeletedItems()
		{
			System.Collections.ArrayList result = new System.Collections.ArrayList();

			foreach(ListViewItem item in windowsList.Items)
			{
				if (item.Checked == true)
					result.Add(item.Tag);
			}

			return result;
		}
		#endregion

		#region Events

		public long getItemCount()
		{
			return windowsList.Items.Count;
		}
		private void SaveChangesToItem_Load(object sender, System.EventArgs e)
		{
			// Load runs on first show, so SetForceToClose must be called before the dialog is
			// shown.
			if( m_ForceToClose )
			{
				this.butCancel.Visible = false;
				this.ControlBox = false;
				// OK takes Cancel's slot at X=344 so the lone button sits at the right edge.
				this.butYes.Left = this.butCancel.Left;
			}
		}

		private void windowsList_Click(object sender, System.EventArgs e)
		{
			Point pt = windowsList.PointToClient(System.Windows.Forms.Control.MousePosition);
			// Only clicks within the leftmost 20 pixels, over the state glyph, count; clicks on
			// the name are ignored.
			if (pt.X < 20)
			{
				ListViewItem item = windowsList.GetItemAt(pt.X, pt.Y);
				if (item != null)
				{
					// An index with remainder 2 when divided by 3 is invalid; for example, 5 gives
					// (5+1)%3 == 0, so it is not togglable.
					bool bValid = (item.ImageIndex + 1)%3 != 0;
					// After toggling, a checked item moves back one image (4 to 3) and an
					// unchecked one moves forward one (3 to 4), keeping the glyph in step.
					if (bValid)
					{
						/// unselectable if invalid
						item.Checked = !item.Checked;


						/// set image index accordingly
						item.ImageIndex = item.Checked ? item.ImageIndex - 1 : item.ImageIndex + 1;



					}

			}
			}
			
		}


		#endregion
	}

}
