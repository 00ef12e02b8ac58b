/*
 * Tree folder item that stores an optional icon file name and falls back to node.gif when none was
 * given; title and library go to the base class.
 */
using System;

namespace com.selrorex.logidex.plugins.core
{
	public class AssetTreeFolderItem:IntermediateLibraryItem
	{
		public AssetTreeFolderItem(System.String title):base(title)
		{
		}
		
		public AssetTreeFolderItem(System.String title, ILibraryDispatcher library):base(title, library)
		{
		}
		
		public AssetTreeFolderItem(System.String title, ILibraryDispatcher library, System.String imageName):base(title, library)
		{
			
			this.imageName = imageName;
		}
		
		/// <returns> name of the icon file</returns>
		override public System.String getDisplayImage()
		{
			
			// imageName stays null unless the third constructor or setDisplayImage supplied one;
			// setting it back to null restores the default.
			if (imageName == null)
				return "node.gif";
			return imageName;
		}
		
		override public void  setDisplayImage(System.String imageName)
		{
			
			this.imageName = imageName;
		}
		
		private System.String imageName = null;
	}
}
