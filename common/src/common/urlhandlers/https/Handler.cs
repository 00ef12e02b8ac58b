/*
 * URL stream handler for the https scheme that prints its scheme name when created and returns
 * null from openConnection.
 */
namespace com.selrorex.common.urlhandlers.https
{
    public class Handler : java.net.URLStreamHandler
	{
		
		public Handler()
		{
			java.lang.System.@out.println("https");
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public override java.net.URLConnection openConnection(java.net.URL url)
		{
			return null;
		}
	}
}
