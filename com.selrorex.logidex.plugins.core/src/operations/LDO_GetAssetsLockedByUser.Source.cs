namespace com.selrorex.logidex.plugins.core.operations
{
	public partial class LDO_GetAssetsLockedByUser
	{
		/// <summary> Assets the user has locked, from the asset source.</summary>
		private java.util.Collection getAssetsLockedBy()
		{
			try
			{
				return m_library.getAssetSource().getAssetsLockedBy(m_library.getUser());
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
