using System;
using System.Net;
using System.Resources;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.Web.Services.Configuration;

using java.util;
using com.selrorex.common;
using com.selrorex.authentication;
using com.selrorex.assetsource.stubs.AssetSourceClientAPI;

using com.selrorex.external.assetsource;
using com.selrorex.library.client;

namespace com.selrorex.assetsource.client
{
	/// <summary>
	/// Adapter that forwards each asset-source operation to the generated SOAP client and retries a
	/// call once with a renewed login cookie after the server rejects the credentials.
	/// </summary>
	public class AssetSourceClientAPISOAPAdapter : IAssetSourceClientAPI, Adapter
	{
		#region "Variables / constants"

		/// <summary>
		/// Marker the server sends in place of an empty content type; getArtifact turns it back
		/// into an empty string.
		/// </summary>
		public static String AXIS_CONTENT_TYPE = "axis-empty-string-bug-workaround";
		public static String COPYRIGHT = "Copyright (c) 2002 SelroRex, Inc. All Rights Reserved.";
		private static com.selrorex.common.logging.Logger logger =
			com.selrorex.common.logging.Logger.getLogger("com.selrorex.assetsource.client.AssetSourceClientAPISOAPAdapter");

		#endregion // Variables / constants


		#region "Properties"

		/// <summary>
		/// Kept so resetCookie can get a fresh cookie from the same authenticator later; stays null
		/// until setProperties finds one.
		/// </summary>
		public Authenticator AuthenticatorInstance = null;

		#endregion // Properties


		#region "Methods"

		/// <summary>
		/// Accepts every relationship without contacting the server.
		/// </summary>
		public bool validateRelationship(String assetSourceId,
							                String sourceAssetId,
							                String targetAssetId,
							                String relationshipName)
		{
			return true;
		}

		#endregion // Methods


		/// <summary>
		/// Retry guard shared by every call on this instance. It is set to true just before the
		/// single retry and cleared after any successful call and when the retry ends. If a second
		/// InvalidCredentialsException arrives while it is true, the exception is rethrown instead
		/// of recursing again, so each call retries at most once.
		/// </summary>
		private bool retriedCall = false;
		private AssetSourceClientAPIClient m_api = null;

		/// <summary>
		/// The flag starts cleared, so the first credential failure on a new adapter gets its one
		/// retry.
		/// </summary>
		public AssetSourceClientAPISOAPAdapter()
		{
			m_api = new AssetSourceClientAPIClient();
			retriedCall = false;
		}

		/// <summary>
		/// Points the client at the service and attaches the login cookie. It must run before any
		/// remote call, or requests go to the stub's default address without a cookie.
		/// </summary>
		public void setProperties(Properties properties)
		{
			// Timeout needs to be increased to allow for searching long sets...
			m_api.Timeout = 600000;
			String urlString =
				properties.getProperty(AssetSourceInternalConstants.URL_PROPERTY);
			if (urlString != null)
			{
				if (!(urlString.EndsWith(".asmx"))) {
					if (!(urlString.EndsWith("/"))) {
						urlString += "/";
					}
					urlString += "services/AssetSourceClientAPI.asmx";
				}
				m_api.Url = urlString;
			}

			// An authenticator object passed in the properties takes precedence. The key-based
			// lookup is tried only when that object is absent.
			Object authenticator =
				properties.get(AssetSourceInternalConstants.AUTHENTICATOR);
			if (authenticator == null) {
				String auth_id = properties.getProperty(Authenticator.KEY_PROPERTY);
				if (auth_id != null) {
					authenticator = Authenticator.getAuthenticator(auth_id);
				}
			}
			if (authenticator != null) {
				AuthenticatorInstance = (Authenticator)authenticator;

				String cookie = null;
				System.Uri authenticatorUri = null;

				// Only the LDAP and Active Directory authenticators supply a URI and cookie. For
				// any other type the new container stays empty.
				if (authenticator is LDAPAuthenticator) {
					LDAPAuthenticator ldapAuthenticator = (LDAPAuthenticator)authenticator;
					authenticatorUri = ldapAuthenticator.getUri();
					// Passing false asks for the current cookie, unlike resetCookie, which passes
					// true.
					cookie = ldapAuthenticator.getCookie(false, null);
				} else if (authenticator is ActiveDirectoryAuthenticator) {
					ActiveDirectoryAuthenticator adAuthenticator = (ActiveDirectoryAuthenticator)authenticator;
					authenticatorUri = adAuthenticator.getUri();
					cookie = adAuthenticator.getCookie(false, null);
				}

				// A new container replaces any earlier one, so cookies from a previous
				// configuration are dropped.
				System.Net.CookieContainer cookieContainer =
				new System.Net.CookieContainer();
				if (authenticatorUri != null) {
					cookieContainer.SetCookies(authenticatorUri, cookie);
				}
				m_api.CookieContainer = cookieContainer;
			}
		}

		/// <summary>
		/// Replaces the client's cookies with one freshly requested from the stored authenticator.
		/// Every method calls this before its single retry. It does nothing when setProperties
		/// found no authenticator.
		/// </summary>
		public void resetCookie() {
			Object authenticator = AuthenticatorInstance;
			if (authenticator != null) {
				String cookie = null;
				System.Uri authenticatorUri = null;

				if (authenticator is LDAPAuthenticator) {
					LDAPAuthenticator ldapAuthenticator = (LDAPAuthenticator)authenticator;
					authenticatorUri = ldapAuthenticator.getUri();
					// Passing true here, where setProperties passes false, is what makes the retry
					// use a renewed cookie instead of the expired one.
					cookie = ldapAuthenticator.getCookie(true, null);
				} else if (authenticator is ActiveDirectoryAuthenticator) {
					ActiveDirectoryAuthenticator adAuthenticator = (ActiveDirectoryAuthenticator)authenticator;
					authenticatorUri = adAuthenticator.getUri();
					cookie = adAuthenticator.getCookie(true, null);
				}

				System.Net.CookieContainer cookieContainer =
				new System.Net.CookieContainer();
				if (authenticatorUri != null) {
					cookieContainer.SetCookies(authenticatorUri, cookie);
				}
				m_api.CookieContainer = cookieContainer;
			}
		}

		/// <summary>
		/// Get an asset from a specific asset source.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <returns> The XML document representing this asset</returns>
		public String getAsset(String assetSourceId, String assetId) 
		{
			try 
			{ 
				// Every method follows this pattern: call the server, clear the retry flag on
				// success, and on a SoapException let HandleException turn the fault into a typed
				// exception.
				String rs = m_api.getAsset(assetSourceId, assetId);
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					// Only InvalidCredentialsException is caught below, so any other exception
					// thrown here reaches the caller. If HandleException returns without throwing,
					// the method falls through and returns null.
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					// This is the second credential failure in a row, so the exception is rethrown
					// rather than retried.
					if (retriedCall) 
					{
						throw ice;
					}
					// The cookie is renewed and the flag set before the recursive call, so the
					// retry uses the new cookie and cannot retry again.
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAsset(assetSourceId, assetId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			// Reached only when HandleException returned without throwing.
			return null;
		}

		/// <summary>
		/// Lock an asset given a user id.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <param name="userId">The globally unique identifier for a specific user</param>
		public void lockAsset(String assetSourceId, String assetId, String userId)
		{
			try 
			{
				m_api.lockAsset(assetSourceId, assetId, userId);
				retriedCall = false;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.lockAsset(assetSourceId, assetId, userId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Unlock an asset given a user id.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <param name="userId">The globally unique identifier for a specific user</param>
		public void unlockAsset(String assetSourceId, String assetId, String userId)
		{
			try 
			{
				m_api.unlockAsset(assetSourceId, assetId, userId);
				retriedCall = false;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.unlockAsset(assetSourceId, assetId, userId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Get all locked assets owned by this user id.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="userId">The globally unique identifier for a specific user</param>
		/// <returns>A collection of asset identifiers</returns>
		public Collection getAssetsLockedBy(String assetSourceId, String userId)
		{
			try 
			{
				// The server's array is decoded into a collection of asset identifiers by the
				// wrapper.
				Collection rs=
					AssetSourceClientAPIWrapper.DecodeAssetIdentifiers(
					(Object[]) m_api.getAssetsLockedBy(assetSourceId, userId));
			
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssetsLockedBy(assetSourceId, userId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get all assets by name & version.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetName">Name of asset Wild cards accepted (*,?).</param>
		/// <param name="assetVersion">Version of asset Wild cards accepted (*,?).</param>
		/// <returns>A collection of asset identifiers</returns>
		public Collection getAssets(String assetSourceId,
			String assetName,
			String assetVersion)
		{
			try 
			{
				Object[] rs = m_api.getAssets(assetSourceId, assetName, assetVersion);
				retriedCall = false;

				// Each element is cast to the stub's AssetIdentifier before decoding. An element
				// of any other type throws InvalidCastException, which the SoapException handler
				// does not catch.
				Collection results = new ArrayList();
				for (int i=0; i<rs.Length; i++) 
				{
					results.add(AssetSourceClientAPIWrapper.DecodeAssetIdentifier((com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier)(rs[i])));
				}
				return results;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssets(assetSourceId, assetName, assetVersion);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get all assets by a certain asset stereotype in certain states which
		/// contain a certain sequence of characters. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetStereotypeName">The name of a specific asset stereotype</param>
		/// <param name="states">An array of states<seealso cref="IAssetStateDefinition"/></param>
		/// <param name="searchString">A search string</param>
		/// <returns>The collection of the matching asset identifiers.</returns>
		/// <see cref="IAssetStereotypeDefinition"/>
		public Collection getAssets(String assetSourceId,
			String assetStereotypeName,
			String[] states,
			String searchString) 
		{
			try 
			{
				// The four-argument overload maps to the server operation getAssets2, because the
				// stub cannot overload on parameter lists.
				Collection rs=
					AssetSourceClientAPIWrapper.DecodeAssetIdentifiers(
					(Object[]) m_api.getAssets2(assetSourceId, assetStereotypeName, states, searchString));
			
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssets(assetSourceId, assetStereotypeName, states, searchString);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get all the assets which are completed by the user.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="completingUserId">A specific user id.</param>
		/// <returns>A collection of asset identifiers</returns>
		public Collection getAssetsCompletedBy(String assetSourceId, String completingUserId) 
		{
			try 
			{
				Collection rs=
					AssetSourceClientAPIWrapper.DecodeAssetIdentifiers(
					(Object[]) m_api.getAssetsCompletedBy(assetSourceId, completingUserId));
			
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssetsCompletedBy(assetSourceId, completingUserId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get the artifact correspond to the given asset from a specific 
		/// asset source. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <param name="artifactId">The globally unique identifier for a specific artifact</param>
		/// <param name="assetSource">The asset source containing the asset</param>
		/// <returns>an input stream of the artifact for this asset</returns>
		public ArtifactInputStream getArtifact(String assetSourceId,
			String assetId,
			String artifactId,
			IAssetSource assetSource) 
		{
			try 
			{
				// The server returns a positional array: index 1 holds the content type and index
				// 2 the Base64 content. A null array, fewer than three entries, or missing content
				// gives null, and the retry flag is not cleared on that path.
				Object[] rs = m_api.getArtifact(assetSourceId, assetId, artifactId);
				if (rs == null || rs.Length < 3 || rs[2]==null) 
				{
					return null;
				}
				// The content type is normalized in place in the returned array. The value is not
				// used further in this method.
				if (AXIS_CONTENT_TYPE.Equals(rs[1])) 
				{
					rs[1] = "";
				}

				// Throws FormatException if the server text is not valid Base64. That exception is
				// not a SoapException, so it reaches the caller.
				byte[] output = System.Convert.FromBase64String((String)rs[2]);
	      
				// Java streams work in signed bytes, so each byte is reinterpreted with the same
				// bit pattern. For example, 200 becomes -56.
				sbyte[] sbyteOutput = new sbyte[output.Length];
				for (int i = 0; i < output.Length; i++) {
					sbyteOutput[i] = (sbyte)output[i];
				}
				
				java.io.InputStream inputStream = new java.io.ByteArrayInputStream(sbyteOutput);

				// The stream is tied to the asset source, which must be an AssetSourceClient; any
				// other IAssetSource makes the cast throw.
				ArtifactInputStreamRemoteAssetSource result =
					new ArtifactInputStreamRemoteAssetSource(
					artifactId, assetId, (AssetSourceClient) assetSource);
				result.setInputStream(inputStream);
				retriedCall = false;
				return result;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getArtifact(assetSourceId, assetId, artifactId, assetSource);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Validates the existence of artifact(s) for an asset.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="asset">The XML document representing this asset</param>
		/// <returns>a collection of artifact ids</returns>
		public Collection validateArtifactsForAsset(String assetSourceId, String asset) 
		{
			try 
			{ 
				Object[] rs = m_api.validateArtifactsForAsset(assetSourceId, asset);
				// Entries are copied unchanged into a Java collection; no decoding is applied.
				Collection result = new ArrayList();

				for (int i=0;i<rs.Length;i++) 
				{
					result.add(rs[i]);
				}
				retriedCall = false;
				return result;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.validateArtifactsForAsset(assetSourceId, asset);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Validates the list of artifact(s) for an asset.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <returns>a collection of artifact ids</returns>
		public Collection validateArtifacts(String assetSourceId, String assetId) 
		{
			// Created before the call, so a failure that HandleException does not turn into an
			// exception returns an empty collection here instead of null.
			Collection result = new ArrayList();
			try 
			{ 
				Object[] rs = m_api.validateArtifacts(assetSourceId, assetId);

				for (int i=0;i<rs.Length;i++) 
				{
					result.add(rs[i]);
				}
				retriedCall = false;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.validateArtifacts(assetSourceId, assetId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Get the artifact info for a specific asset source.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <param name="artifactId">The globally unique identifier for a specific artifact</param>
		/// <returns>The artifact info for this asset</returns>
		public com.selrorex.external.assetsource.ArtifactInfo getArtifactInfo(String assetSourceId,
			String assetId,
			String artifactId)
		{
			try 
			{
				com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo rs =
					m_api.getArtifactInfo(assetSourceId, assetId, artifactId);

				retriedCall = false;
				return AssetSourceClientAPIWrapper.DecodeArtifactInfo(rs);
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getArtifactInfo(assetSourceId, assetId, artifactId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get all the assets of a given type and state(s).
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetTypeDefinitionName">name of asset type</param>
		/// <param name="states">array of state identifiers.</param>
		/// <returns>A collection of asset identifiers</returns>
		public Collection getAssetsByType(String assetSourceId,
						                     String assetTypeDefinitionName,
						                     String[] states) 
		{
			try 
			{
				Collection rs=
					AssetSourceClientAPIWrapper.DecodeAssetIdentifiers(
					(Object[]) m_api.getAssetsByType(assetSourceId,
						assetTypeDefinitionName, states));
			
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssetsByType(assetSourceId, assetTypeDefinitionName, states);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get all the assets which are changed by the user.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="userId">A specific user id.</param>
		/// <returns>A collection of asset identifiers</returns>
		public Collection getAssetsChangedBy(String assetSourceId, String userId) 
		{
			try 
			{
				Collection rs=
					AssetSourceClientAPIWrapper.DecodeAssetIdentifiers(
					(Object[]) m_api.getAssetsChangedBy(assetSourceId, userId));
			
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssetsChangedBy(assetSourceId, userId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get all the artifact infos for a given asset.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <returns>a collection of artifact info</returns>
		public Collection getArtifactInfos(String assetSourceId,
			String assetId) 
		{
			try 
			{
				Object[] rs = m_api.getArtifactInfos(assetSourceId, assetId);

				com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo rsInfo;
				Collection result = new ArrayList();
	      
				// Each element is cast to the stub ArtifactInfo and converted into the external
				// ArtifactInfo type.
				for (int i=0;i<rs.Length;i++) 
				{
					rsInfo = (com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo)rs[i];
					result.add(AssetSourceClientAPIWrapper.DecodeArtifactInfo(rsInfo));
				}
				retriedCall = false;
				return result;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getArtifactInfos(assetSourceId, assetId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get the asset identifier for a given asset.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <returns>The AssetIdentifier containing asset info. <see cref="AssetIdentifier"/></returns>
		public com.selrorex.external.assetsource.AssetIdentifier getAssetIdentifier(String assetSourceId,
			String assetId) 
		{
			try 
			{
				com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier rs =
					m_api.getAssetIdentifier(assetSourceId, assetId);
			
				retriedCall = false;
				return AssetSourceClientAPIWrapper.DecodeAssetIdentifier(rs);
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssetIdentifier(assetSourceId, assetId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		///<summary>
		/// Get the asset source identifier
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <returns>An AssetSourceIdentifier</returns>
		public com.selrorex.external.assetsource.AssetSourceIdentifier getAssetSource(String assetSourceId) 
		{
			try 
			{
				com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetSourceIdentifier rs =
					m_api.getAssetSource(assetSourceId);
			
				retriedCall = false;
				return AssetSourceClientAPIWrapper.DecodeAssetSourceIdentifier(rs);
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getAssetSource(assetSourceId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a given asset to the asset source & store it. This goes to the original
		/// asset source.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="asset">The XML document representing this asset</param>
		/// <param name="userId">The globally unique identifier of the user who is performing the check-in</param>
		/// <param name="note">A note about the changes made to this asset</param>
		/// <param name="lockAsset">if 'true', the asset is created in the locked state, if 'false,' the asset is created unlocked</param>
		public void addAsset(String assetSourceId, String asset,
			String userId, String note, bool lockAsset)
		{
			try 
			{
				m_api.addAsset(assetSourceId, asset, userId, note, lockAsset);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.addAsset(assetSourceId, asset, userId, note, lockAsset);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Check-in a asset into the asset source & store it. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="asset">The XML document representing this asset</param>
		/// <param name="userId">The globally unique identifier of the user who is performing the check-in</param>
		/// <param name="note">A note about the changes made to this asset</param>
		public void checkinAsset(String assetSourceId, String asset,
			String userId, String note) 
		{
			try 
			{
				m_api.checkinAsset(assetSourceId, asset, userId, note);
				retriedCall = false;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.checkinAsset(assetSourceId, asset, userId, note);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Check-out a asset from a given asset source based on its asset ID. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for the asset to delete</param>
		/// <param name="userId">The globally unique identifier of the user who is performing the check-in</param>
		/// <returns>The xml document representing this asset</returns>
		public String checkOutAsset(String assetSourceId,
			String assetId, String userId) 
		{
			try 
			{
				String rs = m_api.checkOutAsset(assetSourceId, assetId, userId);
			
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.checkOutAsset(assetSourceId, assetId, userId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Remove an asset from a given asset source based on its asset ID. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for the asset to delete</param>
		/// <param name="userId">The globally unique identifier of the user who is performing the check-in</param>
		/// <param name="note">A note about the changes made to this asset</param>
		public void removeAsset(String assetSourceId, String assetId,
			String userId, String note) 
		{
			try 
			{
				m_api.removeAsset(assetSourceId, assetId, userId, note);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.removeAsset(assetSourceId, assetId, userId, note);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Update a given asset to the asset source & store it. This goes to the original
		/// asset source.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="asset">The XML document representing this asset</param>
		/// <param name="userId">The globally unique identifier of the user who is performing the check-in</param>
		/// <param name="note">A note about the changes made to this asset</param>
		public void updateAsset(String assetSourceId,
			String asset, String userId, String note) 
		{
			try 
			{
				m_api.updateAsset(assetSourceId, asset, userId, note);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.updateAsset(assetSourceId, asset, userId, note);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Marks all assets as publish ready. This is accomplished by transitioning all valid
		/// assets to a final state & saving it. This operation does not load a publish template.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetID">The globally unique identifier of the asset that needs to be marked ready </param>
		/// <param name="publishTemplate">The globally unique identifier of the publish template that is associated to this asset</param>
		/// <param name="userId">The globally unique identifier of the user who is performing the check-in</param>
		/// <param name="publishNote">A note is to whether the asset and user id indicating who has made the changes.</param>
		public void markPublishReady(String assetSourceId, String assetID,
			String publishTemplate, String userId, String publishNote) 
		{
			try 
			{
				m_api.markPublishReady(assetSourceId, assetID, publishTemplate, userId, publishNote);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.markPublishReady(assetSourceId, assetID, publishTemplate, userId, publishNote);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Check-in a asset into the asset source & store it, and then marks all assets as publish ready. 
		/// This is accomplished by transitioning all valid assets to a final state & saving it. 
		/// This operation does not load a publish template.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="asset">The XML document representing this asset</param>
		/// <param name="userId">The globally unique identifier of the user who is performing the check-in</param>
		/// <param name="changeNote">A note about the changes made to this asset</param>
		/// <param name="publishTemplate">The globally unique identifier of the publish template that is associated to this asset</param>
		/// <param name="publishNote">A note about the changes made to this asset</param>
		public void checkinAssetPublishReady(String assetSourceId, String asset,
			String userId, String changeNote, String publishTemplate, String publishNote) 
		{
			try 
			{
				m_api.checkinAssetPublishReady(assetSourceId, asset, userId, changeNote, publishTemplate, publishNote);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.checkinAssetPublishReady(assetSourceId, asset, userId,
							changeNote, publishTemplate, publishNote);;
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Copy artifacts from one asset to another.or Delete all artifacts associate with
		/// a given asset.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="sourceAssetId">The source asset Id, from which the artifacts should be copied.</param>
		/// <param name="targetAssetId">The target asset Id, to which the artifacts should be copied to</param>
		public void copyArtifacts(String assetSourceId, String sourceAssetId,
			String targetAssetId) 
		{
			try 
			{
				m_api.copyArtifacts(assetSourceId, sourceAssetId, targetAssetId);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.copyArtifacts(assetSourceId, sourceAssetId, targetAssetId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Remove an artifact associated with a given asset. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <param name="artifactId">The globally unique identifier for a specific artifact</param>
		public void removeArtifact(String assetSourceId,
			String assetId, String artifactId)
		{
			try 
			{
				m_api.removeArtifact(assetSourceId, assetId, artifactId);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.removeArtifact(assetSourceId, assetId, artifactId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Transfer a lock from one user id to another.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <param name="sourceUserId">The globally unique identifier for the lock owner</param>
		/// <param name="targetUserId">The globally unique identifier for the user receiving this lock</param>
		public void transferLock(String assetSourceId, String assetId,
			String sourceUserId, String targetUserId) 
		{
			try 
			{
				m_api.transferLock(assetSourceId, assetId, sourceUserId, targetUserId);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.transferLock(assetSourceId, assetId, sourceUserId, targetUserId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Get the list of asset changes to this asset since the given time.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier for a specific asset</param>
		/// <param name="time">LLDate, to find any changes since</param>
		/// <returns>List of asset changes, as AssetChange objects</returns>
		public List getChanges(String assetSourceId, String assetId, com.selrorex.common.LLDate time)
		{
			try
			{
				// The common LLDate is converted to the stub's type before the call; the result
				// array is decoded back into AssetChange objects.
				com.selrorex.assetsource.stubs.AssetSourceClientAPI.LLDate time2 = AssetSourceClientAPIWrapper.EncodeLLDate(time);

				Object[] rs = m_api.getChanges(assetSourceId, assetId, time2);

				List ret = new com.selrorex.common.ArrayListImpl();
		
				com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange rsChange;
				for (int i=0; i < rs.Length; i++) 
				{
					rsChange = (com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange)(rs[i]);
					ret.add(AssetSourceClientAPIWrapper.DecodeAssetChange(rsChange));
				}

				retriedCall = false;
				return ret;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getChanges(assetSourceId, assetId, time);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Add an artifact to a given asset. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier of the target asset</param>
		/// <param name="artifactId">the globally unique identifier of the artifact</param>
		/// <param name="contentType">Type of Artifact</param>
		/// <param name="fileName">Name of file being passed as artifact</param>
		/// <param name="assetSource">The asset source containing the asset</param>
		/// <returns>An artifact output stream so that artifacts can be added.</returns>
		public com.selrorex.external.assetsource.ArtifactOutputStream addArtifact(String assetSourceId, String assetId,
			String artifactId, com.selrorex.common.ContentType contentType, String fileName,
			IWriteableAssetSource assetSource) 
		{
			// The content type is encoded before the try block, so a failure while encoding is not
			// handled by the retry logic.
			com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType contentType2 = AssetSourceClientAPIWrapper.EncodeContentType(contentType);

			try
			{
				// Only registers the artifact on the server. The content is written later through
				// the returned stream.
				m_api.addArtifact(assetSourceId, assetId, artifactId, contentType2, fileName);
				retriedCall = false;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.addArtifact(assetSourceId, assetId,
							artifactId, contentType, fileName, assetSource);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}

			// The final true marks the stream as a new artifact; updateArtifact passes false. The
			// asset source must be a WriteableAssetSourceClient, or the cast throws.
			return new ArtifactOutputStreamRemoteAssetSource(artifactId,
				assetId, (WriteableAssetSourceClient) assetSource,
				contentType, fileName, true);
		}

		/// <summary>
		/// Add an artifact to a given asset. 
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier of the target asset</param>
		/// <param name="artifactId">the globally unique identifier of the artifact</param>
		/// <param name="contentType">Type of Artifact</param>
		/// <param name="fileName">Name of file being passed as artifact</param>
		/// <param name="content">Input stream containing actual artifact contents</param>
		public void AddArtifact(String assetSourceId, String assetId,
			String artifactId, com.selrorex.common.ContentType contentType, String fileName,
			java.io.InputStream content)
		{
			com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType contentType2 = AssetSourceClientAPIWrapper.EncodeContentType(contentType);

			// The stream is read from its current position to its end, so the payload holds
			// every remaining byte.
			java.io.ByteArrayOutputStream buffer = new java.io.ByteArrayOutputStream();
			sbyte[] chunk = new sbyte[Math.Max(content.available(), 1)];
			int count;
			while ((count = content.read(chunk, 0, chunk.Length)) != -1)
			{
				buffer.write(chunk, 0, count);
			}
			sbyte[] output = buffer.toByteArray();
			int length = output.Length;
			byte[] bOutput = new byte[length];
			
			// Converts Java signed bytes back to .NET bytes with the same bits. For example, -56
			// becomes 200.
			for (int i = 0; i < length; i++) 
			{
				bOutput[i] = (byte)output[i];
			}

			// The content travels as a Base64 string. For example, 3 bytes encode to 4 characters.
			string sOutput = System.Convert.ToBase64String(bOutput);
			try
			{
				m_api.Add_Artifact(assetSourceId, assetId, artifactId, contentType2, fileName, sOutput);
				retriedCall = false;
			}
			catch (System.Exception e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					// The retry passes a new stream over the bytes already read above.
					try
					{
						this.AddArtifact(assetSourceId, assetId,
							artifactId, contentType, fileName, new java.io.ByteArrayInputStream(output));
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Update a new artifact to a given asset. Content type and content stream given
		/// so that the combination of the content type name, protocol and variant string (name, value
		/// pairing) are unique.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier of the target asset</param>
		/// <param name="artifactId">the globally unique identifier of the artifact</param>
		/// <param name="contentType">Type of Artifact</param>
		/// <param name="fileName">Name of file being passed as artifact</param>
		/// <param name="assetSource">The asset source containing the asset</param>
		/// <returns>An artifact output stream so that artifacts can be updated.</returns>
		public com.selrorex.external.assetsource.ArtifactOutputStream updateArtifact(String assetSourceId,
			String assetId, String artifactId, com.selrorex.common.ContentType contentType,
			String fileName, IWriteableAssetSource assetSource) 
		{
			// The content type is encoded once; the retry passes the original contentType and
			// encodes it again.
			com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType contentType2 = AssetSourceClientAPIWrapper.EncodeContentType(contentType);

			try
			{
				m_api.updateArtifact(assetSourceId, assetId, artifactId, contentType2, fileName);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						this.updateArtifact(assetSourceId, assetId,
							artifactId, contentType, fileName, assetSource);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			// The final false marks the stream as an update of an existing artifact.
			return new ArtifactOutputStreamRemoteAssetSource(artifactId,
				assetId, (WriteableAssetSourceClient) assetSource,
				contentType, fileName, false);
		}

		/// <summary>
		/// Update a new artifact to a given asset. Content type and content stream given
		/// so that the combination of the content type name, protocol and variant string (name, value
		/// pairing) are unique.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <param name="assetId">The globally unique identifier of the target asset</param>
		/// <param name="artifactId">the globally unique identifier of the artifact</param>
		/// <param name="contentType">Type of Artifact</param>
		/// <param name="fileName">Name of file being passed as artifact</param>
		/// <param name="content">Input stream containing actual artifact contents</param>
		public void UpdateArtifact(String assetSourceId, String assetId,
			String artifactId, com.selrorex.common.ContentType contentType, String fileName,
			java.io.InputStream content)
		{
			com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType contentType2 = AssetSourceClientAPIWrapper.EncodeContentType(contentType);

			// Reads the payload the same way AddArtifact does, to the end of the stream.
			java.io.ByteArrayOutputStream buffer = new java.io.ByteArrayOutputStream();
			sbyte[] chunk = new sbyte[Math.Max(content.available(), 1)];
			int count;
			while ((count = content.read(chunk, 0, chunk.Length)) != -1)
			{
				buffer.write(chunk, 0, count);
			}
			sbyte[] output = buffer.toByteArray();
			int length = output.Length;
			byte[] bOutput = new byte[length];
			
			for (int i = 0; i < length; i++) 
			{
				bOutput[i] = (byte)output[i];
			}

			string sOutput = System.Convert.ToBase64String(bOutput);
			try
			{
				m_api.Update_Artifact(assetSourceId, assetId, artifactId, contentType2, fileName, sOutput);
				retriedCall = false;
			} 
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					// The retry passes a new stream over the bytes that were read before the
					// first attempt.
					try
					{
						this.UpdateArtifact(assetSourceId, assetId,
							artifactId, contentType, fileName, new java.io.ByteArrayInputStream(output));
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// No listener is registered remotely; 0 is always returned.
		/// </summary>
		public int registerExternalListener(String assetSourceId,
			Properties properties) 
		{
			return 0;
		}

		/// <summary>
		/// Does nothing, because registerExternalListener never registers anything remotely.
		/// </summary>
		public void removeExternalListener(String assetSourceId,
			int listenerId) 
		{
		}

		/// <summary>
		/// Get all assets which are completed in a given asset source.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <returns>A collection of asset identifiers</returns>
		public Collection getCompleteAssets(String assetSourceId) 
		{
			try 
			{
				// This call follows the same pattern as the other collection queries: decode,
				// clear the flag, and retry once on expired credentials.
				Collection rs=
					AssetSourceClientAPIWrapper.DecodeAssetIdentifiers(
					(Object[]) m_api.getCompleteAssets(assetSourceId));
			
				retriedCall = false;
				return rs;
			}
			catch (SoapException e) 
			{
				try 
				{
					LibraryAPISOAPAdapter.HandleException(e);
				} 
				catch (InvalidCredentialsException ice) 
				{
					if (retriedCall) 
					{
						throw ice;
					}
					resetCookie();
					retriedCall = true;
					try
					{
						return this.getCompleteAssets(assetSourceId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get all assets in a given asset source which are not completed yet.
		/// This method is removed in current version because it is assumed that 
        /// the concept of "complete" is assetsource-specific, and it is not, 
        /// in general, the inverse of published/unpublished.
		/// </summary>
		/// <param name="assetSourceId">The globally unique identifier for a specific asset source</param>
		/// <returns></returns>
		public Collection getIncompleteAssets(String assetSourceId) 
		{
			// no matching server side call
			return null;
		}
	}
}
