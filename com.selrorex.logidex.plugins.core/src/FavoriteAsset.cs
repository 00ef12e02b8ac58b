using System;
using com.selrorex.logidex.plugins.core;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary>
	/// Represents a favorite asset for a library item.
	/// This class represents an item which is used in the favorite view
	/// of the favorites plugin. Such an item is shown in a list
	/// asset found by the searchresult. The encapsuled assetID
	/// is used to get the asset from the LibraryDispatcher while
	/// the assetName and assetVersion is used to display the name
	/// of the asset with its version in the graphic list presentation.
	/// </summary>
	public class FavoriteAsset:DefaultAssetIdentifierWrapper, ILibraryItem
	{
		/// <summary>Title of the favorite</summary>
		private System.String assetName;
		/// <summary>Version of the favorite</summary>
		private System.String assetVersion;
		/// <summary>
		/// urn of the asset.
		/// </summary>
		private System.String assetURN;
		/// <summary>Whether asset is valid or not</summary>
		private bool valid;

		/// <summary>Icon used for valid favorites</summary>
		private static /*final*/ System.String IMAGE = "asset_fav.gif";
		/// <summary>Icon used for invalid favorites (no asset found in library with the given URN)</summary>
		private static /*final*/ System.String IMAGE_WARNING = "asset_fav_warning.gif";

		/// <summary>
		/// Class constructor.
		/// <para/>
		/// @param name the title of the favorite
		/// @param version the version of the favorite asset
		/// @param assetURN the URN of the asset. Used when the user wants to use the remove functionality.
		/// @param assetID the reference to the asset object
		/// @param library the dispatcher of the library where the asset is stored
		/// </summary>
		public FavoriteAsset(System.String assetName, System.String assetVersion, System.String assetURN, System.String assetId, ILibraryDispatcher library)
            : base(assetURN, assetId, library)
		{
			// initMembers sets the URN to "" and valid to true before the constructor arguments
			// are applied, so a new favorite starts valid.
			initMembers();
			this.assetName = assetName;
			this.assetVersion = assetVersion;
			this.assetURN = assetURN;
		}

		/// <summary>
		/// Returns the icon shown in the GUI.
		/// <para/>
		/// @return the favorite icon, or the warning icon if the asset is not valid
		/// </summary>
		public virtual System.String getDisplayImage()
		{
			// Invalid favorites, such as one with no asset found in the library for its URN, get
			// the warning icon.
			return (isValid()? "asset_fav.gif":"asset_fav_warning.gif");
		}

		/// <summary>
		/// Returns the title shown in the GUI.
		/// The titles consists of the asset name and the version.
		/// <para/>
		/// @return the display title of the favorite asset
		/// </summary>
		public virtual System.String getDisplayTitle()
		{
			return this.assetName + " " + this.assetVersion;
		}

		public virtual System.String getAssetURN()
		{
			return assetURN;
		}

		/// <summary>
		/// Returns the name of the asset.
		/// </summary>
		/// <returns> the name of the asset.</returns>
		public virtual System.String getName()
		{
			return assetName;
		}

		/// <summary>
		/// Returns the version of the asset.
		/// </summary>
		/// <returns> the asset version.</returns>
		public virtual System.String getVersion()
		{
			return assetVersion;
		}

		public override bool Equals(System.Object obj)
		{
			if (!(obj is FavoriteAsset))
			{
				return false;
			}
			// Equality depends only on the URN, so the same asset in different libraries or
			// folders counts as equal.
			return this.getAssetURN().Equals(((FavoriteAsset) obj).getAssetURN());
		}

		/// <summary>
		/// Sets a library dispatcher.
		/// </summary>
		/// <param name="library"> the library dispatcher to use. </param>
		public virtual void  setLibrary(ILibraryDispatcher library)
		{
			libraryDispatcher = library;
		}

		/// <summary>
		/// Sets the validity of the asset.
		/// When this flag is is true this asset was found in the library.
		/// </summary>
		/// <param name="valid"> True if valid </param>
		public virtual void  setValid(bool valid)
		{
			this.valid = valid;
		}

		/// <summary>
		/// Checks whether the asset is valid for use.
		/// </summary>
		/// <returns> true if found in library, false otherwise </returns>
		public virtual bool isValid()
		{
			return valid;
		}

		/// <returns> A string representation of the object.</returns>
		public override System.String ToString()
		{
			return getDisplayTitle();
		}

		/// <summary>
		/// Initializes internal members.
		/// </summary>
		private void  initMembers()
		{
			assetURN = "";
			valid = true;
		}

        /// <summary>
        /// The copy shares the library dispatcher and keeps the URN, name, version and id, but its
        /// valid flag is reset to true.
        /// </summary>
        public virtual FavoriteAsset copy()
		{
			// no clone implemented in defaultassetwrapper
			return new FavoriteAsset(this.getName(), this.getVersion(), this.getAssetURN(), getId(), libraryDispatcher);
		}
	}
}
