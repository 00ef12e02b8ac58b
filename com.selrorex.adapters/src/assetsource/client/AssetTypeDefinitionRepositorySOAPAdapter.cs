/*
 * Adapts IAssetTypeDefinitionRepository onto a generated SOAP client, converting between external
 * AssetTypeDefinition objects and stub types through AssetTypeDefinitionRepositoryWrapper on the
 * way out and back. Callers must invoke setProperties before any remote method, because it points
 * the client at the service URL, sets the timeout and installs the authenticator's session cookie.
 * Each of the five remote methods wraps its call in the same handler. A SoapException is passed to
 * LibraryAPISOAPAdapter.HandleException, and an InvalidCredentialsException from it triggers
 * resetCookie and one recursive rerun, with the instance-wide retriedCall flag stopping a second
 * attempt.
 */
using System;
using com.selrorex.external;
using com.selrorex.external.assetsource;
using com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository;
using com.selrorex.library.client;
using java.util;
using com.selrorex.common;
using com.selrorex.authentication;

namespace com.selrorex.assetsource.client
{
	/// <summary>
	/// A SOAPClient adapter.
	/// </summary>
	public class AssetTypeDefinitionRepositorySOAPAdapter : IAssetTypeDefinitionRepository, Adapter
	{
		public static string COPYRIGHT = "Copyright (c) 2002 SelroRex, Inc. All Rights Reserved.";
		
		/// <summary>
		/// Generated SOAP proxy for the type definition service; every remote call and all the
		/// cookie handling go through it.
		/// </summary>
		private AssetTypeDefinitionRepositoryClient m_repository = null;

		/// <summary>
		/// Public and assignable by callers; resetCookie uses whatever it holds at the time of a
		/// retry, so replacing it changes where new cookies come from.
		/// </summary>
		public Authenticator AuthenticatorInstance = null; 

		/// <summary>
		/// Shared by all methods on this instance. It is set only after a credential refresh and
		/// cleared when a call succeeds or its retry ends, which limits each failing call to one retry.
		/// </summary>
		private bool retriedCall = false;
		
		public AssetTypeDefinitionRepositorySOAPAdapter()
		{
			m_repository = new AssetTypeDefinitionRepositoryClient();
			retriedCall = false;
		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetTypeDefinitionRepository
		/// </summary>
		public void setProperties(java.util.Properties properties)
		{
			// Ten-minute limit per call, expressed in milliseconds.
			m_repository.Timeout = 600000;
			string url = properties.getProperty(com.selrorex.assetsource.AssetSourceInternalConstants.URL_PROPERTY);
			// A null URL leaves the proxy's built-in address untouched.
			if(url != null)
			{
				//If the URL doesn't end in .asmx, we assume it's the library's base URL. We
				//need to append "services/" on the end of it:
				if(!url.EndsWith(".asmx"))
				{
					// The slash check means "lib" and "lib/" both yield
					// "lib/services/AssetTypeDefinitionRepository.asmx".
					if(!url.EndsWith("/"))
					{
						url += "/";
					}
					url += "services/AssetTypeDefinitionRepository.asmx";
				}
				m_repository.Url = url;
			}

			//Authentication is optional on the library, so we need to check first:
			System.Object authenticatorObj = 
				properties.get(com.selrorex.assetsource.AssetSourceInternalConstants.AUTHENTICATOR);
			// The lookup by key runs only when no authenticator object was stored directly; if
			// neither is present, the proxy's cookie container is left unchanged.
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
				// Stored before the cookie is fetched so that resetCookie can reuse it; a value
				// that is not an Authenticator makes this cast throw.
				AuthenticatorInstance = (Authenticator)authenticatorObj;

				string cookie = null;
				System.Uri uri = null;
				// The first cookie fetch passes false, while the fetch in resetCookie passes true.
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
				if(uri!=null)
				{
					c.SetCookies(uri, cookie);
				}
				
				m_repository.CookieContainer = c;
			}
		}


		/// <summary>
		/// The retry paths below call it; it builds a fresh container from a new cookie, and when
		/// AuthenticatorInstance is null it does nothing, so the retry reuses the old cookies.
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
		/// see com.selrorex.external.assetsource.IAssetTypeDefinitionRepository
		/// </summary>
		public com.selrorex.external.assetsource.AssetTypeDefinition getAssetTypeDefinition(string libraryId, string name)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinition _result =
					m_repository.getAssetTypeDefinition(libraryId, name);

				retriedCall = false;
				return com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinitionRepositoryWrapper.DecodeAssetTypeDefinition(_result);
			}
			catch (System.Web.Services.Protocols.SoapException e)
			{
				try
				{
					// Any exception from HandleException other than InvalidCredentialsException
					// propagates; if HandleException returns normally, execution leaves the catch
					// and reaches the final return null.
					com.selrorex.library.client.LibraryAPISOAPAdapter.HandleException(e);
				}
				catch (com.selrorex.authentication.InvalidCredentialsException ice)
				{
					// When this run is itself the retry, the flag is already true and the
					// credential failure goes to the caller.
					if (retriedCall) throw ice;
					resetCookie();                  
					// Because the flag is set after resetCookie, a failing cookie refresh never
					// leaves the flag set.
					retriedCall = true;
					try
					{
						// Returns the retried result directly; finally clears the flag before the
						// value reaches the caller.
						return getAssetTypeDefinition(libraryId,name); 
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			// Null here signals a SOAP fault that HandleException did not turn into an exception.
			return null;
		}


		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetTypeDefinitionRepository
		/// </summary>
		public java.util.Collection getAssetTypeDefinitions(string libraryId)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinition[] _result =
					m_repository.getAssetTypeDefinitions(libraryId);
	
				// Decoding happens before the flag is cleared, so a decode error leaves the flag
				// as it was.
				Collection result = com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinitionRepositoryWrapper.DecodeAssetTypeDefinitions(_result);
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
						return getAssetTypeDefinitions(libraryId); 
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			// Same fall-through as getAssetTypeDefinition: reached only after an absorbed SOAP
			// fault.
			return null;


		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetTypeDefinitionRepository
		/// </summary>
		public void create(com.selrorex.external.assetsource.AssetTypeDefinition assetTypeDefinition)
		{
			try
			{

				// Encoding sits inside the try, but only SoapException is caught, so an encoding
				// failure reaches the caller without a retry.
				com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinition _assetTypeDefinition =
					com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinitionRepositoryWrapper.EncodeAssetTypeDefinition(assetTypeDefinition);

				m_repository.create(_assetTypeDefinition);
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
						// The rerun encodes the definition again from the original argument rather
						// than reusing the stub object.
						create(assetTypeDefinition); 
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetTypeDefinitionRepository
		/// </summary>
		public void update(com.selrorex.external.assetsource.AssetTypeDefinition assetTypeDefinition)
		{
			try
			{

				com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinition _assetTypeDefinition =
					com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinitionRepositoryWrapper.EncodeAssetTypeDefinition(assetTypeDefinition);

				m_repository.update(_assetTypeDefinition);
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
						// As in create, the whole update is repeated once with the refreshed
						// cookie.
						update(assetTypeDefinition); 
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// see com.selrorex.external.assetsource.IAssetTypeDefinitionRepository
		/// </summary>
		public void removeAssetTypeDefinition(string libraryId, string name)
		{
			try
			{
				// An absorbed SOAP fault makes this void method return as if the removal had
				// succeeded.
				m_repository.removeAssetTypeDefinition(libraryId, name);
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
					// This check limits the recursion to one extra call.
					if (retriedCall) throw ice;
					resetCookie();                  
					retriedCall = true;
					try
					{
						removeAssetTypeDefinition(libraryId,name); 
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}
	}
}
