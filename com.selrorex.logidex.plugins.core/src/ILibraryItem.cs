/*
 * An item that belongs to a library dispatcher and supplies a display title and an image string.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface ILibraryItem {
		void setLibrary(com.selrorex.logidex.plugins.core.ILibraryDispatcher l);
		
		com.selrorex.logidex.plugins.core.ILibraryDispatcher getLibrary();
		
		string getDisplayTitle();
		
		string getDisplayImage();
	}
}
