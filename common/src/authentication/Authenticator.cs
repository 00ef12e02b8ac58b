using System;
using System.Collections;
using com.selrorex.common.logging;
using com.selrorex.external;

namespace com.selrorex.authentication
{
	/// <summary>
	/// Abstract class that must be implemented by the different types of
	/// library access authentication.
	/// 
	/// Remember it is essential that your implementation of this class
	/// is thread-safe.  It may be queried by any number of threads at any time.
	/// </summary>
	public abstract class Authenticator : java.io.Serializable
	{
        /// <summary>
        /// Perform initialization folling construction from a set of properties
        /// </summary>
        /// <param name="initprops"></param>
        public abstract void initAttributes(java.util.Properties initprops);
        //----------------------------------------------------------------------

		private static Logger logger = Logger.getLogger(typeof(Authenticator).FullName);
		public static System.String COPYRIGHT;
		public const System.Int64 serialVersionUID = 5476321114899723634L;
//----------------------------------------------------------------------

		/// <summary>
		/// Initialize the authenticator instance that will be the
		/// process default authenticator.  This will be the authenticator
		/// used in calls to getCookie.  It is typical that the the application
		/// will only ever deal with one library and hence with one authenticator instance.
		/// The application may also choose to deal with multiple authenticators. (see create)
		/// </summary>
		public static void  initialize(java.util.Properties initprops)
		{
			logger.entering("Authenticator", "initialize");
			checkVersion(initprops);
			Authenticator instance = createAuthenticatorInstance(initprops);
			cv_instances[DEFAULT_KEY] = instance;
			logger.exiting("Authenticator", "initialize");
		}
		//----------------------------------------------------------------------

		/// <summary>
		/// Uninitialize the default authenticator instance
		/// </summary>
		public virtual void  uninitialize()
		{}
		//----------------------------------------------------------------------

		/// <summary>
		/// Return the default authenticator instance
		/// </summary>
		/// <returns> the initialized authenticator instance
		/// </returns>
		public static Authenticator instance()
		{
			logger.entering("Authenticator", "instance");
			Authenticator instance = (Authenticator) cv_instances[DEFAULT_KEY];
			if (instance == null)
				throw new java.lang.Exception("Not initialized");
			logger.exiting("Authenticator", "instance");
			return instance;
		}
		//----------------------------------------------------------------------

        /// <summary>
        /// Retrieve the cookie from the appropriate library access mechanism.
        /// This is the only method that really *must* be implemented by the application.
        /// </summary>
        /// <param name="forceRefresh">whether to update internal caches against the library access mechanism</param>
        /// <param name="authProps">the hashtable of configuration properties.</param>
		public abstract System.String getCookie(bool forceRefresh, java.util.Properties authProps);
		//----------------------------------------------------------------------

		/// <summary>
		/// Retreive a cookie from the default authenticator instance. 
		/// </summary>
		/// <param name="forceRefresh">if true, force the implemenation to requery the library access mechanism
        /// In many cases, this may force a new login to the library. Otherwise, an attempt is
        /// made to re-use a connection to the the library using information in memory resident
        /// properites
        /// </param>
		/// <returns> the cookie for the session
		/// </returns>
		public virtual System.String getCookie(bool forceRefresh)
		{
			return getCookie(forceRefresh, null);
		}
		//----------------------------------------------------------------------

        /// <summary>
        /// Create an authenticator instance with the provided configuration 
        /// properties and return its key.  This can be called to create
        /// multiple authenticator instances.  In most cases, simply call initailize(attributeHashTable)...
        /// multiple authenticator instances are only needed by client that interface with multiple
        /// libraries.
        /// 
        /// The key returned my be used with the seconf form of getCookie to retrieve a specific cookie.
        /// </summary>
        /// <param name="initprops">the properties needed create the authenticator instance</param>
        /// <returns>the key to this authenticator instance</returns>
		public static System.String create(java.util.Properties initprops)
		{
			checkVersion(initprops);
			Authenticator instance = createAuthenticatorInstance(initprops);
			System.String key = instance.getKey();
			cv_instances[key] = instance;
			return key;
		}
		//----------------------------------------------------------------------

        /// <summary>
        /// Retieve the attributes that characterize this authenticator.
        /// </summary>
        /// <param name="authenticatorKey">the key that identifies the authenticator instance</param>
        /// <returns>A set of properteis that represent the state of an initialized authenticator</returns>
        public static java.util.Properties getAttributes(System.String authenticatorKey)
		{
			Authenticator instance = (Authenticator) cv_instances[authenticatorKey];
			
			if (instance == null)
				return null;
			
			return instance.getAttributes();
		}
		//----------------------------------------------------------------------

		public abstract java.util.Properties getAttributes();
		//----------------------------------------------------------------------

		/// <summary>
		/// Remove the authenticator from the cache
		/// </summary>
        /// <param name="authenticatorKey">the key that identifies the authenticator instance</param>
        public static void  removeAuthenticator(System.String authenticatorKey)
		{
			cv_instances.Remove(authenticatorKey);
		}
		//----------------------------------------------------------------------

		public static void  uninitializeAuthenticator(System.String authenticatorKey)
		{
			Authenticator instance = (Authenticator) cv_instances[authenticatorKey];
			if (instance != null)
				instance.uninitialize();
		}
		//----------------------------------------------------------------------

        /// <summary>
        /// Return the get cookie from a particular authenticator
        /// </summary>
        /// <param name="authenticatorKey">the key that identifies the authenticator instance</param>
        /// <param name="forceRefresh">if true, force the implemenation to requery the library access mechanism
        /// In many cases, this may force a new login to the library. Otherwise, an attempt is
        /// made to re-use a connection to the the library using information in memory resident
        /// properites
        /// </param>
        public static System.String getAuthenticatorCookie(System.String authenticatorKey, bool forceRefresh)
		{
			logger.entering("Authenticator", "getAuthenticatorCookie");
			System.String key;
			if (authenticatorKey != null)
			{
				key = authenticatorKey;
			}
			else
			{
				key = DEFAULT_KEY;
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.finer("authKey = " + key);
			}
			Authenticator auth = (Authenticator) cv_instances[key];
			if (logger.isLoggable(Level.FINER))
			{
				logger.finer("authenticator = " + auth);
			}
			if (auth == null)
				throw new java.lang.Exception("Authenticator not found");
			logger.exiting("Authenticator", "getAuthenticatorCookie");
			return auth.getCookie(forceRefresh, null);
		}
		//----------------------------------------------------------------------

        /// <summary>
        /// Return the a session authenticator that is indentified by the specified key
        /// </summary>
        /// <param name="authenticatorKey">the key that identifies the authenticator instance</param>
        public static Authenticator getAuthenticator(System.String authenticatorKey)
		{
			logger.entering("Authenticator", "getAuthenticatorCookie");
			System.String key;
			if (authenticatorKey != null)
			{
				key = authenticatorKey;
			}
			else
			{
				key = DEFAULT_KEY;
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.finer("authKey = " + key);
			}
			Authenticator auth = (Authenticator) cv_instances[key];
			if (logger.isLoggable(Level.FINER))
			{
				logger.finer("authenticator = " + auth);
			}
			if (auth == null)
				throw new java.lang.Exception("Authenticator not found");
			logger.exiting("Authenticator", "getAuthenticatorCookie");
			return auth;
		}
		//----------------------------------------------------------------------

        public static System.String maskPassword(java.util.Properties props)
		{
			System.String s = props.ToString();
			System.Int32 start = s.IndexOf("password");
			System.Int32 equals = s.IndexOf("=", Math.Max(start, 0));
			System.Int32 end = s.IndexOf(",", Math.Max(equals, 0));
			if (end == - 1)
			{
				end = s.IndexOf("}", Math.Max(equals, 0));
			}
			System.String masked = s.Substring(equals + 1, (end) - (equals + 1));
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append(s.Substring(0, (equals + 1) - (0)));
            for (int i = 0; i < masked.Length; i++)
			{
				buf.Append("*");
			}
            buf.Append(s.Substring(end));
			return buf.ToString();
		}
		//----------------------------------------------------------------------
		
        /// <summary>
        /// Create an autheticator instance and autheticate.  If the
        /// process can't authenticate, an exception is thrown.
        /// </summary>
        private static Authenticator createAuthenticatorInstance(java.util.Properties attributes)
		{
			logger.entering("Authenticator", "createAuthenticatorInstance");
			if (logger.isLoggable(Level.FINER))
			{
				logger.finer("attributes = " + maskPassword(attributes));
			}
			System.String authenticatorClassName = (System.String) attributes.get("authenticator");
			if (authenticatorClassName == null)
				throw new java.lang.Exception("\"authenticator\" property must be specified");

            //get the class impl name as given by authenticator propertyname
            java.lang.ClassLoader classLoader = java.lang.Class.forName("com.selrorex.authentication.Authenticator").getClassLoader();
            java.lang.Class authenticatorClass = (classLoader == null) ? java.lang.Class.forName(authenticatorClassName) : classLoader.loadClass(authenticatorClassName);

            Authenticator newAuthenticator = (Authenticator)authenticatorClass.newInstance();

            newAuthenticator.initAttributes(attributes);
            
            logger.exiting("Authenticator", "createAuthenticatorInstance");
			return newAuthenticator;
		}
		//----------------------------------------------------------------------

        /// <summary>
        /// Check version information
        /// </summary>
        /// <param name="initprops"></param>
        private static void checkVersion(java.util.Properties initprops)
        {
            java.util.Properties checkversionprops = new java.util.Properties(initprops);
            System.String url = (System.String)initprops.get("authurl");
            checkversionprops.put("URL", url + "/selrorex/");
            logger.finer("URL : " + url + "/selrorex/" + "ServerInfo");
            IServerInfo serverinfo = ServerInfoClientAccess.getServerInfo(checkversionprops);
            System.String serverVersion = serverinfo.getServerSoapVersion();
            System.String serverMajorVersion = null, serverMinorVersion = null,
                clientMajorVersion = null, clientMinorVersion = null;

            java.util.StringTokenizer totalServerVersion = new java.util.StringTokenizer(serverVersion, ".");
            logger.finer("Server version : " + serverVersion);
            serverMajorVersion = totalServerVersion.nextToken();
            serverMinorVersion = totalServerVersion.nextToken();

            System.String clientVersion = ExternalInterfaceConstants.SOAPVERSION;
            logger.finer("Client version : " + clientVersion);
            java.util.StringTokenizer totalClientVersion = new java.util.StringTokenizer(clientVersion, ".");
            clientMajorVersion = totalClientVersion.nextToken();
            clientMinorVersion = totalClientVersion.nextToken();
            if (!(serverMajorVersion == clientMajorVersion))
            {
                throw new IncompatableVersionException("The client version: " + clientVersion + " is incompatible with Server version :" + serverVersion);
            }
        }
        //----------------------------------------------------------------------

        public static System.String AUTHENTICATOR = "authenticator";
        public static System.String USERID = "userid";
        public static System.String PASSWORD = "password";
        public static System.String LIBRARYNAME = "libraryname";
        public static System.String AUTHURL = "authurl";
        public static System.String KEY_PROPERTY = "authenticatorkey";

		// A HashTable instances key is a String and its value is an Authenticator object
		private static System.Collections.Hashtable cv_instances = new System.Collections.Hashtable();
		public static System.String DEFAULT_KEY = "defaultinstance";

		//----------------------------------------------------------------------
        public Authenticator() 
        {
        }

        public abstract System.String getKey();
	}
}
