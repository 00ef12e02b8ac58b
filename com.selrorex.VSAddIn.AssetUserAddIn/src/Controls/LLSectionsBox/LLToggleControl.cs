/*
 * A clickable image toggle that draws its "up" image while collapsed and its "down" image
 * otherwise, flipping state on each mouse release. Assigning either image or the transparent color
 * rebuilds both bitmaps, keys out the transparent color and resizes the control to the down
 * bitmap. Nothing is drawn until both images are set. After each click the control repaints and
 * raises CollapsedChanged with the new state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLSectionsBox {
	/// <summary>
	/// Summary description for Toggle.
	/// </summary>
	public class LLToggleControl : System.Windows.Forms.Control
	{
        # region Nested Classes

        # region nested class
		/****************************************************/
		// Collapse() Event
		/****************************************************/
		public class CollapseArgs : EventArgs 
		{
			/// <summary>
			/// Holds the state captured when the event is raised, so handlers see the value as of
			/// the click.
			/// </summary>
			private bool m_isCollapsed = false;

			public CollapseArgs( bool isCollapsed)
			{
				m_isCollapsed = isCollapsed;				
			}

			public bool isCollapsed()
			{
				return m_isCollapsed;
			}
		}

		public delegate void CollapseHandler(object sender, CollapseArgs args);
		/// <summary>
		/// Raised only from the mouse-up handler after the toggle, never when Collapsed is assigned
		/// through the property.
		/// </summary>
		public event CollapseHandler CollapsedChanged;
		# endregion

        # endregion
        # region Instance Properties

		#region private variables
        /// <summary>
        /// Color keyed out of both bitmaps by MakeTransparent; magenta unless changed.
        /// </summary>
        private Color m_transparentColor = Color.Magenta;
		private Image m_downImage = null;
		private Image m_upImage = null;
		/// <summary>
		/// The bitmaps actually painted; they stay null until both images have been assigned.
		/// </summary>
		private Bitmap m_downBitmap = null;
		private Bitmap m_upBitmap = null;

		private static string CLASS_NAME = "LLToggleControl";
		/// <summary>
		/// Starts true, so the up image is the first one shown.
		/// </summary>
		private bool m_isCollapsed = true;
		# endregion

        # endregion
        # region Constructors
		public LLToggleControl()
		{
			// User paint, double buffering and painting only in WM_PAINT together let PaintIt draw
			// the whole control in one buffered pass.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
	
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region property routines
		public Image DownImage
		{
			get
			{
				return m_downImage;
			}
			set
			{
				// Reference comparison skips the bitmap rebuild and repaint when the same image is
				// assigned again.
				if (m_downImage != value)
				{
					m_downImage = value;
					SetBitmaps();
					Invalidate();
				}
			}
		}


		public Image UpImage
		{
			get
			{
				return m_upImage;
			}
			set
			{
				if (m_upImage != value)
				{
					m_upImage = value;
					SetBitmaps();
					Invalidate();
				}
			}
		}


		public Color TransparentColor
		{
			get
			{
				return m_transparentColor;
			}
			set
			{
				if (m_transparentColor != value)
				{
					m_transparentColor = value;
					SetBitmaps();
					Invalidate();
				}
			}
		}
		#endregion

		private void SetBitmaps()
		{
			// Both images are needed; with only one set, the bitmaps keep their previous values
			// (null at first) and PaintIt draws nothing.
			if ((m_downImage != null) && (m_upImage != null))
			{
				// The cast requires the image to really be a Bitmap, and MakeTransparent then
				// works on that same object.
				m_downBitmap = (Bitmap)m_downImage;
				m_downBitmap.MakeTransparent(m_transparentColor);
				m_upBitmap = (Bitmap)m_upImage;
				m_upBitmap.MakeTransparent(m_transparentColor);

				// The control size follows the down bitmap only; a 16x16 down image gives a 16x16
				// control whatever the up image's size.
				Size = GetSize();
			}
		}

		private Size GetSize()
		{
			return new Size(m_downBitmap.Width, m_downBitmap.Height);
		}

		#region Custom painting
		protected override void OnPaint (PaintEventArgs e) 
		{
			// Any exception raised while painting is caught here and the paint pass ends without
			// it propagating.
			try 
			{
				base.OnPaint(e);
				Graphics g = e.Graphics;
				PaintIt(g);
			} 
			catch (Exception) 
			{
			}
		}


		protected void PaintIt(Graphics g)
		{
			if ((m_downBitmap != null) && (m_upBitmap != null))
			{
				int x = 0;
				int y = 0;

				// Up image while collapsed, down image while expanded, always drawn unscaled at
				// the top-left corner.
				if (Collapsed)
					g.DrawImageUnscaled(m_upBitmap, x, y);
				else
					g.DrawImageUnscaled(m_downBitmap, x, y);
			}
		}

		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.MouseUp +=new System.Windows.Forms.MouseEventHandler(this.LLToggleControl_MouseUp);
		}
		#region mouseActivity routines
		/// <summary>
		/// Any mouse button release toggles the state, then repaints before notifying listeners.
		/// </summary>
		private void LLToggleControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Collapsed = !Collapsed;
			Invalidate();
			// The event is null when nobody has subscribed, so it is raised only after this check.
			if ( CollapsedChanged != null )
				CollapsedChanged( this, new CollapseArgs( this.Collapsed));
		}
		#endregion
		#region Instance Properties
		/***********************************************************/
		// Access Methods for the class.  These allows user to enable/disable
		// portions of the tool sections 
		/***********************************************************/
		public bool Collapsed
		{
			get { return m_isCollapsed; }
			// Assigning here neither repaints nor raises CollapsedChanged; callers must Invalidate
			// themselves to show the change.
			set { m_isCollapsed = value; }
		}

		#endregion
	}
}
