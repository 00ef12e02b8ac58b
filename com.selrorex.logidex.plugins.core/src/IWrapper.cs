/*
 * Base contract for wrapped library objects: each gives its owning dispatcher and a URN.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface IWrapper {
		com.selrorex.logidex.plugins.core.ILibraryDispatcher getLibrary();
		
		string getURN();
	}
}
