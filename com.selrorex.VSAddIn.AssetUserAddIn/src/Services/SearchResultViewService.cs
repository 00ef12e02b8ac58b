/*
 * Exposes the search result tool window as a view service; each method looks the window up with
 * open and acts only when its control exists.
 */
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class SearchResultViewService : ViewService, com.selrorex.logidex.plugins.core.services.ISearchResultViewService
	{
		public new string getId()
		{
			return ServicesConstants.ISearchResultViewService_ID;
		}

		public override string getViewID()
		{
			return FrameworkObj.constSearchResultCtrlGuid;
		}

		public SearchResultViewService(FrameworkObj framework):base()
		{
			m_framework = framework;
		}

		/// <summary>
		/// clear and clearSearchResult do the same work.
		/// </summary>
		public void clear()
		{
            open();

            if (null != m_windowControl)
            {
                SearchResultCtrl viewCtrl = (SearchResultCtrl)m_windowControl;
                viewCtrl.clear();
            }

        }

		public void clearSearchResult()
		{
			open();
			if(null != m_windowControl)
			{
				SearchResultCtrl viewCtrl = (SearchResultCtrl)m_windowControl;
				viewCtrl.clear();
			}
		}

        /// <summary>
        /// The result is cast to the concrete SearchResult type, so any other ISearchResult
        /// implementation throws an InvalidCastException.
        /// </summary>
        public void setSearchResult(com.selrorex.logidex.plugins.core.ISearchResult result)
        {
			open();
			if(null != m_windowControl)
			{
				SearchResultCtrl srCtrl = (SearchResultCtrl)m_windowControl;
				srCtrl.PopulateAssetSearchResult((com.selrorex.logidex.plugins.core.SearchResult) result);
			}

        }

	}
}
