/*
 * URL stream handler for the mailto scheme. It parses a spec by placing the address into the URL's
 * host, and rebuilds the text from the protocol and that host.
 */
namespace com.selrorex.common.urlhandlers.mailto
{
	using System;
	
	public class Handler : java.net.URLStreamHandler
	{
		
		
		
		public Handler()
		{
			java.lang.System.@out.println("mailto");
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
			
			// The text after "mailto:", seven characters, goes into the host slot of setURL, which
			// toExternalForm reads back. For example, "mailto:a@b" becomes host a@b and external
			// form mailto:a@b.
			newFile = com.ms.vjsharp.lang.StringImpl.substring(spec, 7);
			
			setURL(u, protocol, newFile, newPort, "", null);
		}
		
		public override System.String toExternalForm(java.net.URL u)
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer(u.getProtocol());
			result.append(":");
			// Only the protocol, a colon and the host are written; an empty or null host yields
			// just "mailto:".
			if (u.getHost() != null && com.ms.vjsharp.lang.StringImpl.length(u.getHost()) > 0)
			{
				result.append(u.getHost());
			}
			return result.ToString();
		}
	}
}
