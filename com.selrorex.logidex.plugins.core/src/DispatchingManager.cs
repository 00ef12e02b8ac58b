using System;

using System.Collections;
using System.Runtime.CompilerServices;

using com.selrorex.logidex.plugins.utility;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.logidex.plugins.core.impl;

using com.selrorex.common.logging;
using com.selrorex.external.library;

using org.jdom;
using org.jdom.output;
using org.jdom.input;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary>The DispatchingManager contains and manages instances of LibraryDispatcher objects.
	/// It is a singleton class which manages multiple instances of a LibraryDispatcher object.</summary>
	
	public class DispatchingManager
	{
		/// <summary>The instance of the DispatchingManager singleton</summary>
		private static DispatchingManager instance;
		/// <summary>A list which contains the connected libraries</summary>
		private java.util.ArrayList libraries;
		/// <summary>The tag for surounding all connection elements in the connections.xml file</summary>
		private static /*final*/ System.String TAG_CONNECTIONS = "connections";
		/// <summary>The tag for a connection element in the connections.xml file</summary>
		private static /*final*/ System.String TAG_CONNECTION = "connection";
		/// <summary>Whether we are an ACE user or not</summary>
		private static /*final*/ System.String PROPERTY_ACE_ONLINE = "logidex.aceonline";
		/// <summary>This class' name</summary>
		private static /*final*/ System.String CLASS_NAME = "DispatchingManager";
		/// <summary>This class' logger</summary>
		private static /*final*/ Logger logger = Logger.getLogger(CLASS_NAME);
		/// <summary>
		/// Name of the current active connection.
		/// </summary>
		private System.String activeConnection = null;
		/// <summary>
		/// A simple list of DispatchingManagerListeners.
		/// </summary>
		private java.util.Vector libraryListeners = null;

		/// <summary>Class constructor.</summary>
		public DispatchingManager()
		{
			// The library list is created here, so every lookup below can assume it is non-null;
			// it starts empty, so getActiveLibraryDispatcher returns null until a dispatcher is
			// added.
			initMembers();
		}

		/// <summary>Gets the plugin's application deamon.</summary>
		/// <returns> the application deamon
		/// </returns>
		private IApplicationService getApplicationService()
		{
			return (IApplicationService)PluginServices.getService("IApplicationService");
		}

		/// <summary>Gets the plugin's dialogs deamon.</summary>
		/// <returns> the dialogs deamon
		/// </returns>
		private IDialogsService getDialogsService()
		{
			return (IDialogsService)PluginServices.getService("IDialogsService");
		}

		/// <summary>Gets the plugin's properties deamon.</summary>
		/// <returns> the properties deamon
		/// </returns>
		private IPreferencesService getPreferencesService()
		{
			return getApplicationService().getPreferencesService();
		}

		/// <summary>Connects a given library dispatcher.
		/// If no connection to any library exists yet it will open a connect dialog to the given library.
		/// If there is already an active connection, if could possibly try to connect the given library dispatcher
		/// without closing the active connection, because it allows you to have an connection open to each library.
		/// The user will be warned though if it is in the Beta-phase.
		/// After the new library is connected you'll have two active connections from which you could use the
		/// given library therefore since the Beta-phase it will close all connections by opening a new connection
		/// and therefore having just one library open at a time. This will ensure that the user can not
		/// accidently update an asset from the view 'Searchresult' while having the model of the other library
		/// open. The will ask whether to continue or cancel.
		/// 
		/// When everything is ok, the new dispatcher is connected and added to the list
		/// of connected libraries.</summary>
		/// <param name="dispatcher"> the library dispatcher to connect
		/// </param>
		/// <exception cref="System.Exception"> If the connection to a library resource could not be established or the review file is unavailable.
		/// This exception may be from one of the following Types:
		/// <br> CONNECTION_ERROR, if the connection could not be established </br>
		/// <br> LIBRARY_UNAVAILABLE, if the _remote library is unavailable for some reason</br>
		/// <br> ACCESS_DENIED, if the user does not have appropriate privileges for that operation</br>
		/// <br> REVIEW_FILE_UNAVAILABLE, if the PDX review file needed to dispatch the library request could not be loaded</br>
		/// </exception>
		public virtual void  connect(ILibraryConnection dispatcher)
		{
			bool doConnect = true;
			// The active dispatcher is looked up by the stored connection name, so it is null
			// whenever no name is set or the name matches no dispatcher in the list.
			ILibraryDispatcher activeDispatcher = (ILibraryDispatcher)this.getActiveLibraryDispatcher();
			
			// open a question dialog if there's already a connection to another library open
			if (activeDispatcher != null)
			{
				// Reconnecting to the connection that is already active skips the question dialog
				// and goes straight to connecting again.
				if (!activeDispatcher.getConnectionName().Equals(dispatcher.getConnectionName(), System.StringComparison.OrdinalIgnoreCase))
				{
					if (activeDispatcher.isConnected())
					{
						bool yesPressed = this.getDialogsService().openQuestion("Library Connection", "You already have an open connection to the library '" + activeDispatcher.getLibraryIdentifier().getLibraryName() + "'" + " and it will be closed.\nContinue?");
						if (yesPressed)
						{
							// If the open editors refuse to close, disconnect returns false and
							// the new connection is not attempted.
							doConnect = this.disconnect(activeDispatcher);
						}
						else
						{
							doConnect = false;
						}
					}
				}
			}
			// only connect if connecting was allowed
			if (doConnect)
			{
				// With a saved password the connection is made without a dialog; otherwise only a
				// dialog result of 0 leads to a connect.
				if (dispatcher.isSavePassword())
				{
					// connect may throw, and in that case the active name is not changed and no
					// connected event is fired.
					dispatcher.connect();
					// this is over a hashtable with a host+user-key
					setActiveLibraryConnection(dispatcher.getConnectionName());
					this.fireLibraryDispatcherConnected(new DispatchingManagerEvent(dispatcher));
				}
				else
				{
					int result = this.getDialogsService().openConnectToLibraryDialog(dispatcher);
					if (result == 0)
					{
						dispatcher.connect();
						// this is over a hashtable with a host+user-key
						setActiveLibraryConnection(dispatcher.getConnectionName());
						this.fireLibraryDispatcherConnected(new DispatchingManagerEvent(dispatcher));
					}
				}
			}
		}
		
		/// <summary>Tries to reconnect the specified library dispatcher.
		/// This connection is used when a newer version of the library should be reachable.
		/// This means that the assets loaded from the library before have to be refreshed
		/// to meet the latest version in the library.</summary>
		/// <param name="dispatcher"> the library dispatcher to use
		/// </param>
		/// <exception cref="System.Exception"> If the connection to a library resource could not be established or the resource was not found.
		/// This exception may be from one of the following Types:
		/// <br> CONNECTION_ERROR, if the connection could not be established </br>
		/// <br> LIBRARY_UNAVAILABLE, if the _remote library is unavailable for some reason</br>
		/// <br> ACCESS_DENIED, if the user does not have appropriate privileges for that operation</br>
		/// <br> REVIEW_FILE_UNAVAILABLE, if the PDX review file needed to dispatch the library request could not be loaded</br>
		/// </exception>
		public virtual void  reconnect(ILibraryConnection dispatcher)
		{
			if (dispatcher != null)
			{
				// close all editors which are connected to information subviews
				IInformationViewService infoService = (IInformationViewService)PluginServices.getService("IInformationViewService");
				if (infoService != null)
				{
					if (infoService.hasDirtyEditors())
					{
						infoService.bringToTop();
					}
					// asks to save
					infoService.saveDirties();
				}
				// no active library connection name
				setActiveLibraryConnection(null);
				// mark that the library dispatcher has been disconnected
				this.fireLibraryDispatcherDisconnected(new DispatchingManagerEvent(dispatcher));
				// finally reconnect, and therefore load the model of the (possibly) modified library
				dispatcher.reconnect();
				// this is over a hashtable with a host+user-key
				setActiveLibraryConnection(dispatcher.getConnectionName());
				this.fireLibraryDispatcherConnected(new DispatchingManagerEvent(dispatcher));

				// refresh the assets in all tables after reconnecting (depending on user preference only)
				if (infoService != null)
				{
					// The asset tables are refreshed only when the REFRESH_ASSETS preference is
					// set.
					if (getPreferencesService().getBooleanValue("REFRESH_ASSETS"))
					{
						infoService.refresh();
					}
				}
			} // if not null
		}
		
		/// <summary>Disconnects a library dispatcher.
		/// If disconnected every subview will be empty and every asset and category will be cleared.</summary>
		/// <param name="dispatcher"> the library dispatcher to disconnect
		/// </param>
		public virtual bool disconnect(ILibraryConnection dispatcher)
		{
			if (dispatcher != null)
			{
				bool canDisconnect = true;
				
				// close all editors which are connected to information subviews
				IInformationViewService infoService = (IInformationViewService)PluginServices.getService("IInformationViewService");
				if (infoService != null)
				{
					if (infoService.hasDirtyEditors())
					{
						infoService.bringToTop();
					}
					// closeAll decides whether the disconnect goes ahead; a false result keeps the
					// connection open.
					canDisconnect = infoService.closeAll();
				}
				// clear the searchresult
				ISearchResultViewService srService = (ISearchResultViewService)PluginServices.getService("ISearchResultViewService");
				if (srService != null)
				{
					// The search result and the search history are cleared even when the
					// disconnect is refused.
					srService.clearSearchResult();
				}
				// clear the search history
				this.getApplicationService().getSearchManager().clear();

				if (canDisconnect)
				{
					// main disconnect
					dispatcher.disconnect();
					// mark that the library dispatcher has been disconnected
					this.fireLibraryDispatcherDisconnected(new DispatchingManagerEvent(dispatcher));
				}
				// clear reference model view
				IReferenceModelViewService rmService = (IReferenceModelViewService)PluginServices.getService("IReferenceModelViewService");
				if (rmService != null)
				{
					// The reference model view is also cleared whether or not the disconnect
					// happened.
					rmService.clear();
				}
				return canDisconnect;
			} // if not null
			// A null dispatcher is reported as a refused disconnect.
			return false;
		}
		
		/// <summary>
		/// This only stores the name and fires no event; the name may be null or may match no
		/// dispatcher.
		/// </summary>
		public virtual void  setActiveLibraryConnection(System.String id)
		{
			activeConnection = id;
		}
		
		public virtual System.String getActiveLibraryConnection()
		{
			return activeConnection;
		}
		
		/// <summary>
		/// Gets the dispatcher of the active library connection.
		/// </summary>
		/// <returns> the dispatcher or null if there's no active connection</returns>
		public virtual ILibraryDispatcher getActiveLibraryDispatcher()
		{
			for (int i = 0; i < libraries.size(); i++)
			{
				ILibraryDispatcher lib = (ILibraryDispatcher) libraries.get(i);
				// The match ignores case, so connection names that differ only in case select the
				// first one added.
				if (lib.getConnectionName().Equals(activeConnection, System.StringComparison.OrdinalIgnoreCase))
				{
					return lib;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Adds a LibraryDispatcher to the list of connected libraries.
		/// </summary>
		/// <param name="lib"> the dispatcher to add to the connected libraries</param>
		private void  addLibraryDispatcher(ILibraryDispatcher lib)
		{
			// Unlike the public overload below, this adds to the list without logging or firing an
			// added event.
			libraries.add(lib);
		}
		
		/// <summary>Creates a new library dispatcher and establishes a connection to the library.</summary>
		/// <param name="li"> the library to connect
		/// </param>
		/// <param name="host"> the host name or IP address of the library
		/// </param>
		/// <param name="userID"> the user which accesses the library
		/// </param>
		/// <param name="password"> the password of the user
		/// </param>
		/// <param name="connName"> the (shown) name of the connection by
		/// </param>
		public virtual ILibraryDispatcher addLibraryDispatcher(LibraryIdentifier li, LibraryProject lp, System.String host, System.String userID, System.String password, bool savePass, System.String connName)
		{
			// create the dispatcher
			ILibraryDispatcher lib = new LibraryDispatcherImpl();
			// get library connection infos
			lib.setHost(host);
			lib.setUser(userID);
			lib.setSavePassword(savePass);
			lib.setPassword(password);
			lib.setLibraryIdentifier(li);
			lib.setLibraryProject(lp);
			lib.setConnectionName(connName);
			// add to list of dispatchers
			libraries.add(lib);
			if (logger.isLoggable(Level.INFO))
			{
				// The password is left out of the log message.
				logger.info("Added new library dispatcher <host: " + host + ", userID:" + userID + ", library name:" + li.getLibraryName() + ", project name:" + lp.getName() + ", connection name:" + connName);
			}
			// fire a dispatch added event
			this.fireLibraryDispatcherAdded(new DispatchingManagerEvent(lib));
			// return the new dispatcher
			return lib;
		}
		
		/// <summary>Removes the LibraryDispatcher from the list of connected libraries.
		/// </summary>
		/// <param name="lib"> the library dispatcher to remove
		/// </param>
		public virtual void  removeLibraryDispatcher(ILibraryDispatcher lib)
		{
			CollectionsUtil.removeObject(libraries, lib);
			
			if (logger.isLoggable(Level.INFO))
			{
				logger.info("Removed library dispatcher <host: " + lib.getHost() + ", userID:" + lib.getUser() + ", library name:" + lib.getLibraryIdentifier().getLibraryName() + ", project name:" + lib.getLibraryProject().getName());
			}
			
			// This check is case-sensitive, unlike the lookups that ignore case.
			if (lib.getConnectionName().Equals(activeConnection))
			{
				activeConnection = null; //Do this first so anything that goes looking for a ApplicationService doesn't turn up this one
			}
			
			// Listeners are told about the removal only after the active name has been cleared.
			this.fireLibraryDispatcherRemoved(new DispatchingManagerEvent(lib));
		}
		
		/// <summary>
		/// Gets the connected libraries.
		/// </summary>
		/// <returns> the connected libraries </returns>
		public virtual ILibraryDispatcher[] getLibraryDispatchers()
		{
			// The returned array is a snapshot, so changing it does not change the library list.
			ILibraryDispatcher[] libs = new ILibraryDispatcher[libraries.size()];
			int i = 0;
			for (java.util.Iterator it = libraries.iterator(); it.hasNext(); )
			{
				ILibraryDispatcher temp = (ILibraryDispatcher) it.next();
				libs[i++] = temp;
			}
			return libs;
		}
		
		/// <summary>
		/// Checks whether a library with the specified name is already connected.
		/// </summary>
		/// <param name="name"> the library name to search for</param>
		/// <returns> true if already connected, false otherwise</returns>
		public virtual bool hasLibraryWithName(System.String name)
		{
			for (int i = 0; i < libraries.size(); i++)
			{
				if (((ILibraryDispatcher) libraries.get(i)).getLibraryIdentifier().getLibraryName().Equals(name, System.StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Checks whether a library with the specified connection name is already connected.
		/// </summary>
		/// <param name="name"> the library connection name to search for</param>
		/// <returns> true if already connected, false otherwise</returns>
		public virtual bool hasConnectionWithName(System.String name)
		{
			for (int i = 0; i < libraries.size(); i++)
			{
				if (((ILibraryConnection) libraries.get(i)).getConnectionName().Equals(name, System.StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns the dispatcher for the specified connection name.
		/// </summary>
		/// <param name="name"> the connection name to search dispatcher for</param>
		/// <returns> the dispatcher or null if not connected</returns>
		public virtual ILibraryDispatcher getLibraryByConnectionName(System.String name)
		{
			for (int i = 0; i < libraries.size(); i++)
			{
				if (((ILibraryDispatcher) libraries.get(i)).getConnectionName().Equals(name, System.StringComparison.OrdinalIgnoreCase))
				{
					return (ILibraryDispatcher) libraries.get(i);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Checks whether a library with the specified id is already connected.
		/// </summary>
		/// <param name="id"> the library id to search for</param>
		/// <returns> true if already connected, false otherwise</returns>
		public virtual bool hasLibraryWithID(System.String id)
		{
			for (int i = 0; i < libraries.size(); i++)
			{
				if (((ILibraryDispatcher) libraries.get(i)).getConnectionID().Equals(id, System.StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary> This method removes the specified change listener
		///
		/// PARAM: listener the change listener to remove
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  removeDispatchingManagerListener(DispatchingManagerListener l)
		{
			if (libraryListeners != null && libraryListeners.contains(l))
			{
				// The listener vector is copied before the change, so a fire loop that holds the
				// old vector is not affected while it runs.
				java.util.Vector v = (java.util.Vector) libraryListeners.MemberwiseClone();
				v.removeElement(l);
				libraryListeners = v;
			}
		}

		/// <summary> This method adds listener to this Dispatching Manager
		///
		/// PARAM: listener the change listener to add
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  addDispatchingManagerListener(DispatchingManagerListener l)
		{
			// Copy-on-write keeps the vector that fire methods iterate unchanged; a listener that
			// is already present is not added twice.
			java.util.Vector v = (libraryListeners == null) ? new java.util.Vector(2) : (java.util.Vector) libraryListeners.MemberwiseClone();
			if (!v.contains(l))
			{
				v.addElement(l);
				libraryListeners = v;
			}
		}

		/// <summary> Sends the specified event to all listening ChangeListeners</summary>
		private void  fireLibraryDispatcherAdded(DispatchingManagerEvent changeEvent)
		{
			if (libraryListeners != null)
			{
				// A local copy of the reference is used so that listeners added or removed during
				// the loop do not change this round.
				java.util.Vector listeners = libraryListeners;
				int count = listeners.size();
				for (int i = 0; i < count; i++)
				{
					((DispatchingManagerListener) listeners.elementAt(i)).libraryDispatcherAdded(changeEvent);
				}
			}
		}

		/// <summary> Sends the specified event to all listening ChangeListeners</summary>
		private void  fireLibraryDispatcherConnected(DispatchingManagerEvent changeEvent)
		{
			bool isAceOnlineActive = ((ILibraryDispatcher) changeEvent.getSource()).isAssetCataloger();
			// The ACE-online system property follows the most recently connected dispatcher, as
			// "true" or "false".
			java.lang.System.getProperties().put(PROPERTY_ACE_ONLINE, isAceOnlineActive ? "true" : "false");
			if (libraryListeners != null)
			{
				java.util.Vector listeners = libraryListeners;
				int count = listeners.size();
				for (int i = 0; i < count; i++)
				{
					((DispatchingManagerListener) listeners.elementAt(i)).libraryDispatcherConnected(changeEvent);
				}
			}
		}

		/// <summary> Sends the specified event to all listening ChangeListeners</summary>
		private void  fireLibraryDispatcherDisconnected(DispatchingManagerEvent changeEvent)
		{
			// Any disconnect resets the ACE-online property to "false".
			java.lang.System.getProperties().put(PROPERTY_ACE_ONLINE, "false");
			if (libraryListeners != null)
			{
				java.util.Vector listeners = libraryListeners;
				int count = listeners.size();
				for (int i = 0; i < count; i++)
				{
					((DispatchingManagerListener) listeners.elementAt(i)).libraryDispatcherDisonnected(changeEvent);
				}
			}
		}

		/// <summary> Sends the specified event to all listening ChangeListeners</summary>
		private void  fireLibraryDispatcherRemoved(DispatchingManagerEvent changeEvent)
		{
			if (libraryListeners != null)
			{
				java.util.Vector listeners = libraryListeners;
				int count = listeners.size();
				for (int i = 0; i < count; i++)
				{
					((DispatchingManagerListener) listeners.elementAt(i)).libraryDispatcherRemoved(changeEvent);
				}
			}
		}

		/// <summary>
		/// Adds a dispatcher, disconnected, for each connection saved in the application service's
		/// connections file; a missing file adds none. No added events are fired.
		/// </summary>
		public virtual void  loadConnections()
		{
			java.io.File file = this.getApplicationService().getConnectionsFile();
			if (!file.exists())
			{
				return ;
			}
			java.util.List connections = readXML(new java.io.FileInputStream(file)).getRootElement().getChildren(TAG_CONNECTION);
			for (int i = 0; i < connections.size(); i++)
			{
				addLibraryDispatcher(new LibraryDispatcherImpl((Element) connections.get(i)));
			}
		}

		/// <summary>
		/// Writes every dispatcher, with its favorites and filter, to the connections file.
		/// </summary>
		public virtual void  saveConnections()
		{
			Element root = new Element(TAG_CONNECTIONS);
			for (int i = 0; i < libraries.size(); i++)
			{
				((ILibraryConnection) libraries.get(i)).saveToXML(root);
			}
			java.io.FileOutputStream outputStream = new java.io.FileOutputStream(this.getApplicationService().getConnectionsFile());
			try
			{
				getOutputter().output(new Document(root), outputStream);
			}
			finally
			{
				outputStream.close();
			}
		}

		/// <summary>
		/// Reads the connections XML document from the given stream and returns it.
		/// An invalid document is replaced by an empty connections list.
		/// <para/>
		/// @param xmlIS the stream to read
		/// @return the connections document
		/// @throws RuntimeException if the top element is not the connections element
		/// </summary>
		private Document readXML(java.io.InputStream xmlIS)
		{
			SAXBuilder builder = new SAXBuilder(false); //do not validate with schema
			// External entities are turned off so that parsing never loads outside resources.
			builder.setFeature("http://xml.org/sax/features/external-general-entities", false);
			builder.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
			
			Document doc = null;
			Element element = null;
			
			try
			{
				doc = builder.build(xmlIS);
				xmlIS.close();
			}
			catch (JDOMException)
			{
				// create empty connections list
				doc = new Document(new Element(TAG_CONNECTIONS));
			}
			catch (java.io.IOException)
			{
			}
			
			element = doc.getRootElement();
			// The root name is compared in lower case, so "Connections" is accepted as well.
			if (!element.getName().ToLower().Equals(TAG_CONNECTIONS))
			{
				throw new java.lang.RuntimeException("Error in connection. The top element must be " + TAG_CONNECTIONS);
			}
			return doc;
		}

		/// <summary>
		/// Returns an configures XMLOutputter
		/// <para/>
		/// @return the XML outputter object
		/// </summary>
		private XMLOutputter getOutputter()
		{
			XMLOutputter outputter = new XMLOutputter();
			outputter.setNewlines(true);
			outputter.setIndent(true);
			outputter.setTextTrim(true);
			
			return outputter;
		}

		/// <summary>
		/// Initializes internal members.
		/// </summary>
		private void  initMembers()
		{
			libraries = new java.util.ArrayList(2);
			activeConnection = null;
		}
	}
}
