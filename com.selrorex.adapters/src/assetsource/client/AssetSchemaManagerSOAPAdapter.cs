/*
 * Adapts a SOAP web-service stub for asset schemas and constraint templates to the
 * IAssetSchemaManager interface, turning stub result types into common metadata types through
 * AssetSchemaManagerWrapper. setProperties must run before the remote calls: it sets the stub's
 * URL and timeout and attaches an authentication cookie from an LDAP or Active Directory
 * authenticator. Every remote method follows one pattern: call the stub, convert the result, then
 * clear retriedCall. On a SoapException it passes the error to
 * LibraryAPISOAPAdapter.HandleException, and if that raises InvalidCredentialsException, it
 * fetches a fresh cookie with resetCookie and calls itself once more. The retriedCall flag, shared
 * by all methods, limits each failing call to one retry.
 */
using System;
using System.Web.Services.Protocols;
using com.selrorex.authentication;
using com.selrorex.common;
using com.selrorex.common.metadata.asset;
using com.selrorex.external.assetsource;
using com.selrorex.library.client;
using java.util;

namespace com.selrorex.assetsource.client
{
	/// <summary>
	/// Client API access adapter using soap protocol.
	/// </summary>
	public class AssetSchemaManagerSOAPAdapter : Adapter, IAssetSchemaManager
	{
		public static System.String COPYRIGHT = "Copyright (c) 2002 SelroRex, Inc. All Rights Reserved.";
		private java.util.Properties prop = null;

		/// <summary>
		/// AssetSchemaManager soap stub.
		/// </summary>
		private com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerClient iv_assetSchema = null;

		/// <summary>
		/// AssetSchemaManager Authenticator instance.
		/// </summary>
		public Authenticator AuthenticatorInstance = null;

		/// <summary>
		/// Set before a retry and cleared after any successful call and when the retry ends. A second credential failure
		/// while it is set is rethrown instead of retried, so each failing call gets at most one
		/// retry with a fresh cookie.
		/// </summary>
		private bool retriedCall = false;

		/// <summary>
		/// The stub is created here, but it gets its URL, timeout and cookies only when
		/// setProperties runs.
		/// </summary>
		public AssetSchemaManagerSOAPAdapter()
		{
			this.iv_assetSchema = new com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerClient();
			retriedCall = false;
		}

		/// <summary>
		/// Retry trace: the stub throws SoapException and HandleException turns it into
		/// InvalidCredentialsException while retriedCall is false. The method then calls
		/// resetCookie, sets the flag and calls itself. If that inner call fails on credentials
		/// again, its catch sees the flag set and rethrows. The outer finally then clears the flag
		/// for later calls.
		/// </summary>
		public AssetSchema getAssetSchema()
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchema o_assetSchema = 
					iv_assetSchema.getAssetSchema();

				// A null schema from the service is passed on as null, not as an empty
				// AssetSchema.
				if (o_assetSchema == null)
					return (com.selrorex.common.metadata.asset.AssetSchema) null;

				com.selrorex.common.metadata.asset.AssetSchema aSchema = 
					new com.selrorex.common.metadata.asset.AssetSchema();

				// The wrapper fills the new aSchema from the stub's object, so callers never see
				// stub types.
				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerWrapper
					.wrapAssetSchema(o_assetSchema, aSchema);
				// Clearing the flag on success means the next credential failure, in any method,
				// gets its own retry.
				retriedCall = false;

				return aSchema;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return (com.selrorex.common.metadata.asset.AssetSchema)getAssetSchema();
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			// Reached only when HandleException returns without throwing, so the caller gets null,
			// as for a missing schema.
			return null;
		}

		/// <summary>
		/// Returns null when the service returns no array. Otherwise it returns an ArrayListImpl
		/// filled by the wrapper. The cast in the wrapper call holds because the collection is
		/// created as ArrayListImpl.
		/// </summary>
		public java.util.Collection getCompleteCaptureTemplates(System.String libraryId)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetConstraintTemplate[] o_templateNames = iv_assetSchema
					.getCompleteCaptureTemplates (libraryId);

				if (o_templateNames == null)
					return (java.util.Collection) null;

				java.util.Collection templateNames = new ArrayListImpl ();

				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerWrapper
					.wrapCompleteCaptureTemplates (o_templateNames, (ArrayListImpl) templateNames);
				retriedCall = false;
				return templateNames;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return (java.util.Collection)getCompleteCaptureTemplates(libraryId);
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
		/// Fetches one composite constraint template by library and name, with the same null
		/// pass-through and single-retry handling as getAssetSchema.
		/// </summary>
		public CompositeConstraintTemplate getCompositeConstraintTemplate(System.String libraryId, 
			System.String name)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetSchemaManager.CompositeConstraintTemplate 
					o_template = iv_assetSchema.getCompositeConstraintTemplate
						(libraryId, name);

				if (o_template == null)
					return (CompositeConstraintTemplate) null;

				CompositeConstraintTemplate template = new CompositeConstraintTemplate ();

				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerWrapper
					.
					wrapCompositeConstraintTemplate (o_template, template);
				retriedCall = false;
				return template;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return (CompositeConstraintTemplate)getCompositeConstraintTemplate(libraryId, name);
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
		/// Uses the same wrapCompositeConstraintTemplate conversion as
		/// getCompositeConstraintTemplate, so both return a CompositeConstraintTemplate. This one
		/// is keyed only by library.
		/// </summary>
		public CompositeConstraintTemplate getCompositeDefinitionTemplate(System.String libraryId)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetSchemaManager.CompositeConstraintTemplate 
					o_template = iv_assetSchema.getCompositeDefinitionTemplate
					(libraryId);

				if (o_template == null)
					return (CompositeConstraintTemplate) null;

				CompositeConstraintTemplate template = new CompositeConstraintTemplate ();

				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerWrapper
					.
					wrapCompositeConstraintTemplate (o_template, template);
				retriedCall = false;
				return template;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return getCompositeDefinitionTemplate(libraryId);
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
		/// Returns null when the library has no definition template on the service, and also when
		/// HandleException returns without throwing.
		/// </summary>
		public AssetDefinitionTemplate getDefinitionTemplate(System.String libraryId)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetDefinitionTemplate
					o_template = iv_assetSchema.getDefinitionTemplate (
					libraryId);

				if (o_template == null)
					return (AssetDefinitionTemplate) null;

				AssetDefinitionTemplate template = new AssetDefinitionTemplate ();

				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerWrapper
					.wrapDefinitionTemplate (o_template, template);

				retriedCall = false;
				return template;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return getDefinitionTemplate(libraryId);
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
		/// Looks up a single individual constraint template by library and name and converts it
		/// with wrapIndividualTemplate.
		/// </summary>
		public IndividualConstraintTemplate getIndividualConstraintTemplate(System.String libraryId, 
			System.String name)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetSchemaManager.IndividualConstraintTemplate 
					o_template = iv_assetSchema
					.getIndividualConstraintTemplate
					    (libraryId, name);

				if (o_template == null)
					return (IndividualConstraintTemplate) null;

				IndividualConstraintTemplate template = new IndividualConstraintTemplate
					();

				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerWrapper
					.wrapIndividualTemplate (o_template, template);

				retriedCall = false;
				return template;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return getIndividualConstraintTemplate(libraryId, name);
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
		/// Unlike getCompleteCaptureTemplates, this method does not check the stub's array for null
		/// before wrapping. Its success path therefore always returns a non-null collection.
		/// </summary>
		public java.util.Collection getIndividualConstraintTemplates(System.String libraryId)
		{
			try
			{
				com.selrorex.assetsource.stubs.AssetSchemaManager.IndividualConstraintTemplate[] 
					o_templateNames = iv_assetSchema.getIndividualConstraintTemplates
					
					    (libraryId);

				java.util.Collection templateNames = new ArrayListImpl ();

				com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerWrapper
					.wrapIndividualTemplates (o_templateNames, (ArrayListImpl) templateNames);

				retriedCall = false;
				return templateNames;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return getIndividualConstraintTemplates(libraryId);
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
		/// In the void methods, a SoapException that HandleException absorbs without throwing ends
		/// the call normally, so the caller sees no error.
		/// </summary>
		public void removeDefinitionTemplate(System.String libraryId)
		{
			try
			{
				iv_assetSchema.removeDefinitionTemplate (libraryId);
				retriedCall = false;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						// The retry runs inside try/finally, so the flag is cleared even when the
						// second attempt throws.
						removeDefinitionTemplate(libraryId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Removes one named individual constraint template from a library, with one credential
		/// retry.
		/// </summary>
		public void removeIndividualConstraintTemplate(System.String libraryId, System.String 
			name)
		{
			try
			{
				iv_assetSchema.removeIndividualConstraintTemplate 
					(libraryId, name);
				retriedCall = false;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						removeIndividualConstraintTemplate(libraryId, name);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Removes the individual constraint templates of a library through one stub call.
		/// </summary>
		public void removeIndividualConstraintTemplates(System.String libraryId)
		{
			try
			{
				iv_assetSchema.removeIndividualConstraintTemplates
					(libraryId);
				retriedCall = false;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						removeIndividualConstraintTemplates(libraryId);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// Sends the definition template as a string, so the format is whatever the service
		/// accepts.
		/// </summary>
		public void setDefinitionTemplate(System.String libraryId, System.String definitionTemplate
			)
		{
			try
			{
				iv_assetSchema.setDefinitionTemplate (libraryId, 
					definitionTemplate);
				retriedCall = false;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						setDefinitionTemplate(libraryId, definitionTemplate);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
		}

		/// <summary>
		/// This overload calls the stub's setIndividualConstraintTemplate2 and passes validate
		/// through. It returns the service's result, or false when HandleException returns without
		/// throwing.
		/// </summary>
		public bool setIndividualConstraintTemplate(System.String libraryId, System.String constraintTemplate
			, bool validate)
		{
			try
			{
				bool b=iv_assetSchema.setIndividualConstraintTemplate2
					(libraryId, constraintTemplate, validate);
				retriedCall = false;
				return b;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return setIndividualConstraintTemplate(libraryId, constraintTemplate, validate);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The two-argument overload calls the stub's plain setIndividualConstraintTemplate,
		/// without the validate flag.
		/// </summary>
		public bool setIndividualConstraintTemplate(System.String libraryId, System.String constraintTemplate
			)
		{
			try
			{
				bool b=iv_assetSchema.setIndividualConstraintTemplate(libraryId,
					constraintTemplate);
				retriedCall = false;
				return b;
			}
			catch (SoapException e)
			{
				try
				{
					LibraryAPISOAPAdapter.HandleException (e);
				} 
				catch (InvalidCredentialsException e1)
				{
					if (retriedCall)
						throw e1;
					resetCookie ();
					retriedCall = true;
					try
					{
						return setIndividualConstraintTemplate(libraryId, constraintTemplate);
					}
					finally
					{
						retriedCall = false;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Configures the stub from properties. If the URL property is absent, the stub keeps its
		/// current Url; if no authenticator is found, the cookie container is left as it was.
		/// </summary>
		public void setProperties(java.util.Properties properties)
		{
			iv_assetSchema.Timeout = 600000; // 600,000 ms is 10 minutes
			System.String url = properties.getProperty(com.selrorex.assetsource.AssetSourceInternalConstants.URL_PROPERTY);
			if (url != null)
			{
				// Example: "server/app" becomes "server/app/services/AssetSchemaManager.asmx",
				// while a value already ending in ".asmx" is used unchanged.
				if (url.EndsWith(".asmx"))
				{
					// url is complete path, use it!
				}
				else
				{
					if (!url.EndsWith("/"))
						url = url + "/";
					url += "services/AssetSchemaManager.asmx";
				}
				iv_assetSchema.Url = url;
			}

			// An authenticator object placed directly in the properties wins. Only when it is
			// absent is one looked up by its key property.
			System.Object authObj = properties.get(com.selrorex.assetsource.AssetSourceInternalConstants.AUTHENTICATOR);
			if (authObj == null)
			{
				System.String authKey = properties.getProperty (com.selrorex.authentication.Authenticator.KEY_PROPERTY);
				if (authKey != null)
					authObj = com.selrorex.authentication.Authenticator.getAuthenticator (authKey);
			}

			if (authObj != null)
			{
				// Stored so that resetCookie can later get a fresh cookie from the same
				// authenticator. The cast throws if the property holds another type.
				AuthenticatorInstance = (Authenticator)authObj;

				System.String sAuthCookie = null;
				System.Uri tmpURI = null;
                // Only LDAP and Active Directory authenticators supply a URI and cookie. For any
                // other Authenticator, the stub gets an empty container.
                if (authObj is LDAPAuthenticator)
                {
                    LDAPAuthenticator ldapAuth = (LDAPAuthenticator)authObj;
                    tmpURI = ldapAuth.getUri ();
                    sAuthCookie = ldapAuth.getCookie (false, (java.util.Properties)null);
                }
                else if (authObj is ActiveDirectoryAuthenticator)
                {
                    ActiveDirectoryAuthenticator adAuth = (ActiveDirectoryAuthenticator)authObj;
                    tmpURI = adAuth.getUri ();
                    sAuthCookie = adAuth.getCookie (false, (java.util.Properties)null);
                }
				// A new container replaces the stub's previous one, so earlier cookies are
				// dropped. No cookie is set when the authenticator gives no URI.
				System.Net.CookieContainer cookies = new System.Net.CookieContainer ();
				if (tmpURI != null)
					cookies.SetCookies (tmpURI, sAuthCookie);
				iv_assetSchema.CookieContainer = cookies;
			}
		}

		/// <summary>
		/// Called by every retry path. It differs from the cookie step in setProperties only by
		/// passing true to getCookie. It does nothing without an AuthenticatorInstance, and then
		/// the retry runs with the old cookies.
		/// </summary>
		public void resetCookie()
		{
			System.Object authObj = AuthenticatorInstance;
			if (authObj != null)
			{
				System.String sAuthCookie = null;
				System.Uri tmpURI = null;
                if (authObj is LDAPAuthenticator)
                {
                    LDAPAuthenticator ldapAuth = (LDAPAuthenticator)authObj;
                    tmpURI = ldapAuth.getUri ();
                    sAuthCookie = ldapAuth.getCookie (true, (java.util.Properties)null);
                }
                else if (authObj is ActiveDirectoryAuthenticator)
                {
                    ActiveDirectoryAuthenticator adAuth = (ActiveDirectoryAuthenticator)authObj;
                    tmpURI = adAuth.getUri ();
                    sAuthCookie = adAuth.getCookie (true, (java.util.Properties)null);
                }
				System.Net.CookieContainer cookies = new System.Net.CookieContainer ();
				if (tmpURI != null)
					cookies.SetCookies (tmpURI, sAuthCookie);
				iv_assetSchema.CookieContainer = cookies;
			}
		}
	}
}
