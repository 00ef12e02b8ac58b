using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// The recognizes the protocol from URL string.
	/// </summary>
	public class ProtocolRecognizer
	{
		const string PROTOCOL_SEPARATOR = "://";	
		const string HTTP_PROTOCOL		= "http";	

		private ProtocolRecognizer()
		{ 
		}

		/// <summary>
		/// Returns true, if following protocol is supported by IExplorer. False - otherwise
		/// </summary>
		public static bool IsIExplorerProtocol(string protocol)
		{
			// Matches any protocol that starts with "http", so "https" also counts. The match is
			// case-sensitive.
			if(protocol.IndexOf(HTTP_PROTOCOL) == 0) return true;
			return false;
		}

		/// <summary>
		/// Returns protocol name defined in the URL parameter.
		/// Returns empty string in case x-locator 
		/// </summary>
		public static string GetProtocolName(string URL)
		{
			string protocol= "";
			int index = URL.IndexOf(PROTOCOL_SEPARATOR);
			if (index != -1 )
			{
				protocol = URL.Substring(0, index);
			}
			return protocol;
		}
	}
}
