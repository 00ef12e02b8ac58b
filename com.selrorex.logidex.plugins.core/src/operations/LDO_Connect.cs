/*
 * Connects a library dispatcher to its server and fills it with the data the other operations read
 * later. execute gets the connection manager from the plugin services, reuses or registers the
 * connection under the dispatcher's connection ID, and logs in if needed. It then resolves the
 * library by name and the project by a case-insensitive name through the library API, throwing
 * NotFoundException when either is missing. Next it reads the user, project user and profile and
 * builds a LibraryModel from several server lists, using mapByURN for the keyed ones. Only after
 * these reads does it call the dispatcher's setters and mark it connected.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using ILibraryAPI = com.selrorex.external.library.ILibraryAPI;
using NotFoundException = com.selrorex.external.NotFoundException;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_Connect
		: ILibraryDispatcherOperation
	{
		/// <summary>
		/// Read for host, user, password and names before the server calls, then written with the
		/// server's results.
		/// </summary>
		public ILibraryDispatcher m_library = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_Connect";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_Connect(ILibraryDispatcher library) : base()
		{
			m_library = library;
		}
		
		/// <summary>
		/// Logs in through the dispatcher's connection (created in the connection manager under the
		/// connection ID when missing), looks up library, project and project user, and gives the
		/// dispatcher its library API, asset source, a freshly filled library model and, for
		/// catalogers, a new catalog.
		/// </summary>
		public virtual void  execute()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "execute");
			}
			try
			{
				com.selrorex.logidex.plugins.core.services.IApplicationService application = (com.selrorex.logidex.plugins.core.services.IApplicationService) com.selrorex.logidex.plugins.core.services.PluginServices.getService(com.selrorex.logidex.plugins.core.services.ServicesConstants.IApplicationService_ID);
				com.selrorex.automation.ConnectionManager manager = application.getConnectionManager();
				System.String libraryName = m_library.getLibraryIdentifier().getLibraryName();
				System.String account = m_library.getUser();
				com.selrorex.automation.Connection connection = manager.getConnection(m_library.getConnectionID());
				if (connection == null)
				{
					// A connection not yet known to the manager is created with Active Directory
					// authentication from the dispatcher's host, library name and account.
					connection = manager.addConnection(m_library.getConnectionID(), m_library.getHost(), libraryName, account, com.selrorex.automation.Connection.ACTIVEDIRECTORY_AUTHENTICATOR);
				}
				// A reused connection may already be logged in, so login runs only when it is not.
				// The save-password flag is passed through.
				if (!connection.isLoggedIn())
				{
					connection.login(m_library.getPassword(), m_library.isSavePassword());
				}
				// The API client is built from the properties of the logged-in connection.
				ILibraryAPI objLibAPI = LibraryAPIClientAccess.getLibraryAPI(connection.getAsProperties());
				LibraryIdentifier identifier = objLibAPI.getLibraryByName(libraryName);
				if (identifier == null)
				{
					// Thrown inside the try, so callers see it wrapped in LibraryException.
					// Nothing on the dispatcher has changed at this point.
					throw new NotFoundException("Library " + libraryName + " not found");
				}
				System.String libraryId = identifier.getLibraryId();
				// The lookup uses only the name of the project the dispatcher already holds. At
				// the end that object is replaced by the server's project.
				LibraryProject project = getProjectByName(objLibAPI, libraryId, account, m_library.getLibraryProject().getName());
				if (project == null)
				{
					throw new NotFoundException("Project " + m_library.getLibraryProject().getName() + " not found for " + account);
				}
				ProjectUser projectUser = objLibAPI.getProjectUser(libraryId, project.getURN(), account);
				User user = objLibAPI.getUser(libraryId, account);
				com.selrorex.external.library.Profile profile = objLibAPI.getProfile(project.getProfileURN());
				
				LibraryModel model = new LibraryModel();
				model.setActiveUser(user);
				model.setActiveProjectProfile(profile);
				// Subscriptions are read per account, while acquired assets on the next line are
				// read per project URN.
				model.setSubscribedAssets(mapByURN(objLibAPI.getSubscribedAssets(libraryId, account)));
				model.setAcquiredAssets(mapByURN(objLibAPI.getAcquiredAssets(libraryId, project.getURN())));
				model.setStandardQueries(mapByURN(objLibAPI.getStandardQueries(project.getURN(), account)));
				model.setModelBasedQueries(mapByURN(objLibAPI.getModelBasedQueries(project.getURN(), account)));
				model.setLibraryNFRs(objLibAPI.getLibraryClassificationCriteria(libraryId));
				model.setProfileClassificationCriteria(objLibAPI.getProfileClassificationCriteria(libraryId, project.getName()));
				model.setLibraryDRMs(objLibAPI.getLibraryReferenceModels(libraryId));
				model.setQueryStatuses(objLibAPI.getAssetQueryStatuses(libraryId));
				// The tree is grouped in the same sort order the dispatcher uses later: the
				// profile's or the user's own.
				System.String[] sortOrder = user.getUseProfileSortClassifiers() ? profile.getSortClassifiers() : user.getSortClassifiers();
				// A null sort order is sent as an empty array instead.
				model.setClassifiedAssetTree(objLibAPI.getClassifiedAssetTree(project.getURN(), account, sortOrder == null ? new System.String[0] : sortOrder));
				
				// The dispatcher is changed only from here on, after every server read above has
				// returned.
				m_library.setLibraryIdentifier(identifier);
				m_library.setLibraryProject(project);
				m_library.setILibraryAPI(objLibAPI);
				m_library.setProjectUser(projectUser);
				m_library.setAssetSource(new com.selrorex.logidex.plugins.core.CommonAssetSource(connection));
				m_library.setLibraryModel(model);
				// An anonymous project user never gets a catalog, even with the Cataloger role.
				// When no catalog is created, the dispatcher's catalog is left untouched.
				if (!projectUser.isAnonymous() && projectUser.getRoles().contains("Cataloger"))
				{
					m_library.setCatalog(application.getCatalogFactory().createCatalog(m_library));
				}
				// Set last, so a failure in any step above, including catalog creation, leaves the
				// dispatcher not marked connected.
				m_library.setConnected(true);
			}
			catch (java.lang.Exception e)
			{
				throw new com.selrorex.logidex.plugins.core.LibraryException(e);
			}
			// Skipped when an exception is thrown, so a failed connect logs no exit.
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "execute");
			}
		}
		
		/// <summary>
		/// Keys display assets by their URN string and query identifiers by their URN.
		/// </summary>
		private static Map mapByURN(Collection items)
		{
			// Every item that is not a DisplayAsset is cast to AssetQueryIdentifier. HashMap.put
			// keeps the later of two items with the same key; for example, two assets with URN
			// string "a" give a single entry holding the second one.
			HashMap map = new HashMap();
			Iterator iter = items.iterator();
			while (iter.hasNext())
			{
				System.Object item = iter.next();
				map.put(item is DisplayAsset ? ((DisplayAsset) item).getAssetURNString() : ((AssetQueryIdentifier) item).getURN(), item);
			}
			return map;
		}
		
		/// <exception cref="NotFoundException">NotFoundException</exception>
		/// <param name="objLibAPI">ILibraryAPI</param>
		/// <param name="libraryId">String</param>
		/// <param name="userAccount">String</param>
		/// <param name="projectName">String</param>
		/// <returns>LibraryProject</returns>
		private static LibraryProject getProjectByName(ILibraryAPI objLibAPI, System.String libraryId, System.String userAccount, System.String projectName)
		{
			// Returns the first project whose name matches while ignoring case, so "Billing"
			// matches "BILLING". It returns null when nothing matches, which execute turns into
			// NotFoundException.
			Collection projects = objLibAPI.getProjects(libraryId, userAccount);
			Iterator iter = projects.iterator();
			while (iter.hasNext())
			{
				LibraryProject curProject = (LibraryProject) iter.next();
				if (System.String.Equals(projectName, curProject.getName(), System.StringComparison.OrdinalIgnoreCase))
					return curProject;
			}
			
			//not found, return null;
			return null;
		} //getProjectByName
	}
}
