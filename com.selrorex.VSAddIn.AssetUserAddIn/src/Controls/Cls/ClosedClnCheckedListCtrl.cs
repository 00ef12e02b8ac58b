using System;
using System.ComponentModel;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel.Design;

using com.selrorex.common.metadata.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	///  class <code>ClosedClnCheckedListCtrl</code> is a user control for displaying the valid values of a closed enumeration classifier
	/// in a CheckedListCtrl. 
	/// @see System.Windows.Forms.Panel
	/// </summary>
	public class ClosedClnCheckedListCtrl : System.Windows.Forms.Panel
	{
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.ComponentModel.Container components = null;
		private IWindowsFormsEditorService edSvc;
		private ClosedEnumCln _Value;
        
		/// <summary>
		///
		///</summary>
		public ClosedClnCheckedListCtrl(ClosedEnumCln _Value)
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
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			//
			// checkedListBox1
			//
			this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Dock = DockStyle.Fill;
			this.checkedListBox1.Size = new System.Drawing.Size(150, 150);
			this.checkedListBox1.TabIndex = 0;
			this.checkedListBox1.CheckOnClick = true;
			//
			// control inits based on value type
			//

			ArrayList list = _Value.ValidValues;

			if(list.Count == 0)
			{
				this.Height = 13;
			}
			else if(list.Count < 10)
				this.Height = list.Count * this.checkedListBox1.ItemHeight + 4;
			else
				this.Height = 10 * this.checkedListBox1.ItemHeight;

			
			for(int i=0;i<list.Count;i++)
			{
				String name = (string)list[i];

				checkedListBox1.Items.Add(name);
				if(_Value.FindClassifierByValue(name) != null)
					checkedListBox1.SetItemChecked(i,true);
			}

			this.checkedListBox1.ItemCheck += new ItemCheckEventHandler(checkedListBox1_ItemCheck);
			// 
			// ClassifierCheckedListCtrl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.checkedListBox1});
			this.Name = "ClassifierCheckedListCtrl";
			this.ResumeLayout(false);
            
		}
		#endregion

		/// <sumary>
		///  For every drop down in the list this member is called 
		///@param sender a <code>Object</code> value
		///@param e an <code>ItemCheckEventArgs</code> value
		///</summary>
		private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Items were added in ValidValues order, so e.Index matches that list.
			String selValue = (string)checkedListBox1.Items[e.Index];

			// ItemCheck fires before the check state changes, so the new state has to come from
			// e.NewValue and not from the item.
			if(e.NewValue == CheckState.Checked)
			{
				// Checking adds through validation; unchecking removes by the value text.
				_Value.AddSelectedValueWithValidation(selValue);
			}
			else if(e.NewValue == CheckState.Unchecked)
			{
				_Value.RemoveSelectedValue(selValue);
					
			}

		}

		
	}
}
