using System.Drawing;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	public partial class LLToolBarButton
	{
		/// <summary>
		/// A drop-down button: the button part (the toolbar's button size) and, in the 12 pixels to its
		/// right, a small arrow.
		/// </summary>
		protected void DrawDropDown(Graphics g, DrawState state)
		{
			DrawBackground(g, state);
			if (null != Image)
			{
				SizeF imageSize = Image.PhysicalDimension;
				Size buttonSize = ParentToolbar.ButtonSize;
				DrawImage(g, state, Image, (buttonSize.Width - (int)imageSize.Width) / 2, (Height - (int)imageSize.Height) / 2);
			}
			int x = ParentToolbar.ButtonSize.Width + 3, y = Height / 2 - 1;
			Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
			g.FillPolygon(brush, new Point[] { new Point(x, y), new Point(x + 5, y), new Point(x + 2, y + 3) });
		}
	}
}
