/*
 * Shows an asset's classifiers as a two-column list of names and values that can be sorted by
 * clicking a column header. The page host calls LoadInfo with the asset, which replaces the list
 * rows with one row per classifier. GetInfo hands back the same asset object. The column-click
 * handler and the list view share one comparer, so the handler only has to change its column and
 * re-sort. The constructor must call InitializeComponent before it wires the empty-list label and
 * the sorter, because both need the list view to exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;

using com.selrorex.common.logging;
using asset = com.selrorex.external.library;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
    using logidex = com.selrorex.logidex.plugins.core;
    /// <summary>
    /// Tab page listing the classifiers of an asset.
    /// </summary>
    public class AV_ClassifiersPage : BaseTabPage
    {
        private static string CLASS_NAME = "AV_ClassifiersPage";
        /// <summary>
        /// Used only for FINER entry and exit tracing. Each call is guarded by isLoggable, so
        /// nothing is built when tracing is off.
        /// </summary>
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        private ListView listViewClassifiers;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private FrameworkObj framework;
        /// <summary>
        /// Only one comparer instance exists. It is installed as the list's ListViewItemSorter in
        /// the constructor, and the column-click handler changes its column, so the next Sort()
        /// uses the new column.
        /// </summary>
        private ListViewItemComparer classifiersComparer;
        /// <summary>
        /// Created before InitializeComponent but configured after it, because AttachToListView
        /// needs listViewClassifiers, which InitializeComponent creates.
        /// </summary>
        private LLNoItemsLabel classifiersNoItemsLabel;
        private DecoratorsRegistry decoratorsRegistry = new DecoratorsRegistry();


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the object passed to the last LoadInfo call. It is null until the first load, so
        /// GetInfo returns null before then.
        /// </summary>
        private logidex.PublishedAssetWrapper asset = null;

        public AV_ClassifiersPage()
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "AssetPropertiesTabCtrl");
            }

            
            this.classifiersNoItemsLabel = new LLNoItemsLabel();



            // Must run before the lines below. They dereference listViewClassifiers, which is null
            // until this call creates it.
            InitializeComponent();


            this.classifiersNoItemsLabel.InfoText = "No Classifiers";
            this.classifiersNoItemsLabel.AttachToListView(this.listViewClassifiers);
            this.classifiersNoItemsLabel.Visible = false;
            this.Controls.Add(this.classifiersNoItemsLabel);




            framework = FrameworkObj.getInstance();
            classifiersComparer = new ListViewItemComparer();
            listViewClassifiers.ListViewItemSorter = classifiersComparer;

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "AssetPropertiesTabCtrl");
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }                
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
            this.listViewClassifiers = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewClassifiers
            // 
            this.listViewClassifiers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                  this.columnHeader3,
                                                                                                  this.columnHeader4});
            this.listViewClassifiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewClassifiers.GridLines = true;
            this.listViewClassifiers.HideSelection = false;
            this.listViewClassifiers.Location = new System.Drawing.Point(6, 6);
            this.listViewClassifiers.MultiSelect = false;
            this.listViewClassifiers.Name = "listViewClassifiers";
            this.listViewClassifiers.Size = new System.Drawing.Size(588, 348);
            this.listViewClassifiers.TabIndex = 1;
            this.listViewClassifiers.View = System.Windows.Forms.View.Details;
            this.listViewClassifiers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewClassifiers_ColumnClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value(s)";
            this.columnHeader4.Width = 200;
            // 
            // AV_ClassifiersPage
            // 
            this.Controls.Add(this.listViewClassifiers);
            this.DockPadding.All = 6;
            this.Name = "AV_ClassifiersPage";
            this.Size = new System.Drawing.Size(600, 360);
            this.ResumeLayout(false);

        }
        #endregion

        


        public override object GetInfo()
        {
            return asset;
        }

        /// <summary>
        /// The cast throws InvalidCastException if InfoObject is not a PublishedAssetWrapper. A
        /// null InfoObject passes the cast but fails at the getPublishedAsset call.
        /// </summary>
        public override void LoadInfo( object InfoObject )
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "LoadInfo");
            }

            asset = (logidex.PublishedAssetWrapper)InfoObject;
            // Clearing first makes repeated loads replace the rows instead of appending to them.
            this.listViewClassifiers.Items.Clear();


            ListViewItem classifierItem;
            // The wrapper is cast again to DefaultAssetIdentifierWrapper to reach the published
            // asset. This cast fails for wrappers of any other type.
            asset::AssetClassifier[] classifiers = ((logidex.DefaultAssetIdentifierWrapper) asset).getPublishedAsset().getAssetClassifiers();
            // GetLength(0) is the array length. A zero-length array leaves the list empty.
            for (int i=0; i<classifiers.GetLength(0); i++)
            {
                asset::AssetClassifier c = classifiers[i];
                // Items.Add returns the new row with the name in the first column. SubItems.Add
                // then fills the "Value(s)" column, for example "Language" and "C#".
                classifierItem = listViewClassifiers.Items.Add(c.getName());
                classifierItem.SubItems.Add(c.getValuesAsString());
            }

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "LoadInfo");
            }
        }

        #region properties

        public override String Caption
        {
            get { return "Classifiers"; }
        }

        #endregion
        
        #region EventHandlers

        private void listViewClassifiers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listViewClassifiers_ColumnClick");
            }

            // e.Column is zero-based, so 0 sorts by Name and 1 by Value(s).
            this.classifiersComparer.SetColumn(e.Column);
            this.listViewClassifiers.Sort();

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "listViewClassifiers_ColumnClick");
            }
        }


        #endregion

    }

    
}
