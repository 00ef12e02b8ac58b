/*
 * Holds the settings and session state of one asset library connection, and leaves every server
 * operation abstract for concrete dispatchers. Host, user, password, proxy, library, project and
 * user-role data sit in plain fields set through the accessors. saveToXML and restoreFromXML write
 * and read these fields as one "connection" element, together with the favorites state and the
 * asset tree filter. Listeners are kept in a Vector; add and remove replace it with a changed
 * clone, and the fire methods walk it to announce connection and query events. The role helpers
 * look at the project user only while the connected flag is set.
 */
namespace com.selrorex.logidex.plugins.core
{
	using System;
	using System.Runtime.CompilerServices;
	using java.util;
	using com.ms.vjsharp.cor;
	using ArrayList = java.util.ArrayList;
	using Logger = com.selrorex.common.logging.Logger;
	using AssetQuery = com.selrorex.external.library.AssetQuery;
	using AssetQueryIdentifier = com.selrorex.external.library.AssetQueryIdentifier;
	using LibraryIdentifier = com.selrorex.external.library.LibraryIdentifier;
	using ILibraryAPI = com.selrorex.external.library.ILibraryAPI;
	using LibraryProject = com.selrorex.external.library.LibraryProject;
	using Note = com.selrorex.external.library.Note;
	using ProjectUser = com.selrorex.external.library.ProjectUser;
	using IApplicationService = com.selrorex.logidex.plugins.core.services.IApplicationService;
	using PluginServices = com.selrorex.logidex.plugins.core.services.PluginServices;
	using PropertyAttributes = System.Reflection.PropertyAttributes;
	using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using Element = org.jdom.Element;
	using Attribute = org.jdom.Attribute;

	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/ILibraryDispatcher;")]
	public abstract class AbstractLibraryDispatcher : ILibraryDispatcher
	{
        public virtual ILibraryModel getLibraryModel()
        {
            return this.libraryModel;
        }

        public virtual void setLibraryModel(ILibraryModel libraryModel)
        {
            this.libraryModel = libraryModel;
        }

        private static string CLASS_NAME;
	    
		private static Logger logger;

		[JavaFlags(28)]
		public static string TAG_FAVORITES;

		[JavaFlags(28)]
		public static string TAG_CONNECTION;

		[JavaFlags(28)]
		public static string ATT_HOST;

		[JavaFlags(28)]
		public static string ATT_LIBID;

		[JavaFlags(28)]
		public static string ATT_LIBNAME;

		[JavaFlags(28)]
		public static string ATT_CONN_NAME;

		[JavaFlags(28)]
		public static string ATT_PROJECTNAME;

		[JavaFlags(28)]
		public static string ATT_PROJECTURN;

		[JavaFlags(28)]
		public static string ATT_USER;

		[JavaFlags(28)]
		public static string ATT_PASS;

		[JavaFlags(28)]
		public static string ATT_ACTIVE;

		[JavaFlags(28)]
		public static string ATT_PROXY_HOST;

		[JavaFlags(28)]
		public static string ATT_PROXY_PORT;

		[JavaFlags(28)]
		public static string ATT_PROXY_USER;

		[JavaFlags(28)]
		public static string ATT_PROXY_USER_PASS;

		[JavaFlags(28)]
		public static string ATT_PREDEFINED_ID;

		/// <summary>
		/// A single event object, created in initialize with this dispatcher as its source. It is
		/// handed to every connect, disconnect, query-added and query-removed callback; renames
		/// build their own event instead.
		/// </summary>
		private LibraryDispatcherEvent libraryDispatcherEvent;

		/// <summary>
		/// Null until the first addLibraryDispatcherListener call. Each add or remove puts a new
		/// Vector into this field rather than editing the current one in place.
		/// </summary>
		private Vector libraryListeners;
		
		/// <summary>
		/// The proxy host and port are written to XML only while m_useProxy is set, and the proxy
		/// account and password only while m_useProxyAuth is also set.
		/// </summary>
		private string m_proxyHost;

		private string m_proxyPort;

		private string m_proxyUserAccount;

		private string m_proxyUserPassword;

		/// <summary>
		/// Starts as an empty string. If the restored element lacks the attribute it can become
		/// null, and saveToXML then writes it as an empty attribute.
		/// </summary>
		private string m_predefinedID;

		private string m_host;

		private string m_user;

		/// <summary>
		/// Held as given. saveToXML encodes it through the application service, and only while
		/// m_savePass is set.
		/// </summary>
		private string m_password;

		private bool m_useProxy;

		private bool m_useProxyAuth;

		private bool m_savePass;

		private bool m_modified;

		private bool m_canceled;

		/// <summary>
		/// Gate for getPrimaryUserRole: while it is false, the role helpers report no role.
		/// </summary>
		private bool m_connected;

		private int m_serverMajorVersion;

		private int m_serverMinorVersion;

		private string m_connectionName;

		private ILibraryAPI m_libraryAPI;

		private CommonAssetSource m_assetsource;

		private LibraryIdentifier m_libraryIdentifier;

		private LibraryProject m_libraryProject;

		private ProjectUser m_projectUser;
		
		/// <summary>
		/// Null after construction. It must be set with setFilter before saveToXML or
		/// restoreFromXML is called, because both dereference it.
		/// </summary>
		private AssetTreeFilter m_filter;

        private ILibraryModel libraryModel;

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract com.selrorex.external.library.AssetLicense acquireAsset(string assetURN, string comment, java.io.File attachment);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void addNotesToAssetQuery(AssetQueryIdentifier identifier, java.util.Collection notes);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void connect();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract AssetQueryIdentifier createModelBasedQuery(com.selrorex.external.library.ModelBasedQuery modelBasedQuery);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract AssetQueryIdentifier createStandardQuery(com.selrorex.external.library.StandardQuery standardQuery);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void deleteAsset(string assetID);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void deleteAssetQuery(string urn);

		public abstract void disconnect();

		public abstract void dispose();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void downloadArtifact(string assetID, string artifactID, string filename);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract com.selrorex.external.library.AssetLicense getAssetLicense(string assetURN);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection getAssetQueryNotes(AssetQueryIdentifier identifier);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection getAssetsByFunction(string searchString);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection getAssetsByIC(string DRMURN, string ICName, string iName, string fName);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection getAssetsByKeyword(string searchString);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection getAssetsByName(string searchString);

		public abstract Catalog getCatalog();

		public abstract com.selrorex.automation.Connection getConnection();

		public abstract string getConnectionID();

		public abstract Favorites getFavorites();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract ModelBasedQueryWrapper getModelBasedQuery(AssetQueryIdentifier identifier);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection getMultiSearchAssets(string searchString);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract PublishedAssetWrapper getPublishedAsset(string assetURN);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract StandardQueryWrapper getStandardQuery(AssetQueryIdentifier identifier);

		public abstract IAssetTreeViewer getViewer();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void reconnect();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void registerForNotification(string[] URNs);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void removeAllUserNotificationRegistration();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void removeUserNotificationRegistration(string[] URNs);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void renameAssetQuery(AssetQueryIdentifier identifier);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection runModelBasedQuery(string URN);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection runStandardQuery(string URN);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection runTransientModelBasedQuery(com.selrorex.external.library.ModelBasedQuery query);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract java.util.Collection runTransientStandardQuery(com.selrorex.external.library.StandardQuery query);

		public abstract void setCatalog(Catalog catalog);

		public abstract void setViewer(IAssetTreeViewer viewer);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void unLockAsset(string assetID);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract bool updateModelBasedQuery(ModelBasedQueryWrapper modelBasedQueryWrapper);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract bool updateStandardQuery(StandardQueryWrapper standardQueryWrapper);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public abstract void updateUser(com.selrorex.external.library.User user, bool rebuildCAT);

		/// <summary>
		/// Synchronized with addLibraryDispatcherListener on this instance. Nothing happens when
		/// the list is null or lacks the listener. Otherwise the listener is removed from a
		/// MemberwiseClone of the Vector, and that clone becomes the field.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void removeLibraryDispatcherListener(LibraryDispatcherListener l)
		{
			if (this.libraryListeners != null && this.libraryListeners.contains(l))
			{
				Vector libraryListeners = (Vector)this.libraryListeners.MemberwiseClone();
				libraryListeners.removeElement(l);
				this.libraryListeners = libraryListeners;
			}

		}

		/// <summary>
		/// Creates the list with an initial capacity of 2 on first use. A listener that is already
		/// present is not added again, and in that case the field is left untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void addLibraryDispatcherListener(LibraryDispatcherListener l)
		{
			Vector libraryListeners = (this.libraryListeners != null) ? (Vector)this.libraryListeners.MemberwiseClone() : new Vector(2);
			if (!libraryListeners.contains(l))
			{
				libraryListeners.addElement(l);
				this.libraryListeners = libraryListeners;
			}
		}

		/// <summary>
		/// Calls libraryConnected on each listener with the shared event. The field is read once
		/// into a local and its size is taken before the loop, so the loop runs over the Vector
		/// that was current when firing began.
		/// </summary>
		[JavaFlags(4)]
		public virtual void fireLibraryDispatcherConnected()
		{
			if (this.libraryListeners != null)
			{
				Vector libraryListeners = this.libraryListeners;
				int size = libraryListeners.size();
				for (int i = 0; i < size; i++)
				{
					((LibraryDispatcherListener) libraryListeners.elementAt(i)).libraryConnected(this.libraryDispatcherEvent);
				}
			}
		}

		/// <summary>
		/// Skips null entries in the list, then calls queryAdded with the shared event on the rest.
		/// </summary>
		[JavaFlags(4)]
		public virtual void fireQueryAdded()
		{
			if (this.libraryListeners != null)
			{
				Vector libraryListeners = this.libraryListeners;
				int size = libraryListeners.size();
				for (int i = 0; i < size; i++)
				{
					LibraryDispatcherListener libraryDispatcherListener = (LibraryDispatcherListener) libraryListeners.elementAt(i);
					if (libraryDispatcherListener != null)
					{
						libraryDispatcherListener.queryAdded(this.libraryDispatcherEvent);
					}
				}
			}
		}

		/// <summary>
		/// Same walk as fireQueryAdded, but it calls queryRemoved and also skips null entries.
		/// </summary>
		[JavaFlags(4)]
		public virtual void fireQueryRemoved()
		{
			if (this.libraryListeners != null)
			{
				Vector libraryListeners = this.libraryListeners;
				int size = libraryListeners.size();
				for (int i = 0; i < size; i++)
				{
					LibraryDispatcherListener libraryDispatcherListener = (LibraryDispatcherListener) libraryListeners.elementAt(i);
					if (libraryDispatcherListener != null)
					{
						libraryDispatcherListener.queryRemoved(this.libraryDispatcherEvent);
					}
				}
			}
		}

		/// <summary>
		/// Each listener gets a fresh LibraryDispatcherEvent built from the renamed query's
		/// identifier, not the shared event.
		/// </summary>
		[JavaFlags(4)]
		public virtual void fireQueryRenamed(AssetQueryIdentifier identifier)
		{
			if (this.libraryListeners != null)
			{
				Vector libraryListeners = this.libraryListeners;
				int size = libraryListeners.size();
				for (int i = 0; i < size; i++)
				{
					LibraryDispatcherListener libraryDispatcherListener = (LibraryDispatcherListener) libraryListeners.elementAt(i);
					if (libraryDispatcherListener != null)
					{
						libraryDispatcherListener.queryRenamed(new LibraryDispatcherEvent(identifier));
					}
				}
			}
		}

		/// <summary>
		/// A reconnect is reported through the same libraryConnected callback and shared event as a
		/// first connection.
		/// </summary>
		[JavaFlags(4)]
		public virtual void fireLibraryDispatcherReconnected()
		{
			if (this.libraryListeners != null)
			{
				Vector libraryListeners = this.libraryListeners;
				int size = libraryListeners.size();
				for (int i = 0; i < size; i++)
				{
					((LibraryDispatcherListener) libraryListeners.elementAt(i)).libraryConnected(this.libraryDispatcherEvent);
				}
			}
		}

		/// <summary>
		/// Announces libraryDisconnected to each listener with the shared event.
		/// </summary>
		[JavaFlags(4)]
		public virtual void fireLibraryDispatcherDisconnected()
		{
			if (this.libraryListeners != null)
			{
				Vector libraryListeners = this.libraryListeners;
				int size = libraryListeners.size();
				for (int i = 0; i < size; i++)
				{
					((LibraryDispatcherListener) libraryListeners.elementAt(i)).libraryDisconnected(this.libraryDispatcherEvent);
				}
			}
		}

		public virtual ILibraryAPI getILibraryAPI()
		{
			return m_libraryAPI;
		}

		public virtual void setILibraryAPI(ILibraryAPI libraryAPI)
		{
			m_libraryAPI = libraryAPI;
		}

		public virtual CommonAssetSource getAssetSource()
		{
			return this.m_assetsource;
		}

		public virtual void setAssetSource(CommonAssetSource assetsource)
		{
			this.m_assetsource = assetsource;
		}

		public virtual string getConnectionName()
		{
			return m_connectionName;
		}

		public virtual void setConnectionName(string connectionName)
		{
			this.m_connectionName = connectionName;
		}

		public virtual string getHost()
		{
			return m_host;
		}

		public virtual void setHost(string host)
		{
			m_host = host;
		}

		public virtual string getPassword()
		{
			return this.m_password;
		}

		public virtual void setPassword(string password)
		{
			this.m_password = password;
		}

		/// <summary>
		/// Decides whether saveToXML writes an encoded password. restoreFromXML turns it back on
		/// whenever the stored pass attribute is non-empty.
		/// </summary>
		public virtual void setSavePassword(bool flag)
		{
			this.m_savePass = flag;
		}

		public virtual bool isSavePassword()
		{
			return this.m_savePass;
		}

		public virtual string getUser()
		{
			return this.m_user;
		}

		public virtual void setUser(string user)
		{
			this.m_user = user;
		}

		public virtual void setProjectUser(ProjectUser projectUser)
		{
			this.m_projectUser = projectUser;
		}

		public virtual ProjectUser getProjectUser()
		{
			return this.m_projectUser;
		}

		public virtual void setLibraryIdentifier(LibraryIdentifier libraryIdentifier)
		{
			this.m_libraryIdentifier = libraryIdentifier;
		}

		public virtual LibraryIdentifier getLibraryIdentifier()
		{
			return m_libraryIdentifier;
		}

		public virtual void setLibraryProject(LibraryProject libraryProject)
		{
			this.m_libraryProject = libraryProject;
		}

		public virtual LibraryProject getLibraryProject()
		{
			return m_libraryProject;
		}

		public virtual string getPredefinedID()
		{
			return this.m_predefinedID;
		}

		public virtual void setPredefinedID(string predefinedID)
		{
			this.m_predefinedID = predefinedID;
		}

		public virtual string getProxyHost()
		{
			return this.m_proxyHost;
		}

		public virtual void setProxyHost(string host)
		{
			this.m_proxyHost = host;
		}

		public virtual string getProxyPort()
		{
			return this.m_proxyPort;
		}

		public virtual void setProxyPort(string port)
		{
			this.m_proxyPort = port;
		}

		public virtual string getProxyUserAccount()
		{
			return this.m_proxyUserAccount;
		}

		public virtual void setProxyUserAccount(string account)
		{
			this.m_proxyUserAccount = account;
		}

		public virtual string getProxyUserPassword()
		{
			return this.m_proxyUserPassword;
		}

		public virtual void setProxyUserPassword(string pass)
		{
			this.m_proxyUserPassword = pass;
		}

		public virtual void setUseProxyAuth(bool flag)
		{
			this.m_useProxyAuth = flag;
		}

		public virtual bool isUseProxyAuth()
		{
			return this.m_useProxyAuth;
		}

		public virtual void setUseProxy(bool flag)
		{
			this.m_useProxy = flag;
		}

		public virtual bool isUseProxy()
		{
			return this.m_useProxy;
		}

		public virtual int getServerMajorVersion()
		{
			return m_serverMajorVersion;
		}

		public virtual int getServerMinorVersion()
		{
			return m_serverMinorVersion;
		}

		public virtual void setServerMajorVersion(int version)
		{
			m_serverMajorVersion = version;
		}

		public virtual void setServerMinorVersion(int version)
		{
			m_serverMinorVersion = version;
		}
		
		public virtual AssetTreeFilter getFilter()
		{
			return this.m_filter;
		}

		public virtual void setFilter(AssetTreeFilter filter)
		{
			this.m_filter = filter;
		}

		/// <summary>
		/// True only when all five values match. Host and library name ignore case, while user,
		/// password and project name must match exactly. For example, host "SRV1" matches "srv1",
		/// but user "Admin" does not match "admin". The library identifier and the project must
		/// already be set, because their names are read without a null check.
		/// </summary>
		public virtual bool isIdentical(string aHost, string aLibrary, string aUser, string aPassword, string aProjectName)
		{
			int num;
			if (!StringImpl.equals(this.getUser(), aUser) || !StringImpl.equalsIgnoreCase(this.getHost(), aHost) || !StringImpl.equalsIgnoreCase(this.getLibraryIdentifier().getLibraryName(), aLibrary) || !StringImpl.equals(this.getPassword(), aPassword) || !StringImpl.equals(this.getLibraryProject().getName(), aProjectName))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public virtual bool isModified()
		{
			return this.m_modified;
		}

		public virtual void setModified(bool modified)
		{
			this.m_modified = modified;
		}

		public virtual void setCanceled(bool canceled)
		{
			this.m_canceled = canceled;
		}

		public virtual bool isCanceled()
		{
			return this.m_canceled;
		}

		public virtual bool isConnected()
		{
			return m_connected;
		}

		public virtual void setConnected(bool connected)
		{
			m_connected = connected;
		}

		/// <summary>
		/// Returns null while disconnected or when no project user is set. Otherwise an anonymous
		/// user gives "ANONYMOUS", and a role list holding "Cataloger" gives that role even if
		/// "Asset User" is also present. "Asset User" comes next, and any other roles fall back to
		/// "ANONYMOUS". For roles ["Asset User", "Cataloger"] the result is "Cataloger".
		/// </summary>
		public virtual string getPrimaryUserRole()
		{
			ProjectUser projectUser;
			string report;
			string text;
			if (!this.m_connected || this.m_projectUser == null)
			{
				return null;
			}
			else
			{
				projectUser = this.m_projectUser;
				ArrayList roles = projectUser.getRoles();
				if (projectUser.isAnonymous())
				{
					report = "ANONYMOUS";
					String param = report;
					return param;
				}
				else
				{
					if (roles.contains("Cataloger"))
					{
						text = "Cataloger";
						return text;
					}
					else
					{
						if (roles.contains("Asset User"))
						{
							report = "Asset User";
							String param = report;
							return param;
						}
						else
						{
							report = "ANONYMOUS";
							String param = report;
							return param;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false when there is no primary role, that is, when disconnected or without a
		/// project user. Otherwise it compares the primary role with "Cataloger", so a user holding
		/// both roles counts as a cataloger.
		/// </summary>
		public virtual bool isAssetCataloger()
		{
			string primaryUserRole;
			if (this.getPrimaryUserRole() == null)
			{
				return false;
			}
			primaryUserRole = this.getPrimaryUserRole();
			return StringImpl.equals("Cataloger", primaryUserRole);
		}

		/// <summary>
		/// A user who also holds "Cataloger" gets false here, because the primary role prefers the
		/// cataloger role.
		/// </summary>
		public virtual bool isAssetUser()
		{
			string primaryUserRole;
			if (this.getPrimaryUserRole() == null)
			{
				return false;
			}
			primaryUserRole = this.getPrimaryUserRole();
			return StringImpl.equals("Asset User", primaryUserRole);
		}

		/// <summary>
		/// Reads the project user's own flag and ignores the connected state, so this can return
		/// true while getPrimaryUserRole returns null.
		/// </summary>
		public virtual bool isAnonymous()
		{
			if (this.m_projectUser != null)
			{
				return this.m_projectUser.isAnonymous();
			}
			return false;
		}

		/// <summary>
		/// Builds a new "connection" element, appends it to xmlRoot and returns it. The attributes
		/// come first; then the favorites state and the filter's XML are added as child content, in
		/// that order. The library identifier, project, favorites and filter must be non-null,
		/// because all four are dereferenced.
		/// </summary>
		public virtual Element saveToXML(Element xmlRoot)
		{
			IApplicationService applicationService = (IApplicationService)PluginServices.getService("IApplicationService");
			Element element = new Element("connection");
			element.setAttribute(new Attribute("host", this.getHost()));
			element.setAttribute(new Attribute("libname", this.getLibraryIdentifier().getLibraryName()));
			element.setAttribute(new Attribute("projectname", this.getLibraryProject().getName()));
			element.setAttribute(new Attribute("user", this.getUser()));
			element.setAttribute(new Attribute("conn_name", this.getConnectionName()));
			// A null predefined ID is written as an empty attribute.
			string predefinedID = this.getPredefinedID();
			if (predefinedID == null)
			{
				predefinedID = "";
			}
			element.setAttribute(new Attribute("predefinedid", predefinedID));
			// With password saving off, pass is written empty, and restoreFromXML reads that back
			// as saving off. A null result from encodePassword is also written as empty.
			string encodePassword = "";
			if (this.isSavePassword())
			{
				encodePassword = applicationService.encodePassword(this.getPassword());
			}
			element.setAttribute(new Attribute("pass", (encodePassword != null) ? encodePassword : ""));
			// The proxy host and port are written only while the proxy flag is on. restoreFromXML
			// uses the presence of proxyhost to turn the flag back on.
			if (this.isUseProxy())
			{
				element.setAttribute(new Attribute("proxyhost", this.getProxyHost()));
				element.setAttribute(new Attribute("proxyport", this.getProxyPort()));
				// The proxy password is encoded and written whenever proxy authentication is on,
				// whatever the save-password flag says.
				if (this.isUseProxyAuth())
				{
					element.setAttribute(new Attribute("proxyuseraccount", this.getProxyUserAccount()));
					encodePassword = applicationService.encodePassword(this.getProxyUserPassword());
					element.setAttribute(new Attribute("proxyuserpassword", (encodePassword != null) ? encodePassword : ""));
				}
			}
			xmlRoot.addContent(element);
			element.addContent(((ILibraryDispatcher)this).getFavorites().saveState());
			element.addContent(this.m_filter.saveToXML());
			return element;
		}

		/// <summary>
		/// Reads back a "connection" element written by saveToXML. The library ID stays empty until
		/// connect looks the library up; a saved password or proxy password is decoded.
		/// </summary>
		public virtual void restoreFromXML(Element root)
		{
			IApplicationService applicationService = (IApplicationService)PluginServices.getService("IApplicationService");
			this.setHost(root.getAttributeValue("host"));
			this.setLibraryIdentifier(new LibraryIdentifier("", root.getAttributeValue("libname")));
			this.setLibraryProject(new LibraryProject(root.getAttributeValue("projectname")));
			this.setUser(root.getAttributeValue("user"));
			this.setConnectionName(root.getAttributeValue("conn_name"));
			this.setPredefinedID(root.getAttributeValue("predefinedid"));
			string pass = root.getAttributeValue("pass");
			// An empty or missing pass attribute turns password saving off and leaves the current
			// password as it was.
			this.setSavePassword(pass != null && pass.Length > 0);
			if (this.isSavePassword())
			{
				this.setPassword(applicationService.decodePassword(pass));
			}
			// Proxy use and proxy authentication are inferred from which attributes exist. This
			// matches saveToXML, which writes each group only while its flag is on.
			this.setUseProxy(root.getAttributeValue("proxyhost") != null);
			if (this.isUseProxy())
			{
				this.setProxyHost(root.getAttributeValue("proxyhost"));
				this.setProxyPort(root.getAttributeValue("proxyport"));
				this.setUseProxyAuth(root.getAttributeValue("proxyuseraccount") != null);
				if (this.isUseProxyAuth())
				{
					this.setProxyUserAccount(root.getAttributeValue("proxyuseraccount"));
					this.setProxyUserPassword(applicationService.decodePassword(root.getAttributeValue("proxyuserpassword")));
				}
			}
			((ILibraryDispatcher)this).getFavorites().restore(root.getChild("favorites"));
			// The filter must already be set. Its element is looked up under
			// AssetTreeFilter.TAG_FILTER.
			this.m_filter.restoreFromXML(root.getChild(AssetTreeFilter.TAG_FILTER));
		}

		/// <summary>
		/// Run by the constructor. It creates the shared event with this dispatcher as its source,
		/// starts the predefined ID as an empty string, and leaves password saving off and the
		/// filter unset.
		/// </summary>
		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void initialize()
		{
			this.libraryDispatcherEvent = new LibraryDispatcherEvent(this);
			this.m_predefinedID = "";
			this.m_savePass = false;
			this.m_filter = null;
		}
		
		public AbstractLibraryDispatcher()
		{
			this.initialize();
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone on this object, then returns the shallow copy made by the
		/// runtime's MemberwiseClone.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(32769)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
