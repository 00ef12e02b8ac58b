/*
 * Represents an acquired asset as a favorite entry that is shown with its own fixed icon and
 * compared by asset URN.
 */
namespace com.selrorex.logidex.plugins.core
{
	using com.ms.vjsharp.cor;
	using PropertyAttributes = System.Reflection.PropertyAttributes;
	using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using AssetLicense = com.selrorex.external.library.AssetLicense;

	public class AcquiredAsset : FavoriteAsset
	{
		[JavaFlags(26)]
		private static new string IMAGE;

		public AcquiredAsset(string assetName, string assetVersion, string assetURN, string assetId, ILibraryDispatcher library) : base(assetName, assetVersion, assetURN, assetId, library)
		{
		}

		/// <summary>
		/// Only another AcquiredAsset can be equal. Two of them are equal when their asset URNs
		/// match by StringImpl.equals, whatever their names, versions or IDs.
		/// </summary>
		public override bool Equals(object obj)
		{
			AcquiredAsset acquiredAsset;
			string assetURN;
			if (!(obj is AcquiredAsset))
			{
				return false;
			}
			assetURN = base.getAssetURN();
			acquiredAsset = (AcquiredAsset)obj;
			return StringImpl.equals(assetURN, acquiredAsset.getAssetURN());
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public override string getDisplayImage()
		{
			// Returns the same image name for every acquired asset, whatever its state.
			return "acquired_asset.gif";
		}
	}
}
