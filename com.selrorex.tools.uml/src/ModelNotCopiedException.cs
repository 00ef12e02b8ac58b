/*
 * Declares an exception derived from java.lang.Exception that carries only an optional message,
 * passed to the base constructor.
 */
namespace com.selrorex.tools.uml
{
public class ModelNotCopiedException : java.lang.Exception {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  
  public ModelNotCopiedException() {
  }
  public ModelNotCopiedException(string s) : base(s) {
  }
}
}
