/*
 * Shows the functions attached to a model-based query in a details list, with a toggle column and
 * an editable weight column, and writes the kept functions back to the query. LoadInfo must run
 * first: it stores the query, installs a fresh sort comparer and fills the rows from the query's
 * functions. fillSelectedFunctions appends more rows, skipping any function that matches an
 * existing row by name, interface name and component name. Clicking the first column toggles a
 * row, and weight edits go through a TextCellEditor whose input is checked by CellEditorValidator.
 * saveFunctions drops unchecked rows and hands the checked functions to the query, and OnChange
 * tells subscribers after edits, check changes and fills.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.external.library;

#endregion

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	public class AttachedFunctionsCtrl : System.Windows.Forms.UserControl
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
        private System.Windows.Forms.ListView listFunctions;
        private System.Windows.Forms.ColumnHeader colCheck;
        private System.Windows.Forms.ColumnHeader colFuncSig;
        private System.Windows.Forms.ColumnHeader colIntefaceName;
        private System.Windows.Forms.ColumnHeader colComponentNAme;
			private System.Windows.Forms.ColumnHeader colWeight;
			private TextCellEditor  textCellEditor;

        private System.ComponentModel.IContainer components;
        static readonly string CLASS_NAME = "AttachedFunctionsCtrl";


		#region Logging
		private static	com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
		#endregion

        public delegate void SignalHandler();
        public event SignalHandler OnChange;
        private System.Windows.Forms.ColumnHeader colRefModelName;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Drawn once and shared by every instance; each constructor puts the unchecked glyph at
        /// image index 0 and the checked glyph at index 1.
        /// </summary>
        private static Bitmap checkedImage;
        private static Bitmap normalImage;

        /// <summary>
        /// Draws both 16x16 state glyphs in memory when the type is first used: a check mark inside
        /// a 2-pixel box, and a flat mixed check box.
        /// </summary>
        static AttachedFunctionsCtrl()
        {
            checkedImage = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(checkedImage);
            ControlPaint.DrawMenuGlyph(g, 1, 2, 14, 14, MenuGlyph.Checkmark);
            g.DrawRectangle(new Pen(new SolidBrush(SystemColors.ControlText), 2), 2, 2, 11, 11);
            g.Dispose();
            normalImage = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            g = Graphics.FromImage(normalImage);
            ControlPaint.DrawMixedCheckBox(g, 1, 1, 13, 13, ButtonState.Flat);
            g.Dispose();
        }
        /// <summary>
        /// Set by LoadInfo and read by saveFunctions and LoadInfo's fill, so saveFunctions
        /// dereferences null if LoadInfo has not run.
        /// </summary>
        private ModelBasedQuery Query = null;

		public AttachedFunctionsCtrl()
		{
			InitializeComponent();
            // The designer leaves the list empty, so the shared glyphs are added here; the order
            // fixes which index means checked.
            imageList1.Images.Clear();
            imageList1.Images.Add(normalImage);
            imageList1.Images.Add(checkedImage);
			
			// This must follow InitializeComponent, which creates the editor; init binds the
			// editor to the weight column of the list.
			textCellEditor.CellValidator = new CellEditorValidator();
			textCellEditor.ValidInputType = TextCellEditor.InputType.Digits;
			textCellEditor.init(listFunctions, colWeight);
			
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
            this.components = new System.ComponentModel.Container();
            this.listFunctions = new System.Windows.Forms.ListView();
            this.colCheck = new System.Windows.Forms.ColumnHeader();
            this.colFuncSig = new System.Windows.Forms.ColumnHeader();
            this.colIntefaceName = new System.Windows.Forms.ColumnHeader();
            this.colComponentNAme = new System.Windows.Forms.ColumnHeader();
            this.colRefModelName = new System.Windows.Forms.ColumnHeader();
            this.colWeight = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.textCellEditor = new TextCellEditor();
            this.SuspendLayout();
            // 
            // listFunctions
            // 
            this.listFunctions.CausesValidation = false;
            this.listFunctions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCheck,
            this.colFuncSig,
            this.colIntefaceName,
            this.colComponentNAme,
            this.colRefModelName,
            this.colWeight});
            this.listFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFunctions.FullRowSelect = true;
            this.listFunctions.GridLines = true;
            this.listFunctions.Name = "listFunctions";
            this.listFunctions.Size = new System.Drawing.Size(480, 320);
            this.listFunctions.StateImageList = this.imageList1;
            this.listFunctions.TabIndex = 2;
            this.listFunctions.View = System.Windows.Forms.View.Details;
            this.listFunctions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listFunctions_MouseDown);
            this.listFunctions.Click += new EventHandler(this.listFunctions_Click);
            this.listFunctions.ColumnClick += new ColumnClickEventHandler(this.listFunctions_ColumnClick);
            // 
            // colCheck
            // 
            this.colCheck.Text = "";
            this.colCheck.Width = 20;
            // 
            // colFuncSig
            // 
            this.colFuncSig.Text = "Function Signature";
            this.colFuncSig.Width = 120;
            // 
            // colIntefaceName
            // 
            this.colIntefaceName.Text = "Interface Name";
            this.colIntefaceName.Width = 120;
            // 
            // colComponentNAme
            // 
            this.colComponentNAme.Text = "Component Name";
            this.colComponentNAme.Width = 120;
            // 
            // colRefModelName
            // 
            this.colRefModelName.Text = "Reference Model";
            // 
            // colWeight
            // 
            this.colWeight.Text = "Weight";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // textCellEditor
            // 
            this.textCellEditor.AutoScale = false;
            this.textCellEditor.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.textCellEditor.BackColor = System.Drawing.SystemColors.Window;
            this.textCellEditor.CellValidator = null;
            this.textCellEditor.ClientSize = new System.Drawing.Size(112, 27);
            this.textCellEditor.ControlBox = false;
            this.textCellEditor.DockPadding.Bottom = 1;
            this.textCellEditor.DockPadding.Left = 2;
            this.textCellEditor.DockPadding.Right = 2;
            this.textCellEditor.DockPadding.Top = 1;
            this.textCellEditor.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.textCellEditor.Location = new System.Drawing.Point(-32000, -32000);
            this.textCellEditor.MaximizeBox = false;
            this.textCellEditor.MaximumSize = new System.Drawing.Size(0, 0);
            this.textCellEditor.MinimizeBox = false;
            this.textCellEditor.MinimumSize = new System.Drawing.Size(0, 0);
            this.textCellEditor.Name = "textCellEditor";
            this.textCellEditor.Opacity = 1;
            this.textCellEditor.ShowInTaskbar = false;
            this.textCellEditor.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.textCellEditor.TextToEdit = "textBox1";
            this.textCellEditor.TopMost = true;
            this.textCellEditor.ValidInputType = TextCellEditor.InputType.All;
            this.textCellEditor.Visible = false;
            this.textCellEditor.BeforeEditStarted += new TextCellEditor.CellEditorHandler(this._BeforeEditStarted);
            this.textCellEditor.AfterEditFinished += new TextCellEditor.CellEditorHandler(this._AfterEditFinished);

            // 
            // AttachedFunctionsCtrl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.listFunctions});
			this.Name = "AttachedFunctionsCtrl";
			this.Size = new System.Drawing.Size(480, 320);
            this.Load += new EventHandler(this.AttachedFunctionsCtrl_Load);
            this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Walks the active library's reference models and returns the name of the first one whose
		/// URN equals the given one, or an empty string when none matches.
		/// </summary>
		private string GetModelNameByURN(string urn)
		{
			selrorex.logidex.plugins.core.ILibraryDispatcher dispatchObject = 
				Services.FrameworkObj.getInstance().getActiveLibrary();
			
			// Get the library model attached to the LibraryDispatcher.
			java.util.Iterator iter = dispatchObject.getLibraryModel().getLibraryDRMs().iterator();
			while(iter.hasNext())
			{
				external.library.ReferenceModel refModel = (external.library.ReferenceModel)iter.next();
				if(refModel.getURN().Equals(urn))
				{
					return refModel.getName();
				}
			}
			return "";
		}
		/// <summary>
		/// This method copies data from the cell editor to its corresponding model for all columns.
		/// </summary>
        private void _AfterEditFinished()
		{
			// The editor's Tag is read as the row being edited, and the row's Tag as its
			// SelectedFunction.
			ListViewItem item = (ListViewItem)textCellEditor.Tag;
			item.SubItems.Clear();
			external.library.SelectedFunction selFunc = (external.library.SelectedFunction)item.Tag;
			// The new weight is stored on the function first, so the rebuilt weight cell shows the
			// stored value rather than the raw edit text.
			selFunc.setWeight(Convert.ToInt32(this.textCellEditor.TextToEdit));
			item.SubItems.Add(selFunc.getName());
			item.SubItems.Add(selFunc.getICInterfaceName());
			item.SubItems.Add(selFunc.getICName());
			item.SubItems.Add(this.GetModelNameByURN(selFunc.getDRMURN()));
			item.SubItems.Add(Convert.ToString(selFunc.getWeight()));
            if (OnChange != null)
            {
                OnChange();
            }
		}

        private void _BeforeEditStarted()
        {
            ListViewItem item = (ListViewItem)textCellEditor.Tag;
            external.library.SelectedFunction selFunc = (external.library.SelectedFunction)item.Tag;
            // Seeds the editor with the function's current weight, so the edit starts from the
            // saved value.
            textCellEditor.TextToEdit = Convert.ToString(selFunc.getWeight());
        }

		public void LoadInfo(object InfoObject)
		{
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "LoadInfo");
            }
			// Throws InvalidCastException if the object is not a ModelBasedQuery.
			this.Query = (ModelBasedQuery)InfoObject;
		    // A new comparer replaces any earlier one, so a column chosen for an earlier query is
		    // not carried over.
		    this.FunctionsComparer = new com.selrorex.VSAddIn.AssetUserAddIn.Core.ListViewItemComparer();
            listFunctions.ListViewItemSorter = this.FunctionsComparer;
			// Clearing first means the duplicate check in loadSelectedFunctions compares only
			// against this query's functions.
			listFunctions.Items.Clear();
			loadSelectedFunctions(Query.getSelectedFunctions(), false);
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "LoadInfo");
            }
		}

		/// <summary>
		/// Attached only by listFunctions_MouseDown, so check changes before the first single left
		/// click do not reach it.
		/// </summary>
		private void listFunctions_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if(this.OnChange != null)
			{
				this.OnChange();
			}
		}
		
		public void saveFunctions()
		{
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "saveFunctions");
            }

			// we need to sync the listFunctions and the Query
			java.util.ArrayList functionsList = new java.util.ArrayList();
			
			// Checked rows give their functions to the new list in display order; unchecked rows
			// are removed from the view.
			foreach(ListViewItem item in listFunctions.Items)
			{
				if(item.Checked)
				{
					functionsList.add((external.library.SelectedFunction)item.Tag);
				}
				else
				{
					listFunctions.Items.Remove(item);
				}
			}
			this.Query.setSelectedFunctions(functionsList);
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "saveFunctions");
            }
		}
		/// <summary>
		/// Treats a null name, interface name or component name as empty and returns true only when
		/// all three match exactly. Weight and reference model URN are ignored: two functions
		/// "f"/"I"/"C" with weights 2 and 7 count as the same.
		/// </summary>
		private bool CompareSelectedFunctions(external.library.SelectedFunction SelFunc, external.library.SelectedFunction SelFunc2)
		{
			if(logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "CompareSelectedFunctions");
			}
			string FuncName = SelFunc.getName();
			if(FuncName == null)
			{
				FuncName =			"";
			}
			string ICInterfaceName = SelFunc.getICInterfaceName();
			if(ICInterfaceName == null)
			{
				ICInterfaceName =	"";
			}
			string ICName =	SelFunc.getICName();
			if(ICName == null)
			{
				ICName =			"";
			}
			string FuncName2 = SelFunc2.getName();
			if(FuncName2 == null)
			{
				FuncName2 =			"";
			}
			string ICInterfaceName2 =	SelFunc2.getICInterfaceName();
			if(ICInterfaceName2 == null)
			{
				ICInterfaceName2 =			 "";
			}
			string ICName2 = SelFunc2.getICName();
			if(ICName2 == null)
			{
				ICName2 =			"";
			}
			
			bool toReturn = false;
			if(FuncName.Equals(FuncName2) && ICName.Equals(ICName2) && ICInterfaceName.Equals(ICInterfaceName2))
			{
				toReturn = true;
			}
			if(logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "CompareSelectedFunctions");
			}
			return toReturn;

		}
		/// <summary>
		/// This method determine wether the selected function already exists or not
		/// </summary>
		private bool checkFunctionExists(external.library.SelectedFunction SelFunc)
		{
			if(logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "checkFunctionExists");
			}
			bool exists = false;
			// A linear scan with the count taken once; it stops at the first matching row.
			for(int i = 0, n = listFunctions.Items.Count; i < n; i++)
			{
				ListViewItem item = listFunctions.Items[i];
				external.library.SelectedFunction selFunc2 = (external.library.SelectedFunction)item.Tag;
				bool bComp = CompareSelectedFunctions(SelFunc, selFunc2);
				if(bComp)
				{
					exists = true;
					break;
				}
			}
			if(logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "checkFunctionExists");
			}
			return exists;
		}
		
		/// <summary>
		/// Raises OnChange even when every passed function was already listed and no row was added.
		/// </summary>
		public void fillSelectedFunctions(java.util.ArrayList SelFuncs)
		{
			loadSelectedFunctions(SelFuncs, true);
            if (OnChange != null)
            {
                OnChange();
            }
		}
		
		private void loadSelectedFunctions(java.util.ArrayList SelFuncs, bool bSetQueryDirty)
		{
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "loadSelectedFunctions");
            }
            // Each new function becomes a checked row tagged with the function, with cells in
            // column order: empty toggle cell, name, interface, component, reference model name,
            // weight.
            for(java.util.Iterator i = SelFuncs.iterator(); i.hasNext(); )
			{
				external.library.SelectedFunction selFunc = (external.library.SelectedFunction)i.next();
				if(!checkFunctionExists(selFunc))
				{
					ListViewItem item = new ListViewItem("");
					item.Checked = true;
					item.Tag = selFunc;				
					item.SubItems.Add(selFunc.getName());
					item.SubItems.Add(selFunc.getICInterfaceName());
					item.SubItems.Add(selFunc.getICName());
					item.SubItems.Add(this.GetModelNameByURN(selFunc.getDRMURN()));
					item.SubItems.Add(Convert.ToString(selFunc.getWeight()));
					listFunctions.Items.Add(item);
				}
			}
            // Invalidate marks the list and its children for repaint, and Update paints them at
            // once instead of waiting for the message queue.
            listFunctions.Invalidate(true);
            listFunctions.Update();
			if(logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "loadSelectedFunctions");
			}
		}

        private void AttachedFunctionsCtrl_Load(object sender, EventArgs e)
        {
			if (logger.isLoggable(Level.FINER)) 
			{ 
				logger.entering(CLASS_NAME, "AttachedFunctionsCtrl_Load"); 
			}
			

			if (logger.isLoggable(Level.FINER)) 
			{ 
				logger.exiting(CLASS_NAME, "AttachedFunctionsCtrl_Load"); 
			}
        }

        private com.selrorex.VSAddIn.AssetUserAddIn.Core.ListViewItemComparer FunctionsComparer;

        private void listFunctions_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listFunctions_ColumnClick");
            }
            // Uses the comparer created in LoadInfo, so a header click before LoadInfo throws a
            // NullReferenceException.
            this.FunctionsComparer.SetColumn(e.Column);
            this.listFunctions.Sort();
            if (logger.isLoggable(Level.FINER)) 
			{ 
				logger.exiting(CLASS_NAME, "listFunctions_ColumnClick"); 
			}
        }

        private void listFunctions_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Removing before adding keeps at most one subscription, so repeated clicks do not
                // make a single check change raise OnChange several times.
                this.listFunctions.ItemCheck -= new ItemCheckEventHandler(listFunctions_ItemCheck);
                this.listFunctions.ItemCheck += new ItemCheckEventHandler(listFunctions_ItemCheck);
            }
        }

        private void listFunctions_Click(object sender, EventArgs e)
        {
            // Uses the mouse position at the time the event is handled, converted to list
            // coordinates.
            Point pt = this.listFunctions.PointToClient(Control.MousePosition);
            // Only clicks inside the first column toggle a row: with its width of 20, a click at
            // X=15 toggles and one at X=25 does not. Clicks below the last row find no item and
            // are ignored.
            if (pt.X < this.listFunctions.Columns[0].Width)
            {
                ListViewItem item = listFunctions.GetItemAt(pt.X, pt.Y);
                if (item != null)
                {
                    item.Checked = !item.Checked;
                }
            }
        }
    }

    /// <summary>
    /// This class validates the weight value should be be between 1 and 10 inclusively.
    /// </summary>
    internal class CellEditorValidator : ICellEditorValidator 
    {
        /// <summary>
        /// Holds the message from the last failed check, and is reset to null when a check passes.
        /// </summary>
        private string msg = null;
		
        public CellEditorValidator()
        {
        }
		
        /// <summary> This function validates whether text is valid or not.  Valid weight is a value between 1 and 10 inclusively.
		/// </summary>
        public bool valid(string str)
        {
            // An empty or whitespace-only text fails here with its own message before any parsing.
            if (str.Trim().Length == 0)
            {
                msg = "Weight can not be empty.";
                return false;
            }
			
            try
            {
                // Int32.Parse allows surrounding whitespace and a sign, so " 5 " passes. "0" or
                // "11" fail the 1 to 10 range, and "abc" or a value too large for an int throw and
                // get the number message.
                int i = System.Int32.Parse(str);
                if (i < 1 || i > 10)
                {
                    msg = "Weight must be in range between 1 and 10 inclusively.";
                    return false;
                }
            }
            catch (System.Exception e)
            {
                msg = "Weight must be a number.";
                return false;
            }
			
            msg = null;
            return true;
        }
		
        /// <summary> This function gets the error message.
		/// </summary>
        public string GetErrorMsg()
        {
            // Reflects only the most recent call to valid.
            return msg;
        }
    }
}
