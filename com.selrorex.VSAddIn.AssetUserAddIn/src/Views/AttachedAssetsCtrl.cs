/*
 * A Windows Forms user control that lists the assets attached to a query wrapper, lets the user
 * tick or untick them, and writes the ticked set back. LoadInfo takes the wrapper, clears the list
 * and refills it through addAsset, which keeps one row per URN and stores each SelectedAsset in
 * the row's Tag. Clicks in the first column toggle a row's check. Double-clicks elsewhere, and the
 * right-click menu, open the asset in a viewer and an info tool window. OnChange signals edits,
 * and saveAssets passes the checked assets back; setFramework and LoadInfo must run before opening
 * or saving.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

using Balloon.NET;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	public class AttachedAssetsCtrl : System.Windows.Forms.UserControl
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private System.Windows.Forms.ListView listViewAttachedAsset;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu AssetMenu;
		private FrameworkObj Framework;

		/// <summary>
		/// Installed as the list's sorter in the constructor; column clicks set the column it sorts
		/// by.
		/// </summary>
		private ListViewItemComparer AttachedAssetsComparer;

		private static string CLASS_NAME = "AttachedAssetsCtrl";
		private System.Windows.Forms.ImageList imageList1;
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// State images shared by all instances and drawn once by the static constructor:
		/// checkedImage holds a checkmark in a square, normalImage a flat mixed check box.
		/// </summary>
		private static Bitmap checkedImage = new Bitmap(16,16,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		private static Bitmap normalImage;

		static AttachedAssetsCtrl()
		{
			// Draws the checkmark glyph, then a 2-pixel border in the system text color around it;
			// each Graphics is disposed after drawing.
			Graphics g = Graphics.FromImage(checkedImage);
			ControlPaint.DrawMenuGlyph(g,1,2,14,14,MenuGlyph.Checkmark); 
			g.DrawRectangle(new System.Drawing.Pen(new SolidBrush(System.Drawing.SystemColors.ControlText), 2), new Rectangle(2, 2, 11, 11));
			g.Dispose();

			normalImage = new Bitmap(16,16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			g = Graphics.FromImage(normalImage);
			ControlPaint.DrawMixedCheckBox(g, 1, 1, 13, 13, ButtonState.Flat);
			g.Dispose();

		}

		/// <summary>
		/// Set by LoadInfo and null until then, so saveAssets and opening an asset depend on
		/// LoadInfo having run; opening also casts it to DefaultAssetQueryIdentifierWrapper.
		/// </summary>
		private AssetQueryWrapper TAC = null;

		public AttachedAssetsCtrl()
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "AttachedAssetsCtrl");
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This list is the StateImageList, so order matters: index 0 (empty box) shows for
			// unchecked rows and index 1 (checkmark) for checked rows.
			imageList1.Images.Clear();
			imageList1.Images.Add(normalImage);
			imageList1.Images.Add(checkedImage);

			AssetMenu = new ContextMenu();
			AssetMenu.MenuItems.Add("Open Asset", new System.EventHandler(OpenAsset));

			AttachedAssetsComparer = new ListViewItemComparer();
			listViewAttachedAsset.ListViewItemSorter = AttachedAssetsComparer;
			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "AttachedAssetsCtrl");
		}

		public void setFramework(FrameworkObj Framework)
		{
			this.Framework = Framework;
		}

		public delegate void SignalHandler();
		public event SignalHandler OnChange;

		private void OpenAsset(object sender, System.EventArgs e)
		{
			OpenCurrentlySelectedAsset();
		}

		private void OpenCurrentlySelectedAsset()
		{
			// Does nothing when no row is selected; only the first selected row is opened.
			if (listViewAttachedAsset.SelectedItems.Count > 0)
			{
				ListViewItem lvi = listViewAttachedAsset.SelectedItems[0];
				SelectedAsset DefA = (SelectedAsset)lvi.Tag;

				((DefaultAssetQueryIdentifierWrapper)TAC).getLibrary().getViewer().genericSelection(DefA.getURN());

				// Framework comes from setFramework; the GUID names the tool window that is opened
				// or reused and cast to InfoViewCtrl.
				InfoViewCtrl t = (InfoViewCtrl)Framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
				t.setVisible(true);
				t.LoadAssetInfo(DefA.getURN(), ((DefaultAssetQueryIdentifierWrapper)TAC).getLibrary());
			}
		}

		private void listViewAttachedAsset_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "listViewAttachedAsset_MouseDown");
			try
			{
				// A right-click on a row moves the selection to that row before showing the menu,
				// so Open Asset acts on the row under the cursor; right-clicks on empty space show
				// no menu.
				if (e.Button == MouseButtons.Right)
				{
					ListViewItem  lvi = listViewAttachedAsset.GetItemAt(e.X, e.Y);
					if (lvi != null)
					{
						Point p = new Point(e.X, e.Y);
						if (listViewAttachedAsset.SelectedItems.Count > 0)
						{
							listViewAttachedAsset.SelectedItems[0].Selected = false;
						}
						lvi.Selected=true;
						AssetMenu.Show(listViewAttachedAsset, p);
					}
				}
			}
			catch(Exception we)
			{
				// Exceptions are only logged at INFO, so the handler never throws into the event
				// loop.
				if (logger.isLoggable(Level.INFO))
				{
					logger.info("AttachedAssetsCtrl::listViewAttachedAsset_MouseDown() Catch()");
					logger.info(we.ToString());
                    
				}  
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "listViewAttachedAsset_MouseDown");
		}

		public void LoadInfo(object InfoObject)
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "LoadInfo");
			// Layout stays suspended while rows are rebuilt; Invalidate(true) and Update then
			// force an immediate repaint.
			this.SuspendLayout();

			TAC = (AssetQueryWrapper)InfoObject;

			// Clearing first matters because addAsset merges by URN, so rows from the previous
			// wrapper would otherwise remain; each new row raises OnChange once.
			clearAssets();
			loadAssets();

			listViewAttachedAsset.Invalidate(true);
			listViewAttachedAsset.Update();

			this.ResumeLayout(true);
			this.PerformLayout();

			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "LoadInfo");
		}

		private void clearAssets()
		{
			listViewAttachedAsset.Items.Clear();
		}

		public void addAsset(SelectedAsset SelAsset)
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME,"addAsset");

			// A row whose URN matches is not duplicated: its validity marker in subitem 1 is
			// refreshed and it is re-checked, returning without OnChange. Example: re-adding a
			// listed asset that is now invalid sets that row's marker to "!".
			for (int i=0; i<listViewAttachedAsset.Items.Count; i++)
			{
				ListViewItem lvi = listViewAttachedAsset.Items[i];

				SelectedAsset DA = (SelectedAsset)lvi.Tag;

				if (DA.getURN().Equals(SelAsset.getURN()))
				{
					if (SelAsset.isValid())
					{
						lvi.SubItems[1].Text = "";
					}
					else
					{
						lvi.SubItems[1].Text = "!";
					}
					lvi.Checked = true;
					return;
				}
			}

			// Subitems follow the columns: empty check column, validity marker ("!" when invalid),
			// name, version, description.
			ListViewItem lvitem = new ListViewItem("");

			if (SelAsset.isValid())
			{
				lvitem.SubItems.Add("");
			}
			else
			{
				lvitem.SubItems.Add("!");
			}

			lvitem.SubItems.Add(SelAsset.getName());
			lvitem.SubItems.Add(SelAsset.getVersion());
			lvitem.SubItems.Add(SelAsset.getDescription());
			// Every other method casts Tag back to SelectedAsset to read the URN.
			lvitem.Tag = SelAsset;
			lvitem.Checked = true;

			listViewAttachedAsset.Items.Add(lvitem);

			if (OnChange != null)
			{
				OnChange();
			}

			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME , "addAsset");
		}

		public void removeAsset(com.selrorex.external.library.SelectedAsset SelAsset)
		{

			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME , "removeAsset");

			try
			{
				// Only the first row with a matching URN is removed; returning right after Remove
				// ends the loop at once. No match leaves the list unchanged and raises no
				// OnChange, and exceptions are logged at INFO.
				foreach (ListViewItem lvi in listViewAttachedAsset.Items)
				{
					SelectedAsset DA = (SelectedAsset)lvi.Tag;
					if (DA.getURN().Equals(SelAsset.getURN()))
					{
						listViewAttachedAsset.Items.Remove(lvi);

						if (OnChange != null)
						{
							OnChange();
						}
						return;
					}
				}
			}
			catch (Exception e)
			{
				if (logger.isLoggable(Level.INFO))
				{
					logger.info(e.ToString());
				}
			}

			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME , "removeAsset");

		}

		public void saveAssets()
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME , "saveAssets");
				
			// Checked rows are collected in list order into the list handed to
			// TAC.setAttachedAssets.
			java.util.ArrayList AttachedAssets = new java.util.ArrayList();
			foreach (ListViewItem lvitem in listViewAttachedAsset.Items)
			{
				SelectedAsset DA = (SelectedAsset)lvitem.Tag;

				if (lvitem.Checked == true)
				{
					AttachedAssets.add(DA);
				}
				else
				{
					listViewAttachedAsset.Items.Remove(lvitem);
				}
			}

			TAC.setAttachedAssets(AttachedAssets);
			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME , "saveAssets");
		}

		private void loadAssets()
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME , "loadAssets");

			// Each asset goes through addAsset, so duplicate URNs in the wrapper's list become one
			// row.
			java.util.ArrayList AttachedAssets = TAC.getAttachedAssets();

			java.util.Iterator Asets = AttachedAssets.iterator();
			while (Asets.hasNext())
			{
				SelectedAsset SelAse = (SelectedAsset) Asets.next();
				addAsset(SelAse);
			}
				
			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME , "loadAssets");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.listViewAttachedAsset = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// listViewAttachedAsset
			// 
			this.listViewAttachedAsset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.columnHeader12,
																									 this.columnHeader14,
																									 this.columnHeader15,
																									 this.columnHeader1,
																									 this.columnHeader16});
			this.listViewAttachedAsset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewAttachedAsset.FullRowSelect = true;
			this.listViewAttachedAsset.GridLines = true;
			this.listViewAttachedAsset.Name = "listViewAttachedAsset";
			this.listViewAttachedAsset.Size = new System.Drawing.Size(480, 320);
			this.listViewAttachedAsset.StateImageList = this.imageList1;
			this.listViewAttachedAsset.TabIndex = 1;
			this.listViewAttachedAsset.View = System.Windows.Forms.View.Details;
			this.listViewAttachedAsset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewAttachedAsset_MouseDown);
			this.listViewAttachedAsset.Click += new System.EventHandler(this.listViewAttachedAsset_Click);
			this.listViewAttachedAsset.DoubleClick += new System.EventHandler(this.listViewAttachedAsset_DoubleClick);
			this.listViewAttachedAsset.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewAttachedAsset_ColumnClick);
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "";
			this.columnHeader12.Width = 20;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "!";
			this.columnHeader14.Width = 20;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "Name";
			this.columnHeader15.Width = 150;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Version";
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "Description";
			this.columnHeader16.Width = 200;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// AttachedAssetsCtrl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listViewAttachedAsset});
			this.Name = "AttachedAssetsCtrl";
			this.Size = new System.Drawing.Size(480, 320);
			this.Load += new System.EventHandler(this.AttachedAssetsCtrl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void listViewAttachedAsset_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (OnChange != null)
			{
				OnChange();
			}
		}

		private void AttachedAssetsCtrl_Load(object sender, System.EventArgs e)
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "AttachedAssetsCtrl_Load");
			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "AttachedAssetsCtrl_Load");
		}

		private void listViewAttachedAsset_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Passes the clicked column index to the comparer and re-sorts the list with it.
			AttachedAssetsComparer.SetColumn(e.Column);
			listViewAttachedAsset.Sort();
		}

		private void listViewAttachedAsset_DoubleClick(object sender, System.EventArgs e)
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "listMBSQueryRunRes_DoubleClick");
			// Double-clicks inside the first column are ignored here, since single clicks there
			// toggle the check.
			if (((System.Windows.Forms.Control)listViewAttachedAsset).PointToClient(Control.MousePosition).X > listViewAttachedAsset.Columns[0].Width)
			{
				OpenCurrentlySelectedAsset();
			}

			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "listMBSQueryRunRes_DoubleClick");
		}
		
		private void listViewAttachedAsset_Click(object sender, System.EventArgs e)
		{
			// The screen position is converted to list coordinates. Example: with the first column
			// 20 pixels wide, a click at X=12 on a row flips its check and raises OnChange, while
			// one at X=30 does nothing.
			Point p = ((System.Windows.Forms.Control) listViewAttachedAsset).PointToClient(Control.MousePosition);

			if (p.X < listViewAttachedAsset.Columns[0].Width)
			{
				ListViewItem lvi = listViewAttachedAsset.GetItemAt (p.X,p.Y);
				
				if (lvi != null)
				{
					lvi.Checked = !lvi.Checked;

					if (OnChange != null)
					{
						OnChange();
					}
				}
			}
		}
	}
}
