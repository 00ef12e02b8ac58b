namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// The search-result window that shows IViewPage pages.
	/// </summary>
	public interface IView
	{
		void refreshPageHeader(IViewPage page);
		void SavePage(IViewPage page);
		void ActivatePage(IViewPage page);
		void RemovePage(IViewPage page);
		void clear();
	}
}
