/*
 * Adapts IAssetStereotypeRepository onto a generated SOAP client: outgoing AssetStereotype objects
 * are encoded through AssetStereotypeRepositoryWrapper, the matching client method is called, and
 * results are decoded back. setProperties must run first, because it sets the endpoint URL and the
 * timeout and, when an authenticator is supplied, a cookie container holding its session cookie.
 * All five remote methods share one recovery path. A SoapException goes to
 * LibraryAPISOAPAdapter.HandleException; when that raises InvalidCredentialsException, the adapter
 * calls resetCookie to load a new cookie and reruns itself once, guarded by the shared retriedCall
 * flag.
 */
using System;
using com.selrorex.external.assetsource;
using com.selrorex.external;
using com.selrorex.assetsource.stubs.AssetStereotypeRepository;
using com.selrorex.library.client;
using com.selrorex.common;
using com.selrorex.authentication;


namespace com.selrorex.assetsource.client
{
	/// <summary>
	/// A SOAPClient adapter.
	/// </summary>
	public class AssetStereotypeRepositorySOAPAdapter : IAssetStereotypeRepository, Adapter
	{
		public static string COPYRIGHT = "Copyright (c) 2002 SelroRex, Inc. All Rights Reserved.";
		
		/// <summary>
		/// Generated SOAP client proxy; setProperties sets its Url, Timeout and CookieContainer,
		/// and resetCookie swaps the container.
		/// </summary>
		private AssetStereotypeRepositoryClient m_repository = null;

		/// <summary>
		/// Set by setProperties when an authenticator is found; resetCookie reads it to fetch a new
		/// cookie and does nothing while it is null.
		/// </summary>
		public Authenticator AuthenticatorInstance = null; 

		/// <summary>
		/// Shared by all methods on this instance. It is set only after a credential refresh and
		/// cleared when a call succeeds or its retry ends, which limits each failing call to one retry.
		/// </summary>
		private bool retriedCall = false;
		
		public AssetStereotypeRepositorySOAPAdapter()
		{
			m_repository = new AssetStereotypeRepositoryClient();
		}



		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetStereotypeRepository
		/// </summary>
		public void setProperties(java.util.Properties properties)
		{
			// The proxy's Timeout is in milliseconds, so each call may wait up to ten minutes.
			m_repository.Timeout = 600000;
			string url = properties.getProperty(com.selrorex.assetsource.AssetSourceInternalConstants.URL_PROPERTY);
			// With no URL property, the proxy keeps whatever Url it was built with.
			if(url != null)
			{
				//If the URL doesn't end in .asmx, we assume it's the library's base URL. We
				//need to append "services/" on the end of it:
				if(!url.EndsWith(".asmx"))
				{
					// Example: "lib" and "lib/" both end up as
					// "lib/services/AssetStereotypeRepository.asmx", while a value ending in
					// ".asmx" is used unchanged.
					if(!url.EndsWith("/"))
					{
						url += "/";
					}
					url += "services/AssetStereotypeRepository.asmx";
				}
				m_repository.Url = url;
			}

			//Authentication is optional on the library, so we need to check first:
			System.Object authenticatorObj = 
				properties.get(com.selrorex.assetsource.AssetSourceInternalConstants.AUTHENTICATOR);
			// An authenticator object stored under AUTHENTICATOR takes precedence; only when it is
			// absent is one looked up by the key property.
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
				// The object must be an Authenticator, or this cast throws InvalidCastException.
				AuthenticatorInstance = (Authenticator)authenticatorObj;

				string cookie = null;
				System.Uri uri = null;
				// Only LDAP and Active Directory authenticators supply a URI and a cookie; for any
				// other type, uri stays null and the proxy gets an empty container.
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
				
				// A new container replaces any earlier one, so cookies from a previous
				// setProperties call are dropped.
				System.Net.CookieContainer c = new System.Net.CookieContainer();
				if(uri != null)
				{
					c.SetCookies(uri, cookie);
				}
				
				m_repository.CookieContainer = c;
			}
		}


		/// <summary>
		/// Rebuilds the cookie container the same way setProperties does, but asks the
		/// authenticator with true instead of false; the retry paths below call it after
		/// credentials are rejected.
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
				
				m_repository.CookieContainer = c; 
			}
		}
		

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetStereotypeRepository
		/// </summary>
		public void create(com.selrorex.external.assetsource.AssetStereotype assetStereotype)
		{
			try
			{

				com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotype _assetStereotype =
					com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotypeRepositoryWrapper.EncodeAssetStereotype(assetStereotype);

				// retriedCall is cleared only after the server call returns, so a failed call
				// leaves the flag as it was.
				m_repository.create(_assetStereotype);
				retriedCall = false;
			}
			catch (System.Web.Services.Protocols.SoapException e)
			{
				try
				{
					// HandleException either throws or returns. Only InvalidCredentialsException
					// is caught here, so any other exception it throws reaches the caller, and if
					// it returns, the SoapException is absorbed and the method returns normally.
					com.selrorex.library.client.LibraryAPISOAPAdapter.HandleException(e);
				}
				catch (com.selrorex.authentication.InvalidCredentialsException ice)
				{
					// A second credential failure inside the retry arrives here with the flag
					// already set and is rethrown, which keeps the method from looping.
					if (retriedCall) throw ice;
					// resetCookie runs before the flag is set, so if it throws, the flag stays
					// false.
					resetCookie();                  
					retriedCall = true;
					try
					{
						// The retry reruns the whole method, encoding included, with the refreshed
						// cookie; finally clears the flag whether the retry succeeds or throws.
						create(assetStereotype);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetStereotypeRepository
		/// </summary>
		public com.selrorex.external.assetsource.AssetStereotype getAssetStereotype(string libraryId, string stereotypeName)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotype _result =
					m_repository.getAssetStereotype(libraryId, stereotypeName);

				retriedCall = false;
				return com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotypeRepositoryWrapper.DecodeAssetStereotype(_result);			
			}
			catch (System.Web.Services.Protocols.SoapException e)
			{
				try
				{
					com.selrorex.library.client.LibraryAPISOAPAdapter.HandleException(e);
				}
				catch (com.selrorex.authentication.InvalidCredentialsException ice)
				{
					if (retriedCall) throw ice;
					resetCookie();                  
					retriedCall = true;
					try
					{
						return getAssetStereotype(libraryId,stereotypeName);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			// Reached only when HandleException returns without throwing, so a SOAP fault it does
			// not convert yields null instead of an exception.
			return null;	
		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetStereotypeRepository
		/// </summary>
		public void removeAssetStereoType(string libraryId, string name)
		{
			try
			{
				m_repository.removeAssetStereoType(libraryId, name);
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
					if (retriedCall) throw ice;
					resetCookie();                  
					retriedCall = true;
					try
					{
						removeAssetStereoType(libraryId,name);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetStereotypeRepository
		/// </summary>
		public void update(com.selrorex.external.assetsource.AssetStereotype assetStereotype)
		{
			try
			{

				com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotype _assetStereotype =
					com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotypeRepositoryWrapper.EncodeAssetStereotype(assetStereotype);

				m_repository.update(_assetStereotype);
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
					if (retriedCall) throw ice;
					resetCookie();                  
					retriedCall = true;
					try
					{
						update(assetStereotype);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetStereotypeRepository
		/// </summary>
		public java.util.Collection getAssetStereotypes(string libraryId)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotype[] _result =
					m_repository.getAssetStereotypes(libraryId);
				
				java.util.Collection result = com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotypeRepositoryWrapper.DecodeAssetStereotypes(_result);
				retriedCall = false;

				return result;
			}
			catch (System.Web.Services.Protocols.SoapException e)
			{
				try
				{
					com.selrorex.library.client.LibraryAPISOAPAdapter.HandleException(e);
				}
				catch (com.selrorex.authentication.InvalidCredentialsException ice)
				{
					if (retriedCall) throw ice;
					resetCookie();                  
					retriedCall = true;
					try
					{
						return getAssetStereotypes(libraryId);
					}
					finally
					{
						retriedCall = false;
					}
					
				}
			}
			// As in getAssetStereotype, null comes from here only when HandleException returns
			// without throwing.
			return null;

		}

		
	}
}
