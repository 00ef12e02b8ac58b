/*
 * Draws an indeterminate progress strip: a sunken frame filled with the highlight color and
 * crossed by vertical lines that shift two pixels on each repaint. Start arms a Windows Forms
 * timer whose ticks invalidate the control every 40 ms, OnPaint then redraws, and PaintStripes
 * advances the stripe offset. Stop and Clear halt the timer and repaint without stripes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Summary description for AnimatedProgress.
	/// </summary>
	public class AnimatedProgress : System.Windows.Forms.UserControl
	{
		private int m_value;
		private System.ComponentModel.Container components = null;
		private bool m_active = false;
		private bool m_showStripes = false;
		private bool m_showBorder = false;

		private System.Windows.Forms.Timer theTimer = new Timer();
		private static int SLEEP = 40;
		private Pen m_pen1 = new Pen(SystemBrushes.Control, 2f);

		public AnimatedProgress()
		{
			// All painting happens in OnPaint into a double buffer, which avoids flicker from the
			// frequent timer repaints, and resizing forces a full redraw.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | 
							ControlStyles.ResizeRedraw | 
							ControlStyles.DoubleBuffer | 
							ControlStyles.SupportsTransparentBackColor | 
							ControlStyles.UserPaint, true);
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
			this.Name = "AnimatedProgress";
			this.Size = new System.Drawing.Size(384, 24);
		}
		#endregion

		public void Clear()
		{
			if(m_active)
			{
				Stop();
			}
			m_showStripes = false;
			Invalidate();
		}

		public void Start()
		{
			// Without this guard, a second Start call would attach OnTick to the timer a second
			// time.
			if(m_active)
			{
				return;
			}
			m_active = true;
			m_showStripes = true;
			m_showBorder = true;

			theTimer.Enabled = true;
			theTimer.Interval = SLEEP;
			theTimer.Start();
			theTimer.Tick += new EventHandler(OnTick);
		}

		public void Stop()
		{
			m_active = false;
			m_showBorder = false;
			m_showStripes = false;
			
			// Removing a new delegate for the same method on the same instance detaches the
			// handler that Start added.
			theTimer.Tick -= new EventHandler(OnTick);
			theTimer.Enabled = false;
			theTimer.Stop();
			
			Invalidate();
		}

		private void OnTick(object sender, EventArgs args)
		{
			if(!m_active)
			{
				return;
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs args)
		{
			try
			{
				Graphics gc = args.Graphics;
				
				gc.FillRectangle(SystemBrushes.Control, ClientRectangle);

				ControlPaint.DrawBorder3D(gc, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height, Border3DStyle.SunkenOuter, Border3DSide.All);

				if(m_showStripes)
				{
					PaintStripes(gc);
				}
			}
			catch(System.Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		private void PaintStripes(Graphics gc)
		{
			if(!m_showStripes)
			{
				return;
			}

			Rectangle rect = ClientRectangle;
			rect = new Rectangle(rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4);
			gc.FillRectangle(SystemBrushes.Highlight, rect);
			
			int gap = 12;
			// Offset example: m_value 0 gives start 10, so lines fall at x 10, 22, 34 and so on.
			// m_value 2 gives start 0, then 2, 4, 6 and 8, and after six paints the offset is back
			// at 10.
			int start = m_value == 0 ? gap - 2 : m_value - 2;
			int y = rect.Y - 1;
			int w = rect.Width;
			int h = rect.Height + 2;

			for(int x = 0; x < w; x += gap)
			{
				int xStart = x + start ;
				gc.DrawLine(new Pen(SystemBrushes.Control, 2f), xStart, y, xStart, h);
			}

			if(m_active)
			{
				// The offset advances on every paint while the control is active, so any repaint,
				// not only a timer tick, moves the stripes.
				m_value = (m_value + 2) % gap;
			}
		}
	}
}
