/*
 * A user control showing a caption label on the left and a value label filling the rest, and it
 * exposes both through ILabeledControl. The constructor builds both labels in InitializeComponent,
 * and every property reads or writes those labels directly. Host returns the control itself.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LabelValueControl.
	/// </summary>
	public class LabelValueControl : System.Windows.Forms.UserControl, ILabeledControl
	{
	private System.Windows.Forms.Label m_label;
		/// <summary>
		/// The value label is docked Fill and the caption Left. Docking runs in reverse of the
		/// order in Controls, so the caption, added last, takes the left edge first and the value
		/// label fills what remains.
		/// </summary>
		private System.Windows.Forms.Label m_valueLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LabelValueControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region ILabeledControl Members

        public int LabelWidth
        {
            set
            {
                // Widening the caption narrows the value label, since the fill-docked label takes
                // whatever width is left.
                m_label.Width = value;
            }
            get
            {
                return m_label.Width;
            }
        }

        public string LabelText
        {
            set
            {
                m_label.Text = value;
            }
            get
            {
                return m_label.Text;
            }
        }

        public string ValueControlText
        {
            set
            {
                m_valueLabel.Text = value;
            }
            get
            {
                return m_valueLabel.Text;
            }
        }

        public System.Windows.Forms.Label Label
        {
            get
            {
                return m_label;
            }
        }

        public System.Windows.Forms.Label ValueLabel
        {
            get
            {
                return m_valueLabel;
            }
        }

        public System.Windows.Forms.Control Host
        {
            get
            {
                return this;
            }
        }

		#endregion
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

		/// <summary>
		/// This method is required.  
		/// </summary>
		private void InitializeComponent()
		{
		    m_label = new System.Windows.Forms.Label();
		    m_valueLabel = new System.Windows.Forms.Label();
		    SuspendLayout();
		    // 
		    // m_label
		    // 
		    m_label.Dock = System.Windows.Forms.DockStyle.Left;
		    m_label.Name = "m_label";
		    m_label.Size = new System.Drawing.Size(120, 24);
		    m_label.TabIndex = 0;
		    m_label.Text = "";
		    // 
		    // m_valueLabel
		    // 
		    m_valueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		    m_valueLabel.Location = new System.Drawing.Point(120, 0);
		    m_valueLabel.Name = "m_valueLabel";
		    m_valueLabel.Size = new System.Drawing.Size(408, 24);
		    m_valueLabel.TabIndex = 1;
		    m_valueLabel.Text = "";
		    // 
		    // LabelValueControl
		    // 
		    Controls.AddRange(new System.Windows.Forms.Control[] {
									     this.m_valueLabel,
									     this.m_label});
		    this.Name = "LabelValueControl";
		    this.Size = new System.Drawing.Size(528, 24);
		    this.ResumeLayout(false);

		}

}
}
