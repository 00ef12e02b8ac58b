/*
 * Keeps a tree of asset-library nodes split into numbered branches, plus the URN lookup maps that
 * point into it, and leaves drawing, selection and refresh to subclasses. Branch numbers 1 to 7
 * pick a root field through the same switch in several methods. The fill methods rebuild a branch
 * from the library model reached through setLibrary, adding nodes under that root and recording
 * each one in a map keyed by URN. The lookup, select, refresh and remove calls then go through
 * these maps, so a node can be reached by URN only after a fill or createAndAddNode has put it
 * there. release clears the maps and the roots together.
 */
using System;
namespace com.selrorex.logidex.plugins.core
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/logidex/plugins/core/IAssetTreeViewer;")]
	public abstract class AbstractAssetTreeViewer : IAssetTreeViewer
	{
		/// <summary>
		/// Source of the library model for every fill method and for new wrappers and folder items;
		/// it stays null until setLibrary runs, so filling must come after that call.
		/// </summary>
		private ILibraryDispatcher m_library;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public IAssetTreeNode m_AssetRoot;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public IAssetTreeNode m_modelsRoot;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public IAssetTreeNode m_catalogRoot;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public IAssetTreeNode m_queryRoot;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public IAssetTreeNode m_MBSQueryRoot;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public IAssetTreeNode m_SubsribedRoot;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public IAssetTreeNode m_FavoriteRoot;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.HashMap mapAssetURNToNode;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.HashMap mapAssetURNToID;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.HashMap mapSubscribedAssetURNToNode;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.HashMap mapQueryURNToNode;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.HashMap mapDRMURNToNode;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.HashMap displayAssetsWrappers;
		public abstract IAssetTreeNode getRoot();
		public abstract bool getExpandedState(IAssetTreeNode node);
		public abstract IAssetTreeNode getSelectedNode();
		public abstract bool isViewerAvailable();
		public abstract void refresh();
		public abstract void refresh(IAssetTreeNode node);
		public abstract void setExpandedState(IAssetTreeNode node, bool flag);
		public abstract void setRedraw(bool flag);
		public abstract void setSelectedNode(IAssetTreeNode node);
		public abstract void syncRefresh(IAssetTreeNode node);
		public abstract void update();
		public virtual void setLibrary(ILibraryDispatcher library)
		{
			this.m_library = library;
		}
		public virtual java.util.HashMap getdisplayAssetsWrappers()
		{
			return this.displayAssetsWrappers;
		}
		/// <summary>
		/// Branch numbers map to roots as 1 assets, 2 queries, 3 MBS queries, 4 favorites, 5
		/// models, 6 subscribed and 7 catalog. The refresh and syncRefresh overloads below repeat
		/// this table, so a new branch has to be added in all three places. Any other number gives
		/// null.
		/// </summary>
		public virtual IAssetTreeNode getBranchRoot(int branchType)
		{
			int _switchTmp0 = branchType;
			switch (_switchTmp0)
			{
				case 1:
				{
					return this.m_AssetRoot;
				}

				case 2:
				{
					return this.m_queryRoot;
				}

				case 3:
				{
					return this.m_MBSQueryRoot;
				}

				case 5:
				{
					return this.m_modelsRoot;
				}

				case 6:
				{
					return this.m_SubsribedRoot;
				}

				case 7:
				{
					return this.m_catalogRoot;
				}

				case 4:
				{
					return this.m_FavoriteRoot;
				}

				default:
				{
					break;
				}
			}
			return null;
		}
		/// <summary>
		/// The branch is picked from text inside the URN, tested in the order ASSET, TAC, DRM, and
		/// the first hit decides; a URN holding both ASSET and TAC is looked up only among assets.
		/// If nothing matches, or the URN is not in the chosen map, the selection stays unchanged.
		/// </summary>
		public virtual void genericSelection(System.String URN)
		{
			IAssetTreeNode node = null;
			if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "ASSET") != -1)
			{
				node = (IAssetTreeNode)this.mapAssetURNToNode.get(URN);
			}
			else
			{
				if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "TAC") != -1)
				{
					node = (IAssetTreeNode)this.mapQueryURNToNode.get(URN);
				}
				else
				{
					if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "DRM") != -1)
					{
						node = (IAssetTreeNode)this.mapDRMURNToNode.get(URN);
					}
				}
			}
			if (node != null)
			{
				this.setSelectedNode(node);
			}
		}
		/// <summary>
		/// Uses the same URN dispatch as genericSelection, but refreshes the found node instead of
		/// selecting it.
		/// </summary>
		public virtual void genericRefresh(System.String URN)
		{
			IAssetTreeNode node = null;
			if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "ASSET") != -1)
			{
				node = (IAssetTreeNode)this.mapAssetURNToNode.get(URN);
			}
			else
			{
				if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "TAC") != -1)
				{
					node = (IAssetTreeNode)this.mapQueryURNToNode.get(URN);
				}
				else
				{
					if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "DRM") != -1)
					{
						node = (IAssetTreeNode)this.mapDRMURNToNode.get(URN);
					}
				}
			}
			if (node != null)
			{
				this.refresh(node);
			}
		}
		/// <summary>
		/// Resolves the branch root with the getBranchRoot table and refreshes it; an unknown
		/// number, or a root that is still null, does nothing.
		/// </summary>
		public virtual void refresh(int branchType)
		{
			IAssetTreeNode node = null;
			int _switchTmp1 = branchType;
			switch (_switchTmp1)
			{
				case 1:
				{
					node = this.m_AssetRoot;
					break;
				}

				case 2:
				{
					node = this.m_queryRoot;
					break;
				}

				case 3:
				{
					node = this.m_MBSQueryRoot;
					break;
				}

				case 5:
				{
					node = this.m_modelsRoot;
					break;
				}

				case 6:
				{
					node = this.m_SubsribedRoot;
					break;
				}

				case 7:
				{
					node = this.m_catalogRoot;
					break;
				}

				case 4:
				{
					node = this.m_FavoriteRoot;
					break;
				}

				default:
				{
					break;
				}
			}
			if (node != null)
			{
				this.refresh(node);
			}
		}
		/// <summary>
		/// Works like refresh(int), but calls the abstract syncRefresh on the resolved root.
		/// </summary>
		public virtual void syncRefresh(int branch)
		{
			IAssetTreeNode node = null;
			int _switchTmp2 = branch;
			switch (_switchTmp2)
			{
				case 1:
				{
					node = this.m_AssetRoot;
					break;
				}

				case 2:
				{
					node = this.m_queryRoot;
					break;
				}

				case 3:
				{
					node = this.m_MBSQueryRoot;
					break;
				}

				case 5:
				{
					node = this.m_modelsRoot;
					break;
				}

				case 6:
				{
					node = this.m_SubsribedRoot;
					break;
				}

				case 7:
				{
					node = this.m_catalogRoot;
					break;
				}

				case 4:
				{
					node = this.m_FavoriteRoot;
					break;
				}

				default:
				{
					break;
				}
			}
			if (node != null)
			{
				this.syncRefresh(node);
			}
		}
		/// <summary>
		/// Branch 1 is searched by walking the tree, so every copy of an asset under different
		/// folders is returned. Branches 2, 3, 5 and 6 go through the URN maps and give at most one
		/// node. Branch 4, 7 or any other number returns the empty list.
		/// </summary>
		public virtual java.util.Collection findNodesByURN(System.String URN, int branchType)
		{
			java.util.ArrayList foundNodes = new java.util.ArrayList(2);
			int _switchTmp3 = branchType;
			switch (_switchTmp3)
			{
				case 1:
				{
					return this.findAllAssetNodes(URN);
				}

				case 2:
				case 3:
				case 6:
				case 5:
				{
					IAssetTreeNode node = this.findNodeByURN(URN, branchType);
					if (node != null)
					{
						foundNodes.add(node);
					}
					break;
				}

				case 4:
				{
					break;
				}
			}
			return foundNodes;
		}
		/// <summary>
		/// The maps are cleared first, then children are removed from each root, and finally the
		/// viewer root returned by getRoot is emptied as well. The fill methods call removeAll on
		/// their root with no null check, so any root nulled here must be assigned again before its
		/// branch is refilled.
		/// </summary>
		public virtual void release()
		{
			this.mapAssetURNToNode.clear();
			this.mapAssetURNToID.clear();
			this.mapSubscribedAssetURNToNode.clear();
			this.mapQueryURNToNode.clear();
			this.mapDRMURNToNode.clear();
			this.displayAssetsWrappers.clear();
			if (this.m_AssetRoot != null)
			{
				this.m_AssetRoot.removeAll();
			}
			if (this.m_modelsRoot != null)
			{
				this.m_modelsRoot.removeAll();
			}
			if (this.m_catalogRoot != null)
			{
				this.m_catalogRoot.removeAll();
			}
			if (this.m_queryRoot != null)
			{
				this.m_queryRoot.removeAll();
			}
			if (this.m_MBSQueryRoot != null)
			{
				this.m_MBSQueryRoot.removeAll();
			}
			if (this.m_SubsribedRoot != null)
			{
				this.m_SubsribedRoot.removeAll();
			}
			if (this.m_FavoriteRoot != null)
			{
				this.m_FavoriteRoot.removeAll();
			}
			if (this.getRoot() != null)
			{
				this.getRoot().removeAll();
			}
			this.m_AssetRoot = (this.m_modelsRoot = (this.m_queryRoot = (this.m_MBSQueryRoot = this.m_SubsribedRoot = null)));
		}
		/// <summary>
		/// Adds one node to a branch without rebuilding it. The object must be the wrapper type the
		/// branch expects, or the cast throws: an AssetQueryIdentifierWrapper for 2 and 3, a
		/// DisplayAssetWrapper for 1, and a SubscribedAssetWrapper for 6. For branch 1 the asset is
		/// placed by addAssetToTree, which creates the node or nodes it inserts; for other numbers
		/// the node is only created.
		/// </summary>
		public virtual IAssetTreeNode createAndAddNode(IWrapper @object, int branchType)
		{
			IAssetTreeNode newNode = AssetTreeNodeBuilder.createNode(@object, branchType);
			if (branchType == 2)
			{
				AssetQueryIdentifierWrapper clientQueryIdentifier = (AssetQueryIdentifierWrapper)@object;
				this.mapQueryURNToNode.put(((DefaultAssetQueryIdentifierWrapper)clientQueryIdentifier).getURN(), newNode);
				this.m_queryRoot.addChild(newNode);
			}
			else
			{
				if (branchType == 3)
				{
					AssetQueryIdentifierWrapper clientQueryIdentifier = (AssetQueryIdentifierWrapper)@object;
					this.mapQueryURNToNode.put(((DefaultAssetQueryIdentifierWrapper)clientQueryIdentifier).getURN(), newNode);
					this.m_MBSQueryRoot.addChild(newNode);
				}
				else
				{
					if (branchType == 1)
					{
						this.addAssetToTree((DisplayAssetWrapper)@object);
					}
					else
					{
						if (branchType == 6)
						{
							SubscribedAssetWrapper sWrapper = (SubscribedAssetWrapper)@object;
							this.m_SubsribedRoot.addChild(newNode);
							this.mapSubscribedAssetURNToNode.put(((DefaultAssetIdentifierWrapper)sWrapper).getURN(), newNode);
						}
					}
				}
			}
			return newNode;
		}
		/// <summary>
		/// Chooses branch 1, 2 or 5 from the text ASSET, TAC or DRM in the URN, tested in that
		/// order. Query URNs go through branch 2, which reads the same map as branch 3, so
		/// model-based queries are found as well.
		/// </summary>
		public virtual IAssetTreeNode selectNodeByURN(System.String URN)
		{
			if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "ASSET") != -1)
			{
				return this.selectNodeByURN(URN, 1);
			}
			if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "TAC") != -1)
			{
				return this.selectNodeByURN(URN, 2);
			}
			if (com.ms.vjsharp.lang.StringImpl.indexOf(URN, "DRM") != -1)
			{
				return this.selectNodeByURN(URN, 5);
			}
			return null;
		}
		/// <summary>
		/// Selection happens only when the map lookup succeeds; a miss returns null and leaves the
		/// viewer untouched.
		/// </summary>
		public virtual IAssetTreeNode selectNodeByURN(System.String URN, int branchType)
		{
			IAssetTreeNode node = this.findNodeByURN(URN, branchType);
			if (node == null)
			{
				return null;
			}
			this.setSelectedNode(node);
			return node;
		}
		/// <summary>
		/// The node is detached and its parent refreshed before the map entry is dropped; a node
		/// with no parent is only removed from the map. For branch 1, only the node held in the map
		/// is detached.
		/// </summary>
		public virtual IAssetTreeNode removeNodeByURN(System.String URN, int branchType)
		{
			IAssetTreeNode foundNode = this.findNodeByURN(URN, branchType);
			if (foundNode == null)
			{
				return null;
			}
			IAssetTreeNode parentNode = foundNode.getParent();
			if (parentNode != null)
			{
				parentNode.removeChild(foundNode);
				this.refresh(parentNode);
			}
			if (branchType == 1)
			{
				this.mapAssetURNToNode.remove(URN);
			}
			else
			{
				if (branchType == 6)
				{
					this.mapSubscribedAssetURNToNode.remove(URN);
				}
				else
				{
					if (branchType == 2 || branchType == 3)
					{
						this.mapQueryURNToNode.remove(URN);
					}
					else
					{
						if (branchType == 5)
						{
							this.mapDRMURNToNode.remove(URN);
						}
					}
				}
			}
			return foundNode;
		}
		public virtual IAssetTreeNode refreshNodeByURN(System.String URN, int branchType)
		{
			IAssetTreeNode node = this.findNodeByURN(URN, branchType);
			if (node != null)
			{
				this.refresh(node);
			}
			return node;
		}
		/// <summary>
		/// Branches 2 and 3 read the same map; branches 4 and 7, and any unknown number, return
		/// null because they have no URN map.
		/// </summary>
		private IAssetTreeNode findNodeByURN(System.String URN, int branchType)
		{
			int _switchTmp4 = branchType;
			switch (_switchTmp4)
			{
				case 1:
				{
					return (IAssetTreeNode)this.mapAssetURNToNode.get(URN);
				}

				case 2:
				{
					return (IAssetTreeNode)this.mapQueryURNToNode.get(URN);
				}

				case 3:
				{
					return (IAssetTreeNode)this.mapQueryURNToNode.get(URN);
				}

				case 5:
				{
					return (IAssetTreeNode)this.mapDRMURNToNode.get(URN);
				}

				case 6:
				{
					return (IAssetTreeNode)this.mapSubscribedAssetURNToNode.get(URN);
				}

				default:
				{
					break;
				}
			}
			return null;
		}
		/// <summary>
		/// Rebuilds branch 2 from the library's standard queries, one node per entry, keyed by the
		/// query URN; a null query map leaves the branch empty.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void fillAssetQueriesBranch()
		{
			this.m_queryRoot.removeAll();
			if (this.m_library.getLibraryModel().getStandardQueries() == null)
			{
				return ;
			}
			java.util.Iterator qIt = this.m_library.getLibraryModel().getStandardQueries().values().iterator();
			while (qIt.hasNext())
			{
				com.selrorex.external.library.AssetQueryIdentifier qi = (com.selrorex.external.library.AssetQueryIdentifier)qIt.next();
				AssetQueryIdentifierWrapper clientQueryInfo = new StandardQueryIdentifierWrapper(qi, this.m_library);
				IAssetTreeNode node = AssetTreeNodeBuilder.createNode(clientQueryInfo, 2);
				this.mapQueryURNToNode.put(qi.getURN(), node);
				this.m_queryRoot.addChild(node);
			}
		}
		/// <summary>
		/// Does the same as fillAssetQueriesBranch for branch 3, using the model-based queries and
		/// ModelBasedQueryIdentifierWrapper.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void fillMBSQueries()
		{
			this.m_MBSQueryRoot.removeAll();
			if (this.m_library.getLibraryModel().getModelBasedQueries() == null)
			{
				return ;
			}
			java.util.Iterator qIt = this.m_library.getLibraryModel().getModelBasedQueries().values().iterator();
			while (qIt.hasNext())
			{
				com.selrorex.external.library.AssetQueryIdentifier qi = (com.selrorex.external.library.AssetQueryIdentifier)qIt.next();
				AssetQueryIdentifierWrapper clientQueryInfo = new ModelBasedQueryIdentifierWrapper(qi, this.m_library);
				IAssetTreeNode node = AssetTreeNodeBuilder.createNode(clientQueryInfo, 3);
				this.m_MBSQueryRoot.addChild(node);
				this.mapQueryURNToNode.put(qi.getURN(), node);
			}
		}
		/// <summary>
		/// Rebuilds branch 5 from the library's reference models, keying each node by the model URN
		/// in mapDRMURNToNode.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void fillModelsBranch()
		{
			this.m_modelsRoot.removeAll();
			if (this.m_library.getLibraryModel().getLibraryDRMs() == null)
			{
				return ;
			}
			java.util.Iterator drmIt = this.m_library.getLibraryModel().getLibraryDRMs().iterator();
			while (drmIt.hasNext())
			{
				com.selrorex.external.library.ReferenceModel referenceModel = (com.selrorex.external.library.ReferenceModel)drmIt.next();
				ReferenceModelItem referenceModelItem = new ReferenceModelItem(referenceModel, this.m_library);
				IAssetTreeNode node = AssetTreeNodeBuilder.createNode(referenceModelItem, 5);
				this.m_modelsRoot.addChild(node);
				this.mapDRMURNToNode.put(referenceModel.getURN(), node);
			}
		}
		/// <summary>
		/// Branches 4 and 7 have no fill method, so those numbers do nothing, just like any other
		/// unlisted value.
		/// </summary>
		public virtual void updateBranch(int branch)
		{
			if (branch == 1)
			{
				this.fillAssetsBranch();
			}
			else
			{
				if (branch == 3)
				{
					this.fillMBSQueries();
				}
				else
				{
					if (branch == 2)
					{
						this.fillAssetQueriesBranch();
					}
					else
					{
						if (branch == 5)
						{
							this.fillModelsBranch();
						}
						else
						{
							if (branch == 6)
							{
								this.fillSubscribedAssetsBranch();
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Rebuilds branch 6 from the subscribed assets map and flags the matching wrapper in the
		/// asset branch as subscribed. The flag is set only for wrappers already in
		/// displayAssetsWrappers, so fillAssetsBranch has to run first for those assets to be
		/// marked.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void fillSubscribedAssetsBranch()
		{
			this.mapSubscribedAssetURNToNode.clear();
			this.m_SubsribedRoot.removeAll();
			java.util.Iterator it = this.m_library.getLibraryModel().getSubscribedAssets().values().iterator();
			while (it.hasNext())
			{
				com.selrorex.external.library.DisplayAsset asset = (com.selrorex.external.library.DisplayAsset)it.next();
				SubscribedAssetWrapper wrapper = new SubscribedAssetWrapper(asset, this.m_library);
				IAssetTreeNode node = AssetTreeNodeBuilder.createNode(wrapper, 6);
				this.mapSubscribedAssetURNToNode.put(asset.getAssetURNString(), node);
				this.m_SubsribedRoot.addChild(node);
				DisplayAssetWrapper daw = (DisplayAssetWrapper)this.displayAssetsWrappers.get(asset.getAssetURNString());
				if (daw != null)
				{
					daw.setSubscribed(true);
				}
			}
		}
		/// <summary>
		/// Clears the three asset maps and the branch before adaptTree runs. This matters because
		/// adaptLeafNode reuses any wrapper it still finds in displayAssetsWrappers.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void fillAssetsBranch()
		{
			this.mapAssetURNToID.clear();
			this.displayAssetsWrappers.clear();
			this.mapAssetURNToNode.clear();
			this.m_AssetRoot.removeAll();
			this.adaptTree(this.m_library.getLibraryModel().getClassifiedAssetTree(), this.m_AssetRoot);
		}
		/// <summary>
		/// Builds the asset branch from the classifier tree: each intermediate classifier becomes a
		/// folder that adaptIntermediateNode recurses into, and each leaf becomes a folder of
		/// assets through adaptLeafNode.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void adaptTree(com.selrorex.external.library.ClassifiedAssetTree tree, IAssetTreeNode root)
		{
			java.util.ArrayList list = tree.getChildNodes();
			// A lone leaf with no classifier name, no actual value and no display value means the
			// assets are unclassified. They are then added straight under root, with no folder and
			// an empty classifier map, and the method returns.
			if (list.size() == 1)
			{
				com.selrorex.external.library.ClassifierNode node = (com.selrorex.external.library.ClassifierNode)list.get(0);
				if (node is com.selrorex.external.library.ClassifierLeafNode)
				{
					com.selrorex.external.library.ClassifierLeafNode lfn = (com.selrorex.external.library.ClassifierLeafNode)node;
					if (lfn.getClassifierName() == null || com.ms.vjsharp.lang.StringImpl.length(lfn.getClassifierName()) == 0)
					{
						if (lfn.getClassifierActualValue() == null)
						{
							if (lfn.getClassifierDisplayValue() == null || com.ms.vjsharp.lang.StringImpl.length(lfn.getClassifierDisplayValue()) == 0)
							{
								java.util.ArrayList daList = lfn.getDisplayAssets();
								for (int j = 0; j < daList.size(); j++)
								{
									com.selrorex.external.library.DisplayAsset asset = (com.selrorex.external.library.DisplayAsset)daList.get(j);
									DisplayAssetWrapper daw = new DisplayAssetWrapper(asset, this.m_library);
									daw.setTreeClassifiers(new java.util.HashMap());
									// Here the subscribed flag comes from the library model,
									// independent of the subscribed branch.
									daw.setSubscribed(this.m_library.getLibraryModel().getSubscribedAssets().containsKey(asset.getAssetURNString()));
									IAssetTreeNode newNode = AssetTreeNodeBuilder.createNode(daw, 1);
									root.addChild(newNode);
									System.String urn = daw.getDisplayAsset().getAssetURNString();
									this.displayAssetsWrappers.put(urn, daw);
									this.mapAssetURNToID.put(urn, asset.getAssetId());
									this.mapAssetURNToNode.put(urn, newNode);
								}
								return ;
							}
						}
					}
				}
			}
			for (int i = 0; i < list.size(); i++)
			{
				com.selrorex.external.library.ClassifierNode child = (com.selrorex.external.library.ClassifierNode)list.get(i);
				if (!child.isLeaf())
				{
					IntermediateLibraryItem folderItem = new AssetTreeFolderItem(child.getClassifierDisplayValue(), this.m_library, "asset_folder.gif");
					IAssetTreeNode folderNode = AssetTreeNodeBuilder.createNode(folderItem, 1);
					root.addChild(folderNode);
					this.adaptIntermediateNode((com.selrorex.external.library.ClassifierIntermediateNode)child, folderNode);
				}
				else
				{
					this.adaptLeafNode((com.selrorex.external.library.ClassifierLeafNode)child, root);
				}
			}
		}
		/// <summary>
		/// Adds a folder named after the leaf, then an asset node under it for each of the leaf's
		/// display assets. It first gathers, for the leaf and all its ancestors, each classifier
		/// name with its set of display values; for example, a leaf Material=Steel under
		/// Category=Pipes gives {Material:{Steel}, Category:{Pipes}}. An asset seen before under
		/// another leaf keeps its wrapper and gets these pairs added, so it ends up listing every
		/// classification it appears in. A new asset gets this map itself, shared by all new
		/// wrappers of the leaf.
		/// </summary>
		private void adaptLeafNode(com.selrorex.external.library.ClassifierNode n, IAssetTreeNode root)
		{
			com.selrorex.external.library.ClassifierLeafNode leaf = (com.selrorex.external.library.ClassifierLeafNode)n;
			// add leaf name 
			IntermediateLibraryItem folderItem = new AssetTreeFolderItem(n.getClassifierDisplayValue(), this.m_library, "asset_folder.gif");
			IAssetTreeNode newNode = AssetTreeNodeBuilder.createNode(folderItem, 1);
			root.addChild(newNode);
			java.util.ArrayList dispAssetList = leaf.getDisplayAssets();
			java.util.HashMap t = new java.util.HashMap();
			com.selrorex.external.library.ClassifierNode node = leaf.getParentNode();
			java.util.HashSet aggClassifierValues = new java.util.HashSet(4);
			aggClassifierValues.add(leaf.getClassifierDisplayValue());
			t.put(leaf.getClassifierName(), aggClassifierValues);
			// Walks up through the parents until getParentNode returns null; a name that repeats
			// along the path collects several values in one set.
			while (node != null)
			{
				System.String classifierName = node.getClassifierName();
				System.String classifierValue = node.getClassifierDisplayValue();
				if (t.containsKey(classifierName))
				{
					aggClassifierValues = (java.util.HashSet)t.get(classifierName);
					aggClassifierValues.add(classifierValue);
				}
				else
				{
					aggClassifierValues = new java.util.HashSet(5);
					aggClassifierValues.add(classifierValue);
					t.put(classifierName, aggClassifierValues);
				}
				com.selrorex.external.library.ClassifierIntermediateNode tmp = node.getParentNode();
				node = tmp;
			}
			for (int i = 0; i < dispAssetList.size(); i++)
			{
				com.selrorex.external.library.DisplayAsset dispAsset = (com.selrorex.external.library.DisplayAsset)dispAssetList.get(i);
				DisplayAssetWrapper dispAssetWrapper = null;
				if (this.displayAssetsWrappers.containsKey(dispAsset.getAssetURNString()))
				{
					dispAssetWrapper = (DisplayAssetWrapper)this.displayAssetsWrappers.get(dispAsset.getAssetURNString());
					java.util.Iterator keys = t.keySet().iterator();
					while (keys.hasNext())
					{
						System.String key = (System.String)keys.next();
						aggClassifierValues = (java.util.HashSet)t.get(key);
						java.util.Iterator itClassifier = aggClassifierValues.iterator();
						while (itClassifier.hasNext())
						{
							System.String value = (System.String)itClassifier.next();
							dispAssetWrapper.addClassifierValuePair(key, value);
						}
					}
				}
				else
				{
					dispAssetWrapper = new DisplayAssetWrapper(dispAsset, this.m_library);
					dispAssetWrapper.setTreeClassifiers(t);
				}
				// Each occurrence adds a new tree node, but the maps keep one entry per URN,
				// pointing at the last node added.
				dispAssetWrapper.setSubscribed(this.m_library.getLibraryModel().getSubscribedAssets().containsKey(dispAsset.getAssetURNString()));
				IAssetTreeNode assetNode = AssetTreeNodeBuilder.createNode(dispAssetWrapper, 1);
				newNode.addChild(assetNode);
				System.String dispAssetURNString = dispAssetWrapper.getDisplayAsset().getAssetURNString();
				this.displayAssetsWrappers.put(dispAssetURNString, dispAssetWrapper);
				this.mapAssetURNToID.put(dispAssetURNString, dispAsset.getAssetId());
				this.mapAssetURNToNode.put(dispAssetURNString, assetNode);
			}
		}
		/// <summary>
		/// Recursive step for intermediate classifiers, mirroring the loop in adaptTree; a null
		/// child list adds nothing.
		/// </summary>
		private void adaptIntermediateNode(com.selrorex.external.library.ClassifierIntermediateNode node, IAssetTreeNode root)
		{
			java.util.ArrayList childNodes = node.getChildNodes();
			for (int i = 0; childNodes != null && i < childNodes.size(); i++)
			{
				com.selrorex.external.library.ClassifierNode childNode = (com.selrorex.external.library.ClassifierNode)childNodes.get(i);
				if (!childNode.isLeaf())
				{
					IntermediateLibraryItem folderItem = new AssetTreeFolderItem(childNode.getClassifierDisplayValue(), this.m_library, "asset_folder.gif");
					IAssetTreeNode folderNode = AssetTreeNodeBuilder.createNode(folderItem, 1);
					root.addChild(folderNode);
					this.adaptIntermediateNode((com.selrorex.external.library.ClassifierIntermediateNode)childNode, folderNode);
				}
				else
				{
					this.adaptLeafNode((com.selrorex.external.library.ClassifierLeafNode)childNode, root);
				}
			}
		}
		/// <summary>
		/// Places one asset under a folder path built from its classifier values, one level per
		/// entry of classifiers, and reuses folders found by title. An asset with several values at
		/// a level is copied into each branch of the path: with classifiers [Type, Size], Type
		/// values [A, B] and Size value [S], nodes go under A/S and B/S, and mapAssetURNToNode is
		/// left pointing at B/S. An empty value array at any level adds nothing below that point.
		/// </summary>
		private void createAssetFolders(IAssetTreeNode parentNode, DisplayAssetWrapper asset, System.String[] classifiers, int level)
		{
			System.String[] actualValues = asset.getActualClassifierValues(classifiers[level]);
			for (int i = 0; i < actualValues.Length; i++)
			{
				IAssetTreeNode foundNode = parentNode.findNodeByTitle(actualValues[i]);
				if (foundNode == null)
				{
					foundNode = AssetTreeNodeBuilder.createNode(new AssetTreeFolderItem(actualValues[i], this.m_library, "asset_folder.gif"), 1);
					parentNode.addChild(foundNode);
				}
				if (level == classifiers.Length - 1)
				{
					IAssetTreeNode newNode = AssetTreeNodeBuilder.createNode(asset, 1);
					this.mapAssetURNToNode.put(((DefaultAssetIdentifierWrapper)asset).getURN(), newNode);
					foundNode.addChild(newNode);
				}
				else
				{
					this.createAssetFolders(foundNode, asset, classifiers, level + 1);
				}
			}
		}
		/// <summary>
		/// Sort classifiers come from the active project profile when the user has chosen profile
		/// sorting, and otherwise from the user. With none, the asset is added directly under the
		/// asset root.
		/// </summary>
		private void addAssetToTree(DisplayAssetWrapper asset)
		{
			com.selrorex.external.library.User activeUser = this.m_library.getLibraryModel().getActiveUser();
            System.String[] clalist;
			if (activeUser.getUseProfileSortClassifiers())
			{
				clalist = this.m_library.getLibraryModel().getActiveProjectProfile().getSortClassifiers();
			}
			else
			{
				clalist = activeUser.getSortClassifiers();
			}
			if (clalist.Length == 0)
			{
				IAssetTreeNode newAssetNode = AssetTreeNodeBuilder.createNode(asset, 1);
				this.mapAssetURNToNode.put(((DefaultAssetIdentifierWrapper)asset).getURN(), newAssetNode);
				this.m_AssetRoot.addChild(newAssetNode);
			}
			else
			{
				this.createAssetFolders(this.m_AssetRoot, asset, clalist, 0);
			}
		}
		/// <summary>
		/// Returns every node in the asset branch whose wrapper has this URN, found by a
		/// depth-first walk; an empty branch gives an empty list.
		/// </summary>
		private java.util.ArrayList findAllAssetNodes(System.String urn)
		{
			java.util.ArrayList list = new java.util.ArrayList(5);
			if (this.m_AssetRoot.getChildCount() > 0)
			{
				this.findAssetNodeInFolder(urn, this.m_AssetRoot, list);
			}
			return list;
		}
		/// <summary>
		/// Only nodes that do not hold a DisplayAssetWrapper are descended into, so the search
		/// treats asset nodes as leaves and folders as the only containers.
		/// </summary>
		private void findAssetNodeInFolder(System.String urn, IAssetTreeNode root, java.util.ArrayList list)
		{
			IAssetTreeNode[] children = root.getChildren();
			for (int i = 0; i < children.Length; i++)
			{
				System.Object childObject = children[i].getUserData();
				if (childObject is DisplayAssetWrapper)
				{
					DisplayAssetWrapper wrapper = (DisplayAssetWrapper)childObject;
					if (com.ms.vjsharp.lang.StringImpl.equals(((DefaultAssetIdentifierWrapper)wrapper).getURN(), urn))
					{
						list.add(children[i]);
					}
				}
				else
				{
					if (children[i].getChildCount() > 0)
					{
						this.findAssetNodeInFolder(urn, children[i], list);
					}
				}
			}
		}
		/// <summary>
		/// Only the maps are created here; every root stays null until it is assigned.
		/// </summary>
		public AbstractAssetTreeViewer()
		{
			this._InitFields();
		}
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void _InitFields()
		{
			mapAssetURNToNode = new java.util.HashMap();
			mapAssetURNToID = new java.util.HashMap();
			mapSubscribedAssetURNToNode = new java.util.HashMap();
			mapQueryURNToNode = new java.util.HashMap();
			mapDRMURNToNode = new java.util.HashMap();
			displayAssetsWrappers = new java.util.HashMap();
		}
		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone, so the copy shares the maps, roots and
		/// library with this viewer.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
