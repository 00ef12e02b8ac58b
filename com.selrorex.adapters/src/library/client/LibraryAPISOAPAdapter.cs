/*
 * Adapts the library server's SOAP client stub, LibraryAPIClient, to the ILibraryAPI interface.
 * Each method encodes its arguments through LibraryAPIWrapper where needed, calls the stub, and
 * decodes the reply into the library's own types. setProperties must supply the endpoint, a 600000
 * ms timeout and a cookie container built from an LDAP or Active Directory authenticator;
 * resetCookie later rebuilds that container from the stored authenticator. SOAP faults go through
 * HandleException, which rebuilds a local exception whose type is named in the fault text, and one
 * shared flag limits credentials retries. wrapException builds fault text of the ' class <type>:'
 * shape that HandleException scans for.
 */
using System;
using System.Net;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Xml;
using java.util;
using com.selrorex.authentication;
using com.selrorex.common;
using com.selrorex.external.notification;
using com.selrorex.external.library;
using LibraryAPIClient = com.selrorex.library.stubs.LibraryAPI.LibraryAPIClient;
using LibraryAPIWrapper = com.selrorex.library.stubs.LibraryAPI.LibraryAPIWrapper;
namespace com.selrorex.library.client
{
    /// <summary>
    /// Each ILibraryAPI method below follows one pattern: call the SOAP stub, clear retriedCall on
    /// success, and send any SoapException to HandleException. On an InvalidCredentialsException,
    /// it refreshes the cookie and calls itself once more. Exceptions that are not SoapExceptions,
    /// such as errors raised while encoding or decoding, are not retried.
    /// </summary>
    public class LibraryAPISOAPAdapter : com.selrorex.external.library.ILibraryAPI, Adapter
    {
        /// <summary>
        /// Within this class it is assigned only in setProperties, and resetCookie reads it. While
        /// it is null, resetCookie does nothing, so a credentials retry goes out with the same
        /// cookies that just failed.
        /// </summary>
        public Authenticator authenticatorInstance = null;
        public static String COPYRIGHT = "Copyright (c) 2002 SelroRex, Inc. All Rights Reserved.";
        private static String CLASS_NAME = "LibraryAPISOAPAdapter";
        /// <summary>
        /// Message of the WebException that HandleException throws when it is handed a
        /// WebException. The original exception becomes the inner exception, so its network detail
        /// is still reachable through InnerException.
        /// </summary>
        public static String CONNECTION_CLOSED_MESSAGE = "Your Logidex Library connection has been disconnected causing your action to be unsuccessful. Please try your action again. The add-in will attempt to re-establish your connection.";
        private static String ex_prefix = "Server was unable to process request.";
        private static String ex_prefix1 = " class ";
        /// <summary>
        /// Assembly names tried in order when HandleException resolves the type named in a fault.
        /// Each is combined as 'typename, assembly', and the first that yields an Exception subtype
        /// with a public single-string constructor is the one thrown. Later entries are not tried
        /// once one succeeds.
        /// </summary>
        private static String[] exc_source_assemblies = {"vjslib", "common", "automation", "System"};
        /// <summary>
        /// Retry guard shared by every call on this instance. It is set just before the single
        /// retry after an InvalidCredentialsException and cleared when a call succeeds or the retry ends. A second
        /// credentials failure while it is set is rethrown to the caller instead of retrying again.
        /// </summary>
        private bool retriedCall = false;
        /// <summary>
        /// The generated SOAP client that every API method calls. The constructor creates it, and
        /// it keeps its Url, Timeout and CookieContainer between calls, so a cookie installed by
        /// setProperties or resetCookie applies to each later request until it is replaced.
        /// </summary>
        private LibraryAPIClient m_api = null;

        /// <summary>
        /// Until setProperties runs, the stub keeps its own default URL, timeout and cookies, and
        /// authenticatorInstance stays null. Without that call, a credentials failure cannot
        /// refresh anything.
        /// </summary>
        public LibraryAPISOAPAdapter()
        {
            m_api = new LibraryAPIClient();
            retriedCall = false;
        }

        #region common functions

        /// <summary>
        /// Every catch block calls this after a credentials failure and before the single repeat
        /// call. It asks the stored authenticator for a cookie with true as the first getCookie
        /// argument, where setProperties passes false. It then replaces the stub's whole
        /// CookieContainer, so any cookies the server set on earlier responses are dropped too.
        /// </summary>
        public void resetCookie()
        {
            Object authenticator = authenticatorInstance;
            if (authenticator != null)
            {
                String cookie = null;
                Uri uri = null;
                // Only the LDAP and Active Directory authenticators yield a URI and cookie. For
                // any other Authenticator subtype both stay null, the SetCookies call is skipped,
                // and the stub is left with an empty container.
                if (authenticator is LDAPAuthenticator)
                {
                    LDAPAuthenticator myauth = (LDAPAuthenticator)authenticator;
                    uri = myauth.getUri();
                    cookie = myauth.getCookie(true, null);
                }
                else if (authenticator is ActiveDirectoryAuthenticator)
                {
                    ActiveDirectoryAuthenticator myauth = (ActiveDirectoryAuthenticator)authenticator;
                    uri = myauth.getUri();
                    cookie = myauth.getCookie(true, null);
                }

                // A new container replaces the old one instead of being updated. SetCookies parses
                // the cookie header string against the URI, so the cookie is attached only to
                // requests whose host and path match that URI.
                CookieContainer cookies = new CookieContainer();
                if (uri != null)
                {
                    cookies.SetCookies(uri, cookie);
                }
                m_api.CookieContainer = cookies;
            }
        }


        /// <summary>
        /// Reads the connection settings from a java.util.Properties object. The timeout is always
        /// set. The URL and the cookies change only when their properties are present, so a missing
        /// URL property leaves the stub's current Url unchanged, and a missing authenticator leaves
        /// the current cookies in place.
        /// </summary>
        public void setProperties(java.util.Properties properties)
        {
            // SoapHttpClientProtocol.Timeout is in milliseconds, so 600000 allows each request ten
            // minutes. A timeout arrives as a WebException, which the API methods' SoapException
            // handlers do not catch, so it is not retried.
            m_api.Timeout = 600000;

            String url = properties.getProperty(com.selrorex.assetsource.AssetSourceInternalConstants.URL_PROPERTY);
            if (url != null)
            {
                // A URL that does not end in '.asmx' is treated as a server base, and the service
                // path is appended. A value ending '/lib' or '/lib/' both become
                // '.../lib/services/LibraryAPI.asmx', and a value already ending '.asmx' is used
                // unchanged. EndsWith here is case-sensitive, so '.ASMX' still gets the path
                // appended.
                if (!url.EndsWith(".asmx"))
                {
                    if (!url.EndsWith("/"))
                    {
                        url = url + "/";
                    }
                    url = url + "services/LibraryAPI.asmx";
                }
                m_api.Url = url;
            }

            // An Authenticator object stored directly in the properties takes precedence. The key
            // property is read only when no such object exists, and Authenticator.getAuthenticator
            // turns that key into an instance. If neither is present, cookies and
            // authenticatorInstance are left as they were.
            Object authenticator = properties.get(com.selrorex.assetsource.AssetSourceInternalConstants.AUTHENTICATOR);
            if (authenticator == null)
            {
                String authenticator_key = properties.getProperty(Authenticator.KEY_PROPERTY);
                if (authenticator_key != null)
                {
                    authenticator = Authenticator.getAuthenticator(authenticator_key);
                }
            }

            if (authenticator != null)
            {
                // This is a cast without a type test, so a property value that is not an
                // Authenticator throws InvalidCastException here, before any cookie work. The
                // stored instance is the one resetCookie reuses on every later credentials retry.
                authenticatorInstance = (Authenticator)authenticator;
                String cookie = null;
                Uri uri = null;
                // Same branching as resetCookie, but with false as the first getCookie argument.
                // An authenticator of any other kind still replaces the stub's cookies, with an
                // empty container.
                if (authenticator is LDAPAuthenticator)
                {
                    LDAPAuthenticator ldapauth = (LDAPAuthenticator)authenticator;
                    uri = ldapauth.getUri();
                    cookie = ldapauth.getCookie(false, null);
                }
                else if (authenticator is ActiveDirectoryAuthenticator)
                {
                    ActiveDirectoryAuthenticator ldapauth = (ActiveDirectoryAuthenticator)authenticator;
                    uri = ldapauth.getUri();
                    cookie = ldapauth.getCookie(false, null);
                }

                CookieContainer cookies = new CookieContainer();
                if (uri != null)
                {
                    cookies.SetCookies(uri, cookie);
                }
                m_api.CookieContainer = cookies;
            }
        }

        /// <summary>
        /// Turns a SOAP fault into a local exception and never returns normally, so every caller's
        /// catch block either retries or lets an exception out. The message is expected in the form
        /// the server side builds: "Server was unable to process request. class &lt;type
        /// name&gt;:&lt;text&gt;" followed by stack lines. For the sample below, the type name is
        /// com.selrorex.common.NoConnectionException and the message becomes "you are not connected
        /// to the database".
        /// </summary>
        public static void HandleException(Exception ex)
        {
        /*
        Server was unable to process request. class com.selrorex.common.NoConnectionException:you are not connected to the database
        at com.selrorex.library.ProjectEventHandlerList.handleEvent(ProjectEventHandlerList.java:125)
        at com.selrorex.library.StandardAPI.runTransientStandardQuery(StandardAPI.java:533)
        at com.selrorex.library.ILibraryAPI.runTransientStandardQuery(ILibraryAPI.java:1772)
        at com.selrorex.library.server.LibraryAPI.runTransientStandardQuery(LibraryAPI.java:1854)
        at com.selrorex.library.server.LibraryAPI.runTransientStandardQuery(LibraryAPI.java:1641)
*/
            String mess = ex.Message;
            // A null message skips all parsing and goes straight to the WebException test and the
            // final rethrow.
            if (mess != null)
            {
                // Only the first ' class ' counts, and everything before it, such as the server's
                // prefix sentence, is discarded. A message without that marker is rethrown as it
                // is, or wrapped if it is a WebException.
                int i = mess.IndexOf(ex_prefix1);
                if (i >= 0)
                {
                    mess = mess.Substring(i + ex_prefix1.Length);
                    int j = mess.IndexOf(":");
                    // j must be above zero, so a colon directly after ' class ' (an empty type
                    // name) skips the lookup entirely. Because the type name ends at the first
                    // colon, a name that itself contains a colon would be cut short.
                    if (j > 0)
                    {
                        String[] toks = mess.Split(new char[] { ':' });
                        String name = toks[0];
                        // Removes the type name and its colon. If nothing follows the colon, as in
                        // 'a.b.SomeException:', the length test fails, and the text handed to the
                        // constructor still begins with the type name and colon.
                        if (mess.Length > name.Length + 1)
                        {
                            mess = mess.Substring(name.Length + 1);
                        }
                        // Keeps only the first line, which drops the server stack lines that
                        // follow. If the text right after the colon starts with a newline, j is 0,
                        // the cut is skipped, and the whole remainder including the stack lines
                        // becomes the message.
                        j = mess.IndexOf("\n");
                        if (j > 0)
                        {
                            mess = mess.Substring(0, j);
                        }
                        Type exObj = null;
                        for (int n = 0; n < exc_source_assemblies.Length; n++)
                        {
                            // With throwOnError false and ignoreCase true, a lookup that finds no
                            // such type in that assembly yields null, and the loop moves on to the
                            // next name in exc_source_assemblies. Casing differences in the
                            // fault's type name are tolerated.
                            exObj = Type.GetType(name + ", " + exc_source_assemblies[n], false, true);
                            if (exObj != null && typeof(Exception).IsAssignableFrom(exObj))
                            {
                                // Only a public constructor that takes exactly one string
                                // qualifies. A type found without one falls through to the next
                                // assembly, and if no assembly produces a usable type, the
                                // original exception is rethrown below.
                                ConstructorInfo cons = exObj.GetConstructor(new Type[] { "".GetType() });
                                if (cons != null)
                                {
                                    // The new exception carries only the trimmed message, with no
                                    // reference to the SOAP fault or the server stack. This throw
                                    // is the only way the API methods' InvalidCredentialsException
                                    // handlers are reached, when that is the type named in the
                                    // fault.
                                    throw (Exception)cons.Invoke(new Object[] { mess });
                                }
                            }
                        }
                    }

                }
            }
            // None of the calls in this class pass a WebException here, since each catches only
            // SoapException. For a WebException argument, the message is replaced by
            // CONNECTION_CLOSED_MESSAGE and the original is kept as the inner exception.
            if (ex is System.Net.WebException)
            {
                throw new System.Net.WebException(CONNECTION_CLOSED_MESSAGE, ex);
            }
            // Reached when no local exception could be built. The original exception propagates
            // unchanged, so callers of the API methods can receive a raw SoapException whose fault
            // text named an unknown type or had no ' class ' marker.
            throw ex;
        }
        #endregion

        /// <summary>
        /// Converts a java.lang.Exception into a SoapException with fault code LL_EXCEPTION in no
        /// namespace, and always throws. The message is ' EXCSTART&lt;!-- class ', the .NET type
        /// name, ': ', then printed stack traces. Because it contains ' class &lt;type&gt;:',
        /// HandleException given such a message picks out that type name. The parsed text then
        /// begins with the space that follows the colon.
        /// </summary>
        public static void wrapException(java.lang.Exception ex)
        {

            // the following is how we communicate backend exceptions to the client   as opposed to
            // http 500 errors where the message did not come through
            XmlQualifiedName faultCodeLocation = new XmlQualifiedName("LL_EXCEPTION");
            // The stack traces are printed through a PrintStream into an in-memory byte stream,
            // then turned into a string by Helper.toByteArrayString. That string becomes the part
            // of the fault text after the type name.
            java.io.ByteArrayOutputStream ntos = new java.io.ByteArrayOutputStream();
            java.io.PrintStream nps = new java.io.PrintStream(ntos);
            java.lang.Throwable cause;
            // For an LLException, the getChainedException links are followed until a cause that is
            // not an LLException, or null, is reached. That final cause's trace is printed when it
            // exists. Any other exception prints only its own trace.
            if (ex is com.selrorex.common.LLException)
            {
                cause = ((LLException)ex).getChainedException();
                while (cause is com.selrorex.common.LLException)
                {
                    ex.printStackTrace(nps);
                    cause = ((LLException)cause).getChainedException();
                }
                if (cause != null) cause.printStackTrace(nps);
            }
            else ex.printStackTrace(nps);

            ntos.flush();
            sbyte[] sbs = ntos.toByteArray();
            String chainedException = com.selrorex.common.Helper.toByteArrayString(sbs);

            throw new SoapException(" EXCSTART<!-- class " + ex.GetType().ToString() + ": " + chainedException, faultCodeLocation);
        }

        #region ILibraryAPI implementation

        /// <summary>
        /// Makes no server call and ignores both arguments. Every call returns a new, empty
        /// java.util.ArrayList, so callers always receive an empty collection.
        /// </summary>
        public Collection validatePublishTemplate(String s1, String s2)
        {
            ArrayList list = new ArrayList();
            return list;
        }

        /// <summary>
        /// Gets the asset identifiers for a library and user. The stub returns an Object[], which
        /// DecodeAssetIdentifiers turns into a Collection. The flag is cleared before decoding, so
        /// an exception thrown while decoding leaves it false and escapes without a retry.
        /// </summary>
        public Collection getAssets(String libraryId, String userId)
        {
            try
            {
                Object[] assets = m_api.getAssets(libraryId, userId);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeAssetIdentifiers(assets);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    // HandleException cannot return normally. An InvalidCredentialsException is
                    // caught just below, and any other exception it throws leaves this method as
                    // it is.
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    // This is the second credentials failure. The outer call set retriedCall
                    // before making this repeat call, so the failure is rethrown here, and the
                    // outer finally clears the flag as the exception passes through it.
                    if (retriedCall) throw se;
                    // The cookie is refreshed before the flag is set. If resetCookie itself
                    // throws, the flag stays false and no repeat call is made.
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        // The repeat call runs this whole method again, including its own catch.
                        // On success it clears the flag and returns the decoded result, which is
                        // passed straight back.
                        return getAssets(libraryId, userId);
                    }
                    finally
                    {
                        // Clears the flag whether the repeat call returned or threw, so the next
                        // independent call on this instance gets its own single retry.
                        retriedCall = false;
                    }
                }
            }
            // HandleException is declared void, so the language needs a return on this path.
            // HandleException never returns and the catch above always returns or throws, so this
            // null is never actually returned.
            return null;
        }

        /// <summary>
        /// Same flow as getAssets, but the reply is decoded by DecodeDisplayAssets, the decoder
        /// also used by getSubscribedAssets and getAcquiredAssets. The flag is cleared before
        /// decoding, so a decode error is not retried.
        /// </summary>
        public Collection getUnclassifiedAssets(string libraryId, string userId)
        {
            try
            {
                Object[] assets = m_api.getUnclassifiedAssets(libraryId, userId);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeDisplayAssets(assets);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getUnclassifiedAssets(libraryId, userId);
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
        /// Takes no arguments, so the repeat call after a cookie refresh asks again for the full
        /// list. The reply is decoded by DecodeLibraryIdentifiers, the plural form of the decoder
        /// getLibraryByName uses.
        /// </summary>
        public Collection getLibraries()
        {
            try
            {
                Object[] libIder = m_api.getLibraries();
                retriedCall = false;
                return LibraryAPIWrapper.DecodeLibraryIdentifiers(libIder);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getLibraries();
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
        /// Passes ProjectURN, userID and the sortClassifiers array to the stub unchanged, and
        /// decodes the tree with DecodeClassifiedAssetTree. Decoding happens before the flag is
        /// cleared, so a decode failure leaves retriedCall as it was on entry.
        /// </summary>
        public ClassifiedAssetTree getClassifiedAssetTree(String ProjectURN, String userID, String[] sortClassifiers)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.ClassifiedAssetTree ret = m_api.getClassifiedAssetTree(ProjectURN, userID, sortClassifiers);
                ClassifiedAssetTree ct = LibraryAPIWrapper.DecodeClassifiedAssetTree(ret);
                retriedCall = false;
                return ct;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getClassifiedAssetTree(ProjectURN, userID, sortClassifiers);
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
        /// Looks up one library by name and decodes the reply with DecodeLibraryIdentifier
        /// (singular), while getLibraries uses DecodeLibraryIdentifiers. The decoded value is
        /// returned only after the flag is cleared.
        /// </summary>
        public LibraryIdentifier getLibraryByName(String LibraryName)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.LibraryIdentifier lid = m_api.getLibraryByName(LibraryName);
                LibraryIdentifier li = LibraryAPIWrapper.DecodeLibraryIdentifier(lid);
                retriedCall = false;
                return li;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getLibraryByName(LibraryName);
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
        /// Copies the stub's Object[] into a String[] of the same length by casting each element,
        /// so a two-element reply becomes a two-element String[]. A null element stays null, while
        /// a non-string element throws InvalidCastException and a null array throws
        /// NullReferenceException. Neither of those is a SoapException, so neither is retried.
        /// </summary>
        public String[] getProjectSortClassifiers(String projectURN, String userID)
        {
            try
            {
                Object[] sc = m_api.getProjectSortClassifiers(projectURN, userID);
                String[] s = new String[sc.Length];
                for (int v = 0; v < sc.Length; v++)
                {
                    s[v] = (String)sc[v];
                }
                retriedCall = false;
                return s;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProjectSortClassifiers(projectURN, userID);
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
        /// Makes no stub call of its own. It fetches every project through getProjects(LibraryId,
        /// UserAccount), which runs its own retry. It returns the first project whose getURN()
        /// matches ProjectURN, or null when the list is empty or nothing matches.
        /// </summary>
        public LibraryProject getProjectByURN(String LibraryId, String UserAccount, String ProjectURN)
        {
            try
            {
                Collection projects = getProjects(LibraryId, UserAccount);
                Iterator i = projects.iterator();
                while (i.hasNext())
                {
                    LibraryProject p = (LibraryProject)i.next();
                    retriedCall = false;
                    if (ProjectURN == p.getURN())
                    {
                        return p;
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProjectByURN(LibraryId, UserAccount, ProjectURN);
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
        /// Lists a library's projects visible to a user account and decodes them with
        /// DecodeLibraryProjects. getProjectByURN relies on this method for its search, so a change
        /// to this decoding also changes what that lookup can find.
        /// </summary>
        public Collection getProjects(String LibraryId, String UserAccount)
        {
            try
            {
                Object[] LibraryProjects = m_api.getProjects(LibraryId, UserAccount);
                Collection prjs = LibraryAPIWrapper.DecodeLibraryProjects(LibraryProjects);
                retriedCall = false;
                return prjs;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProjects(LibraryId, UserAccount);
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
        /// Fetches one published asset by its URN string for a user account. The reply is decoded
        /// by DecodePublishedAsset, which getPublishedAssetById also uses, so both methods return
        /// the same local type.
        /// </summary>
        public PublishedAsset getPublishedAsset(String AssetURNString, String UserAccount)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.PublishedAsset pa = m_api.getPublishedAsset(AssetURNString, UserAccount);
                PublishedAsset ret = LibraryAPIWrapper.DecodePublishedAsset(pa);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getPublishedAsset(AssetURNString, UserAccount);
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
        /// Same as getPublishedAsset, except the asset is addressed by library id and asset id
        /// instead of a URN. The decoded asset is returned after the flag is cleared.
        /// </summary>
        public PublishedAsset getPublishedAssetById(String libraryId, String AssetId, String UserAccount)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.PublishedAsset pa = m_api.getPublishedAssetById(libraryId, AssetId, UserAccount);
                PublishedAsset ret = LibraryAPIWrapper.DecodePublishedAsset(pa);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getPublishedAssetById(libraryId, AssetId, UserAccount);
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
        /// The identifier is converted by EncodeTACIdentifier before the call. A reply whose
        /// iv_libraryID is null counts as a failure and throws a plain Exception. That exception is
        /// not a SoapException, so it leaves the method without a retry. retriedCall is already
        /// cleared before that check.
        /// </summary>
        public StandardQuery getStandardQuery(AssetQueryIdentifier TACid)
        {
            try
            {
                StandardQuery externalTAQ = null;
                com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier ident = LibraryAPIWrapper.EncodeTACIdentifier(TACid);
                com.selrorex.library.stubs.LibraryAPI.StandardQuery externalTAQ_aux = m_api.getStandardQuery(ident);
                retriedCall = false;
                if (externalTAQ_aux.iv_libraryID != null)
                    externalTAQ = LibraryAPIWrapper.DecodeTAQ(externalTAQ_aux);
                else throw new Exception("error while retrieving Asset Query");
                return externalTAQ;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getStandardQuery(TACid);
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
        /// Returns nothing. After a successful repeat call, the catch block simply ends and the
        /// method returns normally, while a second credentials failure still propagates. The
        /// identifier is encoded again on the repeat call.
        /// </summary>
        public void deleteAssetQuery(AssetQueryIdentifier TACid)
        {

            try
            {
                com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier ident = LibraryAPIWrapper.EncodeTACIdentifier(TACid);
                m_api.deleteAssetQuery(ident);
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        deleteAssetQuery(TACid);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }
        /// <summary>
        /// Sends the asset URN array, the library id and the user id to the stub unchanged, and
        /// expects no reply value. A repeat call after a cookie refresh sends the same registration
        /// a second time.
        /// </summary>
        public void registerForNotification(String[] AssetUrns, String LibraryId, String UserId)
        {
            try
            {
                m_api.registerForNotification(AssetUrns, LibraryId, UserId);
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        registerForNotification(AssetUrns, LibraryId, UserId);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of registerForNotification, with the same three arguments sent to the stub's
        /// removal call. The retry again repeats the whole request.
        /// </summary>
        public void removeUserNotificationRegistration(String[] AssetUrns, String LibraryId, String UserId)
        {
            try
            {
                m_api.removeUserNotificationRegistration(AssetUrns, LibraryId, UserId);
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        removeUserNotificationRegistration(AssetUrns, LibraryId, UserId);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }
        /// <summary>
        /// Like getStandardQuery, but for model-based queries decoded by DecodeTCS. Here the
        /// iv_libraryID check comes before retriedCall is cleared, so the plain Exception it throws
        /// leaves the flag as it was. Inside a repeat call, the outer finally still clears it.
        /// </summary>
        public ModelBasedQuery getModelBasedQuery(AssetQueryIdentifier TACid)
        {
            try
            {
                ModelBasedQuery localTCS = null;
                com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier ident = LibraryAPIWrapper.EncodeTACIdentifier(TACid);
                com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery localTCS_aux = m_api.getModelBasedQuery(ident);
                if (localTCS_aux.iv_libraryID != null)
                    localTCS = LibraryAPIWrapper.DecodeTCS(localTCS_aux);
                else throw new Exception("error while retrieving Model Based Query");
                retriedCall = false;
                return localTCS;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getModelBasedQuery(TACid);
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
        /// Lists a project's standard query identifiers for a user account. DecodeTACIdentifiers is
        /// given true here and false in getModelBasedQueries, which is the only difference between
        /// the two besides the stub method called.
        /// </summary>
        public Collection getStandardQueries(String ProjURN, String UserAccount)
        {
            try
            {
                Object[] identifiers = m_api.getStandardQueries(ProjURN, UserAccount);
                Collection ids = LibraryAPIWrapper.DecodeTACIdentifiers(identifiers, true);
                retriedCall = false;
                return ids;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getStandardQueries(ProjURN, UserAccount);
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
        /// Model-based counterpart of getStandardQueries. It passes false to DecodeTACIdentifiers
        /// and clears the flag only after decoding succeeds.
        /// </summary>
        public Collection getModelBasedQueries(String ProjURN, String UserAccount)
        {
            try
            {
                Object[] identifiers = m_api.getModelBasedQueries(ProjURN, UserAccount);
                Collection ids = LibraryAPIWrapper.DecodeTACIdentifiers(identifiers, false);
                retriedCall = false;
                return ids;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getModelBasedQueries(ProjURN, UserAccount);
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
        /// Takes only a project id, with no user account. The stub's Object[] goes through
        /// DecodeReferenceModels, and the flag is cleared before that decode.
        /// </summary>
        public Collection getReferenceModels(String ProjectId)
        {
            try
            {
                Object[] identifiers = m_api.getReferenceModels(ProjectId);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeReferenceModels(identifiers);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getReferenceModels(ProjectId);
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
        /// Calls the same stub method, m_api.getReferenceModels, with the same argument and decoder
        /// as getReferenceModels, so the two return the same data. Its credentials retry calls this
        /// method again, not getReferenceModels.
        /// </summary>
        public Collection getLibraryReferenceModels(String ProjectId)
        {
            try
            {
                Object[] identifiers = m_api.getReferenceModels(ProjectId);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeReferenceModels(identifiers);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getLibraryReferenceModels(ProjectId);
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
        /// Decodes the library's classification criteria with DecodeNFRs, the same decoder
        /// getProfileClassificationCriteria uses. The flag is cleared before decoding.
        /// </summary>
        public Collection getLibraryClassificationCriteria(String libraryID)
        {
            try
            {
                Object[] criteria = m_api.getLibraryClassificationCriteria(libraryID);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeNFRs(criteria);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getLibraryClassificationCriteria(libraryID);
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
        /// Runs a saved standard query named by TACid and decodes the rows with DecodeTAQResults.
        /// The name, function, keyword and multi-search asset searches and
        /// runTransientStandardQuery share that decoder.
        /// </summary>
        public Collection getStandardQueryResult(AssetQueryIdentifier TACid)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier ident = LibraryAPIWrapper.EncodeTACIdentifier(TACid);
                Object[] results = m_api.getStandardQueryResult(ident);
                ArrayList ret = LibraryAPIWrapper.DecodeTAQResults(results);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getStandardQueryResult(TACid);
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
        /// Model-based counterpart of getStandardQueryResult. The rows go through DecodeTCSResults,
        /// as they do in getAssetsByIC and runTransientModelBasedQuery.
        /// </summary>
        public Collection getModelBasedQueryResult(AssetQueryIdentifier TACid)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier ident = LibraryAPIWrapper.EncodeTACIdentifier(TACid);
                Object[] results = m_api.getModelBasedQueryResult(ident);
                ArrayList ret = LibraryAPIWrapper.DecodeTCSResults(results);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getModelBasedQueryResult(TACid);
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
        /// Searches assets by a text string within a project for an account. The reply has the same
        /// shape as getAssetsByName and getAssetsByKeyword, since all three decode through
        /// DecodeTAQResults.
        /// </summary>
        public Collection getAssetsByFunction(String search, String ProjURN, String Account)
        {
            try
            {
                Object[] results = m_api.getAssetsByFunction(search, ProjURN, Account);
                ArrayList ret = LibraryAPIWrapper.DecodeTAQResults(results);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetsByFunction(search, ProjURN, Account);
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
        /// Same as getAssetsByFunction except for the stub method called. The three arguments are
        /// passed in the same search, project, account order.
        /// </summary>
        public Collection getAssetsByName(String search, String ProjURN, String Account)
        {
            try
            {
                Object[] results = m_api.getAssetsByName(search, ProjURN, Account);
                ArrayList ret = LibraryAPIWrapper.DecodeTAQResults(results);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetsByName(search, ProjURN, Account);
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
        /// Passes six strings to the stub unchanged and in order: project URN, user id, drmURN,
        /// icName, iName, fName. Unlike the other asset searches here, it decodes the reply with
        /// DecodeTCSResults.
        /// </summary>
        public Collection getAssetsByIC(String projectURN, String userID, String drmURN, String icName, String iName, String fName)
        {
            try
            {
                Object[] ret = m_api.getAssetsByIC(projectURN, userID, drmURN, icName, iName, fName);
                ArrayList ids = LibraryAPIWrapper.DecodeTCSResults(ret);
                retriedCall = false;
                return ids;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetsByIC(projectURN, userID, drmURN, icName, iName, fName);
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
        /// Keyword form of the asset search. Its arguments and its DecodeTAQResults decoding match
        /// getAssetsByName and getAssetsByFunction.
        /// </summary>
        public Collection getAssetsByKeyword(String search, String ProjURN, String Account)
        {
            try
            {
                Object[] ret = m_api.getAssetsByKeyword(search, ProjURN, Account);
                ArrayList ids = LibraryAPIWrapper.DecodeTAQResults(ret);
                retriedCall = false;
                return ids;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetsByKeyword(search, ProjURN, Account);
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
        /// Unlike the other search calls, this takes no user account, only the search text and the
        /// project URN. The rows are decoded by DecodeTAQResults.
        /// </summary>
        public Collection getMultiSearchAssets(String search, String ProjURN)
        {
            try
            {
                Object[] ret = m_api.getMultiSearchAssets(search, ProjURN);
                ArrayList ids = LibraryAPIWrapper.DecodeTAQResults(ret);
                retriedCall = false;
                return ids;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getMultiSearchAssets(search, ProjURN);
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
        /// Finds saved queries by name rather than assets. The reply is decoded by
        /// DecodeByAssetQueryResults, which getModelBasedQueriesByName also uses. The flag is
        /// cleared before decoding.
        /// </summary>
        public Collection getStandardQueriesByName(String search, String ProjURN, String Account)
        {
            try
            {
                Object[] ret = m_api.getStandardQueriesByName(search, ProjURN, Account);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeByAssetQueryResults(ret);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getStandardQueriesByName(search, ProjURN, Account);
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
        /// Model-based form of getStandardQueriesByName. It has the same arguments and decoder and
        /// differs only in the stub method called.
        /// </summary>
        public Collection getModelBasedQueriesByName(String search, String ProjURN, String Account)
        {
            try
            {
                Object[] ret = m_api.getModelBasedQueriesByName(search, ProjURN, Account);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeByAssetQueryResults(ret);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getModelBasedQueriesByName(search, ProjURN, Account);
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
        /// Encodes the query with EncodeTAQ and returns the stub's string unchanged, not an
        /// AssetQueryIdentifier object. A repeat call after a credentials failure sends the create
        /// request to the server a second time.
        /// </summary>
        public string /*AssetQueryIdentifier*/ createStandardQuery(StandardQuery TAQ)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.StandardQuery localTAQ = LibraryAPIWrapper.EncodeTAQ(TAQ);
                string ret = m_api.createStandardQuery(localTAQ);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return createStandardQuery(TAQ);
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
        /// Encodes the query with EncodeTCS and returns the stub's string. When this method runs as
        /// a repeat call and succeeds, the flag is still cleared by the outer call's finally.
        /// </summary>
        public string /*AssetQueryIdentifier*/ createModelBasedQuery(ModelBasedQuery TCS)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery localTCS = LibraryAPIWrapper.EncodeTCS(TCS);
                // Returns the stub's result directly, without the retriedCall reset that the other
                // calls perform on success.
                return m_api.createModelBasedQuery(localTCS);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return createModelBasedQuery(TCS);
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
        /// Returns the server's boolean unchanged. The false after the catch is never reached, so a
        /// false result always comes from the server, while failures arrive as exceptions.
        /// </summary>
        public bool updateStandardQuery(StandardQuery TAQ)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.StandardQuery localTAQ = LibraryAPIWrapper.EncodeTAQ(TAQ);
                bool ret = m_api.updateStandardQuery(localTAQ);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return updateStandardQuery(TAQ);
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
        /// Model-based form of updateStandardQuery. It encodes with EncodeTCS and returns the
        /// server's boolean, and its fallback false is likewise never reached.
        /// </summary>
        public bool updateModelBasedQuery(ModelBasedQuery TCS)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery localTCS = LibraryAPIWrapper.EncodeTCS(TCS);
                bool ret = m_api.updateModelBasedQuery(localTCS);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return updateModelBasedQuery(TCS);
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
        /// Lists the assets a user subscribes to in a library, decoded by DecodeDisplayAssets. The
        /// flag is cleared before decoding.
        /// </summary>
        public Collection getSubscribedAssets(String libraryId, string userID)
        {
            try
            {
                Object[] results = m_api.getSubscribedAssets(libraryId, userID);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeDisplayAssets(results);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getSubscribedAssets(libraryId, userID);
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
        /// The stub already returns a String[], so the array is passed back as it is, with no
        /// decoding step that could fail after the flag is cleared.
        /// </summary>
        public String[] getAssetQueryStatuses(String libraryId)
        {
            try
            {
                String[] ret = m_api.getAssetQueryStatuses(libraryId);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetQueryStatuses(libraryId);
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
        /// The second argument, projecURN, goes to the stub unchanged. The reply is decoded by
        /// DecodeDisplayAssets, the same decoder getSubscribedAssets and getUnclassifiedAssets use.
        /// </summary>
        public Collection getAcquiredAssets(String libraryId, string projecURN)
        {
            try
            {
                Object[] results = m_api.getAcquiredAssets(libraryId, projecURN);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeDisplayAssets(results);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAcquiredAssets(libraryId, projecURN);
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
        /// Sends all five strings, including the free-text comment, and decodes the returned
        /// license with DecodeAssetLicense. The flag is cleared before decoding. A repeat call
        /// after a credentials failure issues the acquire request again.
        /// </summary>
        public AssetLicense acquireAsset(String libraryId, string projecURN, string userID, string assetURN, string comment)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.AssetLicense _lic = m_api.acquireAsset(libraryId, projecURN, userID, assetURN, comment);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeAssetLicense(_lic);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return acquireAsset(libraryId, projecURN, userID, assetURN, comment);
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
        /// Reads an existing license for an asset within a project, decoded by the same
        /// DecodeAssetLicense that acquireAsset uses. No comment or user id is sent.
        /// </summary>
        public AssetLicense getAssetLicense(String libraryId, string projecURN, String assetURN)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.AssetLicense _lic = m_api.getAssetLicense(libraryId, projecURN, assetURN);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeAssetLicense(_lic);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetLicense(libraryId, projecURN, assetURN);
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
        /// Fetches a project's user record by library id, project URN and account, and decodes it
        /// with DecodeProjectUser before clearing the flag.
        /// </summary>
        public ProjectUser getProjectUser(string libraryID, string projectURN, string userAccount)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.ProjectUser _pu = m_api.getProjectUser(libraryID, projectURN, userAccount);
                ProjectUser pu = LibraryAPIWrapper.DecodeProjectUser(_pu);
                retriedCall = false;
                return pu;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProjectUser(libraryID, projectURN, userAccount);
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
        /// Sends the whole query, encoded by EncodeTAQ, instead of an identifier, and decodes the
        /// rows with DecodeTAQResults. The rows match those from getStandardQueryResult for a saved
        /// query.
        /// </summary>
        public Collection runTransientStandardQuery(StandardQuery externalTAQ)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.StandardQuery localTAQ = LibraryAPIWrapper.EncodeTAQ(externalTAQ);
                Object[] results = m_api.runTransientStandardQuery(localTAQ);
                ArrayList assets = LibraryAPIWrapper.DecodeTAQResults(results);
                retriedCall = false;
                return assets;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return runTransientStandardQuery(externalTAQ);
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
        /// Model-based counterpart of runTransientStandardQuery. The query is encoded by EncodeTCS
        /// and the rows are decoded by DecodeTCSResults.
        /// </summary>
        public Collection runTransientModelBasedQuery(ModelBasedQuery externalTCS)
        {
            try
            {
                com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery localTCS = LibraryAPIWrapper.EncodeTCS(externalTCS);
                Object[] results = m_api.runTransientModelBasedQuery(localTCS);
                ArrayList assets = LibraryAPIWrapper.DecodeTCSResults(results);
                retriedCall = false;
                return assets;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return runTransientModelBasedQuery(externalTCS);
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
        /// The second argument, projectName, is passed to the stub as it is. The criteria are
        /// decoded by DecodeNFRs, as in getLibraryClassificationCriteria.
        /// </summary>
        public Collection getProfileClassificationCriteria(String libraryId, string projectName)
        {
            try
            {
                Object[] ret = m_api.getProfileClassificationCriteria(libraryId, projectName);
                retriedCall = false;
                return LibraryAPIWrapper.DecodeNFRs(ret);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProfileClassificationCriteria(libraryId, projectName);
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
        /// A CommonUtils helper splits the Properties into a key array and a value array, sent as
        /// pname and pvalue. EncodeEventFilter encodes the filter, and retryAttemptsAllowed is
        /// passed through. The server's int id is returned unchanged, and the 0 after the catch is
        /// never returned. A repeat call rebuilds the arrays from the same Properties.
        /// </summary>
        public int registerListener(String libraryId, java.util.Properties properties, EventFilter eventFilter, int retryAttemptsAllowed)
        {
            try
            {
                CommonUtils helper = CommonUtils.create();
                String[] pname = helper.getKeyArray(properties);
                String[] pvalue = helper.getValueArray(properties);
                int id = m_api.registerListener(libraryId, pname, pvalue, LibraryAPIWrapper.EncodeEventFilter(eventFilter), retryAttemptsAllowed);
                retriedCall = false;
                return id;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return registerListener(libraryId, properties, eventFilter, retryAttemptsAllowed);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Sends the library id and the int listener id unchanged. Since it returns nothing, a
        /// successful repeat call simply ends the catch block.
        /// </summary>
        public void removeListener(String libraryId, int listenerId)
        {
            try
            {
                m_api.removeListener(libraryId, listenerId);
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        removeListener(libraryId, listenerId);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }
        /// <summary>
        /// Encodes the event with EncodeEvent, passing null as the second argument, as the project,
        /// user and group encoders below also do. A repeat call after a credentials failure sends
        /// the event again.
        /// </summary>
        public void notifyListeners(Event anEvent)
        {
            try
            {
                m_api.notifyListeners(LibraryAPIWrapper.EncodeEvent(anEvent, null));
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        notifyListeners(anEvent);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }
        /// <summary>
        /// Sends only the encoded identifier produced by EncodeTACIdentifier. There is no reply
        /// value, and the retry re-encodes the same identifier.
        /// </summary>
        public void renameAssetQuery(AssetQueryIdentifier iden)
        {
            try
            {
                m_api.renameAssetQuery(LibraryAPIWrapper.EncodeTACIdentifier(iden));
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        renameAssetQuery(iden);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }
        /// <summary>
        /// The notes Collection is turned into an array with toArray before EncodeNotes. A null
        /// collection throws NullReferenceException before the server is contacted, and that
        /// exception is not retried.
        /// </summary>
        public void addNotesToAssetQuery(AssetQueryIdentifier iden, Collection notes)
        {
            try
            {
                m_api.addNotesToAssetQuery(LibraryAPIWrapper.EncodeTACIdentifier(iden), LibraryAPIWrapper.EncodeNotes(notes.toArray()));
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        addNotesToAssetQuery(iden, notes);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }
        /// <summary>
        /// Encodes the identifier, calls the stub and decodes the reply with DecodeNotes in one
        /// expression. The flag is cleared only after all three succeed.
        /// </summary>
        public Collection getAssetQueryNotes(AssetQueryIdentifier iden)
        {
            try
            {
                Collection ret = LibraryAPIWrapper.DecodeNotes(m_api.getAssetQueryNotes(LibraryAPIWrapper.EncodeTACIdentifier(iden)));
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetQueryNotes(iden);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
            return null;
        }
        #endregion


        #region Project/User Management Functions
        /// <summary>
        /// DecodeOrgGroups yields an array that Helper.arrayToCollection wraps into a Collection.
        /// The same two-step decode is used by getProjects(string), getProfiles, getAssetViews and
        /// getUsers.
        /// </summary>
        public Collection getOrganizationalGroups(string libraryId)
        {
            try
            {
                Collection groups = Helper.arrayToCollection(LibraryAPIWrapper.DecodeOrgGroups(m_api.getOrganizationalGroups(libraryId)));
                retriedCall = false;
                return groups;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getOrganizationalGroups(libraryId);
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
        /// Overload taking only a library id. It calls the stub method getProjects2 rather than the
        /// getProjects stub used by the two-argument overload, and decodes with DecodeProjects
        /// rather than DecodeLibraryProjects.
        /// </summary>
        public Collection getProjects(string libraryId)
        {
            try
            {
                Collection projects = Helper.arrayToCollection(LibraryAPIWrapper.DecodeProjects(m_api.getProjects2(libraryId)));
                retriedCall = false;
                return projects;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProjects(libraryId);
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
        /// Fetches one project by library id and project name. DecodeProject is given null as its
        /// second argument, as are the other single-item decoders in this region.
        /// </summary>
        public Project getProject(string libraryId, string projectname)
        {
            try
            {
                Project proj = LibraryAPIWrapper.DecodeProject(m_api.getProject(libraryId, projectname), null);
                retriedCall = false;
                return proj;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProject(libraryId, projectname);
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
        /// Single-group lookup by name. Its reply is decoded by DecodeOrgGroup with a null second
        /// argument, and its results are not wrapped by arrayToCollection.
        /// </summary>
        public OrgGroup getOrganizationalGroup(string libraryId, string groupname)
        {
            try
            {
                OrgGroup group = LibraryAPIWrapper.DecodeOrgGroup(m_api.getOrganizationalGroup(libraryId, groupname), null);
                retriedCall = false;
                return group;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getOrganizationalGroup(libraryId, groupname);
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
        /// Lists a library's profiles through DecodeProfiles and Helper.arrayToCollection, then
        /// clears the flag.
        /// </summary>
        public Collection getProfiles(string libraryId)
        {
            try
            {
                Collection profiles = Helper.arrayToCollection(LibraryAPIWrapper.DecodeProfiles(m_api.getProfiles(libraryId)));
                retriedCall = false;
                return profiles;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProfiles(libraryId);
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
        /// Lists a library's asset views with the same decode-then-wrap steps as getProfiles.
        /// </summary>
        public Collection getAssetViews(string libraryId)
        {
            try
            {
                Collection assetviews = Helper.arrayToCollection(LibraryAPIWrapper.DecodeAssetViews(m_api.getAssetViews(libraryId)));
                retriedCall = false;
                return assetviews;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getAssetViews(libraryId);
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
        /// Lists a library's users, decoded by DecodeUsers and wrapped into a Collection before the
        /// flag is cleared.
        /// </summary>
        public Collection getUsers(string libraryId)
        {
            try
            {
                Collection users = Helper.arrayToCollection(LibraryAPIWrapper.DecodeUsers(m_api.getUsers(libraryId)));
                retriedCall = false;
                return users;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getUsers(libraryId);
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
        /// Takes a library id and an organisational group name, and returns the stub's String[]
        /// without decoding.
        /// </summary>
        public String[] getPublishTemplates(string libraryId, string orgGroupName)
        {
            try
            {
                String[] ret = m_api.getPublishTemplates(libraryId, orgGroupName);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getPublishTemplates(libraryId, orgGroupName);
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
        /// Encodes the project with EncodeProject(project, null) and passes the requestor URN,
        /// returning the server's string. A repeat call after a credentials failure re-encodes the
        /// project and sends the create request a second time.
        /// </summary>
        public String createProject(Project project, string requestorURN)
        {
            try
            {
                String proj = m_api.createProject(LibraryAPIWrapper.EncodeProject(project, null), requestorURN);
                retriedCall = false;
                return proj;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return createProject(project, requestorURN);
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
        /// Encodes the user with EncodeUser(user, null) and returns the string the server replies
        /// with, held here as userURN. Like createProject, a retry repeats the create request.
        /// </summary>
        public String createUser(User user, string requestorURN)
        {
            try
            {
                String userURN = m_api.createUser(LibraryAPIWrapper.EncodeUser(user, null), requestorURN);
                retriedCall = false;
                return userURN;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return createUser(user, requestorURN);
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
        /// Encodes the project the same way as createProject and returns the server's boolean. The
        /// false after the catch is never reached.
        /// </summary>
        public bool updateProject(Project project, string requestorURN)
        {
            try
            {
                bool ret = m_api.updateProject(LibraryAPIWrapper.EncodeProject(project, null), requestorURN);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return updateProject(project, requestorURN);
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
        /// The second argument, named requestorURN, is passed to the stub as given. The reply is
        /// decoded by DecodeUser with a null second argument.
        /// </summary>
        public User getUser(string libraryId, string requestorURN)
        {
            try
            {
                User user = LibraryAPIWrapper.DecodeUser(m_api.getUser(libraryId, requestorURN), null);
                retriedCall = false;
                return user;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getUser(libraryId, requestorURN);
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
        /// Void update that sends the encoded user and the requestor URN. After a successful repeat
        /// call, the catch block ends and the method returns normally.
        /// </summary>
        public void updateUser(User user, string requestorURN)
        {
            try
            {
                m_api.updateUser(LibraryAPIWrapper.EncodeUser(user, null), requestorURN);
                retriedCall = false;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        updateUser(user, requestorURN);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the group with EncodeOrgGroup(og, null) and returns the server's string. A retry
        /// sends the create request again.
        /// </summary>
        public string createGroup(OrgGroup og, string requestorURN)
        {
            try
            {
                String orgGroup = m_api.createGroup(LibraryAPIWrapper.EncodeOrgGroup(og, null), requestorURN);
                retriedCall = false;
                return orgGroup;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return createGroup(og, requestorURN);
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
        /// Returns the server's boolean for the group update. The fallback false after the catch is
        /// never returned.
        /// </summary>
        public bool updateGroup(OrgGroup og, string requestorURN)
        {
            try
            {
                bool ret = m_api.updateGroup(LibraryAPIWrapper.EncodeOrgGroup(og, null), requestorURN);
                retriedCall = false;
                return ret;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return updateGroup(og, requestorURN);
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
        /// Looks up a profile by URN alone, with no library id, unlike getProfiles. DecodeProfile
        /// receives null as its second argument.
        /// </summary>
        public Profile getProfile(string profileURN)
        {
            try
            {
                Profile prof = LibraryAPIWrapper.DecodeProfile(m_api.getProfile(profileURN), null);
                retriedCall = false;
                return prof;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                try
                {
                    HandleException(ex);
                }
                catch (InvalidCredentialsException se)
                {
                    if (retriedCall) throw se;
                    resetCookie();
                    retriedCall = true;
                    try
                    {
                        return getProfile(profileURN);
                    }
                    finally
                    {
                        retriedCall = false;
                    }
                }
            }
            return null;
        }

        #endregion
    }

}
