using System;
using System.Collections;
using java.io;
using org.jdom;
using org.jdom.input;
using org.jdom.output;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.tools.utilities;


namespace com.selrorex.automation
{
    /**
     * This class contains the connections we have access to.  It stores
     * the connections in a file, by default named connections.xml.
     */
    public class ConnectionManager
    {
        public static String COPYRIGHT;

        public org.jdom.Document iv_doc;
        public org.jdom.Element iv_root;

        public static String TOP_ELEMENT = "connections";
        public static String ATTR_ACTIVE = "active";

        private static String thisClassName = "com.selrorex.automation.ConnectionManager";

        private static Logger logger;
        /**
         * fs is the delimiter used when referencing sub-directories
         * it will vary from system to system
         */
        public static String fs = java.lang.System.getProperty("file.separator");

        /**
         * connectionsFileName defaults to "connections.xml, this is where the
         * connections are stored.
         */
        private String connectionsFileName;


        /**
         * lnkConnection contains the actual list of connections
         */
        private java.util.ArrayList lnkConnection = new java.util.ArrayList();


        /**
         * For administration purposes, lists of the connection names,
         * libraries, hosts, users and authenticators in use
         */
        private ListManager lnkConnectionNames = new ListManager();
        private ListManager lnkLibraryManager = new ListManager();
        private ListManager lnkHostManager = new ListManager();
        private ListManager lnkUserManager = new ListManager();
        private ListManager lnkAuthManager = new ListManager();

        /**
         * This is the main constructor for the Connection file.  This will
         * read in the connections if the file exists, otherwise it starts
         * with an empty list.
         *<p>
         *@param  connectionsFile      the connection file
         *@exception AutomationException  this is the generic exception that is thrown throughout the library
         */
        public ConnectionManager(File connectionsFile)
        {
            if (logger == null)
            {
                logger = Logger.getLogger(thisClassName);
            }
            // Only the file name is kept, not its directory. save later joins it to whatever
            // directory it is given.
            if (connectionsFile.exists())
            {
                connectionsFileName = connectionsFile.getName();
                // readXML assigns iv_doc and iv_root itself and closes the stream once parsing
                // succeeds.
                iv_doc = readXML(new FileInputStream(connectionsFile));
                setup(iv_doc);
                if (logger.isLoggable(Level.FINER))
                {
                    logger.exiting(thisClassName, "ConnectionManager(File)");
                }
            }
            else
            {
                logger.warning("ConnectionManager("
                                        + connectionsFile.getPath()
                                        + ") "
                                        + connectionsFile
                                        + " not found \n Calling ConnectionManager()");
                // A missing file still sets the name, so the first save creates a file with that
                // name.
                connectionsFileName = connectionsFile.getName();
                iv_doc = new Document(new Element("connections"));
                iv_root = iv_doc.getRootElement();
                // An empty "active" attribute means no connection is active. Lookups by "" find
                // nothing.
                iv_root.setAttribute(new org.jdom.Attribute("active",""));
                if (logger.isLoggable(Level.FINER))
                {
                    logger.exiting(thisClassName, "ConnectionManager()");
                }
            }
            // The three built-in authenticators are added after any loaded ones, so the list
            // offers them even when the file uses none.
            lnkAuthManager.add(Connection.LDAP_AUTHENTICATOR);
            lnkAuthManager.add(Connection.NETPOINT_AUTHENTICATOR);
            lnkAuthManager.add(Connection.ACTIVEDIRECTORY_AUTHENTICATOR);
        }


        /// <summary>
        /// The file name stays null here, so save falls back to "connections.xml".
        /// </summary>
        public ConnectionManager()
        {
            if (logger == null)
            {
                logger = Logger.getLogger(thisClassName);
            }
            iv_doc = new Document(new Element("connections"));
            iv_root = iv_doc.getRootElement();
            iv_root.setAttribute(new org.jdom.Attribute("active",""));
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(thisClassName, "ConnectionManager()");
            }
        }

        /**
         * This method sets up the connections.xml configuration used to
         * keep track of existing connections.
         *<p>
         *@param  xmlDoc  an xml configuration file read using readXML()
         *@exception AutomationException  this is the generic exception that is thrown throughout the library
         *
         *@see #readXML()
         */
        private void setup(Document xmlDoc)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName, "setup(Document)");
            }
            // This reads the root from the iv_doc field, not from the parameter. Callers must pass
            // the document readXML has just stored there.
            iv_root = iv_doc.getRootElement();
            // The root name is matched ignoring case, so <Connections> is accepted. Documents
            // created here always use lower case.
            if (!iv_root.getName().Equals("connections", StringComparison.OrdinalIgnoreCase))
            {
                throw new ConnectionException("ConnectionManager()",
                                                    "Error in connection.  The top element must be "
                                                    + ConnectionManager.TOP_ELEMENT + ".");
            }
            loadConnections();
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(thisClassName, "setup(Document)");
            }
        }



        /**
         * This method reads in a from connections.xml which contains
         *  all of the various connections  and makes sure the xml is properly
         * formatted.
         *@param  xmlDoc InputStream of the connections file.
         *@return  the parsed connections document
         *@exception AutomationException  this is the generic exception that is thrown
         *                                throughout the library
         */
        private Document readXML(InputStream xmlDoc)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName, "readXML(InputStream)");
            }
            // A non-validating parser: no DTD is checked.
            SAXBuilder builder = new SAXBuilder(false);
            // External entities resolve to empty content, so a file that references outside
            // resources still parses without loading them.
            builder.setEntityResolver(new NoExternalEntities());
            try
            {
                iv_doc = builder.build(xmlDoc);
                xmlDoc.close();
            }
            catch (JDOMException)
            {
                if (logger.isLoggable(Level.FINER))
                {
                    logger.finer(thisClassName + "readXML(), InputStream is empty.");
                }
                // An empty or malformed file becomes an empty document with no "active" attribute.
                // getActiveConnectionName then returns null rather than "" until one is set.
                iv_doc = new Document(new Element("connections"));
            }
            catch (IOException)
            {
                if (logger.isLoggable(Level.INFO))
                {
                    logger.info("Connections InputStream could not be closed.");
                }
            }
            iv_root = iv_doc.getRootElement();
            if (!iv_root.getName().Equals("connections", StringComparison.OrdinalIgnoreCase))
            {
                throw new ConnectionException("ConnectionManager()",
                                                    "Error in connection. The top element must be "
                                                    + ConnectionManager.TOP_ELEMENT);
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(thisClassName, "readXML(InputStream)");
            }
            return iv_doc;
        }

        /**
         * Resolves every external entity to empty content so that reading
         * the connections file never loads outside resources.
         */
        private class NoExternalEntities : org.xml.sax.EntityResolver
        {
            /// <summary>
            /// Both identifiers are ignored. Every entity becomes an empty input source.
            /// </summary>
            public org.xml.sax.InputSource resolveEntity(String publicId, String systemId)
            {
                return new org.xml.sax.InputSource(new StringReader(""));
            }
        }

        /**
         * This adds a connection to the list
         *@param 	connectionName, hostURL, libraryName, userId, authenticator
         * the properties of the new connection
         *@exception AutomationException 	this is the generic exception that is thrown
         * throughout the library
         */
        public virtual Connection addConnection(String connectionName,
                                        String hostURL, String libraryName,
                                        String userId, String authenticator)
        {
            // All five values are required, because loadConnections rejects a saved entry with any
            // of them missing.
            if (connectionName == null || hostURL == null || libraryName == null
                || userId == null || authenticator == null)
            {
                throw new ConnectionException("addConnection("
                                                   + connectionName + ","
                                                   + hostURL + ","
                                                   + libraryName + ","
                                                   + userId + ","
                                                   + authenticator + ")"
                                                   ," nulls not allowed");
            }
            // This duplicate check runs before the try, so it throws to the caller instead of
            // returning null.
            if (lnkConnectionNames.getListManagerItems().
                                                      contains(connectionName))
            {
                throw new AutomationException("addConnection",
                                               " Connection with same name already exists!");
            }

            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName,
                                    "addconnection("
                                          + connectionName + ","
                                          + hostURL + ","
                                          + libraryName + ","
                                          + userId + ","
                                          + authenticator + ")");
            }
            try
            {
                Connection addedconnection
                        = new Connection(connectionName,
                                         hostURL, libraryName,
                                         userId, authenticator);
                // The element is added to the document before the name lists change. The lists are
                // updated only once the Connection was built without error.
                this.addConnection(addedconnection);
                if (logger.isLoggable(Level.FINER))
                {
                    logger.exiting(
                            thisClassName, "addConnection()");
                }
                 lnkConnectionNames.add(connectionName);
                 lnkAuthManager.add(authenticator);
                 lnkUserManager.add(userId);
                 lnkLibraryManager.add(libraryName);
                 lnkHostManager.add(hostURL);
                return addedconnection;
            }
            catch (AutomationException ae)
            {
                // A failure while building the connection is logged and swallowed, and the caller
                // gets null.
                if (logger.isLoggable(Level.SEVERE))
                {
                    logger.severe(ae.getMessage());
                }
            }
            return null;
        }

        /**
         * This adds a connection to the list
         *@param 	newConnection  the connection to add
         */
        private void addConnection(Connection newConnection)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName, "addconnection("
                                                      + newConnection + ")");
            }
            lnkConnection.add(newConnection);
            // Without this element the connection would exist in memory but would not be written
            // by save or write.
            iv_root.addContent(newConnection.getElement());
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(thisClassName,
                                                "addconnection(connection)");
            }
        }

        /**
         * This returns all connections in the list
          *@return the connections object
         */
        public virtual Connection[] getConnections()
        {
            // The array is a fresh copy, so changing it does not change the stored list.
            Connection[] connections = new Connection[lnkConnection.size()];
            for (int i = 0; i < lnkConnection.size(); i++)
            {
                connections[i] = (Connection) lnkConnection.get(i);
            }
            return connections;
        }

        /**
         * This method is used to get one connection
         *@param  String    the name of the connection wanted
         *@return   a specific connection in the list
         */
        public virtual Connection getConnection(String connectionName)
        {
            for (int i = 0; i < lnkConnection.size(); i++)
            {
                Connection conn = (Connection) lnkConnection.get(i);
                // Names match ignoring case and the first match wins. A null name matches nothing
                // and gives null.
                if (conn.getConnectionName().Equals(connectionName, StringComparison.OrdinalIgnoreCase))
                {
                    return conn;
                }
            }
            return null;
        }

        /**
         * This method is used to get the active connection.  If none is set
         * and there is exactly one connection, that one becomes active.
         *@return   the active connection in the list
         */
        public virtual Connection getActiveConnection()
        {
            Connection activeConnection
                     = getConnection(iv_root.getAttributeValue("active"));
            // Reached when the attribute is missing, empty or names a deleted connection.
            if (activeConnection == null)
            {
                Connection[] connections = getConnections();
                // With exactly one connection, that connection is made active and written into the
                // document, so the next save keeps it. With zero or several connections, null is
                // returned.
                if (connections.Length == 1)
                {
                    setActiveConnection(connections[0].getConnectionName());
                    activeConnection = connections[0];
                }
            }
            return activeConnection;
        }

        /**
         * This method is used to get a name of the active connection
         *@return   active connection name
         */
        public virtual String getActiveConnectionName()
        {
            // Null if the document has no "active" attribute, "" if none is set.
            String conn = iv_root.getAttributeValue("active");

            return conn;
        }

        /**
         * Sets, by name, the active connection from the list
         * of connections
         *
         *@param   name  the name of the connection to use for
         * the current session.
         *@exception ConnectionException thrown if an unrecoverable error occurs.
         */
        public virtual void setActiveConnection(String name)
        {
            if (getConnection(name) != null)
            {
                // The lookup ignores case, but the name is stored exactly as passed.
                iv_root.setAttribute(new org.jdom.Attribute("active",name));
            }
            else
            {
                throw new ConnectionException("setActiveConnection(Stirng)",
                                               "Connection <" + name + "> not found.");
            }
        }

        /**
         * This method deletes a connection
         *@param   connectionName  the name of the connection to be deleted
         */
        public virtual void deleteConnection(String connectionName)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName, "deleteconnection("
                                                      + connectionName + ")");
            }
            // Only the first matching entry is removed. The loop returns right after removing, so
            // the shifted indices are never used. An unknown name does nothing.
            for (int i = 0;
                 i < lnkConnection.size(); i++)
            {
                Connection conn = (Connection) lnkConnection.get(i);
                if (conn.getConnectionName().Equals(connectionName, StringComparison.OrdinalIgnoreCase))
                {
                    lnkConnection.remove(i);
                    lnkConnectionNames.remove(connectionName);
                    lnkLibraryManager.remove(conn.getLibraryName());
                    lnkHostManager.remove(conn.getHostURL());
                    lnkUserManager.remove(conn.getUserId());
                    lnkAuthManager.remove(conn.getAuthenticator());
                    // Removing the element keeps the document in step with lnkConnection.
                    iv_root.removeContent(conn.getElement());
                    String activeConnection = getActiveConnectionName();
                    if (activeConnection != null &&
                        activeConnection.Equals(connectionName, StringComparison.OrdinalIgnoreCase))
                    {
                        // Clearing rather than removing the attribute keeps
                        // getActiveConnectionName returning "" instead of null.
                        iv_root.setAttribute("active","");
                    }
                    return;
                }
            }
        }

        /**
         * This method saves the connections list (i.e. the ConnectionManager)
         * to the connections file in the specified directory.  It
         * will overwrite any existing file.
         *@param destinationDir  the destination directory in which to
         * place the file.  If no directory is supplied the connections file will
         * be saved relative to the current directory.
         *@exception IOException all IO should trap this error as it
         * is a recoverable error.
         */
        public virtual void save(File destinationDir)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName, "ConnectionsManager.save(" + destinationDir + ")");
            }
            if (connectionsFileName == null)
            {
                connectionsFileName = "connections.xml";
            }
            // With destinationDir "conf" and separator "/", the file is "conf/connections.xml". A
            // null directory writes into the current directory.
            String parentDir = destinationDir != null ? destinationDir + fs : "";
            File connFile
                   = new File(parentDir + connectionsFileName);
            // An existing file is overwritten.
            FileOutputStream @out = new FileOutputStream(connFile);
            write(@out);
            if (logger.isLoggable(Level.FINER))
            {
                logger.finer("ConnectionsManager saved to " + connFile);
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(thisClassName,
                                    "ConnectionsManager.write(destinationDir)");
            }
        }

        /**
         * This method writes the ConnectionsManager to an OutputStream.
         *@param out   the OutputStream where the ConnectionsManager will be
         * written.
         *@exception IOException all IO should trap this error as it
         * is a recoverable error.
         */
        public virtual void write(OutputStream @out)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName, "ConnectionsManager.write()");
            }
            XMLHelper.getOutputter().output(iv_doc,@out);
            // The caller's stream is closed here and cannot be written to again.
            @out.close();
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(thisClassName, "ConnectionsManager.write()");
            }
        }

        /**
         * This method returns the ConnectionsManager as a string.
         *@return the ConnectionsManager as a string
         */
        public override String ToString()
        {
            try
            {
                StringWriter writer = new StringWriter();
                XMLHelper.getOutputter().output(iv_doc, writer);

                return writer.ToString();
            }
            catch (IOException e)
            {
                if (logger.isLoggable(Level.SEVERE))
                {
                    logger.severe("ConnectionsManager.toString()" + e.getMessage());
                }
            }
            // Null is returned when the outputter fails.
            return null;
        }

        /**
         * Loads the connections from the xml configuration file
         */
        private void loadConnections()
        {
            java.util.List connections = iv_root.getChildren("connection");
            java.util.Iterator i = connections.iterator();
            while (i.hasNext())
            {
                Element conn_element = (Element) i.next();
                String name = conn_element.getAttributeValue("name");
                String host = conn_element.getAttributeValue("host");
                String library = conn_element.getAttributeValue("library");
                String auth = conn_element.getAttributeValue("authenticator");
                String user = conn_element.getAttributeValue("user");
                // One entry missing any of the five attributes fails the whole load, and no
                // connections are kept.
                if (name == null || host == null ||
                    library == null || user == null || auth == null)
                {
                    throw new ConnectionException("ConnectionManager.loadConnections()",
                            "Bad connection file. Nulls not allowed");
                }
                // The Connection wraps the existing element, so it is not added to iv_root a
                // second time. Duplicate names in the file are not rejected here.
                lnkConnection.add(new Connection(conn_element));
            }
            // The lists are built once after all entries are read.
            updateLists();
        }

        public virtual java.util.List getConnectionsList()
        {
            return lnkConnectionNames.getListManagerItems();
        }

        public virtual java.util.List getLibraries()
        {
            return lnkLibraryManager.getListManagerItems();
        }

        public virtual java.util.List getUsers()
        {
            return lnkUserManager.getListManagerItems();
        }

        public virtual java.util.List getHosts()
        {
            return lnkHostManager.getListManagerItems();
        }

        public virtual java.util.List getAuthenticators()
        {
            return lnkAuthManager.getListManagerItems();
        }

        public virtual Connection modifyConnection(Connection oldconnection,
                                        String connectionName, String hostURL,
                                        String libraryName, String userId,
                                        String authenticator)
        {
            String methodName = "modifyConnection";
            String oldConnectionName = oldconnection.getConnectionName();
            // The active state is captured before the delete, because deleteConnection clears
            // "active" when it removes the active connection.
            String activeConnectionName = getActiveConnectionName();
            bool isActive = false;
            if(activeConnectionName !=null)
            {
                isActive = getActiveConnectionName().Equals(oldConnectionName, StringComparison.OrdinalIgnoreCase);
            }

            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(thisClassName,
                                    methodName);
            }
            // Keeping the same name, in any case, is allowed. Only a rename onto another existing
            // name is refused.
            if ((oldConnectionName.Equals(connectionName, StringComparison.OrdinalIgnoreCase) == false)
                    && lnkConnectionNames.getListManagerItems().
                                                      contains(connectionName))
            {
                throw new AutomationException(methodName,
                        " Connection with same name already exists!");
            }

            // The old entry is deleted before the new one is built. If addConnection then throws
            // or returns null, the old entry is put back.
            this.deleteConnection(oldConnectionName);
            Connection c = null;
            try
            {
                c =addConnection(connectionName, hostURL,
                                        libraryName, userId, authenticator);
            }
            finally
            {
                if (c == null)
                {
                    this.addConnection(oldconnection);
                    lnkConnectionNames.add(oldConnectionName);
                    lnkAuthManager.add(oldconnection.getAuthenticator());
                    lnkUserManager.add(oldconnection.getUserId());
                    lnkLibraryManager.add(oldconnection.getLibraryName());
                    lnkHostManager.add(oldconnection.getHostURL());
                    if (isActive)
                    {
                        this.setActiveConnection(oldConnectionName);
                    }
                }
            }
            if (isActive && c != null)
            {
                // Restores the active marker under the new name.
                this.setActiveConnection(connectionName);
            }

            return c;
        }

        /// <summary>
        /// Adds every loaded connection's values to the five selection lists.
        /// </summary>
        private void updateLists()
        {
            Connection[] connAry = getConnections();
            for (int k = 0; k < connAry.Length; k++)
            {
                lnkConnectionNames.add(
                            connAry[k].getConnectionName());
                lnkAuthManager.add(connAry[k].getAuthenticator());
                lnkUserManager.add(connAry[k].getUserId());
                lnkLibraryManager.add(connAry[k].getLibraryName());
                lnkHostManager.add(connAry[k].getHostURL());
            }
        }
    }//end of ConnectionManager class
}//end of namespace com.selrorex.automation
