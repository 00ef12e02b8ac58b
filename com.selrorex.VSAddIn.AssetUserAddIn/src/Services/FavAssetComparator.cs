using System;
using System.Collections;

using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	/// <summary>
	/// Sorts favorites with folders before assets, read-only folders last, then by display title.
	/// </summary>
	public class FavAssetComparator : IComparer
	{
		public FavAssetComparator()
		{
		}

		int IComparer.Compare( Object o1, Object o2 )
		{
			Node n1 = (Node)o1;
			Node n2 = (Node)o2;
			bool isFolder1 = n1.Tag is FavoriteFolder;
			bool isFolder2 = n2.Tag is FavoriteFolder;
			// make the folders group to the top
			if ( isFolder1 && !isFolder2 ) {
				return -1;
			} else if ( isFolder2 && !isFolder1 ) {
				return 1;
			} else if ( !isFolder1 && !isFolder2 ) {
				// compare them by name as they are both the same now
				FavoriteAsset t1 = (FavoriteAsset)n1.Tag;
				FavoriteAsset t2 = (FavoriteAsset)n2.Tag;
				return String.Compare(t1.getDisplayTitle(), t2.getDisplayTitle());
			} else if ( isFolder1 && isFolder2 ) {
				FavoriteFolder f1 = (FavoriteFolder)n1.Tag;
				FavoriteFolder f2 = (FavoriteFolder)n2.Tag;
				// Read-only folders go after writable ones; folders of the same kind are
				// ordered by title.
				if(f1.isReadOnly() && !f2.isReadOnly()) {
					return 1;
				}
				if(f2.isReadOnly() && !f1.isReadOnly()) {
					return -1;
				}
				return String.Compare(f1.getDisplayTitle(), f2.getDisplayTitle());
			}
			return 0;
		}
	}
}
