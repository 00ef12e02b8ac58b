// Stands in for Balloon.NET's BalloonWindow: a borderless tip window shown next to its anchor point without taking the focus.
using System.Drawing;
using System.Windows.Forms;

namespace Balloon.NET
{
	public class BalloonWindow : Form
	{
		public BalloonWindow()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			BackColor = SystemColors.Info;
		}

		// Screen point the balloon points at.
		public Point AnchorPoint { get; set; }

		protected override bool ShowWithoutActivation { get { return true; } }

		// Placed just below and right of the anchor, moved back inside the screen's working area.
		protected override void OnLoad(System.EventArgs e)
		{
			Rectangle area = Screen.FromPoint(AnchorPoint).WorkingArea;
			Location = new Point(System.Math.Max(area.Left, System.Math.Min(AnchorPoint.X + 8, area.Right - Width)),
				System.Math.Max(area.Top, System.Math.Min(AnchorPoint.Y + 12, area.Bottom - Height)));
			base.OnLoad(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
		}
	}
}
