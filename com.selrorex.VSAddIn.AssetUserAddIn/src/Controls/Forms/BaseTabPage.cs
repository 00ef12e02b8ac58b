/*
 * Default ITabPage implementation for pages hosted by a TabContainer: it keeps the page flags, the
 * image index, the action bar and an info object in fields, and leaves the lifecycle hooks empty
 * for subclasses to override. When a page is added, TabContainer fills in TabContainer and the
 * action bar, then calls Init.
 */
using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{		
	  
	public class BaseTabPage : ScalableControl, ITabPage
	{
		private object m_InfoObj = null;
		protected bool m_ReadOnly = false;
		protected bool m_Dirty = false;
		protected bool m_EditMode = false;	
		protected IActionsBar m_Bar;
		protected TabContainer m_TabContainer = null; //This is a link to the container that manages the tabs
		private bool m_showWarnings = true;
		/// <summary>
		/// -1 means no image; TabContainer.AddPage copies only indexes above -1 to the tab.
		/// </summary>
		private int m_ImgIndex = -1;

		public BaseTabPage()
		{
		
		}

		public virtual bool ShowWarnings
		{
			get{ return m_showWarnings; }
			set{ m_showWarnings = value; }
		}

		public virtual String Caption{
			get{ return "NO_NAME"; }
		}

		public int ImageIndex
		{
			get{ return m_ImgIndex; }
			set{ m_ImgIndex = value; }
		}

		public virtual bool Dirty{
			get { return m_Dirty; }
			set { m_Dirty = value; }
		}

		public virtual bool ReadOnly{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; }
		}


		public virtual TabContainer TabContainer{
			get { return m_TabContainer; }
			set { m_TabContainer = value; }
		}

		public virtual bool EditMode{
			get { return m_EditMode; }
			set { m_EditMode = value; }
		}


		public virtual string ID{
			get { return null; }
		}

		public virtual PageType PageType{
			get { return PageType.NA_PAGE; }
		}

		/// <summary>
		/// TabContainer places this control in a tab and later casts the tab's control back to
		/// ITabPage, so an override returning another control must also implement ITabPage.
		/// </summary>
		public virtual System.Windows.Forms.Control GetControl()
		{
			return this;
		}
	
		/// <summary>
		/// Only stores the object; GetInfo hands it back unchanged.
		/// </summary>
		public virtual void LoadInfo( Object obj ){
			m_InfoObj = obj;
		}

		public virtual Object GetInfo(){
			return m_InfoObj;
		}


		public virtual void Save(){}

		public virtual void SetActionBars( IActionsBar bar ){
			m_Bar = bar;
		}

		public virtual void BecameVisible(){}

		public virtual void BecameDisposed(){}

		public virtual void BecameInvisible(){}

		public virtual void Init(){}

		public virtual void setActiveTab(PageType PageType){}

		public virtual bool IsComplete()
		{
			return true;
		}
	}
}
