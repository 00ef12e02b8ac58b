/*
 * Tree view that, after the normal paint, draws a one-pixel border around its client area in the
 * system's dark control colour.
 */
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	internal class LLTreeView : TreeView
	{
		protected override void OnPaint ( PaintEventArgs e )
		{
			base.OnPaint ( e );
			e.Graphics.DrawRectangle ( new System.Drawing.Pen ( new SolidBrush ( SystemColors.ControlDark ) ), base.ClientRectangle );
		}
	}
}
