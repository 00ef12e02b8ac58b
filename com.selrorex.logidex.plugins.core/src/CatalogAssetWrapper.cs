using System;
using com.selrorex.external.assetsource;

namespace com.selrorex.logidex.plugins.core {
	
	/// <summary>
	/// Tree data object for one asset in a catalog folder, carrying the folder type it was added
	/// under.
	/// </summary>
	public class CatalogAssetWrapper : DefaultAssetIdentifierWrapper, ILibraryItem {
		
		/** The AssetIdentifier */
		public AssetIdentifier m_assetIdentifier;
		/** The URN External represendation of the loaded Asset */
		public String m_URN;
		
		/** A type of asset.This type signifies this asset is locked by the user*/
		public const int TYPE_LOCKED=0;
		
		/** A type of asset.This type signifies this asset was recently edited (might not still be locked)*/
		public const int TYPE_EDITED=1;
		
		/** A type of asset.This type signifies this asset is available to the user*/
		public const int TYPE_AVAILABLE=2;

		/** Image of the this type of asset */
		private static string IMAGE;
	
		private int m_type;

		/// <summary>
		/// The asset ID is passed to the base wrapper, and getId reads it back from the identifier,
		/// so both agree.
		/// </summary>
		public CatalogAssetWrapper(AssetIdentifier assetIdentifier, ILibraryDispatcher libraryDispatcher) : base(null, assetIdentifier.getAssetId(), libraryDispatcher) {
			// The URN stays empty until setURN is called, and getURN returns that empty value.
			m_URN = "";
			// Defaults to locked until CatalogFolder.addAsset sets the folder's type.
			m_type = TYPE_LOCKED;
			m_assetIdentifier = assetIdentifier;
		}

		public virtual void setType(int type) {
			m_type = type;
		}
		public virtual int getType() {
			return m_type;
		}
		public virtual String getDisplayTitle() {
			return m_assetIdentifier.getAssetName() + " " +  m_assetIdentifier.getAssetVersion();
		}

		/**
		 * Returns the AssetIdentifier in this wrapper.
		 * @return AssetIdentifier
		 */
		public virtual AssetIdentifier getAssetIdentifier() {
			return m_assetIdentifier;
		}

		/**
		 * Sets the Library.
		 */
		public virtual void setLibrary(ILibraryDispatcher library) {
			libraryDispatcher = library;
		}

		public virtual String getDisplayImage() {
			return "asset.gif";
		}
		
		public override String getURN() {
			return m_URN;
		}
		public virtual void setURN(String urn) {
			m_URN = urn;
		}

		public override String getId() {
			return m_assetIdentifier.getAssetId();
		}
	} 
}
