using System;
using System.ComponentModel;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

using com.selrorex.common.metadata.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	///  class <code>ClosedClnListCtrl</code> is a user control for displaying the valid values of a closed enumeration classifier
	/// in a ListBox. 
	/// @see System.Windows.Forms.Panel
	/// </summary>
	public class ClosedClnListCtrl : System.Windows.Forms.Panel
	{
		private System.Windows.Forms.ListBox listBox1;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// This entry is listed first whenever valid values exist; picking it clears every
        /// selection.
        /// </summary>
        private static readonly string NONE_ITEM = "<none>";
		private IWindowsFormsEditorService edSvc;
		private ClosedEnumCln _Value;
        
		/// <summary>
		///
		///</summary>
		public ClosedClnListCtrl(ClosedEnumCln _Value)
		{
			this._Value = _Value;

			// InitializeComponent reads _Value, so the field must be assigned before this call.
			InitializeComponent();
		}
		/// <summary>
		///  returns the editor servive based on current editor
		///@return an <code>IWindowsFormsEditorService</code> value
		///</summary>
		public IWindowsFormsEditorService EditorService
		{ 
			get{ return edSvc; }
			set{ edSvc = value; }
		} 

		/// <summary>
		///
		///@param disposing
		///@return a <code>bool</code> value
		///</summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		///
		///</summary>
		private void InitializeComponent()
		{
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			//
			// listBox1
			//
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox1.Name = "listBox1";
			this.listBox1.Dock = DockStyle.Fill;
			this.listBox1.TabIndex = 0;
			this.listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
			//
			// control inits based on value type
			//

			ArrayList list = _Value.ValidValues;

			if(list.Count == 0)
			{
				this.Height = 13;
				
			}
			else if(list.Count < 10)
				this.Height = this.listBox1.ItemHeight * (list.Count + 1);
			else
				this.Height = this.listBox1.ItemHeight * 10;

			if(list.Count > 0)
				listBox1.Items.Add(NONE_ITEM);

			foreach(String name in list)
				listBox1.Items.Add(name);

			this.listBox1.Height = Height;
				
			// 
			// ClassifierCheckedListCtrl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.listBox1});
			this.Name = "ClassifierListControl";
			this.ResumeLayout(false);
		}


		#endregion

		/// <sumary>
		///  This callback is activated when an item in the list is selected. 
		///  In this case, there will be single active selected ( if not, user might have by chance selected many)
		///  and the value of this first active selection is set on the value of selected classifier.
		///@param sender
		///@param e
		///</summary>
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
            String sel = (string)listBox1.SelectedItem;

			// The entry is compared after lower-casing, and the constant is already lower case.
			if(   NONE_ITEM.Equals(sel.ToLower())   )
			{
				ArrayList al = _Value.GetSelectedValues();

				// Walking from the end keeps the remaining indices valid even if removing shrinks
				// this list.
				for(int i = al.Count-1 ; i > -1 ; i--)
				{
					_Value.RemoveSelectedValue((Classifier)al[i]);
				}
			}
				

			else if(_Value.FindClassifierByValue(sel) == null)
				_Value.AddSelectedValueWithValidation(this.listBox1.SelectedItem.ToString());
			
			
			// Every selection closes the drop-down, so a single click commits one choice.
			edSvc.CloseDropDown();
		}
       
	}
}
