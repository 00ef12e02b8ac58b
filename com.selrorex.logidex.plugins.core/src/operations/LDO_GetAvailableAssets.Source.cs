namespace com.selrorex.logidex.plugins.core.operations
{
	public partial class LDO_GetAvailableAssets
	{
		/// <summary> Assets the user may edit, from the asset source.</summary>
		private java.util.Collection getAssetsAvailableTo()
		{
			try
			{
				return m_library.getAssetSource().getAssetsAvailableTo(m_library.getUser());
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
