using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.ComponentModel;

using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;



namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	/// This class provides support for attributes that have an open enumeration but
	/// have a limited number of suggested values. This should not be used for attributes
	/// that have a large set of suggested values and in that case a text box should be
	/// extended for the attribute data type.
	/// </summary>
	public class OpenClnListCtrl : ScalableControl
    {        
		/// <summary>
		/// Compared against lowercased text, so "&lt;NONE&gt;" typed in any case also counts as
		/// this entry.
		/// </summary>
		private static readonly String NONE_ITEM = "<none>";
		private System.Windows.Forms.ListBox checkedListBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;

	    private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
	    
		private OpenEnumCln _Value;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;

		private System.ComponentModel.Container components = null;

		public OpenClnListCtrl( OpenEnumCln _Value )
		{
			this._Value = _Value;			
			
			InitializeComponent();
			label1.Enabled = false;
			button1.Enabled = false; 		
		}


		public System.Windows.Forms.Design.IWindowsFormsEditorService EditorService
		{
			get { return edSvc; }
			set { edSvc = value; }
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
			this.checkedListBox1 = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();			
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();			
			this.label1 = new System.Windows.Forms.Label();			
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();			
			this.SuspendLayout();
						
			// checkedListBox1
			this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(184, 117);
			this.checkedListBox1.TabIndex = 0;
			
			// Populate the suggested values
			ArrayList values = _Value.GetSuggestedValues();
			checkedListBox1.ItemHeight = checkedListBox1.Font.Height + 2;
			if ( values.Count == 0 ){
				this.Height = 50;
			}
			else if ( values.Count < 10 ){
				this.Height = (checkedListBox1.ItemHeight * ( values.Count + 1 )) + 38;				
			}
			else {
				this.Height = (checkedListBox1.ItemHeight * 10) + 38;				
			}
			if ( values.Count > 0 ){
				checkedListBox1.Items.Add( NONE_ITEM );				
			}

			int i;			 
			for ( i = 0; i < values.Count; i++ ){
				this.checkedListBox1.Items.Add( (string)values[i] );
			}			
			this.checkedListBox1.SelectedIndexChanged +=new EventHandler(listBox1_SelectedIndexChanged);
			
			// panel1
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panel2,
																				 this.label1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 124);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(184, 36);
			this.panel1.TabIndex = 1;
		
			// panel2
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panel3,
																				 this.button1});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(184, 20);
			this.panel2.TabIndex = 0;
		
		
			// panel3
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.textBox1});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(109, 20);
			this.panel3.TabIndex = 0;
			
			// textBox1
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(109, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.textBox1.KeyDown +=new KeyEventHandler(textBox1_KeyPress);
			this.textBox1.TextChanged +=new EventHandler(textBox1_TextChanged);

			// button1				
			this.button1.Dock = System.Windows.Forms.DockStyle.Right;
			this.button1.Location = new System.Drawing.Point(109, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(MeasureString("WWW") + 5, 20);			
			this.button1.TabIndex = 1;
			this.button1.Text = "Add";
			this.button1.Click +=new EventHandler(button1_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;			
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Enter new value:";
			// 
			// OpenClnListCtrl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.checkedListBox1,
																		  this.panel1});
			this.Name = "OpenClnListCtrl";
			this.Size = new System.Drawing.Size(184, this.Height);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);			
			this.panel3.ResumeLayout(false);						
			this.ResumeLayout(false);

		}
		private int MeasureString( String text ){
			Graphics g = this.CreateGraphics();						
			int length = (int)g.MeasureString( text, this.Font ).Width;			
			return length;
		}

		private void textBox1_KeyPress(object sender, KeyEventArgs e) {
	
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e) {
			
			string selectedItem = (string)checkedListBox1.SelectedItem;
			if ( NONE_ITEM.Equals( selectedItem.ToLower() ) ){
				ArrayList values = _Value.GetSelectedValues();
				for ( int i = values.Count - 1; i > -1; i-- ){
					_Value.RemoveSelectedValue((Classifier) values[i]);
				}
			} else {
				if (_Value.FindClassifierByValue( selectedItem ) == null ){
					_Value.AddSelectedValueWithValidation((string)checkedListBox1.SelectedItem);
				}
			}
			edSvc.CloseDropDown();
		}


		/// <summary>
		/// The typed value becomes both a suggested and a selected value in one step, then the
		/// drop-down closes.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) {
			String additionalValue = textBox1.Text.Trim();
			
			if ( additionalValue.Length > 0 && !_Value.HasValue(additionalValue)){
				//Add the new value as a suggested value
				_Value.AddSuggestedValue(additionalValue);
				//Add this value as a selected value if it is not in the selected values list
				_Value.AddSelectedValueWithValidation(additionalValue);				

				//Close the dropdown control.
				edSvc.CloseDropDown();				
			}		
		}

		private void textBox1_TextChanged(object sender, EventArgs e ){
			String additionalValue = textBox1.Text.Trim();
			bool hasValue = _Value.HasValue(additionalValue) || additionalValue.ToLower().Equals(NONE_ITEM);;
			button1.Enabled = ( additionalValue.Length > 0 && !hasValue );
		}

    }
}
