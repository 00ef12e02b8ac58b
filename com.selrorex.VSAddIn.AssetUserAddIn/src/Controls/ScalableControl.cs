using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for ScalableControl.
	/// </summary>
	public class ScalableControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// This is the reference caption height in pixels. With a caption height of 23 the first
		/// rescale uses a factor of 23/19, about 1.21.
		/// </summary>
		private float size = 19;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Scaling is off by default; ReScale does nothing until AutoScale is set to true.
		/// </summary>
		private bool m_AutoScale = false;


		#region Constructor/Destructor

		public ScalableControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The static SystemEvents subscription must be removed here, or the event keeps the
			// control alive and keeps calling it after disposal.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if(disposing)
					//Monitor the system events for a change in user's preferences (happens when user changes control sizing in appearance settings)
					SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(OnPreferenceChanged);
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ScalableControl
			// 
			this.Name = "ScalableControl";
			this.Load += new EventHandler(ScalableControl_Load);
		}

		#endregion
		#region Event handlers

		/// <sumary>
		///  Handles the system events.
		///@param sender
		///@param e
		///</sumary>
		private void ScalableControl_Load(object sender, EventArgs e)
		{
			//Monitor the system events for a change in user's preferences (happens when user changes control sizing in appearance settings)
			SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(OnPreferenceChanged);
			// Rescaling once at load makes the control match the current setting before any change
			// event arrives.
			ReScale();
		}

		/// <sumary>
		/// Handle system preference changes.
		///  Receive a change event when user changes the system settings and scale the control accordingly.
		///@param sender
		///@param e
		///</sumary>
		protected virtual void OnPreferenceChanged(Object sender,UserPreferenceChangedEventArgs e)
		{	
			// This fires for every preference category; ReScale exits unless the caption height
			// actually changed.
			ReScale();
		}

		/// <sumary>
		/// determines whether this this user control is auto scale aware or not.
		///@return a <code>bool</code> value
		///</sumary>
		public bool AutoScale
		{
			get{ return m_AutoScale; }
			set{	m_AutoScale = value; }
		}

		/// <sumary>
		/// This function does the scaling of scalable appearance of this user control
		/// based on user settings relating to this caption height. 
		///</sumary>
		protected virtual void ReScale()
		{
			if(!AutoScale)
				return;
			float newSize = SystemInformation.CaptionHeight;
			if( newSize != size )
			{
				// The factor is relative to the last applied size, so changes compose: 19→23
				// scales by 23/19, and a later 23→19 scales back by 19/23.
				float scale = newSize/size;
				Scale(scale,scale);
				// The size is updated only when scaling runs. With AutoScale off it stays at 19,
				// so enabling AutoScale later scales relative to 19.
				size = newSize;
			}
		}


		#endregion //Event Handlers
	}
}
