using System;
using System.ComponentModel;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core.impl
{

/// <summary> A plug-in implementation of the LibraryModel interface.</summary>
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/ILibraryModel;")]
	public class DefaultLibraryModel : System.Object, com.selrorex.logidex.plugins.core.ILibraryModel
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void InitBlock()
		{
			// The statuses start as an empty array rather than null, so callers can iterate it
			// without a null check.
			TACStatuses = new System.String[0];
			libraryNFRs = new java.util.ArrayList();
			libraryDRMs = new java.util.ArrayList();
			profileClassificationCriteria = new java.util.ArrayList();
			// The numbers are initial capacities only. Each map still grows past them as needed.
			subscribedAssets = new java.util.HashMap(20);
			acquiredAssets = new java.util.HashMap(20);
			assetQueries = new java.util.HashMap(10);
			mbsQueries = new java.util.HashMap(10);
			displayAssets = new java.util.HashMap(20);
			mapAssetURNToID = new java.util.HashMap(20);
			assetTypeDefinitions = new java.util.ArrayList(10);
			assetTemplates = new java.util.ArrayList(10);
		}
		public virtual java.util.Map getSubscribedAssets()
		{
			// The live map is returned, not a copy, so callers' changes alter the model directly.
			return subscribedAssets;
		}
		public virtual java.util.Map getAcquiredAssets()
		{
			return acquiredAssets;
		}
		public virtual java.util.Map getStandardQueries()
		{
			return assetQueries;
		}
		public virtual java.util.Map getModelBasedQueries()
		{
			return mbsQueries;
		}
		public virtual java.util.Collection getLibraryNFRs()
		{
			return libraryNFRs;
		}
		public virtual java.util.Collection getLibraryDRMs()
		{
			return libraryDRMs;
		}
		public virtual System.String[] getQueryStatuses()
		{
			return TACStatuses;
		}
		public virtual com.selrorex.external.library.ClassifiedAssetTree getClassifiedAssetTree()
		{
			return classifiedAssetTree;
		}
		public virtual void setClassifiedAssetTree(com.selrorex.external.library.ClassifiedAssetTree tree)
		{
			this.classifiedAssetTree = tree;
			// The caches are rebuilt as soon as a tree is set. Passing null makes eviscerateTree
			// throw once it reads the tree's child nodes, after both caches have already been
			// cleared.
			eviscerateTree();
		}
		public virtual java.util.Collection getProfileClassificationCriteria()
		{
			return profileClassificationCriteria;
		}
		public virtual com.selrorex.external.library.Profile getActiveProjectProfile()
		{
			return activeProfile;
		}
		public virtual com.selrorex.external.library.User getActiveUser()
		{
			return activeUser;
		}
		public virtual java.util.Collection getAssetTypeDefinitions()
		{
			return assetTypeDefinitions;
		}
		public virtual java.util.Map getAssets()
		{
			return displayAssets;
		}
		public virtual java.util.Collection getAssetTemplates()
		{
			return assetTemplates;
		}
		/// <summary>
		/// Returns true if there are existing asset(s) with the indicated URN; false otherwise.
		/// 
		/// </summary>
		/// <param name="URN">- the urn identifier
		/// </param>
		/// <returns> true when an asset exists in my local cache with the identified URN, false otherwise
		/// </returns>
		public virtual bool hasAsset(System.String URN)
		{
			return displayAssets.containsKey(URN);
		}
		/// <summary>
		/// Finds if the query with the given name exists in the library model.
		/// 
		/// </summary>
		/// <param name="name">- given name of a query
		/// </param>
		/// <returns> true if a query with the name exist, false otherwise
		/// </returns>
		public virtual bool hasAssetQueryWithName(System.String name)
		{
			// Queries are keyed by URN, so a lookup by name must scan every value. Names are
			// compared ignoring case, so "Foo" matches "FOO".
			java.util.Iterator it = assetQueries.values().iterator();
			while (it.hasNext())
			{
				
				// Get the identifier
				com.selrorex.external.library.AssetQueryIdentifier identifier = (com.selrorex.external.library.AssetQueryIdentifier) it.next();
				
				// Compare names
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(identifier.getName(), name))
				{
					return true;
				}
			}
			
			return false;
		}
		/// <summary>
		/// Finds if the query with the given name exists in the library model.
		/// 
		/// </summary>
		/// <param name="name">- given name of a query
		/// </param>
		/// <returns> true if a query with the name exist, false otherwise
		/// </returns>
		public virtual bool hasModelBasedQueryWithName(System.String name)
		{
			java.util.Iterator it = mbsQueries.values().iterator();
			while (it.hasNext())
			{
				
				// Get the identifier
				com.selrorex.external.library.AssetQueryIdentifier identifier = (com.selrorex.external.library.AssetQueryIdentifier) it.next();
				
				// Compare names
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(identifier.getName(), name))
				{
					return true;
				}
			}
			
			return false;
		}
		public virtual void addModelBasedQuery(com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// Keyed by the identifier's URN. Adding another identifier with the same URN replaces
			// the earlier one.
			mbsQueries.put(identifier.getURN(), identifier);
		}
		public virtual void  removeModelBasedQuery(System.String URN)
		{
			mbsQueries.remove(URN);
		}
		public virtual void addStandardQuery(com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			assetQueries.put(identifier.getURN(), identifier);
		}
		public virtual void  removeStandardQuery(System.String URN)
		{
			assetQueries.remove(URN);
		}
		public virtual void addAcquiredAsset(com.selrorex.external.library.DisplayAsset asset)
		{
			// Keyed by the asset URN string. A repeated URN replaces the earlier asset.
			acquiredAssets.put(asset.getAssetURNString(), asset);
		}
		public virtual void  removeAcquiredAsset(System.String URN)
		{
			acquiredAssets.remove(URN);
		}
		public virtual void addSubscribedAsset(com.selrorex.external.library.DisplayAsset asset)
		{
			subscribedAssets.put(asset.getAssetURNString(), asset);
		}
		public virtual void  removeSubscribedAsset(System.String URN)
		{
			subscribedAssets.remove(URN);
		}
		/// <summary>  Adds a display asset to the library model.</summary>
		/// <param name="asset">- a DisplayAsset
		/// </param>
		public virtual void  addAsset(com.selrorex.external.library.DisplayAsset asset)
		{
			displayAssets.put(asset.getAssetURNString(), asset);
			// displayAssets and mapAssetURNToID are always updated together so that hasAsset and
			// getAssetIdByURN agree. The same URN replaces the earlier entry in both.
			mapAssetURNToID.put(asset.getAssetURNString(), asset.getAssetId());
		}
		public virtual void  removeAsset(System.String URN)
		{
			displayAssets.remove(URN);
			// Removes from both maps to keep them in step. An unknown URN is a no-op.
			mapAssetURNToID.remove(URN);
		}
		public virtual System.String getAssetIdByURN(System.String URN)
		{
			// Returns null when the URN is not cached.
			return (System.String) mapAssetURNToID.get(URN);
		}
		public virtual void  release()
		{
			// Empties every collection but keeps the same instances, so references handed out
			// earlier see the cleared state. activeProfile and activeUser are left unchanged.
			TACStatuses = new System.String[0];
			libraryNFRs.clear();
			libraryDRMs.clear();
			profileClassificationCriteria.clear();
			subscribedAssets.clear();
			acquiredAssets.clear();
			assetQueries.clear();
			mbsQueries.clear();
			displayAssets.clear();
			mapAssetURNToID.clear();
			// After release getClassifiedAssetTree returns null until a new tree is set.
			classifiedAssetTree = null;
			assetTypeDefinitions.clear();
			assetTemplates.clear();
		}
		/// <summary> Find the DisplayAsset with the given Id. A DisplayAsset is an immutable
		/// representation of an instance model Asset.  
		/// 
		/// </summary>
		/// <param name="id">- the assetId
		/// </param>
		/// <returns> DisplayAsset or null
		/// </returns>
		public virtual com.selrorex.external.library.DisplayAsset findDisplayAssetById(System.String id)
		{
			java.util.Collection col = getAssets().values();
			java.util.Iterator it = col.iterator();
			
			while (it.hasNext())
			{
				
				com.selrorex.external.library.DisplayAsset anAsset = (com.selrorex.external.library.DisplayAsset) it.next();
				
				// This is a linear scan over all cached assets, because the maps are keyed by URN
				// rather than by asset id. The first match in HashMap iteration order is returned,
				// so duplicate ids give no defined winner.
				if (com.ms.vjsharp.lang.StringImpl.equals(anAsset.getAssetId(), id))
				{
					return anAsset;
				}
			}
			return null;
		}
		/// <summary> Find the DisplayAsset with the given urn.
		/// 
		/// </summary>
		/// <param name="urn">- the String identifier
		/// </param>
		/// <returns> DisplayAsset or null
		/// </returns>
		public virtual com.selrorex.external.library.DisplayAsset findDisplayAssetByURN(System.String urn)
		{
            return (com.selrorex.external.library.DisplayAsset)displayAssets.get(urn);
        }
		
		/// <summary> Place the contents of the Classified Asset tree in a simple map of DisplayAssets
		/// keyed by URN Strings.  
		/// </summary>
		public virtual void  eviscerateTree()
		{
			
			// Get rid of the outstanding contents
			displayAssets.clear();
			// Both lookups are rebuilt from the tree, so assets added earlier through addAsset are
			// discarded. This also applies when the same tree is set again.
			mapAssetURNToID.clear();

            // Get this tree's children
            java.util.ArrayList classifiers = classifiedAssetTree.getChildNodes();

            // A tree with exactly one leaf child whose classifier name, actual value and display
            // value are all null is treated as an unclassified top-level node. Its assets are
            // copied straight into the caches and the general walk below is skipped.
            if (classifiers.size() == 1)
            {
                // Only one child node
                com.selrorex.external.library.ClassifierNode firstChild = (com.selrorex.external.library.ClassifierNode)classifiers.get(0);
                if (firstChild is com.selrorex.external.library.ClassifierLeafNode)
                {
                    // See if we have a leaf node
                    com.selrorex.external.library.ClassifierLeafNode leaf = (com.selrorex.external.library.ClassifierLeafNode)firstChild;
                    if (leaf.getClassifierName() == null && leaf.getClassifierActualValue() == null && leaf.getClassifierDisplayValue() == null)
                    {

                        // Home-free:  Got the "toplevel" classifier node
                        java.util.ArrayList assets = leaf.getDisplayAssets();
                        for (int i = 0; i < assets.size(); i++)
                        {

                            // For each of the assets, add their URN and asset in my local cache
                            com.selrorex.external.library.DisplayAsset dasset = (com.selrorex.external.library.DisplayAsset)assets.get(i);
                            System.String urn = dasset.getAssetURNString();
                            displayAssets.put(urn, dasset);
                            mapAssetURNToID.put(urn, dasset.getAssetId());
                        }

                        return;
                    }
                }
            }

			// Now, drill through each classifier node
			for (int i = 0; i < classifiers.size(); i++)
			{
				com.selrorex.external.library.ClassifierNode child = (com.selrorex.external.library.ClassifierNode) classifiers.get(i);
				// isLeaf decides the cast, so a node reporting false must be a
				// ClassifierIntermediateNode and one reporting true must be a ClassifierLeafNode.
				// Otherwise the cast throws.
				if (!child.isLeaf())
				{
					this.adaptIntermediateNode((com.selrorex.external.library.ClassifierIntermediateNode) child);
				}
				else
				{
					this.adaptLeafNode((com.selrorex.external.library.ClassifierLeafNode) child);
				}
			}
		}
		
		
		private void  adaptLeafNode(com.selrorex.external.library.ClassifierNode n)
		{
			com.selrorex.external.library.ClassifierLeafNode leaf = (com.selrorex.external.library.ClassifierLeafNode) n;
			// Get this leaf's assets
			java.util.ArrayList assets = leaf.getDisplayAssets();
			for (int i = 0; i < assets.size(); i++)
			{
				
				// For each of the assets, add their URN and asset in my local cache
				com.selrorex.external.library.DisplayAsset dasset = (com.selrorex.external.library.DisplayAsset) assets.get(i);
				// Keys are asset URNs, so an asset listed under several classifiers is stored
				// once. The last occurrence visited wins.
				displayAssets.put(dasset.getAssetURNString(), dasset);
				mapAssetURNToID.put(dasset.getAssetURNString(), dasset.getAssetId());
			}
		}
		
		
		private void  adaptIntermediateNode(com.selrorex.external.library.ClassifierIntermediateNode node)
		{
			
			// Get this tree's children
			java.util.ArrayList branches = node.getChildNodes();
			// An intermediate node with a null child list is treated as empty. The top-level list
			// in eviscerateTree has no such check.
			for (int i = 0; branches != null && i < branches.size(); i++)
			{
				com.selrorex.external.library.ClassifierNode child = (com.selrorex.external.library.ClassifierNode) branches.get(i);
				if (!child.isLeaf())
				{
					// Recursion depth equals the depth of the classification tree.
					this.adaptIntermediateNode((com.selrorex.external.library.ClassifierIntermediateNode) child);
				}
				else
				{
					this.adaptLeafNode((com.selrorex.external.library.ClassifierLeafNode) child);
				}
			}
		}
		
		public virtual bool isAssetsTemplatesRetrieved()
		{
			return !assetTemplates.isEmpty();
		}
		
		public virtual bool isAssetTypeDefinitionsRetrieved()
		{
			return !assetTypeDefinitions.isEmpty();
		}
		public DefaultLibraryModel()
		{
			// Every collection must exist before any accessor or release is called, since none of
			// them check for null.
			InitBlock();
		}
		/// <returns> A new object that is a copy of this instance
		/// </returns>
		/// <exception cref="java.lang.CloneNotSupportedException">Clone Not Supported Exception
		/// </exception>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new System.Object MemberwiseClone()
		{
			// The clone is shallow, so the copy shares every collection with this instance.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// </summary>
		/// <returns> String represenation of the object
		/// </returns>
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		public System.String[] TACStatuses;
		public java.util.ArrayList libraryNFRs;
		public java.util.ArrayList libraryDRMs;
		public java.util.ArrayList profileClassificationCriteria;
		public java.util.HashMap subscribedAssets;
		public java.util.HashMap acquiredAssets;
		public java.util.HashMap assetQueries;
		public java.util.HashMap mbsQueries;
		public java.util.HashMap displayAssets;
		public java.util.HashMap mapAssetURNToID;
		public com.selrorex.external.library.ClassifiedAssetTree classifiedAssetTree;
		public java.util.ArrayList assetTypeDefinitions;
		public java.util.ArrayList assetTemplates;
		public com.selrorex.external.library.Profile activeProfile;
		public com.selrorex.external.library.User activeUser;
	}
}
