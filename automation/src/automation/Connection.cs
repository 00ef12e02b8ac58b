/*
 * Represents one named server connection by keeping two views in step: a JDOM element named
 * "connection" and a java.util.Properties map. The element's attributes (name, host, library,
 * user, authenticator, encoded password) are the persisted form. The map is what callers of
 * getAsProperties read. Each setter writes an attribute and its matching property key together.
 * getAsProperties rebuilds the connection keys from the element, which is how a connection loaded
 * from XML gets its properties. The password is kept in memory and is written into the element,
 * encoded, only when saving is requested.
 */
namespace com.selrorex.automation
{
    using System;
    using System.ComponentModel;
    using com.ms.vjsharp.lang;
    using Browsability = System.ComponentModel.EditorBrowsableAttribute;
    using State = System.ComponentModel.EditorBrowsableState;
    using org.jdom;
    using Logger = com.selrorex.common.logging.Logger;
    using Level = com.selrorex.common.logging.Level;
    using CryptUtils = com.selrorex.tools.utilities.CryptUtils;

    public partial class Connection
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private void initFields ( ) 
        {
            this.iv_props = new java.util.Properties();
            this.element = null;
            this.logger = null;
            this.auth = null;
            this.loggedIn = false;
            this.passwordSaved = false;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static string COPYRIGHT;
        /// <summary>
        /// Map handed out by getAsProperties. The keys "authurl", "URL", "libraryname", "userid",
        /// "authenticator", "password" and "connectionname" mirror the element's attributes.
        /// </summary>
        private java.util.Properties iv_props;
        /// <summary>
        /// Persisted form of the connection; all the getters read from here, not from iv_props.
        /// </summary>
        private org.jdom.Element element;
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string TOP_ELEMENT = "connection";
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string ATTR_CONN_NAME = "name";
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string ATTR_HOST = "host";
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string ATTR_LIB = "library";
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string ATTR_AUTHENTICATOR = "authenticator";
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string ATTR_USER = "user";
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string ATTR_PASSWORD = "password";
        public static string ERIGHTS_AUTHENTICATOR = "ERIGHTS_AUTHENTICATOR";
        public static string NETPOINT_AUTHENTICATOR = "NETPOINT_AUTHENTICATOR";
        public static string ACTIVEDIRECTORY_AUTHENTICATOR = "ACTIVEDIRECTORY_AUTHENTICATOR";
        public static string LDAP_AUTHENTICATOR = "LDAP_AUTHENTICATOR";
        /// <summary>
        /// Plain password from the last setPassword call; getPassword returns it when there is no
        /// usable encoded attribute.
        /// </summary>
        private string iv_password;
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public com.selrorex.common.logging.Logger logger;
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public com.selrorex.authentication.Authenticator auth;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public bool loggedIn;
        /// <summary>
        /// Tracks whether the element carries an encoded password; set by setPassword and refreshed
        /// as a side effect of every getPassword call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public bool passwordSaved;
        private static string thisClassName = "com.selrorex.automation.Connection";
        private static string CONNECTIONNAME = "connectionname";

        /// <summary>
        /// Builds a connection from separate values. The name must be set before the final log
        /// line, because ToString returns it. A null host, library, user or authenticator leaves
        /// that attribute unset, since those setters ignore null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/ConnectionException;")]
        public Connection ( string connectionName, string hostURL, string libraryName, string userId, string authenticator ) 
            : base()
        {
            unchecked
            {
                this.initFields();
                if (logger == null)
                {
                    logger = Logger.getLogger(thisClassName);
                }
                if (logger.isLoggable(Level.FINER))
                {
                    logger.entering(thisClassName, "Connection(" + connectionName + ", String " + hostURL + ", String " + libraryName + ", String " + userId + ", authenticator" + authenticator + ")");
                }
                iv_props = new java.util.Properties();
                // Created before any setter runs, because each setter writes an attribute onto it.
                element = new org.jdom.Element("connection");
                setConnectionName(connectionName);
                setLibraryName(libraryName);
                setHostURL(hostURL);
                setUserId(userId);
                setAuthenticator(authenticator);
                setDefaultProperties();
                logger.info("Connection->" + this.ToString());
            }
        }

        /// <summary>
        /// Creates an empty connection that holds only the default adapter properties; no logger is
        /// obtained here.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public Connection ( ) 
            : base()
        {
            unchecked
            {
                this.initFields();
                element = new org.jdom.Element("connection");
                setDefaultProperties();
            }
        }

        /// <summary>
        /// Wraps an existing connection element, such as one read from saved XML. The element is
        /// kept by reference, so later setter calls change the caller's XML tree.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/automation/ConnectionException;com/selrorex/automation/AssetSourceException;")]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public Connection ( org.jdom.Element connectionXML ) 
            : base()
        {
            unchecked
            {
                this.initFields();
                if (logger == null)
                {
                    logger = Logger.getLogger(thisClassName);
                }
                if (logger.isLoggable(Level.FINER))
                {
                    logger.entering(thisClassName, "Connection(Element connectionXML)");
                }
                // Any other root name, for example "server", is rejected with ConnectionException
                // before the element is adopted.
                if (!StringImpl.equals(connectionXML.getName(), "connection"))
                {
                    throw new ConnectionException("Connection()", "" + "Error in connectionXML.  The top element must be " + "connection" + ".  Found " + connectionXML.getName() + ".  Function will be ignored.");
                }
                element = connectionXML;
                // iv_props is still empty after initFields, so getAsProperties first adds the
                // defaults and then fills the connection keys from the attributes.
                iv_props = getAsProperties();
                if (logger.isLoggable(Level.FINER))
                {
                    logger.exiting(thisClassName, "Connection(Element connectionXML)");
                }
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual org.jdom.Element getElement ( ) 
        {
            return this.element;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void setConnectionName ( string connectionName ) 
        {
            element.setAttribute(new org.jdom.Attribute("name", connectionName));
            iv_props.put(CONNECTIONNAME, connectionName);
        }

        public virtual string getConnectionName ( ) 
        {
            return element.getAttributeValue("name");
        }

        public virtual string getHostURL ( ) 
        {
            string host = element.getAttributeValue("host");
            if (host != null && !StringImpl.startsWith(host, "http://") && !StringImpl.startsWith(host, "https://"))
            {
                host = "http://" + host;
            }
            return host;
        }

        public virtual string getAuthenticator ( ) 
        {
            return element.getAttributeValue("authenticator");
        }

        public virtual string getLibraryName ( ) 
        {
            return element.getAttributeValue("library");
        }

        public virtual string getUserId ( ) 
        {
            return element.getAttributeValue("user");
        }

        /// <summary>
        /// setPassword encodes the password followed by the library name and user id. Decoding and
        /// subtracting those two lengths therefore gives the password's length. For password "abc",
        /// library "lib" and user "joe", the decoded string is "abclibjoe", and 9 - 3 - 3 = 3
        /// yields "abc". The library and user must be unchanged since saving. If decoding gives
        /// null or the length is not positive, iv_password is returned instead.
        /// </summary>
        public virtual string getPassword ( ) 
        {
            string password = element.getAttributeValue("password");
            if (password != null)
            {
                // Marked as saved whenever the attribute exists, even when the result then falls
                // back to iv_password.
                this.passwordSaved = true;
                string decodedPassword = CryptUtils.getInstance().decodePassword(password);
                int siName = 0;
                if (decodedPassword != null)
                {
                    siName = StringImpl.length(decodedPassword) - StringImpl.length(getLibraryName()) - StringImpl.length(getUserId());
                }
                if (siName > 0)
                {
                    return StringImpl.substring(decodedPassword, 0, siName);
                }
            }
            else
            {
                this.passwordSaved = false;
            }
            // Default back to the supplied if an XML password not found.
            return iv_password;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void setHostURL ( string hostURL ) 
        {
            if (hostURL != null)
            {
                if (!StringImpl.startsWith(hostURL, "http://") && !StringImpl.startsWith(hostURL, "https://"))
                {
                    hostURL = "http://" + hostURL;
                }
                element.setAttribute(new org.jdom.Attribute("host", hostURL));
                iv_props.put("authurl", hostURL);
                iv_props.put("URL", hostURL + "/selrorex/");
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void setLibraryName ( string libraryName ) 
        {
            if (libraryName != null)
            {
                element.setAttribute(new org.jdom.Attribute("library", libraryName));
                iv_props.put("libraryname", libraryName);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void setUserId ( string userId ) 
        {
            if (userId != null)
            {
                element.setAttribute(new org.jdom.Attribute("user", userId));
                iv_props.put("userid", userId);
            }
        }

        /// <summary>
        /// Always keeps the plain password in memory and in iv_props. Only when savePassword is
        /// true is it also written to the element, encoded together with the current library name
        /// and user id. Passing false removes any previously saved attribute. A null password
        /// changes nothing, including passwordSaved.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void setPassword ( string password, bool savePassword ) 
        {
            if (password != null)
            {
                this.iv_password = password;
                iv_props.put("password", password);
                if (savePassword)
                {
                    // The library and user should already be set, because they become part of the
                    // encoded value that getPassword strips off by length.
                    String fphex = password + getLibraryName() + getUserId();
                    element.setAttribute(new org.jdom.Attribute("password", CryptUtils.getInstance().encodePassword(fphex)));
                    this.passwordSaved = true;
                }
                else
                {
                    this.passwordSaved = false;
                    if (element.getAttributeValue("password") != null)
                    {
                        element.removeAttribute("password");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the user id first, so the two-argument login overload and any saved password use
        /// the new user.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/ConnectionException;")]
        public virtual void login ( string userId, string password, bool savePassword ) 
        {
            setUserId(userId);
            login(password, savePassword);
        }

        public virtual bool isLoggedIn ( ) 
        {
            return loggedIn;
        }

        public virtual bool isPasswordSaved ( ) 
        {
            return passwordSaved;
        }

        /// <summary>
        /// Maps an authenticator name, ignoring case, to a class name. ERIGHTS_AUTHENTICATOR and
        /// LDAP_AUTHENTICATOR both map to LDAPAuthenticator, and so does any unrecognised name.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual string getAuthenticatorClass ( string authenticator ) 
        {
            if (StringImpl.equalsIgnoreCase(authenticator, ERIGHTS_AUTHENTICATOR))
            {
                return "com.selrorex.authentication.LDAPAuthenticator";
            }
            else if (StringImpl.equalsIgnoreCase(authenticator, NETPOINT_AUTHENTICATOR))
            {
                return "com.selrorex.authentication.NetPointAuthenticator";
            }
            else if (StringImpl.equalsIgnoreCase(authenticator, ACTIVEDIRECTORY_AUTHENTICATOR))
            {
                return "com.selrorex.authentication.ActiveDirectoryAuthenticator";
            }
            else if (StringImpl.equalsIgnoreCase(authenticator, LDAP_AUTHENTICATOR))
            {
                return "com.selrorex.authentication.LDAPAuthenticator";
            }

            return "com.selrorex.authentication.LDAPAuthenticator";
        }

        /// <summary>
        /// Stores the given name in the element but the resolved class name in iv_props. Unlike
        /// getAuthenticatorClass, an unrecognised name goes into iv_props unchanged; a later
        /// getAsProperties call replaces it with LDAPAuthenticator.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void setAuthenticator ( string authenticator ) 
        {
            if (authenticator != null)
            {
                element.setAttribute(new org.jdom.Attribute("authenticator", authenticator));
                if (StringImpl.equalsIgnoreCase(authenticator, ERIGHTS_AUTHENTICATOR))
                {
                    iv_props.put("authenticator", "com.selrorex.authentication.LDAPAuthenticator");
                }
                else if (StringImpl.equalsIgnoreCase(authenticator, NETPOINT_AUTHENTICATOR))
                {
                    iv_props.put("authenticator", "com.selrorex.authentication.NetPointAuthenticator");
                }
                else if (StringImpl.equalsIgnoreCase(authenticator, ACTIVEDIRECTORY_AUTHENTICATOR))
                {
                    iv_props.put("authenticator", "com.selrorex.authentication.ActiveDirectoryAuthenticator");
                }
                else if (StringImpl.equalsIgnoreCase(authenticator, LDAP_AUTHENTICATOR))
                {
                    iv_props.put("authenticator", "com.selrorex.authentication.LDAPAuthenticator");
                }
                else
                {
                    iv_props.put("authenticator", authenticator);
                }
            }
        }

        /// <summary>
        /// Refreshes every connection key from the element and returns the field itself, not a
        /// copy, so a caller's changes to the map show up in this object. Defaults are added only
        /// when the map is empty. Properties rejects null values, so the host, library, user,
        /// authenticator and name attributes need to be present; only the password is checked for
        /// null.
        /// </summary>
        public virtual java.util.Properties getAsProperties ( ) 
        {
            if (iv_props.size() == 0)
            {
                setDefaultProperties();
            }
            iv_props.put("authurl", getHostURL());
            iv_props.put("libraryname", getLibraryName());
            iv_props.put("userid", getUserId());
            iv_props.put("URL", getHostURL() + "/selrorex/");
            iv_props.put("authenticator", getAuthenticatorClass(getAuthenticator()));
            iv_props.put(CONNECTIONNAME, getConnectionName());
            // Besides reading the value, getPassword updates passwordSaved from the attribute.
            if (getPassword() != null)
            {
                iv_props.put("password", getPassword());
            }
            return iv_props;
        }

        /// <summary>
        /// Writes the adapter class names under the asset source keys and the library API key.
        /// Existing values under these keys are overwritten; other keys are left alone.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void setDefaultProperties ( ) 
        {
            iv_props.put(com.selrorex.external.assetsource.AssetSourceConstants.ASSETSCHEMAMANAGER_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetSchemaManagerSOAPAdapter");
            iv_props.put(com.selrorex.external.assetsource.AssetSourceConstants.ASSETSOURCECLIENTAPI_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetSourceClientAPISOAPAdapter");
            iv_props.put(com.selrorex.external.assetsource.AssetSourceConstants.ASSETSTEREOTYPEREPOSITORY_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetStereotypeRepositorySOAPAdapter");
            iv_props.put(com.selrorex.external.assetsource.AssetSourceConstants.ASSETTYPEDEFINITIONREPOSITORY_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetTypeDefinitionRepositorySOAPAdapter");
            iv_props.put(com.selrorex.external.assetsource.AssetSourceConstants.IDGENERATOR_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.IdGeneratorLocal");
            iv_props.put(com.selrorex.external.assetsource.AssetSourceConstants.SERVERINFO_ADAPTER_CLASS_PROPERTY, "com.selrorex.external.ServerInfoSOAPAdapter");
            iv_props.put("com/selrorex/library/libraryapi_class", "com.selrorex.library.client.LibraryAPISOAPAdapter");
        }

        /// <summary>
        /// Returns the connection name, which is null until setConnectionName has run.
        /// </summary>
        public override string ToString ( ) 
        {
            return getConnectionName();
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone, so the clone shares this connection's
        /// element and Properties map.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone ( ) 
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
