using System;

using com.selrorex.logidex.plugins.core;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary>
	/// Represents an intermediate Favorite folder maintaining an childs collection.
	/// It holds Favorite assets and Favorite folders. 
	/// </summary>
	public class FavoriteFolder:IntermediateLibraryItem
	{
		/// <summary>
		/// Whether the folder is read-only
		/// </summary>
		private bool readOnly;

		/// <summary> Icon used to display the folder.</summary>
		private static /*final*/ System.String IMAGE = "favorite_asset_folder.gif";

		/// <summary>
		/// Class constructor using the default Favorite folder icon.
		/// <para/>
		/// @param title the name or label of the folder
		/// @param library the dispatcher of the library where the asset is stored
		/// </summary>
		public FavoriteFolder(System.String title, ILibraryDispatcher library):base(title, "favorite_asset_folder.gif", library)
		{
			// Folders start writable; readOnly has to be set after construction.
			initMembers();
		}

		/// <summary>
		/// Class constructor using a specified Favorite folder icon.
		/// <para/>
		/// @param title the name or label of the folder
		/// @param image the icon of the folder
		/// @param library the dispatcher of the library where the asset is stored
		/// </summary>
		public FavoriteFolder(System.String title, System.String image, ILibraryDispatcher library):base(title, image, library)
		{
			initMembers();
		}

		/// <summary>
		/// Checks whether the folder is readonly. Readonly
		/// folders are often generated automatically as root folders.
		/// </summary>
		/// <returns>True if the folder is readonly, false otherwise</returns>
		public virtual bool isReadOnly()
		{
			return readOnly;
		}

		/// <summary>
		/// Sets the folder readonly.
		/// </summary>
		/// <param name="readOnly">True if the folder is read-only</param>
		public virtual void  setReadOnly(bool readOnly)
		{
			this.readOnly = readOnly;
		}
		/// <summary>
		/// Initializes internal members.
		/// </summary>
		private void  initMembers()
		{
			readOnly = false;
		}
	}
}
