/*
 * URL stream handler for the dim scheme; it only parses, and it prints its scheme name when
 * created.
 */
namespace com.selrorex.common.urlhandlers.dim
{
	using System;
	
	public class Handler : java.net.URLStreamHandler
	{
		
		
		public Handler()
		{
			java.lang.System.@out.println("dim");
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public override java.net.URLConnection openConnection(java.net.URL url)
		{
			return null;
		}
		
		public override void  parseURL(java.net.URL u, System.String spec, int start, int limit)
		{
			System.String protocol = u.getProtocol();
			System.String newFile = null;
			int newPort = - 1;
			
			newFile = com.ms.vjsharp.lang.StringImpl.substring(spec, 6);
			
			setURL(u, protocol, newFile, newPort, "", null);
		}
	}
}
