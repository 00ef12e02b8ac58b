/*
 * Pairs a caption label docked left with a text box docked right, exposed through ILabeledControl.
 * Beyond the shared members, it also offers the TextBox itself and a switch for multiline input.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LabelTextControl.
	/// </summary>
	public class LabelTextControl : System.Windows.Forms.UserControl,ILabeledControl
	{
		#region ILabeledControl implements
		public string LabelText
		{
			get
			{
				return m_label.Text;
			}
			set
			{
				this.m_label.Text=value;
			}
		}

		/// <summary>
		/// Changes only the label. Initially 144 + 328 fill the 472-pixel width, so a wider label
		/// overlaps the right-docked text box and a narrower one leaves a gap between them.
		/// </summary>
		public int LabelWidth
		{
			get
			{
				return m_label.Width;
			}
			set
			{
				this.m_label.Width=value;
			}
		}

		public string ValueControlText
		{
			get
			{
				return this.m_text.Text;
			}
			set
			{
				m_text.Text=value;
			}
		}

		public Control Host
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Toggles TextBox.Multiline, which lets the value hold line breaks.
		/// </summary>
		public bool IsValueMultiline
		{
			get
			{
				return m_text.Multiline;
			}
			set
			{
				m_text.Multiline=value;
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
		/// Gives direct access to the inner TextBox for settings the interface does not cover.
		/// </summary>
		public System.Windows.Forms.TextBox ValueTextBox
		{
			get
			{
				return this.m_text;
			}
		}

		private System.Windows.Forms.Label m_label;
		private System.Windows.Forms.TextBox m_text;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The designer text label1 and textBox1 stays until callers assign LabelText and
		/// ValueControlText.
		/// </summary>
		public LabelTextControl()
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
			this.m_text = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_label
			// 
			this.m_label.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_label.Name = "m_label";
			this.m_label.Size = new System.Drawing.Size(144, 24);
			this.m_label.TabIndex = 0;
			this.m_label.Text = "label1";
			// 
			// m_text
			// 
			this.m_text.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_text.Location = new System.Drawing.Point(144, 0);
			this.m_text.Name = "m_text";
			this.m_text.Size = new System.Drawing.Size(328, 20);
			this.m_text.TabIndex = 1;
			this.m_text.Text = "textBox1";
			// 
			// LabelTextControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_text,
																		  this.m_label});
			this.Name = "LabelTextControl";
			this.Size = new System.Drawing.Size(472, 24);
			this.ResumeLayout(false);

		}
		#endregion

		
	}
}
