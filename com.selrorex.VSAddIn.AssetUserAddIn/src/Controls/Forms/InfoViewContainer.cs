using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
    /// <summary>
    /// Summary description for InfoViewContainer.
    /// </summary>
    public abstract class InfoViewContainer : TabContainer, ITabPage
    {
        /// <summary>
        /// Shared by every instance and reassigned by each constructor; every instance gets the
        /// logger for the same class name.
        /// </summary>
        private static Logger logger;

        private static string CLASS_NAME = "InfoViewContainer";
        /**
         * ShowWarnings == true, if warning prompt boxes are to be displayed
         * ShowWarnings == false, if warning prompt boxes are not to be displayed (saves automatically).
         */
        private bool m_showWarnings = true;

    protected bool m_Dirty = false;

        protected bool m_ReadOnly = false;

        /**
         * Container of TabPages
         */
        private TabContainer m_TabContainer = null;

        protected IActionsBar m_Bar = null;

        protected int m_ImgIndex = 0;

        public abstract void LoadInfo(object obj);
        public abstract Object GetInfo();
        public abstract void Save();
        public abstract void Init();
        public abstract string Caption { get; }

        public InfoViewContainer()
            : base()
        {
            // Runs before InitializeComponent, so the logger is set before any visibility callback
            // can use it.
            logger = Logger.getLogger(CLASS_NAME);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to complete; subclasses override to block actions until their data is valid.
        /// </summary>
        public virtual bool IsComplete()
        {
            return true;
        }

        /**
         * Callback interface implementation
         * Called when ITabPage becomes the active pane, e.g. by double clicking its containing window in the Dock Panel.
         */
        public virtual void BecameVisible()
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "BecameVisible");
            }
                // Only the selected tab hears about the change. Its Control must implement
                // ITabPage, or the cast throws InvalidCastException.
                if(m_TabCtrl.SelectedTab != null)
                {
                    ITabPage page = (ITabPage) m_TabCtrl.SelectedTab.Control;
                    page.BecameVisible();
                }
            
                if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "BecameVisible");
            }
        }

        /**
         * Callback interface implementation
         * Called when ITabPage is no longer the active pane.
         */
        public virtual void BecameInvisible()
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "BecameInvisible");
            }
                // Passes the change on to the selected page before the toolbar is cleared, so the
                // page can still reach the toolbar while it reacts.
                if (m_TabCtrl.SelectedTab != null)
                {
                    ITabPage page = (ITabPage) m_TabCtrl.SelectedTab.Control;
                    page.BecameInvisible();
                }

            // Throws NullReferenceException if SetActionBars was never called, because
            // GetActionsBar returns m_Bar unchanged.
            GetActionsBar().GetContainerToolBar().Clear();

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "BecameInvisible");
            }

        }

        /**
         * Callback interface implementation
         * This method is called then the page is not populated by xml. Any container specific cleanup goes here.
         */
        public virtual void BecameDisposed()
        {
        }

        /**
         * Returns due to no separate page.
         */
        public virtual Control GetControl()
        {
            // The container is its own page, so callers get this control and not a separate child.
            return this;
        }

        /**
         * Sets action bar
         * @see IActionPage.setActionBars(....);
         */
        public virtual void SetActionBars(IActionsBar bar)
        {
            m_Bar = bar;
        }

        /**
         * Sets the active TabPage for the given PageType
         */
        public virtual void setActiveTab(PageType PageType)
        {	
            // Walks the keys of the page map and activates the first page whose PageType matches.
            // If nothing matches, nothing happens.
            System.Collections.IEnumerator it = mapIPageToTabPage.Keys.GetEnumerator();
            while( it.MoveNext())
            {
                ITabPage tabPage = (ITabPage)it.Current;
	
                if(tabPage.PageType.Equals( PageType))
                {
                    this.ActivatePage( tabPage);
                    // Stops at the first match, so with duplicate page types the winner depends on
                    // the map's enumeration order.
                    break;
                }
            }
        }



        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TabCtrl.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiBox;
            this.m_TabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabCtrl.IDEPixelArea = true;
            this.m_TabCtrl.IDEPixelBorder = true;
            this.m_TabCtrl.Name = "m_TabCtrl";
            this.m_TabCtrl.Size = new System.Drawing.Size(528, 320);
            this.m_TabCtrl.TabIndex = 2;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_TabCtrl });
            this.Name = "InfoViewContainer";
            this.Size = new System.Drawing.Size(528, 320);
            this.ResumeLayout(false);

        }
        #endregion

        public virtual bool ShowWarnings
        {
            get
            {
                return m_showWarnings;
            }
            set
            {
                m_showWarnings = value;
            }
        }

        public virtual bool Dirty
        {
            get
            {
                return m_Dirty;
            }
            set
            {
                m_Dirty = value;
            }
        }

        public virtual bool ReadOnly
        {
            get
            {
                return m_ReadOnly;
            }
            set
            {
                m_ReadOnly = value;
            }
        }

        /**
         * Container of TabPages
         */
        public virtual TabContainer TabContainer
        {
            get
            {
                return m_TabContainer;
            }
            set
            {
                m_TabContainer = value;
            }
        }

        public virtual int ImageIndex
        {
            get
            {
                return m_ImgIndex;
            }
            set
            {
                m_ImgIndex = value;
            }
        }


        /// <summary>
        /// Recomputed through GetInfo on every read and not cached.
        /// </summary>
        public virtual object InfoObject
        {
            get
            {
                return GetInfo();
            }
        }

        public virtual string ID
        {
            get
            {
                // A null ID means this container has no identity of its own among pages.
                return null;
            }
        }

        public virtual PageType PageType
        {
            get
            {
                // Containers always report NA_PAGE, so setActiveTab on a parent never selects a
                // container by type unless a subclass overrides this.
                return PageType.NA_PAGE;
            }
        }


/**
 * Caller can implement his actionsbar as long as this method is overloaded as public
 * since the ActionsInfo class has to be accessible.
 */
protected override IActionsBar GetActionsBar()
{
    // Returns whatever SetActionBars stored, which may be null.
    return m_Bar;
}


    }
}
