using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LabelCheckBoxControl.
	/// </summary>
	public class LabelCheckBoxControl : System.Windows.Forms.UserControl,ILabeledControl
	{
		private System.Windows.Forms.Label m_label;
		private System.Windows.Forms.CheckBox m_checkBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A label docked left beside a checkbox docked right, exposed through ILabeledControl.
		/// </summary>
		public LabelCheckBoxControl()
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
			this.m_checkBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// m_label
			// 
			this.m_label.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_label.Name = "m_label";
			this.m_label.Size = new System.Drawing.Size(110, 24);
			this.m_label.TabIndex = 0;
			// 
			// m_checkBox
			// 
			this.m_checkBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_checkBox.Location = new System.Drawing.Point(110, 0);
			this.m_checkBox.Name = "m_checkBox";
			this.m_checkBox.Size = new System.Drawing.Size(418, 24);
			this.m_checkBox.TabIndex = 1;
			// 
			// LabelCheckBoxControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_checkBox,
																		  this.m_label});
			this.Name = "LabelCheckBoxControl";
			this.Size = new System.Drawing.Size(528, 24);
			this.ResumeLayout(false);

		}
		#endregion

		public string LabelText
		{
			get
			{
				return m_label.Text;
			}
			set
			{
				m_label.Text=value;
			}
		}

		/// <summary>
		/// Changing the label width does not resize the checkbox. It keeps its own width docked at
		/// the right edge.
		/// </summary>
		public int LabelWidth
		{
			get
			{
				return m_label.Width;
			}
			set
			{
				m_label.Width=value;
			}
		}

		public Label Label
		{
			get
			{
				return this.m_label;
			}
		}

		public CheckBox ValueCheckBox
		{
			get
			{
				return this.m_checkBox;
			}
		}

		/// <summary>
		/// Returns the composite itself, so callers place and size the whole control.
		/// </summary>
		public Control Host
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// This is the checkbox caption, not its checked state. Use ValueCheckBox for that.
		/// </summary>
		public string ValueControlText
		{
			get
			{
				return m_checkBox.Text;
			}
			set
			{
				m_checkBox.Text=value;
			}
		}
	}
}
