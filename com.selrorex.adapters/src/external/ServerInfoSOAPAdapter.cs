using System;
using com.selrorex.assetsource.stubs.ServerInfo;
using com.selrorex.common;

namespace com.selrorex.external
{
	/// <summary>
	/// A SOAPClient adapter.
	/// </summary>
	public class ServerInfoSOAPAdapter : IServerInfo, Adapter
	{
		/// <summary>
		/// This adapter sets no authenticator or cookies and has no retry, so a SOAP fault from the
		/// server goes straight to the caller.
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2002 SelroRex, Inc. All Rights Reserved.";
		private ServerInfoClient m_serverInfo = null;

		public ServerInfoSOAPAdapter()
		{
			m_serverInfo = new ServerInfoClient();
		}

		/// <summary>
		/// see IServerInfo.setProperties()
		/// </summary>
		public void setProperties(java.util.Properties properties)
		{
			// The timeout is in milliseconds: 600000 ms is 10 minutes per call.
			m_serverInfo.Timeout = 600000;
			string url = properties.getProperty(com.selrorex.assetsource.AssetSourceInternalConstants.URL_PROPERTY);
			if(url != null)
			{
				//If the URL doesn't end in .asmx, we assume it's the library's base URL. We
				//need to append "services/" on the end of it:
				if(!url.EndsWith(".asmx"))
				{
					// The slash check keeps the path from doubling: "lib" and "lib/" both become
					// "lib/services/ServerInfo.asmx".
					if(!url.EndsWith("/"))
					{
						url += "/";
					}
					url += "services/ServerInfo.asmx";
				}
				m_serverInfo.Url = url;
			}
		}



		public string getServerSoapVersion()
		{
			return m_serverInfo.getServerSoapVersion();
		}
	}
}
