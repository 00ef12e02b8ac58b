/*
 * Pairs a caption label docked left with a combo box docked right. Both are exposed through
 * ILabeledControl so forms can set the caption, label width and value text in the same way.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LabelSelectControl.
	/// </summary>
	public class LabelSelectControl : System.Windows.Forms.UserControl,ILabeledControl
	{
		#region ILabeledControl 成员
	

		/// <summary>
		/// Only the label resizes. Initially 120 + 352 fill the 472-pixel width, so a wider label
		/// overlaps the right-docked combo and a narrower one leaves a gap.
		/// </summary>
		public int LabelWidth
		{
			get
			{
				return this.m_label.Width;
			}
			set
			{
				this.m_label.Width=value;
			}
		}

		public string LabelText
		{
			get
			{
				return this.m_label.Text;
			}
			set
			{
				this.m_label.Text=value;
			}
		}

		public System.Windows.Forms.Label Label
		{
			get
			{
				return this.m_label;
			}
		}

		/// <summary>
		/// Returns the control itself, so callers can place the whole label and combo pair at once.
		/// </summary>
		public System.Windows.Forms.Control Host
		{
			get
			{
				return this;
			}
		}

		public System.Windows.Forms.ComboBox ValueCombo
		{
			get
			{
				return this.m_comboBox;
			}
		}

		/// <summary>
		/// Reads and writes the combo's edit text, which need not match any list item.
		/// </summary>
		public string ValueControlText
		{
			get
			{
				return m_comboBox.Text;
			}
			set
			{
				m_comboBox.Text=value;
			}
		}

		#endregion

		private System.Windows.Forms.Label m_label;
		private System.Windows.Forms.ComboBox m_comboBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The designer text label1 and comboBox1 remains until a caller sets LabelText and
		/// ValueControlText.
		/// </summary>
		public LabelSelectControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.m_label = new System.Windows.Forms.Label();
			this.m_comboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// m_label
			// 
			this.m_label.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_label.Name = "m_label";
			this.m_label.Size = new System.Drawing.Size(120, 26);
			this.m_label.TabIndex = 0;
			this.m_label.Text = "label1";
			// 
			// m_comboBox
			// 
			this.m_comboBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_comboBox.Location = new System.Drawing.Point(120, 0);
			this.m_comboBox.Name = "m_comboBox";
			this.m_comboBox.Size = new System.Drawing.Size(352, 21);
			this.m_comboBox.TabIndex = 1;
			this.m_comboBox.Text = "comboBox1";
			// 
			// LabelSelectControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_comboBox,
																		  this.m_label});
			this.Name = "LabelSelectControl";
			this.Size = new System.Drawing.Size(472, 26);
			this.ResumeLayout(false);

		}
		#endregion

		
	}
}
