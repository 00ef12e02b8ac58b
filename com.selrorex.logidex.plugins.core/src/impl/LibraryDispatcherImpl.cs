/*
 * Runs one library connection for one host, library, project and user, and keeps its data model,
 * its asset tree viewer, its favorites and its catalog in step with the operations it runs. Nearly
 * every action builds an operation object, hands it to the shared static executer, reads the
 * result back from that object, and then updates the model and refreshes the affected branch of
 * the tree. Anonymous project users skip the operations for queries. Their single standard query
 * and single model-based query are kept locally under the keys "TAQ" and "TCS". The static
 * services come from the application service registry when an instance is constructed. After that,
 * connect, reconnect and disconnect release and rebuild the tree and model in a fixed order.
 */
using System;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.automation;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using java.util;
using org.jdom;
namespace com.selrorex.logidex.plugins.core.impl
{
	
	/// <summary>
	/// Implements ILibraryItem as well, so the dispatcher can appear in the tree itself: getLibrary
	/// returns this instance, and the title and image come from the connection state.
	/// </summary>
	public class LibraryDispatcherImpl : AbstractLibraryDispatcher, com.selrorex.logidex.plugins.core.ILibraryItem
	{
		public LibraryDispatcherImpl() : 
				base()
		{
			bindServices();
			this.initializeFields();
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "LibraryDispatcherImpl");
			}
			// Favorites receives this dispatcher, and its listener is removed again in dispose.
			this.favorites = new com.selrorex.logidex.plugins.core.Favorites(this);
			this.favorites.addPropertyChangeListener(this.favoritesStateListener);
			// The starting filter is chosen for the project user. connect later adapts it again
			// once the connection operation has run.
			this.setFilter(com.selrorex.logidex.plugins.core.AssetTreeFilter.getUserSpecificFilter(this.getProjectUser(), this));
			this.connectionID = "ID" + java.lang.System.currentTimeMillis();
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "LibraryDispatcherImpl");
			}
		}//LibraryDispatcherImpl()
		
		/// <summary>
		/// Runs the full default construction first, so services, listeners and favorites exist
		/// before restoreFromXML reads the element into this instance.
		/// </summary>
		public LibraryDispatcherImpl(Element root) : 
				this()
		{
			this.restoreFromXML(root);
		}//LibraryDispatcherImpl(Element)
		
		/// <summary>
		/// Looks the connection up in the application's connection manager by the key from
		/// getConnectionID. Two dispatchers with the same host, library name, project name and user
		/// therefore resolve to the same entry.
		/// </summary>
		public override Connection getConnection()
		{
			return m_application.getConnectionManager().getConnection(this.getConnectionID());
		}//getConnection()
		
		/// <summary>
		/// Passes the URN straight to the viewer. selectItem uses it for every item kind it
		/// recognises.
		/// </summary>
		public virtual void  genericSelection(String URN)
		{
			this.viewer.genericSelection(URN);
		}//genericSelection(String)
		
		/// <summary>
		/// Passes the URN to the viewer. The private selectAsset and selectQuery helpers use it.
		/// </summary>
		public virtual void  genericRefresh(String URN)
		{
			this.viewer.genericRefresh(URN);
		}//genericRefresh(String)
		
		public virtual String getAssetIdByURN(String URN)
		{
			return this.getLibraryModel().getAssetIdByURN(URN);
		}//getAssetIdByURN(String)
		
		/// <summary>
		/// Does a linear scan over every asset in the model and returns the URN of the first asset
		/// whose id equals the argument, or null when none matches. For example, assets {A1→urn:a,
		/// B2→urn:b} and id "B2" return "urn:b" after two comparisons.
		/// </summary>
		public virtual String getAssetURNById(String id)
		{
			Collection assets = this.getLibraryModel().getAssets().values();
			java.util.Iterator iterator = assets.iterator();
			while (iterator.hasNext())
			{
				DisplayAsset displayAsset = (DisplayAsset) iterator.next();
				if (displayAsset.getAssetId().Equals(id))
				{
					return displayAsset.getAssetURNString();
				}
			}
			return null;
		}//getAssetURNById(String)
		
		public virtual DisplayAsset getDisplayAsset(String assetURN)
		{
			// The model's asset map is keyed by URN string, so this returns the stored asset
			// directly, or null when the map has no entry for that URN.
			DisplayAsset asset = (DisplayAsset) this.getLibraryModel().getAssets().get(assetURN);
			return asset;
		}//getDisplayAsset(String)
		
		public override String getConnectionID()
		{
			// Builds the key from host, library name, project name and user, the same four values
			// that Equals compares. The key is used by getConnection and disconnect.
			return LibraryUtils.getConnectionID(this.getHost(), this.getLibraryIdentifier().getLibraryName(), this.getLibraryProject().getName(), this.getUser());
		}//getConnectionID()
		
		/// <summary>
		/// Fetches the published asset and its license through one operation and wraps them. An
		/// asset the model does not yet hold is also added to the model, to the subscribed and
		/// acquired branches as its flags require, and to the classified tree. An asset already in
		/// the model, or a null result, only gets the wrapper with no model or tree change.
		/// </summary>
		public override PublishedAssetWrapper getPublishedAsset(String assetURN)
		{
			LDO_GetPublishedAsset operation = new LDO_GetPublishedAsset(this, assetURN);
			m_operationExecuter.execute(operation);
			
			PublishedAsset publishedAsset = operation.getPublishedAsset();
			
			PublishedAssetWrapper wrapper = new PublishedAssetWrapper(publishedAsset, this);
			wrapper.setAssetLicense(operation.getAssetLicense());
			
			ILibraryModel model = this.getLibraryModel();
			
			// The lookup by URN keeps an asset from being added twice when it is opened again.
			if (publishedAsset != null && model.findDisplayAssetByURN(publishedAsset.getURN()) == null)
			{
				DisplayAsset displayAsset = new DisplayAsset();
				displayAsset.setAssetDescription(publishedAsset.getDescription());
				displayAsset.setAssetId(publishedAsset.getAssetId());
				displayAsset.setAssetName(publishedAsset.getName());
				displayAsset.setAssetURNString(publishedAsset.getURN());
				displayAsset.setAssetVersion(publishedAsset.getVersion());
				
				model.addAsset(displayAsset);
				
				// Subscribed assets go into the model's subscribed map, and that branch is rebuilt
				// and then refreshed so the new entry shows.
				if (publishedAsset.isSubscribed())
				{
					model.addSubscribedAsset(displayAsset);
					this.getViewer().updateBranch(IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
					this.getViewer().refresh(IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
				}
				// Attachment is read from the wrapper that carries the license. An attached asset
				// is recorded as acquired both in the model and in the favorites.
				if (wrapper.isAssetAttached())
				{
					model.addAcquiredAsset(displayAsset);
					this.getFavorites().addAcquiredAsset(displayAsset);
					this.getViewer().updateBranch(IAssetTreeNode_Fields.ACQUIRED_ASSETS_NODE);
					this.getViewer().refresh(IAssetTreeNode_Fields.ACQUIRED_ASSETS_NODE);
				}
				
				// Turns the asset's classifiers into a map from classifier name to its list of
				// values, which the sort order below reads.
				AssetClassifier[] classifierPairs = publishedAsset.getAssetClassifiers();
				
				ArrayList cValues;
				String classification;
				int len;
				java.util.StringTokenizer st;
				String s;
				int j;
				HashMap triplesHM = new HashMap();
				for (int z = 0; z < classifierPairs.Length; z++)
				{
					classification = classifierPairs[z].getName();
					cValues = new ArrayList();
					// A classifier whose value string is null is still stored, with an empty list.
					// The sort step then adds no pair for it rather than marking it UNCLASSIFIED.
					if (classifierPairs[z].getValuesAsString() != null)
					{
						// Values are comma separated. Each value is trimmed and upper-cased, and
						// then the "_COMMA_" placeholder is turned back into a literal comma. For
						// example, "red, a_COMMA_b" becomes ["RED", "A,B"].
						st = new java.util.StringTokenizer(classifierPairs[z].getValuesAsString(), ",");
						len = st.countTokens();
						for (j = 0; j < len; j++)
						{
							s = st.nextToken().Trim().ToUpper();
							cValues.add(Helper.replace(s, "_COMMA_", ","));
						}//for j
					}//if list is not null
					
					// When two classifiers share a name, the later one replaces the earlier list
					// in the HashMap.
					triplesHM.put(classification, cValues);
				}//for z
				
				System.String[] sortOrder;
				// The user's flag decides whether the project profile's sort classifiers or the
				// user's own are used, the same rule updateUser applies when it rebuilds the tree.
				if (model.getActiveUser().getUseProfileSortClassifiers())
				{
					sortOrder = model.getActiveProjectProfile().getSortClassifiers();
				}
				else
				{
					sortOrder = model.getActiveUser().getSortClassifiers();
				}
				
				// A missing sort order becomes empty, so the asset gets no classifier pairs and
				// the loop below does nothing.
				if (sortOrder == null)
				{
				    sortOrder = new System.String[0];
				}
				
				DisplayAssetWrapper da_wrapper = new DisplayAssetWrapper(displayAsset, this);
				
				// Pairs are added in sort-order sequence, which decides where the node lands in
				// the classified tree. For example, sort ["COLOR","SIZE"] with {COLOR:[RED,BLUE]}
				// adds (COLOR,RED), (COLOR,BLUE) and (SIZE,UNCLASSIFIED).
				for (int i = 0; i < sortOrder.Length; i++)
				{
					String setEntity = sortOrder[i];
					cValues = (ArrayList) triplesHM.get(setEntity);
					
					if (cValues != null)
					{
						for (int m = 0; m < cValues.size(); m++)
						{
							da_wrapper.addClassifierValuePair(setEntity, (String) cValues.get(m));
						}
					}
					else
					{
						da_wrapper.addClassifierValuePair(setEntity, "UNCLASSIFIED");
					}
				}
				
				// The new node goes under the classified root, and only that branch is refreshed.
				this.getViewer().createAndAddNode(da_wrapper, IAssetTreeNode_Fields.CAT_ROOT_NODE);
				this.getViewer().refresh(IAssetTreeNode_Fields.CAT_ROOT_NODE);
			}
			
			return wrapper;
		}//getPublishedAsset(String)
		
		public virtual String[] getTACStatuses()
		{
			// Returns the model's query statuses without running an operation.
			return this.getLibraryModel().getQueryStatuses();
		}//getTACStatuses()
		
		public virtual Map getSubscribedAssets()
		{
			// Keyed by asset URN, which is how acquireAsset, deleteAssetFromTree and
			// removeAllUserNotificationRegistration use this map.
			return this.getLibraryModel().getSubscribedAssets();
		}//getSubscribedAssets()
		
		public virtual Map getAcquiredAssets()
		{
			return this.getLibraryModel().getAcquiredAssets();
		}//getAcquiredAssets()
		
		/// <summary>
		/// Only reads the license through its operation. It changes neither the model nor the tree.
		/// </summary>
		public override AssetLicense getAssetLicense(String assetURN)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getAssetLicense");
			}
			
			LDO_GetAssetLicense operation = new LDO_GetAssetLicense(this, assetURN);
			m_operationExecuter.execute(operation);
			AssetLicense retVal = operation.getAssetLicense();
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "getAssetLicense");
			}
			
			return retVal;
		}//getAssetLicense(String)
		
		/// <summary>
		/// Runs the acquire operation and returns its license. The asset is recorded as acquired
		/// only when a license comes back whose status is neither rejected nor unapproved, and only
		/// when the URN is not already in the acquired map.
		/// </summary>
		public override AssetLicense acquireAsset(String assetURN, String comment, java.io.File attachment)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "acquireAsset");
			}
			
			LDO_AcquireAsset operation = new LDO_AcquireAsset(this, assetURN, comment, attachment);
			m_operationExecuter.execute(operation);
			AssetLicense retVal = operation.getAssetLicense();
			
			if (retVal != null)
			{
				AssetLicenseStatus status = retVal.getStatus();
				if (!status.isRejectedState() && !status.isUnapprovedState())
				{
					if (!this.getAcquiredAssets().containsKey(assetURN))
					{
						// The display asset comes from the model by URN and is added to both the
						// model's acquired map and the favorites. After that, only the favorites
						// root is refreshed.
						DisplayAsset da = getDisplayAsset(assetURN);
						this.getLibraryModel().addAcquiredAsset(da);
						this.favorites.addAcquiredAsset(da);
						this.refreshNode(this.favorites.getFavRoot());
					}
				}
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "acquireAsset");
			}
			
			return retVal;
		}//acquireAsset(String,String,File)
		
		/// <summary>
		/// After the unlock operation, the catalog entry is marked unlocked and the catalog node is
		/// refreshed. This expects a catalog to have been set through setCatalog.
		/// </summary>
		public override void  unLockAsset(String assetID)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "unLockAsset");
			}
			
			LDO_UnlockAsset operation = new LDO_UnlockAsset(this, assetID);
			m_operationExecuter.execute(operation);
			m_catalog.markAssetAsUnlocked(assetID);
			this.viewer.refresh(IAssetTreeNode_Fields.CAT_NODE);
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "unLockAsset");
			}
		}//unLockAsset(String)
		
		/// <summary>
		/// Runs the delete operation, then removes the asset from the catalog and, when the model
		/// still knows its URN, from every branch of the tree.
		/// </summary>
		public override void  deleteAsset(String assetID)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "deleteAsset");
			}
			
			LDO_DeleteAsset operation = new LDO_DeleteAsset(this, assetID);
			m_operationExecuter.execute(operation);
			
			// The URN is resolved from the model's assets before deleteAssetFromTree removes the
			// asset's entries. When no URN is found, only the catalog node is refreshed.
			String URN = getAssetURNById(assetID);
			
			m_catalog.removeAsset(assetID);
			
			if (URN != null)
			{
				this.deleteAssetFromTree(URN);
				this.viewer.refresh(IAssetTreeNode_Fields.CAT_ROOT_NODE);
				this.viewer.refresh(IAssetTreeNode_Fields.ACQUIRED_ASSETS_NODE);
				this.viewer.refresh(IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
			}
			
			this.viewer.refresh(IAssetTreeNode_Fields.CAT_NODE);
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "deleteAsset");
			}
		}//deleteAsset(String)
		
		/// <summary>
		/// Subscribes the user to every URN in one operation. Then, for each URN, it adds a node
		/// under the subscribed branch if the model knows the asset, flags every classified-tree
		/// node for that URN as subscribed, and records the asset in the model.
		/// </summary>
		public override void  registerForNotification(String[] URNs)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "registerForNotification");
			}
			
			LDO_SubscribeUser operation = new LDO_SubscribeUser(this, URNs);
			m_operationExecuter.execute(operation);
			for (int i = 0; i < URNs.Length; i++)
			{
				IAssetTreeNode newNode = null;
				DisplayAsset da = this.getDisplayAsset(URNs[i]);
				if (da != null)
				{
					newNode = this.viewer.createAndAddNode(new SubscribedAssetWrapper(da, this), IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
				}
				
				// Classified-tree nodes are flagged even when the model has no display asset for
				// the URN. Only the subscribed-branch node and the model entry need the asset.
				Collection nodes = this.viewer.findNodesByURN(URNs[i], IAssetTreeNode_Fields.CAT_ROOT_NODE);
				java.util.Iterator it = nodes.iterator();
				while (it.hasNext())
				{
					newNode = (IAssetTreeNode) it.next();
					// Nodes under the classified root are expected to carry a DisplayAssetWrapper
					// as user data, since the cast has no type check.
					if (newNode != null)
					{
						((DisplayAssetWrapper) newNode.getUserData()).setSubscribed(true);
					}
				}
				
				if (da != null)
				{
					this.getLibraryModel().addSubscribedAsset(da);
				}
			}
			
			// The subscribed branch is refreshed once after the loop rather than once per URN.
			this.viewer.refresh(IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "registerForNotification");
			}
		}//registerForNotification(String[])
		
		/// <summary>
		/// Mirrors registerForNotification. After one unsubscribe operation, each URN's node is
		/// removed from the subscribed branch, its classified-tree nodes are unflagged, and its
		/// model entry is removed.
		/// </summary>
		public override void  removeUserNotificationRegistration(String[] URNs)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "removeUserNotificationRegistration");
			}
			
			LDO_UnsubscribeUser operation = new LDO_UnsubscribeUser(this, URNs);
			m_operationExecuter.execute(operation);
			for (int i = 0; i < URNs.Length; i++)
			{
				IAssetTreeNode node = this.viewer.removeNodeByURN(URNs[i], IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
				Collection nodes = this.viewer.findNodesByURN(URNs[i], IAssetTreeNode_Fields.CAT_ROOT_NODE);
				java.util.Iterator it = nodes.iterator();
				while (it.hasNext())
				{
					node = (IAssetTreeNode) it.next();
					if (node != null)
					{
						((DisplayAssetWrapper) node.getUserData()).setSubscribed(false);
					}
				}
				
				// Removal is by URN, so URNs that were never subscribed pass through the loop
				// without a model entry to remove.
				this.getLibraryModel().removeSubscribedAsset(URNs[i]);
			}
			
			this.viewer.refresh(IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "removeUserNotificationRegistration");
			}
		}//removeUserNotificationRegistration(String[])
		
		/// <summary>
		/// Unsubscribes from everything the model lists as subscribed, using the same per-URN steps
		/// as removeUserNotificationRegistration.
		/// </summary>
		public override void removeAllUserNotificationRegistration()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "removeAllUserNotificationRegistration");
			}
			
			// The keys are copied into an array before the loop. The loop's model removals
			// therefore do not disturb the collection being walked. With no subscriptions, the
			// array is empty, and the operation still runs with it.
			String[] URNs = (String[]) CollectionsUtil.toArray(this.getLibraryModel().getSubscribedAssets().keySet(), new String[0]);
			
			LDO_UnsubscribeUser operation = new LDO_UnsubscribeUser(this, URNs);
			
			m_operationExecuter.execute(operation);
			for (int i = 0; i < URNs.Length; i++)
			{
				IAssetTreeNode node = this.viewer.removeNodeByURN(URNs[i], IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
				Collection nodes = this.viewer.findNodesByURN(URNs[i], IAssetTreeNode_Fields.CAT_ROOT_NODE);
				java.util.Iterator it = nodes.iterator();
				while (it.hasNext())
				{
					node = (IAssetTreeNode) it.next();
					if (node != null)
					{
						((DisplayAssetWrapper) node.getUserData()).setSubscribed(false);
					}
				}
				
				this.getLibraryModel().removeSubscribedAsset(URNs[i]);
			}
			
			this.viewer.refresh(IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "removeAllUserNotificationRegistration");
			}
		}//removeAllUserNotificationRegistration()
		
		public override void  downloadArtifact(String assetID, String artifactID, String filename)
		{
			if (logger.isLoggable(Level.FINER))
			{
				
				// The logged parameters are only built when FINER logging is enabled.
				logger.entering(CLASS_NAME, "downloadArtifact", new String[]{assetID, artifactID, filename});
			}
			// The download is done entirely by the operation. No model or tree state changes here.
			LDO_DownloadArtifact operation = new LDO_DownloadArtifact(this, assetID, artifactID, filename);
			m_operationExecuter.execute(operation);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "downloadArtifact", new String[]{assetID, artifactID, filename});
			}
		}//downloadArtifact(String,String,String)
		
		/// <summary>
		/// Runs a model-based query that has no stored identifier and returns the operation's
		/// result list. Nothing is added to the model or tree.
		/// </summary>
		public override Collection runTransientModelBasedQuery(ModelBasedQuery query)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "runTransientTCS");
			}
			
			LDO_RunTransientModelBasedQuery operation = new LDO_RunTransientModelBasedQuery(this, query);
			m_operationExecuter.execute(operation);
			ArrayList retval = operation.getResult();
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "runTransientTCS");
			}
			
			return retval;
		}//runTransientModelBasedQuery(ModelBasedQuery)
		
		/// <summary>
		/// The standard-query counterpart of runTransientModelBasedQuery, also without touching the
		/// model or tree.
		/// </summary>
		public override Collection runTransientStandardQuery(StandardQuery query)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "runTransientTCS");
			}
			
			LDO_RunTransientStandardQuery operation = new LDO_RunTransientStandardQuery(this, query);
			m_operationExecuter.execute(operation);
			ArrayList retval = operation.getResult();
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "runTransientTCS");
			}
			
			return retval;
		}//runTransientStandardQuery(StandardQuery)
		
		/// <summary>
		/// Runs a stored standard query, then clears the identifier's specification-changed flag,
		/// since the results now match the current specification.
		/// </summary>
		private ArrayList runStandardQuery(AssetQueryIdentifier identifier)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "runStandardQuery");
			}
			
			LDO_RunStandardQuery operation = new LDO_RunStandardQuery(this, identifier);
			m_operationExecuter.execute(operation);
			ArrayList retval = operation.getResult();
			identifier.setSpecificationChanged(false);
			
			// The query's node under the standard-query root is refreshed. When found, its wrapper
			// is queued on the search manager as a QuerySearchOperation.
			IAssetTreeNode node = this.viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TAQ_NODE);
			if (node != null)
			{
				IAssetQueryIdentifierWrapper aqiWrapper = (IAssetQueryIdentifierWrapper) node.getUserData();
				m_searchManager.addOperation(new QuerySearchOperation(aqiWrapper));
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "runStandardQuery");
			}
			
			return retval;
		}//runStandardQuery(AssetQueryIdentifier)
		
		/// <summary>
		/// Looks the identifier up in the model's standard queries by URN. An unknown URN returns
		/// an empty list without running any operation.
		/// </summary>
		public override Collection runStandardQuery(String URN)
		{
			AssetQueryIdentifier ident = (AssetQueryIdentifier) this.getLibraryModel().getStandardQueries().get(URN);
			if (ident != null)
			{
				return this.runStandardQuery(ident);
			}
			
			return new ArrayList(0);
		}//runStandardQuery(String)
		
		/// <summary>
		/// Same steps as the private runStandardQuery, but against the model-based query root node.
		/// </summary>
		private ArrayList runModelBasedQuery(AssetQueryIdentifier identifier)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "runModelBasedQuery");
			}
			
			LDO_RunModelBasedQuery operation = new LDO_RunModelBasedQuery(this, identifier);
			m_operationExecuter.execute(operation);
			ArrayList retval = operation.getResult();
			identifier.setSpecificationChanged(false);
			
			IAssetTreeNode node = this.viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TCS_NODE);
			if (node != null)
			{
				IAssetQueryIdentifierWrapper aqiWrapper = (IAssetQueryIdentifierWrapper) node.getUserData();
				m_searchManager.addOperation(new QuerySearchOperation(aqiWrapper));
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "runModelBasedQuery");
			}
			
			return retval;
		}//runModelBasedQuery(AssetQueryIdentifier)
		
		public override Collection runModelBasedQuery(String URN)
		{
			// getModelBasedQueries reads the same model map that createModelBasedQuery fills. An
			// unknown URN yields an empty list.
			AssetQueryIdentifier ident = (AssetQueryIdentifier) this.getModelBasedQueries().get(URN);
			if (ident != null)
			{
				return this.runModelBasedQuery(ident);
			}
			return new ArrayList(0);
		}//runModelBasedQuery(String)
		
		/// <summary>
		/// The search is done entirely by the operation, and its result is returned as is.
		/// </summary>
		public override Collection getMultiSearchAssets(String searchString)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getMultiSearchAssets");
			}
			
			LDO_FindAssets operation = new LDO_FindAssets(this, searchString);
			m_operationExecuter.execute(operation);
			
			return operation.getResult();
		}//getMultiSearchAssets(String)
		
		public override Collection getAssetsByKeyword(String searchString)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getAssetsByKeyword");
			}
			
			LDO_FindAssetsByKeyword operation = new LDO_FindAssetsByKeyword(this, searchString);
			m_operationExecuter.execute(operation);
			
			return operation.getResult();
		}//getAssetsByKeyword(String)
		
		public override Collection getAssetsByName(String searchString)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getAssetsByName");
			}
			
			LDO_FindAssetsByName operation = new LDO_FindAssetsByName(this, searchString);
			m_operationExecuter.execute(operation);
			
			return operation.getResult();
		}//getAssetsByName(String)
		
		public override Collection getAssetsByFunction(String searchString)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getAssetsByFunction");
			}
			
			LDO_FindAssetsByFunction operation = new LDO_FindAssetsByFunction(this, searchString);
			m_operationExecuter.execute(operation);
			
			return operation.getResult();
		}//getAssetsByFunction(String)
		
		/// <summary>
		/// The four strings are passed to the operation unchanged.
		/// </summary>
		public override Collection getAssetsByIC(String DRMURN, String ICName, String iName, String fName)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getAssetsByIC");
			}
			
			LDO_FindAssetsByIC operation = new LDO_FindAssetsByIC(this, DRMURN, ICName, iName, fName);
			m_operationExecuter.execute(operation);
			
			return operation.getResult();
		}//getAssetsByIC(String,String,String,String)
		
		/// <summary>
		/// Stamps project URN, user and library id onto the query. Anonymous users then keep it
		/// locally with no operation and no tree node. Other users create it through the operation
		/// and get a node under the standard-query root.
		/// </summary>
		public override AssetQueryIdentifier createStandardQuery(StandardQuery standardQuery)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "createStandardQuery");
			}
			
			bool isAnonymous = this.getProjectUser().isAnonymous();
			AssetQueryIdentifier identifier = null;
			
			standardQuery.setProjectURN(this.getLibraryProject().getURN());
			standardQuery.setUserID(this.getUser());
			standardQuery.setLibraryID(this.getLibraryIdentifier().getLibraryId());
			
			if (isAnonymous)
			{
				// The anonymous query always gets the fixed URN "TAQ", so creating another one
				// replaces the stored query under the same key.
				standardQuery.setURN("TAQ");
				
				ProjectUser[] participants = new ProjectUser[1];
				participants[0] = this.getProjectUser();
				standardQuery.setParticipants(participants);
				standardQuery.setUserID("anonymous");
				
				// Both timestamps are epoch milliseconds read from a fresh Calendar instance.
				standardQuery.setCreatedDate(Calendar.getInstance().getTime().getTime());
				standardQuery.setLastModifiedDate(Calendar.getInstance().getTime().getTime());
				
				identifier = this.getAssetQueryIdentifier(standardQuery);
				
				this.getLibraryModel().addStandardQuery(identifier);
				// The key equals the URN set above, so deleteAssetQuery("TAQ") removes exactly
				// this entry, and getStandardQuery reads it back under the same key.
				this.transientQueries.put("TAQ", standardQuery);
				
				this.fireQueryAdded();
				
				return identifier;
			}
			else
			{
				
				LDO_CreateStandardQuery operation = new LDO_CreateStandardQuery(this, standardQuery);
				m_operationExecuter.execute(operation);
				identifier = operation.getQueryIdentifier();
				if (logger.isLoggable(Level.INFO))
				{
					logger.info(CLASS_NAME, "createStandardQuery", "" + identifier);
				}
				if (logger.isLoggable(Level.INFO))
				{
					logger.info(CLASS_NAME, "createStandardQuery", "TAQ created URN: " + identifier.getURN());
				}
				
				this.getLibraryModel().addStandardQuery(identifier);
				
				StandardQueryIdentifierWrapper aqiWrapper = new StandardQueryIdentifierWrapper(identifier, this);
				
				// The new node is selected only when the viewer is available, but it is added and
				// its branch refreshed in either case.
				IAssetTreeNode node = this.viewer.createAndAddNode(aqiWrapper, IAssetTreeNode_Fields.ROOT_TAQ_NODE);
				this.viewer.refresh(IAssetTreeNode_Fields.ROOT_TAQ_NODE);
				if (this.viewer.isViewerAvailable())
				{
					this.viewer.setSelectedNode(node);
				}
				if (logger.isLoggable(Level.FINER))
				{
					logger.exiting(CLASS_NAME, "createStandardQuery");
				}
				
				fireQueryAdded();
				
				return identifier;
			}
		}//createStandardQuery(StandardQuery)
		
		/// <summary>
		/// Follows the same two paths as createStandardQuery, with "TCS" as the anonymous key and
		/// URN and the model-based root node for signed-in users.
		/// </summary>
		public override AssetQueryIdentifier createModelBasedQuery(ModelBasedQuery modelBasedQuery)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "createModelBasedQuery");
			}
			AssetQueryIdentifier identifier = null;
			
			modelBasedQuery.setProjectURN(this.getLibraryProject().getURN());
			modelBasedQuery.setUserID(this.getUser());
			modelBasedQuery.setLibraryID(this.getLibraryIdentifier().getLibraryId());
			
			if (this.getProjectUser().isAnonymous())
			{
				modelBasedQuery.setURN("TCS");
				
				ProjectUser[] participants = new ProjectUser[1];
				participants[0] = this.getProjectUser();
				modelBasedQuery.setParticipants(participants);
				modelBasedQuery.setUserID("anonymous");
				
				modelBasedQuery.setCreatedDate(Calendar.getInstance().getTime().getTime());
				modelBasedQuery.setLastModifiedDate(Calendar.getInstance().getTime().getTime());
				
				identifier = this.getAssetQueryIdentifier(modelBasedQuery);
				
				this.getLibraryModel().addModelBasedQuery(identifier);
				// Stored under "TCS", the key that getModelBasedQuery and an anonymous
				// deleteAssetQuery("TCS") use.
				this.transientQueries.put("TCS", modelBasedQuery);
				
				this.fireQueryAdded();
				
				return identifier;
			}
			else
			{
				LDO_CreateModelBasedQuery operation = new LDO_CreateModelBasedQuery(this, modelBasedQuery);
				m_operationExecuter.execute(operation);
				identifier = operation.getQueryIdentifier();
				if (logger.isLoggable(Level.INFO))
				{
					logger.info(CLASS_NAME, "createModelBasedQuery", "TCS created URN: " + identifier.getURN());
				}
				
				this.getLibraryModel().addModelBasedQuery(identifier);
				
				ModelBasedQueryIdentifierWrapper aqiWrapper = new ModelBasedQueryIdentifierWrapper(identifier, this);
				
				IAssetTreeNode node = this.viewer.createAndAddNode(aqiWrapper, IAssetTreeNode_Fields.ROOT_TCS_NODE);
				this.viewer.refresh(IAssetTreeNode_Fields.ROOT_TCS_NODE);
				if (this.viewer.isViewerAvailable())
				{
					this.viewer.setSelectedNode(node);
				}
				
				if (logger.isLoggable(Level.FINER))
				{
					logger.exiting(CLASS_NAME, "createModelBasedQuery");
				}
				
				fireQueryAdded();
				
				return identifier;
			}
		}//createModelBasedQuery(ModelBasedQuery)
		
		/// <summary>
		/// Sends only notes flagged new, along with the query, in one update operation. It then
		/// copies the changed flag, the subscription and the name onto the identifier and refreshes
		/// its node.
		/// </summary>
		public override bool updateStandardQuery(StandardQueryWrapper standardQueryWrapper)
		{
			StandardQuery assetQuery = (StandardQuery) standardQueryWrapper.getAssetQuery();
			AssetQueryIdentifier identifier = standardQueryWrapper.getAssetQueryIdentifier();
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "updateStandardQuery");
			}
			
			ArrayList newNotes = new ArrayList(3);
			ArrayList notes = standardQueryWrapper.getNotes();
			int numberOfNotes = notes.size();
			for (int i = 0; i < numberOfNotes; i++)
			{
				NoteWrapper noteWrapper = (NoteWrapper) notes.get(i);
				// Each new note's flag is cleared as it is collected, so the same note is not sent
				// again on the next update.
				if (noteWrapper.isNew())
				{
					newNotes.add(noteWrapper.getNote());
					noteWrapper.setNew(false);
				}
			}
			
			LDO_UpdateStandardQuery operation = new LDO_UpdateStandardQuery(this, assetQuery, identifier, newNotes);
			
			m_operationExecuter.execute(operation);
			
			// A change counts only when the operation reports one and the query has at least one
			// attached asset. For example, a reported change with zero attached assets returns
			// false.
			bool specificationChanged = (operation.isSpecificationChanged() && assetQuery.getAttachedAssets().size() > 0);
			
			if (logger.isLoggable(Level.INFO))
			{
				logger.info(CLASS_NAME, "updateStandardQuery", "isSpecificationChanged: " + (specificationChanged ? "true" : "false"));
			}
			identifier.setSpecificationChanged(specificationChanged);
			identifier.setSubscribed(assetQuery.isSubscribed());
			identifier.setName(assetQuery.getName());
			this.viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TAQ_NODE);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "updateStandardQuery");
			}
			
			return specificationChanged;
		}//updateStandardQuery(StandardQueryWrapper)
		
		/// <summary>
		/// Same steps as updateStandardQuery, applied to the model-based query root.
		/// </summary>
		public override bool updateModelBasedQuery(ModelBasedQueryWrapper modelBasedQueryWrapper)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "updateModelBasedQuery");
			}
			
			ModelBasedQuery assetQuery = (ModelBasedQuery) modelBasedQueryWrapper.getAssetQuery();
			AssetQueryIdentifier identifier = modelBasedQueryWrapper.getIdentifier();
			
			ArrayList newNotes = new ArrayList(3);
			ArrayList notes = modelBasedQueryWrapper.getNotes();
			int numberOfNotes = notes.size();
			for (int i = 0; i < numberOfNotes; i++)
			{
				NoteWrapper noteWrapper = (NoteWrapper) notes.get(i);
				if (noteWrapper.isNew())
				{
					newNotes.add(noteWrapper.getNote());
					noteWrapper.setNew(false);
				}
			}
			
			LDO_UpdateModelBasedQuery operation = new LDO_UpdateModelBasedQuery(this, assetQuery, identifier, newNotes);
			
			m_operationExecuter.execute(operation);
			
			// The same rule as for standard queries applies: a reported change with no attached
			// assets is treated as no change.
			bool specificationChanged = (operation.isSpecificationChanged() && assetQuery.getAttachedAssets().size() > 0);
			
			if (logger.isLoggable(Level.INFO))
			{
				logger.info(CLASS_NAME, "updateModelBasedQuery", "isSpecificationChanged: " + (specificationChanged ? "true" : "false"));
			}
			
			identifier.setSpecificationChanged(specificationChanged);
			identifier.setSubscribed(assetQuery.isSubscribed());
			identifier.setName(assetQuery.getName());
			this.viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TCS_NODE);
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "updateModelBasedQuery");
			}
			
			return specificationChanged;
		}//updateModelBasedQuery(ModelBasedQueryWrapper)
		
		/// <summary>
		/// Returns the notes list straight from the operation, without wrapping it.
		/// </summary>
		public override Collection getAssetQueryNotes(AssetQueryIdentifier identifier)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getAssetQueryNotes");
			}
			
			LDO_GetAssetQueryNotes operation = new LDO_GetAssetQueryNotes(this, identifier);
			
			m_operationExecuter.execute(operation);
			
			ArrayList retVal = operation.getNotes();
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "getAssetQueryNotes");
			}
			
			return retVal;
		}//getAssetQueryNotes(AssetQueryIdentifier)
		
		public override void  addNotesToAssetQuery(AssetQueryIdentifier identifier, Collection notes)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "addNotesToAssetQuery");
			}
			
			LDO_AddNotesToAssetQuery operation = new LDO_AddNotesToAssetQuery(this, identifier, notes);
			
			m_operationExecuter.execute(operation);
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "addNotesToAssetQuery");
			}
		}//addNotesToAssetQuery(AssetQueryIdentifier,Collection)
		
		/// <summary>
		/// Anonymous users get a wrapper around the query kept under "TAQ", with no notes and no
		/// operation. Other users fetch the query and its notes in one operation.
		/// </summary>
		public override StandardQueryWrapper getStandardQuery(AssetQueryIdentifier identifier)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getStandardQuery");
			}
			
			bool isAnonymous = this.getProjectUser().isAnonymous();
			
			if (isAnonymous)
			{
				return new StandardQueryWrapper((StandardQuery) this.transientQueries.get("TAQ"), identifier, this);
			}
			else
			{
				LDO_GetStandardAssetQueryWithNotes operation = new LDO_GetStandardAssetQueryWithNotes(this, identifier);
				m_operationExecuter.execute(operation);
				StandardQuery query = operation.getStandardQuery();
				// The server's flag is copied onto the identifier before the node refresh, so the
				// refreshed node shows the current state.
				identifier.setSpecificationChanged(query.isSpecificationChanged());
				this.viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TAQ_NODE);
				if (logger.isLoggable(Level.FINER))
				{
					logger.exiting(CLASS_NAME, "getStandardQuery");
				}
				
				StandardQueryWrapper wrapper = new StandardQueryWrapper(query, identifier, this);
				
				ArrayList notes = operation.getNotes();
				int numberOfNotes = notes.size();
				// Each note is wrapped in a NoteWrapper and added to the query wrapper, which
				// updateStandardQuery later scans for new notes.
				for (int i = 0; i < numberOfNotes; i++)
				{
					Note note = (Note) notes.get(i);
					wrapper.addNote(new NoteWrapper(note));
				}
				return wrapper;
			}
		}//getStandardQuery(AssetQueryIdentifier)
		
		/// <summary>
		/// Same two paths as getStandardQuery, using the "TCS" entry for anonymous users and the
		/// model-based root node.
		/// </summary>
		public override ModelBasedQueryWrapper getModelBasedQuery(AssetQueryIdentifier identifier)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "getModelBasedQuery");
			}
			
			bool isAnonymous = this.getProjectUser().isAnonymous();
			
			if (isAnonymous)
			{
				return new ModelBasedQueryWrapper((ModelBasedQuery) this.transientQueries.get("TCS"), identifier, this);
			}
			else
			{
				LDO_GetModelBasedQueryWithNotes operation = new LDO_GetModelBasedQueryWithNotes(this, identifier);
				m_operationExecuter.execute(operation);
				ModelBasedQuery query = operation.getModelBasedQuery();
				identifier.setSpecificationChanged(query.isSpecificationChanged());
				this.viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TCS_NODE);
				
				if (logger.isLoggable(Level.FINER))
				{
					logger.exiting(CLASS_NAME, "getModelBasedQuery");
				}
				
				ModelBasedQueryWrapper wrapper = new ModelBasedQueryWrapper(query, identifier, this);
				
				ArrayList notes = operation.getNotes();
				int numberOfNotes = notes.size();
				for (int i = 0; i < numberOfNotes; i++)
				{
					Note note = (Note) notes.get(i);
					wrapper.addNote(new NoteWrapper(note));
				}
				return wrapper;
			}
		}//getModelBasedQuery(AssetQueryIdentifier)
		
		/// <summary>
		/// Saves the user through an operation unless the dispatcher is anonymous. When asked, it
		/// then rebuilds the classified tree even for anonymous users.
		/// </summary>
		public override void  updateUser(User user, bool rebuildCAT)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "updateUser");
			}
			
			bool isAnonymous = this.isAnonymous();
			
			if (!isAnonymous)
			{
				LDO_UpdateUser operation = new LDO_UpdateUser(this, user);
				m_operationExecuter.execute(operation);
			}
			
			if (rebuildCAT)
			{
				System.String[] sortOrder = null;

				// Uses the sort rule from getPublishedAsset, but reads the passed user rather than
				// the model's active user.
				if (user.getUseProfileSortClassifiers())
				{
					sortOrder = this.getLibraryModel().getActiveProjectProfile().getSortClassifiers();
				}
				else
				{
					sortOrder = user.getSortClassifiers();
				}
				if (sortOrder == null)
				{
				    sortOrder = new System.String[0];
				}
				
				LDO_GetCAT operation = new LDO_GetCAT(this, sortOrder);
				
				m_operationExecuter.execute(operation);
				ClassifiedAssetTree cat = operation.getClassifiedAssetTree();
				// A null tree from the operation leaves the current classified tree and its nodes
				// as they were.
				if (cat != null)
				{
					this.getLibraryModel().setClassifiedAssetTree(cat);
					this.getViewer().updateBranch(IAssetTreeNode_Fields.CAT_ROOT_NODE);
					this.getViewer().refresh(IAssetTreeNode_Fields.CAT_ROOT_NODE);
				}
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "updateUser");
			}
		}//updateUser(User, bool)
		
		/// <summary>
		/// After the rename operation, listeners are told first. Then the node is refreshed under
		/// the model-based root when the type is "TCS", and under the standard-query root for any
		/// other type.
		/// </summary>
		public override void  renameAssetQuery(AssetQueryIdentifier identifier)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "renameAssetQuery");
			}
			
			LDO_RenameAssetQuery operation = new LDO_RenameAssetQuery(this, identifier);
			
			m_operationExecuter.execute(operation);
			
			this.fireQueryRenamed(identifier);
			
			if (identifier.getType().Equals("TCS"))
			{
				viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TCS_NODE);
			}
			else
			{
				viewer.refreshNodeByURN(identifier.getURN(), IAssetTreeNode_Fields.ROOT_TAQ_NODE);
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "renameAssetQuery");
			}
		}//renameAssetQuery(AssetQueryIdentifier)
		
		/// <summary>
		/// Deletes a query by URN. Its kind is inferred from the URN text, and anonymous users only
		/// drop the local copy.
		/// </summary>
		public override void  deleteAssetQuery(String urn)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "deleteTAC");
			}

			// A URN that contains "TCS" in any letter case counts as model-based. For example,
			// "urn:q:tcs:7" is model-based and "urn:q:taq:7" is standard.
			bool isTCS = (urn.ToUpper().IndexOf("TCS", StringComparison.Ordinal) > - 1);
			
			// The anonymous path runs no operation and removes no tree node. It clears the local
			// entry and the model entry and notifies listeners.
			if (this.getProjectUser().isAnonymous())
			{
				this.transientQueries.remove(urn);
				if (isTCS)
				{
					this.getLibraryModel().removeModelBasedQuery(urn);
					this.fireQueryRemoved();
				}
				else
				{
					this.getLibraryModel().removeStandardQuery(urn);
					this.fireQueryRemoved();
				}
				return ;
			}
			
			int whatIsTheNode = (!isTCS)?IAssetTreeNode_Fields.ROOT_TAQ_NODE:IAssetTreeNode_Fields.ROOT_TCS_NODE;
			
			AssetQueryIdentifier identifier = null;
			// The identifier is read before the model entry is removed below, because the delete
			// operation needs it.
			if (isTCS)
				identifier = (AssetQueryIdentifier) this.getLibraryModel().getModelBasedQueries().get(urn);
			else
				identifier = (AssetQueryIdentifier) this.getLibraryModel().getStandardQueries().get(urn);
			
			LDO_DeleteQuery operation = new LDO_DeleteQuery(this, identifier);
			m_operationExecuter.execute(operation);
			this.viewer.removeNodeByURN(urn, whatIsTheNode);
			
			if (!isTCS)
				this.getLibraryModel().removeStandardQuery(urn);
			else
				this.getLibraryModel().removeModelBasedQuery(urn);	
			
			fireQueryRemoved();
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "deleteTAC");
			}
		}//deleteAssetQuery(String)
		
		private Collection getLibraryDRMs()
		{
			return this.getLibraryModel().getLibraryDRMs();
		}//getLibraryDRMs()
		
		private Collection getLibraryNFRs()
		{
			return this.getLibraryModel().getLibraryNFRs();
		}//getLibraryNFRs()
		
		private Collection getProfileClassificationCriteria()
		{
			return this.getLibraryModel().getProfileClassificationCriteria();
		}//getProfileClassificationCriteria()
		
		private Map getStandardQueries()
		{
			return this.getLibraryModel().getStandardQueries();
		}//getStandardQueries()
		
		private Map getModelBasedQueries()
		{
			return this.getLibraryModel().getModelBasedQueries();
		}//getModelBasedQueries()
		
		private ClassifiedAssetTree getClassifiedAssetTree()
		{
			return this.getLibraryModel().getClassifiedAssetTree();
		}//getClassifiedAssetTree()
		
		/// <summary>
		/// The whole tree is refreshed only when the state becomes modified, not when it is
		/// cleared.
		/// </summary>
		public override void  setModified(bool modified)
		{
			base.setModified(modified);
			if (modified)
				viewer.refresh();
		}//setModified(bool)
		
		public override void  dispose()
		{
			// Undoes the favorites listener registration made in the constructor.
			favorites.removePropertyChangeListener(favoritesStateListener);
		}//dispose()
		
		/// <summary>
		/// Releases viewer and model and clears the shared ModelController and the local queries.
		/// It then logs out and removes the connection, if the manager still has one under this
		/// dispatcher's key, and only after all that fires the disconnected event.
		/// </summary>
		public override void  disconnect()
		{
			this.viewer.release();
			this.getLibraryModel().release();
			com.selrorex.logidex.plugins.core.ModelController.getInstance().clear();
			this.transientQueries.clear();
			this.setConnected(false);
			
			ConnectionManager connManager = m_application.getConnectionManager();
			Connection conn = connManager.getConnection(this.getConnectionID());
			if (conn != null)
			{
				conn.logout();
				connManager.deleteConnection(this.getConnectionID());
			}
			fireLibraryDispatcherDisconnected();
		}//disconnect()
		
		/// <summary>
		/// Dispatches on the item's runtime type. The checks are separate, so an item that matches
		/// several types is selected once per match, and an unmatched item does nothing.
		/// </summary>
		public virtual void  selectItem(ILibraryItem item)
		{
			if ((item is DisplayAssetWrapper))
			{
				genericSelection(((DefaultAssetIdentifierWrapper) ((DisplayAssetWrapper) item)).getURN());
			}
			if ((item is AssetQueryIdentifierWrapper))
			{
				genericSelection(((DefaultAssetQueryIdentifierWrapper) ((AssetQueryIdentifierWrapper) item)).getURN());
			}
			if ((item is FavoriteAsset))
			{
				genericSelection(((FavoriteAsset) item).getAssetURN());
			}
		}//selectItem(ILibraryItem)
		
		public override Catalog getCatalog()
		{
			return this.m_catalog;
		}
		
		/// <summary>
		/// Moves the catalog listener from the old catalog to the new one. The argument must not be
		/// null, because the listener is added to it without a check.
		/// </summary>
		public override void  setCatalog(Catalog catalog)
		{
			if (this.m_catalog != null)
			{
				this.m_catalog.removePropertyChangeListener(catalogListener);
			}
			this.m_catalog = catalog;
			this.m_catalog.addPropertyChangeListener(catalogListener);
		}
		
		/// <summary>
		/// The dispatcher acts as its own library, since getLibrary returns this instance, so the
		/// argument is not stored.
		/// </summary>
		public virtual void setLibrary(ILibraryDispatcher l)
		{
		}
		
		public virtual ILibraryDispatcher getLibrary()
		{
			return this;
		}//getLibrary()
		
		public virtual String getDisplayTitle()
		{
			return this.getConnectionName();
		}//getDisplayTitle()
		
		public virtual String getDisplayImage()
		{
			// A disconnected state takes precedence over a canceled one when choosing the image.
			if (!this.isConnected())
				return "lib_discon.gif";
			
			return this.isCanceled()?"lib_con_cancel.gif":"lib_con.gif";
		}//getDisplayImage()
		
		public override Favorites getFavorites()
		{
			return this.favorites;
		}//getFavorites()
		
		/// <summary>
		/// Drops favorites whose asset URN is no longer in the model, so the favorites do not point
		/// at assets the reloaded library lacks.
		/// </summary>
		private void  checkFavorites()
		{
			if (this.favorites == null)
			{
				return ;
			}
			ArrayList fAssets = favorites.getFavoriteAssets();
			for (int i = 0; i < fAssets.size(); i++)
			{
				FavoriteAsset curFA = (FavoriteAsset) fAssets.get(i);
				String curURN = curFA.getAssetURN();
				if (!this.getLibraryModel().hasAsset(curURN))
				{
					favorites.removeFavAsset(curFA);
				}
			}
		}//checkFavorites()
		
		/// <summary>
		/// Builds an identifier locally from the query's own fields for the anonymous paths. The
		/// type is "TCS" for a ModelBasedQuery and "TAQ" for anything else.
		/// </summary>
		private AssetQueryIdentifier getAssetQueryIdentifier(AssetQuery assetQuery)
		{
			AssetQueryIdentifier identifier = new AssetQueryIdentifier();
			identifier.setLibraryID(assetQuery.getLibraryID());
			identifier.setProjectURN(assetQuery.getProjectURN());
			identifier.setURN(assetQuery.getURN());
			identifier.setUserID(assetQuery.getUserID());
			identifier.setName(assetQuery.getName());
			
			if ((assetQuery is ModelBasedQuery))
				identifier.setType("TCS");
			else
				identifier.setType("TAQ");
			
			return identifier;
		}//getAssetQueryIdentifier(AssetQuery)

		private void  releaseLibraryTree()
		{
			this.viewer.release();
		}//releaseLibraryTree()
		
		/// <summary>
		/// Rebuilds the tree from the model first, and only then prunes favorites against the
		/// model.
		/// </summary>
		private void  fillLibraryTree()
		{
			this.viewer.update();
			checkFavorites();
		}//fillLibraryTree()
		
		/// <summary>
		/// Clears the flags and the tree, runs the connect operation, and adapts the filter to the
		/// project user. It marks the dispatcher connected before filling the tree, and the
		/// connected event fires before the root is expanded.
		/// </summary>
		public override void  connect()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "connect");
			}

			this.setConnected(false);
			this.setCanceled(false);
			
			this.releaseLibraryTree();
			
			LDO_Connect operation = new LDO_Connect(this);
			m_operationExecuter.execute(operation);
			
			// The filter is adapted after the connect operation, and before the tree is filled
			// through it.
			AssetTreeFilter.adaptFilterToProjectUser(this.getProjectUser(), this.getFilter(), this);
			
			this.setConnected(true);
			this.fillLibraryTree();
			fireLibraryDispatcherConnected();
			if (this.isViewerAvailable())
			{
				viewer.setExpandedState(this.getViewer().getRoot(), true);
			}
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "connect");
			}
		}//connect()
		
		/// <summary>
		/// Drops this library as the active connection and releases tree and model. It shows the
		/// emptied root, connects again, and fills the tree before marking itself connected, and at
		/// the end becomes the active connection again by name.
		/// </summary>
		public override void  reconnect()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "reconnect");
			}

			// The active connection is cleared both on the application's dispatching manager and
			// on the static one bound in bindServices.
			m_application.getDispatchingManager().setActiveLibraryConnection(null);
			m_dispatchingManager.setActiveLibraryConnection(null);
			
			this.releaseLibraryTree();
			this.getLibraryModel().release();
			this.setConnected(false);
			this.setCanceled(false);
			
			// Refreshing the root after the release shows the empty tree while the connect
			// operation runs.
			IAssetTreeNode root = this.getViewer().getRoot();
			if (root != null)
				this.getViewer().refresh(root);
			
			LDO_Connect operation = new LDO_Connect(this);
			m_operationExecuter.execute(operation);
			
			this.fillLibraryTree();
			
			this.setConnected(true);
			this.fireLibraryDispatcherReconnected();
			if (this.isViewerAvailable())
			{
				viewer.setExpandedState(this.getViewer().getRoot(), true);
			}
			
			m_dispatchingManager.setActiveLibraryConnection(this.getConnectionName());
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "reconnect");
			}
		}//reconnect()
		
		public override IAssetTreeViewer getViewer()
		{
			return this.viewer;
		}//getViewer()
		
		public override void  setViewer(IAssetTreeViewer viewer)
		{
			this.viewer = viewer;
		}//setViewer(IAssetTreeViewer)
		
		/// <summary>
		/// Two dispatchers are equal when library name, project name and user match exactly and the
		/// host matches ignoring case. For example, "Host.A" and "host.a" compare equal.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			if (obj is LibraryDispatcherImpl)
			{
				LibraryDispatcherImpl d = (LibraryDispatcherImpl) obj;
				return (this.getLibraryIdentifier().getLibraryName().Equals(d.getLibraryIdentifier().getLibraryName())
					&& this.getHost().Equals(d.getHost(), StringComparison.OrdinalIgnoreCase)
					&& this.getLibraryProject().getName().Equals(d.getLibraryProject().getName())
					&& this.getUser().Equals(d.getUser()));
			}
			
			return false;
		}//equals(Object)
		
		private void  selectAsset(DisplayAssetWrapper asset)
		{
			genericRefresh(((DefaultAssetIdentifierWrapper) asset).getURN());
		}
		
		private void  selectQuery(AssetQueryIdentifierWrapper query)
		{
			genericRefresh(((DefaultAssetQueryIdentifierWrapper) query).getURN());
		}
		
		/// <summary>
		/// Does nothing when the viewer is unavailable. With blockRedraw, drawing is suspended for
		/// the refresh and turned back on afterwards.
		/// </summary>
		private void  refreshNode(IAssetTreeNode node, bool blockRedraw)
		{
			if (this.isViewerAvailable())
			{
				if (blockRedraw)
				{
					viewer.setRedraw(false);
				}
				viewer.refresh(node);
				if (blockRedraw)
				{
					viewer.setRedraw(true);
				}
			}
		}
		
		/// <summary>
		/// Expects a viewer to have been set through setViewer, as the field is used without a
		/// check.
		/// </summary>
		private bool isViewerAvailable()
		{
			return viewer.isViewerAvailable();
		}
		
		private void  refreshNode(IAssetTreeNode node)
		{
			this.refreshNode(node, false);
		}
		
		private void  syncRefreshNode(IAssetTreeNode node)
		{
			viewer.syncRefresh(node);
		}
		
		/// <summary>
		/// Removes an asset by URN from the subscribed and acquired branches and their model maps,
		/// from the favorites and from every classified-tree node, and finally from the catalog
		/// when one is set.
		/// </summary>
		public virtual void  deleteAssetFromTree(String URN)
		{
			IAssetTreeNode aNode = null;
			
			if (this.getSubscribedAssets().containsKey(URN))
			{
				viewer.removeNodeByURN(URN, IAssetTreeNode_Fields.SUBSCRIBED_ASSETS_NODE);
				this.getLibraryModel().removeSubscribedAsset(URN);
			}
			if (this.getAcquiredAssets().containsKey(URN))
			{
				if (logger.isLoggable(Level.INFO))
				{
					logger.info(CLASS_NAME, "deleteAssetFromTree", "REMOVE FROM Acquired");
				}
				this.favorites.removeAcquiredAsset(URN);
				this.getLibraryModel().removeAcquiredAsset(URN);
			}
			if (logger.isLoggable(Level.INFO))
			{
				logger.info(CLASS_NAME, "deleteAssetFromTree", "REMOVE FROM Favorites");
			}
			this.favorites.removeAsset(URN);
			
			// For every classified-tree node of the URN, the node is removed and then empty
			// ancestors are pruned upward.
			Collection nodes = this.viewer.findNodesByURN(URN, IAssetTreeNode_Fields.CAT_ROOT_NODE);
			java.util.Iterator it = nodes.iterator();
			while (it.hasNext())
			{
				aNode = (IAssetTreeNode) it.next();
				
				IAssetTreeNode parent = aNode.getParent();
				parent.removeChild(aNode);
				// Each pass removes the empty parent from its own parent and moves up one level.
				// The walk stops at a node that still has children or once it arrives at a level-1
				// node. For example, in the path level1→level2→level3→asset, where level2 and
				// level3 each hold only that one child, removing the asset removes level3 and then
				// level2, and stops at level1.
				while (parent.getChildCount() == 0)
				{
					IAssetTreeNode grandParent = parent.getParent();
					grandParent.removeChild(parent);
					parent = grandParent;
					if (parent.getLevel() == 1)
					{
						break;
					}
				}
			}
			
			// The catalog is keyed by asset id, so the URN is turned back into an id through the
			// model first.
			if (this.m_catalog != null)
			{
				this.m_catalog.removeAsset(this.getAssetIdByURN(URN));
			}
		}//deleteAssetFromTree(String)
		
		public override System.String ToString()
		{
			return "LibraryDispatcherImpl: Name = '" + this.getLibraryIdentifier().getLibraryName() + "' ;ID = " + this.getLibraryIdentifier().getLibraryId();
		}//toString()
		
		/// <summary>
		/// Takes the shared services from the application service registered in PluginServices,
		/// again whenever another one has been registered since.
		/// </summary>
		private static void  bindServices()
		{
			// The fields are static, so a rebind here changes the executer and managers for every
			// dispatcher instance.
			com.selrorex.logidex.plugins.core.services.IApplicationService application = (com.selrorex.logidex.plugins.core.services.IApplicationService) com.selrorex.logidex.plugins.core.services.PluginServices.getService(com.selrorex.logidex.plugins.core.services.ServicesConstants.IApplicationService_ID);
			if (application != null && application != m_application)
			{
				m_application = application;
				m_operationExecuter = application.getOperationExecuter();
				m_dispatchingManager = application.getDispatchingManager();
				m_searchManager = application.getSearchManager();
				m_catalogFactory = application.getCatalogFactory();
			}
		}//bindServices()
		
		private void  initializeFields()
		{
			// The map holds at most the two keys "TAQ" and "TCS" that the anonymous create paths
			// write.
			this.transientQueries = new HashMap(2);
			this.catalogListener = new LibraryDispatcherImpl.CatalogListener(this);
			this.favoritesStateListener = new LibraryDispatcherImpl.FavoritesStateListener(this);
		}//initializeFields()
		

		/// <summary>
		/// Name used for every entering, exiting and info log entry of this class.
		/// </summary>
		private static String CLASS_NAME = "com.selrorex.logidex.plugins.core.impl.LibraryDispatcherImpl";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public static String ASSET_ROOT_TITLE;
		
		public static String ASSETQUERIES_ROOT_TITLE;
		
		public static String MBSTQUERIES_ROOT_TITLE;
		
		public static String UNCLASSIFIED_ROOT_TITLE;
		
		public static String FAVORITES_ROOT_TITLE;
		
		public static String MODELS_ROOT_TITLE;
		
		public static String SUBSCRIBED_ROOT_TITLE;
		
		/// <summary>
		/// Set through setViewer. Most methods use it without a null check, so it must be set
		/// before they run.
		/// </summary>
		private com.selrorex.logidex.plugins.core.IAssetTreeViewer viewer;
		
		/// <summary>
		/// Created in the constructor with this dispatcher as owner, and watched by
		/// favoritesStateListener.
		/// </summary>
		private Favorites favorites;
		
		/// <summary>
		/// Set through setCatalog. deleteAssetFromTree checks it for null; unLockAsset and
		/// deleteAsset use it directly.
		/// </summary>
		private Catalog m_catalog;
		
		/// <summary>
		/// Holds anonymous users' queries under "TAQ" and "TCS". It is cleared on disconnect.
		/// </summary>
		private HashMap transientQueries;
		
		private System.String connectionID;
		
		/// <summary>
		/// Shared by every instance. It receives a QuerySearchOperation after a stored query runs.
		/// </summary>
		private static SearchManager m_searchManager;
		
		/// <summary>
		/// Shared application service, and the source of all the other static services.
		/// </summary>
		private static com.selrorex.logidex.plugins.core.services.IApplicationService m_application;
		
		private static com.selrorex.logidex.plugins.core.ICatalogFactory m_catalogFactory;
		
		private static DispatchingManager m_dispatchingManager;
		
		/// <summary>
		/// Shared executer that runs every operation object built in this class.
		/// </summary>
		private static com.selrorex.logidex.plugins.core.services.IOperationExecuter m_operationExecuter;
		
		/// <summary>
		/// Moved between catalogs by setCatalog.
		/// </summary>
		private IPropertyChangeListener catalogListener;
		
		/// <summary>
		/// Added to the favorites in the constructor and removed in dispose.
		/// </summary>
		private IPropertyChangeListener favoritesStateListener;

		/// <summary>
		/// Refreshes the catalog's root node whenever the catalog reports any property change, as
		/// long as the outer dispatcher has a viewer and that viewer is available.
		/// </summary>
		public class CatalogListener : IPropertyChangeListener
		{
			public CatalogListener(LibraryDispatcherImpl outer)
			{
				this.outer = outer;
			}//CatalogListener(LibraryDispatcherImpl)

			public virtual void  propertyChange(PropertyChangeEvent evt)
			{
                // The event source is expected to be the Catalog itself, since the cast has no
                // type check.
                Catalog catalog = (Catalog)evt.getSource();
                if (catalog != null && outer.viewer != null)
                {
                    if (outer.isViewerAvailable())
                        outer.viewer.refresh(catalog.getRootNode());
                }
			}//propertyChange(PropertyChangeEvent)

			private LibraryDispatcherImpl outer;
		}//LibraryDispatcherImpl.CatalogListener

		/// <summary>
		/// Redraws the favorites subtree named as the event source. Additions also select the new
		/// node carried as the event's new value, removals only refresh, and any other property is
		/// ignored.
		/// </summary>
		public class FavoritesStateListener : IPropertyChangeListener
		{
			public virtual void  propertyChange(PropertyChangeEvent e)
			{
				System.String property = e.getProperty();
				if (property.Equals("folder_added") || property.Equals("asset_added"))
				{
					if (outer.isViewerAvailable())
					{
						// Drawing is suspended during the refresh so the subtree is redrawn once,
						// and selection happens after redraw is turned back on.
						outer.viewer.setRedraw(false);
						outer.viewer.refresh((IAssetTreeNode) e.getSource());
						outer.viewer.setRedraw(true);
						outer.viewer.setSelectedNode((IAssetTreeNode) e.getNewValue());
					}
				}
				else if (property.Equals("folder_removed") || property.Equals("asset_removed"))
				{
					if (outer.isViewerAvailable())
					{
						outer.viewer.setRedraw(false);
						outer.viewer.refresh((IAssetTreeNode) e.getSource());
						outer.viewer.setRedraw(true);
					}
				}
			}//propertyChange(PropertyChangeEvent)
			
			public FavoritesStateListener(LibraryDispatcherImpl outer)
			{
				this.outer = outer;
			}//FavoritesStateListener(LibraryDispatcherImpl)

			private LibraryDispatcherImpl outer;
		}//LibraryDispatcherImpl.FavoritesStateListener
	}//LibraryDispatcherImpl

}//com.selrorex.logidex.plugins.core.impl
