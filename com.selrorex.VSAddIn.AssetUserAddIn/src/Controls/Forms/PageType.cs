namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	/// <summary>
	/// The kind of an information page, or the tab of a page to activate.
	/// </summary>
	public enum PageType
	{
		NA_PAGE,
		ASSET_PAGE,
		ASSET_EDIT_PAGE,
		ASSET_EDIT_RELASSET,
		ASSET_QUERY_PAGE,
		MBS_QUERY_PAGE,
		QUERY_PAGE_TAB_ATTACHED_ASSETS,
		MB_QUERY_PAGE_TAB_ATTACHED_ASSETS,
		MB_QUERY_PAGE_TAB_FUNCTIONS
	}
}
