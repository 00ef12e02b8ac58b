using System;
using java.util;
using com.selrorex.external;
using com.selrorex.external.assetsource;
using com.selrorex.assetsource;
using com.selrorex.assetsource.stubs.AssetStereotypeRepository;
using com.selrorex.library.client;
using com.selrorex.common;
using com.selrorex.authentication;

namespace com.selrorex.assetsource.client
{
	/// <summary>
	/// A SOAPClient adapter.
	/// </summary>
	public class AssetSourceListenerSOAPAdapter : IAssetSourceListener, Adapter
	{
		/// <summary>
		/// Each instance keeps its own client, properties, authenticator and retry flag, so
		/// setProperties must run on this instance before any call.
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		private java.util.Properties prop = null;
		private com.selrorex.assetsource.stubs.AssetSourceListener.AssetSourceListenerClient assetSourceListenerAdapter = null;
		/// <summary>
		/// True only between a credential refresh and the end of the retried call, so one
		/// invalid-credentials failure gets exactly one retry.
		/// </summary>
		private bool retriedCall = false;

		public Authenticator AuthenticatorInstance = null; 
		
		public AssetSourceListenerSOAPAdapter()
		{
			assetSourceListenerAdapter = new
				com.selrorex.assetsource.stubs.AssetSourceListener.AssetSourceListenerClient();
		}

		/// <summary>
		/// Notification method used to pass AssetSourceEvent. This method should return
		/// asap ( some sort of asynchronous messaging would be useful ). Callee should
		/// not depend on event being immediately processed.
		/// <see cref="com.selrorex.external.assetsource.AssetSourceEvent" />
		/// </summary>
		/// <param name="event1"></param>
		public void handleEvent(AssetSourceEvent event1)
		{
			// HandleException may rethrow the SOAP fault. Only an InvalidCredentialsException is
			// caught here; any other exception it throws reaches the caller.
			try
			{
				assetSourceListenerAdapter.handleEvent(encode(event1));
				retriedCall = false;
			}
			catch (System.Web.Services.Protocols.SoapException e) 
			{
				try
				{
					com.selrorex.library.client.LibraryAPISOAPAdapter.HandleException(e);
				}
				catch (com.selrorex.authentication.InvalidCredentialsException ice)
				{
					// A second credentials failure right after a refresh goes to the caller
					// instead of looping.
					if (retriedCall) throw ice;
					// The cookie must be rebuilt before the retry, or the retry sends the same
					// rejected credentials.
					resetCookie();                  
					retriedCall = true;
					// This retry sits inside the catch block, so a failure here is not passed back
					// through HandleException.
					try
					{
						assetSourceListenerAdapter.handleEvent(encode(event1)); 
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// The wire event of the listener service; its Properties type carries no entries, so the
		/// event properties are not sent.
		/// </summary>
		private static com.selrorex.assetsource.stubs.AssetSourceListener.AssetSourceEvent encode(AssetSourceEvent src)
		{
			if (src == null) return null;
			com.selrorex.assetsource.stubs.AssetSourceListener.AssetSourceEvent e = new com.selrorex.assetsource.stubs.AssetSourceListener.AssetSourceEvent();
			e.iv_eventType = src.iv_eventType;
			e.iv_assetSourceId = src.iv_assetSourceId;
			AssetIdentifier id = src.iv_assetIdentifier;
			if (id == null) return e;
			e.iv_assetIdentifier = new com.selrorex.assetsource.stubs.AssetSourceListener.AssetIdentifier();
			e.iv_assetIdentifier.iv_assetName = id.iv_assetName;
			e.iv_assetIdentifier.iv_assetVersion = id.iv_assetVersion;
			e.iv_assetIdentifier.iv_assetId = id.iv_assetId;
			e.iv_assetIdentifier.iv_assetState = id.iv_assetState;
			e.iv_assetIdentifier.iv_lockedBy = id.iv_lockedBy;
			e.iv_assetIdentifier.iv_description = id.iv_description;
			e.iv_assetIdentifier.iv_assetType = id.iv_assetType;
			e.iv_assetIdentifier.iv_completingUser = id.iv_completingUser;
			e.iv_assetIdentifier.iv_lastModifiedTime = id.iv_lastModifiedTime;
			return e;
		}

		/// <summary>
		/// Sets implementation specific properties. This API should be called once before
		/// any other API calls. These properties are implementation specific. Example you
		/// would set the port for HTTP implementation and root directory for local
		/// filesystem implemenation. 
		/// </summary>
		/// <param name="properties"></param>
		public void setProperties(java.util.Properties properties)
		{
			// The timeout is in milliseconds: 600000 ms is 10 minutes per call.
			assetSourceListenerAdapter.Timeout = 600000;
			string url = properties.getProperty(com.selrorex.assetsource.AssetSourceInternalConstants.URL_PROPERTY);
			if(url != null)
			{
				//If the URL doesn't end in .asmx, we assume it's the library's base URL. We
				//need to append "services/" on the end of it:
				if(!url.EndsWith(".asmx"))
				{
					// The slash check keeps the path from doubling or joining: "lib" and "lib/"
					// both become "lib/services/AssetSourceListener.asmx". A URL that already ends
					// in ".asmx" is used as given.
					if(!url.EndsWith("/"))
					{
						url += "/";
					}
					url += "services/AssetSourceListener.asmx";
				}
				assetSourceListenerAdapter.Url = url;
			}

			//Authentication is optional on the library, so we need to check first:
			System.Object authenticatorObj = 
				properties.get(com.selrorex.assetsource.AssetSourceInternalConstants.AUTHENTICATOR);

			// An authenticator object passed in the properties takes precedence over one looked up
			// by KEY_PROPERTY.
			if(authenticatorObj == null)
			{
				string KEY = properties.getProperty(Authenticator.KEY_PROPERTY);

				if(KEY != null)
				{
					authenticatorObj = Authenticator.getAuthenticator(KEY);
				}
			}
            
			if(authenticatorObj != null)
			{
				AuthenticatorInstance = (Authenticator)authenticatorObj;

				string cookie = null;
				System.Uri uri = null;
				// Only these two authenticator types supply a URI and cookie. Any other type is
				// still stored, but the client gets an empty cookie container.
				if(authenticatorObj is LDAPAuthenticator)
				{
					LDAPAuthenticator gdsa = (LDAPAuthenticator)authenticatorObj;
					uri = gdsa.getUri();
					cookie = gdsa.getCookie(false, null);

				}
				else if(authenticatorObj is ActiveDirectoryAuthenticator)
				{
					ActiveDirectoryAuthenticator ada = (ActiveDirectoryAuthenticator)authenticatorObj;
					uri = ada.getUri();
					cookie = ada.getCookie(false, null);
				}
				
				System.Net.CookieContainer c = new System.Net.CookieContainer();
				// With no URI, SetCookies is skipped, and the empty container still replaces any
				// earlier one.
				if(uri!=null)
				{
					c.SetCookies(uri, cookie);
				}
				
				assetSourceListenerAdapter.CookieContainer = c;
			}

		}

		/// <summary>
		/// Same as the cookie setup in setProperties, but it passes true as the first getCookie
		/// argument. It does nothing if setProperties stored no authenticator.
		/// </summary>
		public void resetCookie()
		{
			Object AuthenticatorInstanceObj = AuthenticatorInstance;

			if( AuthenticatorInstanceObj != null )
			{
				string cookie = null;
				System.Uri uri = null;

				if(AuthenticatorInstanceObj is LDAPAuthenticator)
				{
					LDAPAuthenticator gdsa = (LDAPAuthenticator)AuthenticatorInstanceObj;
					uri = gdsa.getUri(); 
					cookie = gdsa.getCookie(true, null);
				}
				else if(AuthenticatorInstanceObj is ActiveDirectoryAuthenticator)
				{
					ActiveDirectoryAuthenticator ada = (ActiveDirectoryAuthenticator)AuthenticatorInstanceObj;
					uri = ada.getUri(); 
					cookie = ada.getCookie(true, null);
				}
				
				System.Net.CookieContainer c = new System.Net.CookieContainer();
				if(uri!=null)
				{
					c.SetCookies(uri, cookie);
				}
				
				assetSourceListenerAdapter.CookieContainer = c; 
			}
		}
	}
}
