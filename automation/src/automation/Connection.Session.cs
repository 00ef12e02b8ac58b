namespace com.selrorex.automation
{
    using com.selrorex.authentication;
    using Logger = com.selrorex.common.logging.Logger;
    using AssetSourceInternalConstants = com.selrorex.assetsource.AssetSourceInternalConstants;

    public partial class Connection
    {
        /// <summary>
        /// Logs the user in to the library with this connection's settings. The authenticator and
        /// the service URL go into the connection properties under the keys the SOAP adapters read.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/ConnectionException;")]
        public virtual void login ( string password, bool savePassword ) 
        {
            if (logger == null)
            {
                logger = Logger.getLogger(thisClassName);
            }
            setPassword(password, savePassword);
            java.util.Properties props = getAsProperties();
            try
            {
                auth = Authenticator.getAuthenticator(Authenticator.create(props));
            }
            catch (java.lang.Exception e)
            {
                throw new ConnectionException("login", e);
            }
            props.put(AssetSourceInternalConstants.AUTHENTICATOR, auth);
            props.put(AssetSourceInternalConstants.URL_PROPERTY, props.get("URL"));
            loggedIn = true;
            logger.info("login->" + getUserId() + "@" + getHostURL() + "/" + getLibraryName());
        }

        /// <summary>
        /// Ends the session on the server and forgets the authenticator.
        /// </summary>
        public virtual void logout ( ) 
        {
            if (auth != null)
            {
                auth.uninitialize();
                Authenticator.removeAuthenticator(auth.getKey());
                iv_props.remove(AssetSourceInternalConstants.AUTHENTICATOR);
                auth = null;
            }
            loggedIn = false;
        }

        /// <summary>
        /// The id of the library named by this connection, or null when the server has no library
        /// of that name.
        /// </summary>
        public virtual string getLibraryId ( ) 
        {
            try
            {
                com.selrorex.external.library.LibraryIdentifier library = com.selrorex.external.library.LibraryAPIClientAccess.getLibraryAPI(getAsProperties()).getLibraryByName(getLibraryName());
                return library != null ? library.getLibraryId() : null;
            }
            catch (com.selrorex.external.NotFoundException)
            {
                return null;
            }
        }
    }
}
