/*
 * Declares a progress callback with Start, which takes a message, and Finish, which takes none.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations{
	public interface IAnimatedProgressCallback{
		void Start(string msg);
		void Finish();		
	}
}
