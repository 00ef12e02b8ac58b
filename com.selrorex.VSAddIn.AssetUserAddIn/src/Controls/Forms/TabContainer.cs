/*
 * Hosts ITabPage pages in a Crownwood Magic TabControl, keeping the tab for each page in
 * mapIPageToTabPage for removal, activation, lookup and title updates. currentPage tracks the
 * shown page, so each switch calls BecameInvisible on the old page and BecameVisible on the new
 * one. A switch can come from the user through SelectionChanged or from ActivatePage, which
 * detaches that handler while it changes the selection itself. Subclasses supply GetActionsBar,
 * which is passed to each page as it is added.
 */
using System;
using System.Windows.Forms; 
using System.Drawing; 

using System.Collections;

using Crownwood.Magic.Controls;

// For logging...
using com.selrorex.common.logging;

using System.Drawing.Drawing2D;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	public abstract class TabContainer : System.Windows.Forms.UserControl
	{
		private static Logger logger; 
		private static string CLASS_NAME = "TabContainer";
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		protected Crownwood.Magic.Controls.TabControl m_TabCtrl;
		protected ImageList list;
		protected ITabPage currentPage;

		
		//Returns the action bars
		protected abstract IActionsBar GetActionsBar();

		/// <summary>
		/// Keys are ITabPage objects and values their TabPage; Hashtable.Add throws on a duplicate
		/// key, so a page can be added only once.
		/// </summary>
		protected System.Collections.Hashtable mapIPageToTabPage = new System.Collections.Hashtable();

		public TabContainer()
		{
			logger = Logger.getLogger( CLASS_NAME );
			InitializeComponent();
		}


		/// <summary>
		/// Adds the page without selecting it; the two-argument overload sets the action bars and
		/// container again.
		/// </summary>
		public void AddPage( ITabPage Page )
		{
			Page.SetActionBars( GetActionsBar() );
			Page.TabContainer = this;
			this.AddPage( Page, false );	
		}


		/// <summary>
		/// The hooks run before the tab is removed, and currentPage is cleared when it is the
		/// removed page, so ActivePage is null until another page is shown.
		/// </summary>
		public virtual void RemovePage( ITabPage Page ){
			if ( Page != null ){
				Page.BecameInvisible();
				Page.BecameDisposed();
				if ( Page == currentPage ){
					currentPage = null;
				}
			}
			Crownwood.Magic.Controls.TabPage tabPage = (Crownwood.Magic.Controls.TabPage)mapIPageToTabPage[Page];
			if ( tabPage != null ){
				m_TabCtrl.TabPages.Remove( tabPage );			
				mapIPageToTabPage.Remove( Page );
			}
		}

		public ITabPage ActivePage{
			get{return currentPage;}
		}


		/// <summary>
		/// Returns the first page with that PageType in Hashtable order, which is not insertion
		/// order, so when pages share a type the one returned is not fixed.
		/// </summary>
		public ITabPage FindPage( PageType pageType ){
			
			System.Collections.IEnumerator entries = mapIPageToTabPage.Keys.GetEnumerator();
			while ( entries.MoveNext() ){
				ITabPage tabPage = (ITabPage)entries.Current;
				if ( pageType.Equals( tabPage.PageType ) ){
					return tabPage;
				}
			}
			return null;
		}


		/// <summary>
		/// Init runs only after the tab is in the control and the map, so a page's Init can already
		/// use its TabContainer and be found by it.
		/// </summary>
		public void AddPage( ITabPage Page, bool IsActive ){			

			Page.SetActionBars( GetActionsBar() );			
			Page.TabContainer = this;

			Crownwood.Magic.Controls.TabPage tabPage = new Crownwood.Magic.Controls.TabPage(Page.Caption, Page.GetControl());
			m_TabCtrl.TabPages.Add( tabPage );
			tabPage.Tag = Page;
			mapIPageToTabPage.Add( Page, tabPage );
			if (Page.ImageIndex > -1)
			{
				tabPage.ImageIndex = Page.ImageIndex;
			}
			else{
				tabPage.ImageIndex = -1;
			}
			
			Page.Init();

			if ( IsActive ){
				m_TabCtrl.SelectedTab = tabPage;
			}

		}

		/// <summary>
		/// Detaching SelectionChanged stops the hooks from running twice for this switch; a page
		/// not in the map is ignored.
		/// </summary>
		public void ActivatePage( ITabPage newPage ){
			Crownwood.Magic.Controls.TabPage tabPage = (Crownwood.Magic.Controls.TabPage)mapIPageToTabPage[newPage];
			if ( tabPage != null ){
				m_TabCtrl.SelectionChanged -= new EventHandler( SelectionChanged );				
				if ( m_TabCtrl.SelectedTab != null && m_TabCtrl.SelectedTab.Control != null ){
					ITabPage page = (ITabPage)m_TabCtrl.SelectedTab.Control;
					page.BecameInvisible();
				}				
				m_TabCtrl.SelectedTab = tabPage;				
				newPage.BecameVisible();
				currentPage = newPage;
				m_TabCtrl.SelectionChanged += new EventHandler( SelectionChanged );	
			}	
		}

		/// <summary>
		/// index must be within TabPages; it follows the same hook and handler order as the page
		/// overload.
		/// </summary>
		public void ActivatePage( int index ){
			Crownwood.Magic.Controls.TabPage tabPage = m_TabCtrl.TabPages[index];
			m_TabCtrl.SelectionChanged -= new EventHandler( SelectionChanged );	
			if ( m_TabCtrl.SelectedTab != null && m_TabCtrl.SelectedTab.Control != null ){
					ITabPage page = (ITabPage)m_TabCtrl.SelectedTab.Control;
					page.BecameInvisible();
			}				
			m_TabCtrl.SelectedIndex = index;			
			ITabPage newPage = (ITabPage)m_TabCtrl.SelectedTab.Control;
			newPage.BecameVisible();
			currentPage = newPage;																	
			m_TabCtrl.SelectionChanged += new EventHandler( SelectionChanged );
		}

		/// <summary>
		/// Re-reads Caption and ImageIndex after a page changes them.
		/// </summary>
		public void updatePageTitle( ITabPage Page ){
			Crownwood.Magic.Controls.TabPage tabPage = (Crownwood.Magic.Controls.TabPage)mapIPageToTabPage[Page];
			if ( tabPage != null ){
				tabPage.Title = Page.Caption;
				tabPage.ImageIndex = Page.ImageIndex;
			}
		}

		public virtual ImageList ImageList
		{
			get
			{
				return m_TabCtrl.ImageList;
			}
			
			set
			{
				this.list = value;				
				m_TabCtrl.ImageList = this.list;
			}
		}		

		private void InitializeComponent()
		{
			this.m_TabCtrl = new Crownwood.Magic.Controls.TabControl();
			this.SuspendLayout();
			// 
			// m_TabCtrl	
			// 			
			this.m_TabCtrl.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiDocument;
			this.m_TabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TabCtrl.IDEPixelArea = true;
			this.m_TabCtrl.IDEPixelBorder = false;
			this.m_TabCtrl.Name = "m_TabCtrl";
			this.m_TabCtrl.Size = new System.Drawing.Size(520, 293);					
			this.m_TabCtrl.SelectionChanged += new System.EventHandler(this.SelectionChanged);
			
			// 
			// TabContainer
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_TabCtrl});
			this.Name = "TabContainer";
			this.Size = new System.Drawing.Size(520, 293);
			this.ResumeLayout(false);    
		}
		

		/// <summary>
		/// currentPage is used for the page being hidden because SelectedTab already holds the new
		/// tab when this runs.
		/// </summary>
		private void SelectionChanged( object sender, EventArgs e ){			
			if ( currentPage != null ){
				currentPage.BecameInvisible();
			}
			if ( m_TabCtrl.SelectedTab != null ){
				ITabPage newPt = (ITabPage)m_TabCtrl.SelectedTab.Control;
				newPt.BecameVisible();
				currentPage = newPt;
			}						
		}

	}
}
