/*
 * Gives LDO_Connect writable access to the fields inherited from DefaultLibraryModel. Each
 * collection or map setter clears the inherited object and refills it through CollectionsUtil, so
 * the field keeps pointing at the same object. The profile, user and query-status setters instead
 * store the reference they are given. Calling a collection setter again replaces the earlier
 * contents instead of merging with them.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.util;
using com.selrorex.external.library;
using Util = com.selrorex.logidex.plugins.utility.CollectionsUtil;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LibraryModel : com.selrorex.logidex.plugins.core.impl.DefaultLibraryModel
	{
		public virtual void  setActiveProjectProfile(com.selrorex.external.library.Profile profile)
		{
			activeProfile = profile;
		}
		
		public virtual void  setActiveUser(com.selrorex.external.library.User activeUser)
		{
			this.activeUser = activeUser;
		}
		
		public virtual void  setSubscribedAssets(Map map)
		{
			// Clearing first drops keys that the new map lacks; for example, old keys a and b with
			// a new map of b and c leave b and c.
			subscribedAssets.clear();
			Util.putAll(subscribedAssets, map);
		}
		
		public virtual void  setAcquiredAssets(Map map)
		{
			acquiredAssets.clear();
			Util.putAll(acquiredAssets, map);
		}
		
		public virtual void  setStandardQueries(Map map)
		{
			assetQueries.clear();
			Util.putAll(assetQueries, map);
		}
		
		public virtual void  setModelBasedQueries(Map map)
		{
			mbsQueries.clear();
			Util.putAll(mbsQueries, map);
		}
		
		public virtual void  setLibraryNFRs(java.util.Collection collection)
		{
			// Cleared first, so the collection ends up holding only the entries just given.
			libraryNFRs.clear();
			Util.addAll(libraryNFRs, collection);
		}
		
		public virtual void  setLibraryDRMs(java.util.Collection collection)
		{
			libraryDRMs.clear();
			Util.addAll(libraryDRMs, collection);
		}
		
		public virtual void  setQueryStatuses(System.String[] statuses)
		{
			// The array reference itself is kept, so later changes to the caller's array show
			// through the model.
			TACStatuses = statuses;
		}
		
		public virtual void  setProfileClassificationCriteria(java.util.Collection collection)
		{
			profileClassificationCriteria.clear();
			Util.addAll(profileClassificationCriteria, collection);
		}
		
		public virtual void  setAssetTypeDefinitions(java.util.Collection collection)
		{
			// Cleared and refilled in the same way as the other collection setters.
			assetTypeDefinitions.clear();
			Util.addAll(assetTypeDefinitions, collection);
		}
		
		public virtual void  setAssetTemplates(java.util.Collection collection)
		{
			assetTemplates.clear();
			Util.addAll(assetTemplates, collection);
		}
	}
}
