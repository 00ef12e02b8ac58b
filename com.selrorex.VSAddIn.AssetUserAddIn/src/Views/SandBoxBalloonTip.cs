using System;
using System.Drawing;
using System.Windows.Forms;
using Balloon.NET;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	/// <summary>
	/// Tip shown while the mouse rests on the preconfigured sandbox library in the library tree.
	/// It closes itself when its timer runs out or when it is clicked.
	/// </summary>
	public class SandBoxBalloonTip : BalloonWindow
	{
		private Timer theTimer = new Timer();

		public SandBoxBalloonTip()
		{
			Label caption = new Label();
			caption.Text = "Sandbox library";
			caption.Font = new Font(Font, FontStyle.Bold);
			caption.SetBounds(6, 6, 248, 16);
			Label text = new Label();
			text.Text = "A preconfigured library to try the add-in with. Double-click it to connect.";
			text.SetBounds(6, 24, 248, 32);
			Controls.AddRange(new Control[] { caption, text });
			ClientSize = new Size(260, 62);
			caption.Click += new EventHandler(TimerEventProcessor);
			text.Click += new EventHandler(TimerEventProcessor);
			theTimer.Tick += new EventHandler(TimerEventProcessor);
		}

		public Timer getTimer()
		{
			return theTimer;
		}

		public void startTimer(int millis)
		{
			theTimer.Interval = millis;
			theTimer.Start();
		}

		/// <summary>
		/// Safe to call more than once: a closed tip is left alone.
		/// </summary>
		public void stopTimerAndClose()
		{
			theTimer.Stop();
			if (!IsDisposed)
				Close();
		}

		private void TimerEventProcessor(Object sender, EventArgs e)
		{
			stopTimerAndClose();
		}
	}
}
