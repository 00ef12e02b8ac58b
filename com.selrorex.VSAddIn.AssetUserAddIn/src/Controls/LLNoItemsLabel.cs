/*
 * A panel with a centered message label that is laid over a ListView's item area, inside the
 * view's border and below its column header. AttachToListView copies the view's colors and font
 * and positions the panel; setting Visible to true repositions it again and brings it to the
 * front. The Dock and Anchor setters ignore their values, which keeps Dock at None and the anchor
 * on all four edges so the panel resizes with the view.
 */
using System.Windows.Forms;
using System.Drawing;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LLNoItemsLabel.
	/// </summary>
	public class LLNoItemsLabel : Panel
	{
		#region fields
		private System.Windows.Forms.Label label1;
		private ListView view;
		private AnchorStyles anchor;
		#endregion

		public LLNoItemsLabel()
		{
			InitializeComponent();
			anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Anchor = anchor;
		}


		#region properties

		public override DockStyle Dock {
			get {
				return base.Dock;
			}
			set {
				base.Dock = DockStyle.None;
			}
		}

		public override AnchorStyles Anchor {
			get {
				return base.Anchor;
			}
			set {
				base.Anchor = anchor;
			}
		}

		#endregion

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			SuspendLayout();
			label1.Dock = DockStyle.Top;
			label1.Location = new System.Drawing.Point(17, 17);
			label1.Name= "No Items";
			label1.Text = "No Items";
			label1.TabIndex = 0;
			label1.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(this.label1);
			ResumeLayout(false);
		}

		#region properties
		public string InfoText {
			get {
				return label1.Text;
			}
			set {
				label1.Text = value;
			}
		}
		#endregion //properties



		public void AttachToListView(ListView view) {
			this.view = view;
			if (view == null) {
				return;
			}
			this.BackColor = this.view.BackColor;
			label1.Font = this.view.Font;
			label1.BackColor = this.view.BackColor;
			label1.ForeColor = this.view.ForeColor;
			Recalc();
		}

		public new bool Visible {
			get {
				return base.Visible;
			}
			set {
				if (value) {
					Recalc();
					BringToFront();

				}
				base.Visible = value;
			}
		}

		private void Recalc() {
			if (view == null) {
				return;
			}
			Point pnt = view.Location;
			// Example: a Fixed3D border and a clickable header with 13-pixel text give a top of
			// 19, a left of 2 and a bottom of 2, so the panel is 4 pixels narrower and 21 pixels
			// shorter than the view.
			SizeF fsz = view.CreateGraphics().MeasureString("Wg", view.Font);
			int ht = (int)fsz.Height;
			int iTop = 0;
			int iLeft = 0;
			int iBottom = 0;
			if (view.BorderStyle == BorderStyle.Fixed3D) {
				iTop += 2;
				iLeft += 2;
				iBottom = 2;
			}
			if (view.BorderStyle == BorderStyle.FixedSingle) {
				iTop += 1;
				iLeft += 1;
				iBottom = 1;
			}
			if (view.HeaderStyle == ColumnHeaderStyle.Clickable) {
				iTop += 4 + ht;
			}
			if (view.HeaderStyle == ColumnHeaderStyle.Nonclickable) {
				iTop += 3 + ht;
			}
			Location = new Point(pnt.X + iLeft, pnt.Y + iTop);
			Size = new System.Drawing.Size(view.Width - iLeft*2, view.Height - iTop - iBottom);
		}
	}
}
