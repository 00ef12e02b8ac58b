/*
 * A scrollable user control that stacks collapsible LLSection children, each docked to the top.
 * Adding to or removing from the section collection fires events that attach or detach the section
 * and lay the stack out again. Collapsing a section or resizing the box also redoes the layout.
 * Check changes from any section are raised again through this control's CheckedChanged event.
 * Arrow images for each section's toggle come from a satellite assembly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLSectionsBox {
	public class LLSectionsBox : System.Windows.Forms.UserControl
	{
		private static string CLASS_NAME = "LLSectionsBox";

        # region Nested Classes
		#region nested Classes
		/****************************************************/
		// CheckedChanged() Event
		/****************************************************/
		public class CheckedChangedArgs : EventArgs 
		{
			/// <summary>
			/// Carries the new checked state of the section that changed.
			/// </summary>
			private bool m_isChecked = false;

			public CheckedChangedArgs( bool isChecked )
			{
				m_isChecked = isChecked;				
			}

			public bool isChecked()
			{
				return m_isChecked;
			}
		}

		public delegate void CheckedChangedHandler(object sender, CheckedChangedArgs args);
		/// <summary>
		/// Raised with the original section as sender whenever any contained section's check state
		/// changes.
		/// </summary>
		public event CheckedChangedHandler CheckedChanged;
		# endregion

        # endregion
        # region Instance Properties
        /// <summary>
        /// Sections are sized to Width minus LEFT_MARGIN plus RIGHT_MARGIN, which is 32 pixels
        /// narrower than the box.
        /// </summary>
        private const int LEFT_MARGIN = 12;
		private const int RIGHT_MARGIN = 20;
		private const int BOTTOM_MARGIN = 12;
		private const int TOP_MARGIN = 12;

		private System.ComponentModel.Container components = null;
		private LLSectionCollection m_sections = new LLSectionCollection();
		private System.Drawing.Image m_upImage = null;
		private System.Drawing.Image m_downImage = null;
		private bool m_isInitialized = false;
        # endregion

        # region Constructors
		public LLSectionsBox()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
	
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Sections must go through this collection, via AddSection or InsertSection, so the
			// Added and Deleted handlers attach and lay them out.
			m_sections = new LLSectionCollection();
			m_sections.Added += new CollectionChange(Section_Added);
			m_sections.Deleted += new CollectionChange(Section_Deleted);
			m_sections.Clearing += new CollectionClear(Section_Clearing);

			// Assembly.Load throws if the satellite assembly cannot be found. A missing image
			// resource only leaves that image null.
			Assembly oAsm = Assembly.Load("SatelliteDll");

			Stream imageStream = oAsm.GetManifestResourceStream("SatelliteDll.Misc.up.bmp");
			if(imageStream != null) 
			{
				m_upImage = Image.FromStream(imageStream);
			}

			imageStream = oAsm.GetManifestResourceStream("SatelliteDll.Misc.down.bmp");
			if(imageStream != null) 
			{
				m_downImage = Image.FromStream(imageStream);
			}
			HScroll = false;
		}
        # endregion

        # region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose (disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(0, 5);

			this.DockPadding.Left = 10;
			this.DockPadding.Right = 10;

			this.Name = "LLSectionsBox";
			this.Resize += new System.EventHandler(this.LLSectionsBox_Resize);
			this.Enter += new System.EventHandler(this.LLSectionsBox_Enter);
		}
        # endregion

        # region Public Methods
		public void AddSection (LLSection section)
		{
			m_sections.Add( section );			
		}

		public void InsertSection (int pos, LLSection section)
		{
			m_sections.Insert( pos, section );
		}

		public int GetSectionCount()
		{
			return m_sections.Count;
		}

		public LLSectionCollection GetSections()
		{
			return m_sections;
		}

		public void ClearSections()
		{
			m_sections.Clear();
		}

		private void LayoutControls()
		{
			// Each section's width follows the box: with Width 400 every section gets 368, and its
			// height comes from its own GetHeight.
			int nActual = m_sections.Count;
			int left = 0 + AutoScrollPosition.X;
			int top = TOP_MARGIN + AutoScrollPosition.Y;

			LLSection c;
			for( int iPos=0; iPos < nActual; iPos++ ) 
			{
				c = m_sections[iPos];
				c.Width = Width - (LEFT_MARGIN + RIGHT_MARGIN);
				c.Height = c.GetHeight();
				top += c.Height + 5;
			}
			HScroll = false;
			Invalidate(true);
			// Update paints the invalidated area at once instead of waiting for the next paint
			// message.
			Update();
		}
		# endregion

        # region Collection Event Handlers
		/*****************************************/
		// Event Listeners for collection
		/*****************************************/
		private void Section_Added( int index, LLSection section )
		{
			// Layout is suspended while the section is configured and added, so docking runs once
			// in ResumeLayout.
			SuspendLayout();

			section.CollapsedChanged += new LLSection.CollapseHandler(this.Collapsed);
			section.CheckedChanged +=new LLSectionsBox.CheckedChangedHandler(OnCheckedChanged);
			section.ToggleControl.UpImage = m_upImage;
			section.ToggleControl.DownImage = m_downImage;
			section.ToggleControl.TransparentColor = Color.Magenta;

			section.Dock = System.Windows.Forms.DockStyle.Top;
			LayoutControls();

			Controls.Add( section );
			// Top-docked controls with a higher child index are docked first. Mapping collection
			// index i to Count-1-i keeps collection order from top to bottom: with three sections,
			// index 0 gets child index 2 and sits at the top.
			Controls.SetChildIndex( section, Controls.Count - 1 - index );
			ResumeLayout( true );			
		}

		private void Section_Deleted( int index, LLSection section )
		{
			// Unsubscribing stops a removed section from still triggering relayout or check
			// events.
			section.CollapsedChanged -= new LLSection.CollapseHandler(this.Collapsed);
			section.CheckedChanged -=new LLSectionsBox.CheckedChangedHandler(OnCheckedChanged);
		
			Controls.Remove( section );
			LayoutControls();
			Invalidate();
		}

		private void Section_Clearing()
		{
			SuspendLayout();
			// Removes every child control in one step rather than one by one through
			// Section_Deleted.
			Controls.Clear();
			ResumeLayout( true );
			Invalidate();
		}
		# endregion

        # region Control Event Handlers
		/**************************************************/
		//	Event Handling for Checked Section
		/**************************************************/
		private void OnCheckedChanged(object sender, CheckedChangedArgs args)
		{
			// Skipped when nobody has subscribed, since raising a null event throws.
			if ( CheckedChanged != null )
				CheckedChanged( sender, args );
		}

		// Call back function for individual collapse
		public void Collapsed(object sender, LLSection.CollapseArgs args)
		{
			LayoutControls();			
		}

		/**************************************************/
		//	Resize Control Event Handler
		/**************************************************/
		private void LLSectionsBox_Resize(object sender, EventArgs e)
		{
			// PerformLayout runs first so docking is recomputed for the new size before widths are
			// set.
			this.PerformLayout();
			LayoutControls();
		}
		private void LLSectionsBox_Enter(object sender, System.EventArgs e)
		{
			if ( !m_isInitialized )
			{
				this.m_isInitialized = true;
			}
		}
		# endregion
	}
}
