/*
 * Shows one standard query in a tab made of a general page, a classification page, an
 * attached-assets page and a history page, with Save and Run buttons on the toolbar. The history
 * page is added only when the active library is not anonymous. LoadInfo stores the query and
 * re-registers the validation handlers and a library listener. It then starts a background thread
 * per page, and each thread calls that page's LoadInfo back on the UI thread through Invoke.
 * Validation changes on the general and classification pages update the buttons through
 * UpdateButtonState. Save saves every page and then writes the query to the library unless the
 * project user is anonymous.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using com.selrorex.external;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn;
using com.selrorex.VSAddIn.AssetUserAddIn.Actions;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Pages;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	public class QueryInfoTabCtrl : InfoViewContainer
	{
		/// <summary>
		/// Name of the toolbar group that BecameVisible creates and fills with the Save and Run
		/// buttons.
		/// </summary>
		public static readonly string MAIN_GROUP = "QueryInfoGroup";
		/// <summary>
		/// Set by the constructor and replaced by each LoadInfo call; it is passed to every page's
		/// LoadInfo and returned by GetInfo.
		/// </summary>
		private Object m_InfoObj;
		private FrameworkObj m_framework;
		/// <summary>
		/// Added to the query's library at the end of LoadInfo and removed in BecameDisposed; it
		/// reacts only to renames of this query.
		/// </summary>
		private LibraryListener m_libraryListener;

		#region Page and Button controls instance variables
		#region Buttons
		private LLToolBarButton m_btSave = new LLToolBarButton();
		private LLToolBarButton m_btRun = new LLToolBarButton();
		#endregion Buttons
		#region Pages
		private AQ_GeneralPage m_AQ_GeneralPage = new AQ_GeneralPage();
		private Q_ClassificationPage m_Q_ClassificationPage = new Q_ClassificationPage();
		private Q_AttachedAssetsPage m_Q_AttachedAssetsPage = new Q_AttachedAssetsPage();
		/// <summary>
		/// Stays null unless Init creates it, so every use checks for null first.
		/// </summary>
		private Q_HistoryPage m_Q_HistoryPage = null;
		#endregion Pages
		#endregion Page and Button controls

		public QueryInfoTabCtrl(StandardQueryWrapper StandardQuery)
		{
			m_framework = FrameworkObj.getInstance();
			m_InfoObj = StandardQuery;

			m_btSave.ImageIndex = IconManager.getImageNum("save.gif");
			m_btSave.ToolTipText = "Save Query";
			m_btRun.ImageIndex = IconManager.getImageNum("run.gif");
			m_btRun.ToolTipText = "Run Query";

			ImageIndex = TreeViewIconManager.getImageNum("query.gif");

			m_Q_ClassificationPage.NeedValidation = true;

			m_libraryListener = new LibraryListener(this);
		}

		private bool m_showWarnings = true;
		public override bool ShowWarnings
		{
			get { return base.ShowWarnings; }
			// Passes the flag to each page, including the history page when it exists, then
			// recomputes the tab icon; updateTitleImage does nothing while warnings are off.
			set 
			{
				base.ShowWarnings = value;
				this.m_AQ_GeneralPage.ShowWarnings = value;
				this.m_Q_ClassificationPage.ShowWarnings = value;
				this.m_Q_AttachedAssetsPage.ShowWarnings = value;
				if (this.m_Q_HistoryPage != null)
					this.m_Q_HistoryPage.ShowWarnings = value;
				updateTitleImage();
			}
		}

		public void addAsset(SelectedAsset selectAsset)
		{
			// The attached-assets page is activated first, so adding an asset also brings that
			// page forward.
			ActivatePage((ITabPage)this.m_Q_AttachedAssetsPage);
			this.m_Q_AttachedAssetsPage.addAsset(selectAsset);
		}

		public void removeAsset(SelectedAsset selectAsset)
		{
			this.m_Q_AttachedAssetsPage.removeAsset(selectAsset);
		}

		public override void Init() 
		{ 
			AddPage(this.m_AQ_GeneralPage);
			AddPage(this.m_Q_ClassificationPage);
			AddPage(this.m_Q_AttachedAssetsPage);

			// This checks the framework's active library, while the other anonymity checks use the
			// project user of the query's own library.
			if (!this.m_framework.getActiveLibrary().isAnonymous())
			{
				m_Q_HistoryPage = new Q_HistoryPage();
				AddPage(m_Q_HistoryPage);
			}
		}

		public override void BecameDisposed()
		{
			// Anonymous users' queries are deleted from the library when the tab goes away; Save
			// never writes them with updateStandardQuery.
			if (Query.getLibrary().getProjectUser().isAnonymous())
			{
				Query.getLibrary().deleteAssetQuery(Query.getURN());
			}
			Query.getLibrary().removeLibraryDispatcherListener(this.m_libraryListener);
		}

		public override void BecameVisible() 
		{ 
			base.m_Bar.GetContainerToolBar().AppendGroup(MAIN_GROUP);
			// Anonymous users get no Save button and a read-only tab, but Run is still appended
			// below.
			if(!Query.getLibrary().getProjectUser().isAnonymous())
			{
				// Only append the toolbar item, if we are NOT an anonymous user!
				base.m_Bar.GetContainerToolBar().AppendToGroup(MAIN_GROUP, this.m_btSave);
				this.m_btSave.Enabled = Dirty;
			}
			else
			{
				ReadOnly = true;
			}

			base.m_Bar.GetContainerToolBar().AppendToGroup(MAIN_GROUP, this.m_btRun);
			// Subscribed each time the tab becomes visible and removed in BecameInvisible; if this
			// pairing breaks, clicks on the shared toolbar are handled more than once.
			base.m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler(OnButtonClick);
			base.BecameVisible();
			// Runs after the Dirty-based enable above and can disable Save again when a page has a
			// validation error.
			UpdateButtonState();
		}

		public override void BecameInvisible() 
		{ 
			base.m_Bar.GetContainerToolBar().ToolBar.ButtonClick -= new LLToolBarButtonClickEventHandler(OnButtonClick);
			base.BecameInvisible();
		}

		private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(m_btSave))
			{
				m_btSave.Focus();
				Save();
			}
			else if(e.Button.Equals(m_btRun))
			{ 
				m_btRun.Focus();
				// The query is selected in the library viewer, and the run action is bound to the
				// tool window opened or created by this id. Anonymous users get a Save first,
				// which only saves the pages and clears Dirty.
				this.Query.getLibrary().getViewer().genericSelection(this.Query.getURN());
				RunQueryAction Action = new RunQueryAction();
				InfoViewCtrl fwControl = (InfoViewCtrl) this.m_framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
				Action.Init(fwControl);
				if(this.Query.getLibrary().getProjectUser().isAnonymous())
				{
					Save();
				}
				Action.Run();
				updateTitleImage();
			}
		}

		public override bool Dirty
		{
			get { return base.Dirty; }
			set
			{
				// Only a real change re-syncs the pages, the Save button and the title, so setting
				// the same value again does nothing.
				if(this.Dirty != value)
				{
					base.Dirty = value;
					m_AQ_GeneralPage.Dirty = value;
					m_Q_ClassificationPage.Dirty = value;
					// setting Dirty flag causes validation
					m_AQ_GeneralPage.Dirty = value;

					m_btSave.Enabled = this.Dirty;

					// update Page Title and dirty (*) in it
					this.TabContainer.updatePageTitle(this);
				}
			}
		}

		private void updateTitleImage()
		{
			if (Query == null) return;
			if (!ShowWarnings) return;
			// A spec change counts only when assets are attached. For example, a changed spec with
			// 2 assets plus a subscription gives "query_warning_alert.gif", and neither condition
			// gives "query.gif".
			bool needsUpdate = Query.isSpecificationChanged() && Query.getAttachedAssets().size() > 0;
			bool hasAlert = Query.isSubscribed();
			string newQueryImageName = "query" + (needsUpdate ? "_warning" : "") + (hasAlert ? "_alert" : "") + ".gif";
			int newImage =TreeViewIconManager.getImageNum(newQueryImageName);
			// The title is refreshed only when the icon index actually changes.
			if (ImageIndex != newImage)
			{
				this.ImageIndex = newImage;
				this.TabContainer.updatePageTitle(this);
			}
		}

		private delegate void LoadDataInvoker();

		/// <summary>
		/// Separate function to do the load and the only reference to the delegate so we can make it asyncronous
		/// </summary>
		private void _LoadGeneral()
		{
			this.m_AQ_GeneralPage.LoadInfo(m_InfoObj);
		}

		private void LoadGeneral()
		{ 
			// Invoke blocks this background thread until _LoadGeneral has run on the control's UI
			// thread, so the page itself is always loaded on the UI thread.
			Invoke(new LoadDataInvoker(_LoadGeneral));
		}

		private void _LoadClassifiers()
		{
			this.m_Q_ClassificationPage.LoadInfo(m_InfoObj);
		}

		private void LoadClassifiers()
		{
			Invoke(new LoadDataInvoker(this._LoadClassifiers));
		}

		private void _LoadAttachedAssets()
		{
			this.m_Q_AttachedAssetsPage.LoadInfo(m_InfoObj);
		}

		private void LoadAttachedAssets()
		{
			Invoke(new LoadDataInvoker(this._LoadAttachedAssets));
		}

		private void _LoadHistory()
		{
			this.m_Q_HistoryPage.LoadInfo(m_InfoObj);
		}

		private void LoadHistory()
		{
			Invoke(new LoadDataInvoker(this._LoadHistory));
		}

		/// <summary>
		/// WARNING!  the LoadInfo paramater for each of the pages MUST BE EXACTLY the same as we
		/// pass in to the InfoController.  DO NOT refactor the parameter, otherwise you will see 
		/// exceptions for invoking the control later.
		/// </summary>
		public override void LoadInfo(object obj) 
		{ 
			Thread[] threads;

			this.m_InfoObj = obj;

			// Removing before adding, here and for the validation handlers below, keeps exactly
			// one registration when LoadInfo is called repeatedly.
			Query.getLibrary().removeLibraryDispatcherListener(m_libraryListener);

			m_AQ_GeneralPage.OnValidationStateChange		-= new AQ_GeneralPage.ValidationStateHandler(OnValidationState);
			m_Q_ClassificationPage.OnValidationStateChange	-= new Q_ClassificationPage.ValidationStateHandler(OnValidationState);
			m_AQ_GeneralPage.OnValidationStateChange		+= new AQ_GeneralPage.ValidationStateHandler(OnValidationState);
			m_Q_ClassificationPage.OnValidationStateChange	+= new Q_ClassificationPage.ValidationStateHandler(OnValidationState);

			// preload pages in separate threads, then switch to main thread for instantiation
			threads = new Thread[4];
			/* General                 */ 
			threads[0] = new Thread(new ThreadStart(LoadGeneral));
			// Background threads do not keep the process alive if it exits before loading
			// finishes.
			threads[0].IsBackground = true;
			/* Classification clfs     */ 
			threads[1] = new Thread(new ThreadStart(LoadClassifiers));
			threads[1].IsBackground = true;
			/* Attached assets         */ 
			threads[2] = new Thread(new ThreadStart(LoadAttachedAssets));
			threads[2].IsBackground = true;
			// Slot 3 stays null when there is no history page, and the start loop skips null
			// slots.
			if (m_Q_HistoryPage != null)
			{
				threads[3] = new Thread(new ThreadStart(LoadHistory));
				threads[3].IsBackground = true;
			}

			foreach (Thread thread in threads)
				if (thread != null) thread.Start();

			// Runs without waiting for the page threads, since it reads only the query and not the
			// pages.
			updateTitleImage();

			Query.getLibrary().addLibraryDispatcherListener(m_libraryListener);
		}

		private void OnValidationState(ValidationState vs)
		{
			UpdateButtonState();
		}

		private void UpdateButtonState()
		{
			// Until both pages have loaded their info, the buttons keep their previous state.
			if (m_AQ_GeneralPage.GetInfo() == null ||
				m_Q_ClassificationPage.GetInfo() == null)
				return;

			ValidationState vs;
			bool save = Dirty;
			bool run = true;
			// For anonymous users, validation errors are ignored: Save follows Dirty and Run stays
			// enabled.
			if(!Query.getLibrary().getProjectUser().isAnonymous())
			{
				vs = this.m_AQ_GeneralPage.GetValidationState();
				if (vs != null && vs.getStatus() == ValidationState.ERROR)
				{
					save = false;
					run = false;
				}
				vs = this.m_Q_ClassificationPage.GetValidationState();
				if (vs != null && vs.getStatus() == ValidationState.ERROR)
				{
					save = false;
					run = false;
				}
			}

			// Whole page cannot be completed.
			this.m_btSave.Enabled = save;
			this.m_btRun.Enabled = run;
		}

		public override System.Object GetInfo() 
		{ 
			return m_InfoObj;
		}

		/// <summary>
		/// Unlike UpdateButtonState, this checks validation regardless of anonymity; a missing
		/// state counts as no error.
		/// </summary>
		public override bool IsComplete() 
		{
			ValidationState vs;

			// Check General Page because we always need a name.
			vs = this.m_AQ_GeneralPage.GetValidationState();
			if (vs != null && vs.getStatus() == ValidationState.ERROR)
				return false;

			// Check whether our classification tree is valid
			vs = this.m_Q_ClassificationPage.GetValidationState();
			if (vs != null && vs.getStatus() == ValidationState.ERROR)
				return false;
			return true;
		}

		public override void Save() 
		{
			// The pages are saved every time, but the library write below happens only when the
			// tab is Dirty.
			this.m_AQ_GeneralPage.Save();

			this.m_Q_ClassificationPage.Save();
			this.m_Q_AttachedAssetsPage.Save();
			if (this.m_Q_HistoryPage != null)
				this.m_Q_HistoryPage.Save();

			if (Dirty)
			{
				ILibraryDispatcher library = this.Query.getLibrary();
				try
				{
					// For anonymous users, Dirty is cleared without writing anything to the
					// library.
					if (!library.getProjectUser().isAnonymous())
					{
						// Only try to save the updated query, if we are NOT an anonymous user!
						library.updateStandardQuery(Query);
					}
					// set flags
					Dirty = false;
					updateTitleImage();
				}
				catch (DuplicateException)
				{
					// A duplicate name leaves Dirty set, so Save stays enabled for a retry; the
					// title and message bar are refreshed on every path.
					MessageBox.Show("Asset Query with name '" + Query.getName() 
						+ "' already exists. Please, enter other name.");
				}
				catch (Exception err)
				{
					MessageBox.Show(err.Message);
				}

				// update Page Title dirty (*) in it
				this.TabContainer.updatePageTitle(this);

				// Set correct warning color, if shown.
				this.m_AQ_GeneralPage.UpdateMessageBar();
			}
		}

		public override string Caption
		{
			// A dirty query named "Q1" gives "*Q1", and no query gives an empty caption.
			get { return (Query != null) ? (Dirty ? "*" : "") + Query.getAssetQueryIdentifier().getName() : ""; }
		}

		public StandardQueryWrapper Query 
		{ 
			get { return (StandardQueryWrapper)InfoObject; } 
		}

		public override string ID 
		{ 
			// The URN identifies the tab, or an empty string is used when there is no query.
			get { return (Query == null) ? "" : Query.getURN(); }
		}

		public override PageType PageType
		{
			get { return PageType.ASSET_QUERY_PAGE; }
		}

		#region Event Handlers
		/// <summary>
		/// Callback from LibraryDispatcherEvent registered in the library
		/// Should only handle changes that are made live as a result of a rename by updating the page
		/// at this time.
		/// </summary>
		private void handleQueryRenamed()
		{ 
			this.TabContainer.updatePageTitle(this);
		}

		#region Listeners
		private class LibraryListener : LibraryDispatcherEventAdapter
		{
			private QueryInfoTabCtrl control;
			public LibraryListener(QueryInfoTabCtrl page)
			{
				control = page;
			}

			public override void queryRenamed(LibraryDispatcherEvent ev)
			{
				// The event source is cast to a query identifier, and renames of any other query
				// are ignored by comparing URNs.
				AssetQueryIdentifier aqi = (com.selrorex.external.library.AssetQueryIdentifier) ev.getSource();
				if (aqi.getURN().Equals(control.Query.getAssetQuery().getURN()))
				{
					control.handleQueryRenamed();
				}
			}
		}
		#endregion Listeners
		#endregion Event Handlers
	}
}
