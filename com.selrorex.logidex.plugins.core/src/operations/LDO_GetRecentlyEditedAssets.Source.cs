namespace com.selrorex.logidex.plugins.core.operations
{
	public partial class LDO_GetRecentlyEditedAssets
	{
		/// <summary> Incomplete assets, from the asset source.</summary>
		private java.util.Collection getIncompleteAssets()
		{
			try
			{
				return m_library.getAssetSource().getIncompleteAssets(m_library.getUser());
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}

		/// <summary> Assets the user has changed, from the asset source.</summary>
		private java.util.Collection getAssetsChangedBy()
		{
			try
			{
				return m_library.getAssetSource().getAssetsChangedBy(m_library.getUser());
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
