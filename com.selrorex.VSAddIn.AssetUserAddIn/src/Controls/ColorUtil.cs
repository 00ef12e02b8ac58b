using System.Drawing;
using System.Drawing.Imaging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// The VS.NET-style colours of the toolbars and menus, derived from the system colours, and icon recolouring.
	/// </summary>
	public class ColorUtil
	{
		private ColorUtil() {}

		/// <summary>
		/// Mixes a into b: weight 0 gives b, 255 gives a.
		/// </summary>
		private static Color Mix(Color a, Color b, int weight)
		{
			return Color.FromArgb((a.R * weight + b.R * (255 - weight)) / 255,
				(a.G * weight + b.G * (255 - weight)) / 255,
				(a.B * weight + b.B * (255 - weight)) / 255);
		}

		public static Color VSNetControlColor
		{
			get { return Mix(SystemColors.Control, SystemColors.Window, 195); }
		}

		public static Color VSNetBorderColor
		{
			get { return SystemColors.Highlight; }
		}

		public static Color VSNetSelectionColor
		{
			get { return Mix(SystemColors.Highlight, SystemColors.Window, 70); }
		}

		public static Color VSNetPressedColor
		{
			get { return Mix(SystemColors.Highlight, SystemColors.Window, 110); }
		}

		/// <summary>
		/// The icon slightly faded, as drawn in the normal (not hot) state.
		/// </summary>
		public static Image getNormalBitmap(Image image)
		{
			ColorMatrix m = new ColorMatrix();
			m.Matrix33 = 0.85f;
			return Draw(image, m);
		}

		/// <summary>
		/// A grey-scale copy of the icon.
		/// </summary>
		public static Image getGrayBitmap(Image image)
		{
			float[] row = { 0.3f, 0.3f, 0.3f, 0, 0 };
			ColorMatrix m = new ColorMatrix(new float[][] { row, new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
				new float[] { 0.11f, 0.11f, 0.11f, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { 0, 0, 0, 0, 1 } });
			return Draw(image, m);
		}

		private static Image Draw(Image image, ColorMatrix matrix)
		{
			Bitmap bitmap = new Bitmap(image.Width, image.Height);
			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorMatrix(matrix);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			return bitmap;
		}
	}
}
