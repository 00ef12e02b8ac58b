/*
 * Lets the user choose several values of an OpenEnumCln by checking items from its suggested
 * values, and lets them type in and add new values. The constructor stores the value and then
 * builds the list in InitializeComponent, where items already selected in _Value start out
 * checked. Checking or unchecking an item then adds it to or removes it from the selected values
 * of _Value, within the element's max-occurs limit. The Add button records typed text as a new
 * suggested value and also checks it when the limit leaves room.
 */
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
    public class OpenClnCheckedListCtrl : ScalableControl
    {        
		private CheckedListBox checkedListBox1;
		private Panel panel1;
		private Label label1;
		private TextBox textBox1;

	    private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
	    
		private OpenEnumCln _Value;
		private Button button1;
		private Panel panel2;
		private Panel panel3;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// _Value must be assigned before InitializeComponent, because building the list reads its
		/// suggested and selected values; the Add button stays disabled until textBox1_TextChanged
		/// sees usable text.
		/// </summary>
		public OpenClnCheckedListCtrl( OpenEnumCln _Value )
		{
			this._Value = _Value;			
			this.AutoScale = true;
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
	
		/// <summary>
		/// The height shows at most ten rows: 50 with no values, otherwise ItemHeight times
		/// min(count, 10) plus 38, so with ItemHeight 13 and 4 values it is 90; list index i
		/// matches values[i] because the list starts empty.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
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
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(184, 117);
			this.checkedListBox1.TabIndex = 0;
			
			// Populate the suggested values
			ArrayList values = _Value.GetSuggestedValues();
			if ( values.Count == 0 ){
				this.Height = 50;
			}
			else if ( values.Count < 10 ){
				this.Height = (checkedListBox1.ItemHeight * values.Count) + 38;				
			}
			else {
				this.Height = (checkedListBox1.ItemHeight * 10) + 38;				
			}
			
			string value;
			for ( int i = 0; i < values.Count; i++ ){
				value = (string)values[i];
				this.checkedListBox1.Items.Add( value );
				if ( _Value.FindClassifierByValue( value ) != null ){
					this.checkedListBox1.SetItemChecked( i, true );
				}
			}

			this.checkedListBox1.ItemCheck +=new ItemCheckEventHandler(checkedListBox1_ItemCheck);
			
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
			// OpenClnCheckedListCtrl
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

		/// <summary>
		/// ItemCheck fires before the state changes, so the count excludes the item being checked;
		/// with max occurs 3 and three values selected, checking a fourth shows the message and
		/// resets NewValue so it stays unchecked.
		/// </summary>
		private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e) 
		{
			string item = (string)this.checkedListBox1.Items[e.Index];
			if ( e.NewValue == CheckState.Checked ){
				int count = _Value.GetSelectedValues().Count;
				if ( _Value.Meta.getElement().getElementInfo().getMaxOccurs() == count ){
					MessageBox.Show( "You can not select more than " + count + " values for classifier named '" + _Value.DisplayName + "'");
					e.NewValue = e.CurrentValue;
					return;
				}				
				_Value.AddSelectedValueWithValidation(item);
			} else {
				if ( e.NewValue == CheckState.Unchecked ){
					_Value.RemoveSelectedValue( item );
				}
			}
			
		}

		/// <summary>
		/// Used only to size the Add button: the width of "WWW" in the control font plus 5 pixels.
		/// </summary>
		private int MeasureString( String text ){
			Graphics g = this.CreateGraphics();						
			int length = (int)g.MeasureString( text, this.Font ).Width;			
			return length;
		}

		private void textBox1_KeyPress(object sender, KeyEventArgs e) {
	
		}


		/// <summary>
		/// Does nothing for blank text or text _Value already has; check is decided before the new
		/// value is selected, so it compares against the count before this add.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) {
			String additionalValue = textBox1.Text.Trim();
			
			if ( additionalValue.Length > 0 && !_Value.HasValue(additionalValue)){
				//Add the new value as a suggested value
				int selectedCount = _Value.GetSelectedValues().Count;
				bool check = _Value.Meta.getElement().getElementInfo().getMaxOccurs() > selectedCount;// only check the item if more values may be selected

				_Value.AddSuggestedValue(additionalValue);
				int newIndex = checkedListBox1.Items.Add(additionalValue);
				checkedListBox1.SelectedIndex = newIndex;

				//Add this value as a selected value if it is not in the selected values list
				if ( check ){					
					_Value.AddSelectedValueWithValidation(additionalValue);		
					// The handler is detached so that checking the box does not run the limit test
					// and add the value a second time.
					checkedListBox1.ItemCheck -= new ItemCheckEventHandler(checkedListBox1_ItemCheck);
					checkedListBox1.SetItemChecked( newIndex, true );
					checkedListBox1.ItemCheck += new ItemCheckEventHandler(checkedListBox1_ItemCheck);
				}
				
				// The control grows by one row per added value until it reaches the ten-row height
				// used in InitializeComponent.
				if ( this.Height < ((checkedListBox1.ItemHeight * 10) + 38)){
					this.Height += checkedListBox1.ItemHeight;
				}

				textBox1.Text = "";
				this.button1.Enabled = false;
			}		
		}

		/// <summary>
		/// Enables Add only for non-blank trimmed text that _Value does not already have.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e ){
			String additionalValue = textBox1.Text.Trim();
			bool canAdd = !_Value.HasValue(additionalValue);
			button1.Enabled = ( additionalValue.Length > 0 && canAdd );
		}


    }
}
