/*
 * Exposes the write operations of an asset source by forwarding each call to the API object
 * returned by the inherited getAssetSourceClientAPI(). These cover artifacts, locks, check-in and
 * check-out, adding, updating and removing assets, and change and validation queries. Every method
 * puts the inherited iv_assetSourceId first in the argument list, so callers name only assets,
 * artifacts and users, and one client always targets the source it was built with. The class keeps
 * no state of its own: the constructors only hand the id and optional properties to the base
 * class. There is no try or catch, so results and exceptions from the API reach the caller as they
 * are.
 */
#region Namespace Inclusions
using System;
using java.util;
using com.selrorex.common;
using com.selrorex.common.logging;
#endregion


namespace com.selrorex.external.assetsource
{
	// CLASS: WriteableAssetSourceClient - C# wrapper class
	[Serializable()]
    [com.ms.vjsharp.cor.JavaInterfaces("2;com/selrorex/external/assetsource/IWriteableAssetSource;java/io/Serializable;")]
	public class WriteableAssetSourceClient : com.selrorex.external.assetsource.AssetSourceClient, com.selrorex.external.assetsource.IWriteableAssetSource, java.io.Serializable
	{
		#region Constructors and Destructors
        /// <summary>
        /// Passes the id straight to the base class; every forwarded call below reads
        /// iv_assetSourceId from there.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        public WriteableAssetSourceClient(string assetSourceId)
            : base(assetSourceId)
        {
        }
        /// <summary>
        /// Same as the one-argument form, but also hands a java.util.Properties set to the base
        /// constructor; nothing in this class reads those properties.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        public WriteableAssetSourceClient(string assetSourceId, java.util.Properties properties)
            : base(assetSourceId, properties)
        {
        }
		#endregion Constructors and Destructors

		#region Implemented Interfaces

		#region IWriteableAssetSource
		public virtual void removeArtifact(String assetId, String artifactId)
		{
			// Removal is delegated entirely; this class makes no check that the asset or artifact
			// exists.
			getAssetSourceClientAPI().removeArtifact(iv_assetSourceId, assetId, artifactId);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		public virtual com.selrorex.external.assetsource.ArtifactOutputStream addArtifact(string assetId, string artifactId, com.selrorex.common.ContentType contentType, String fileName)
		{
			// Passes this client itself as the final argument, after the source id, and returns
			// the API's ArtifactOutputStream untouched.
			return getAssetSourceClientAPI().addArtifact(iv_assetSourceId, assetId, artifactId, contentType, fileName, this);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        public virtual com.selrorex.external.assetsource.ArtifactOutputStream updateArtifact(string assetId, string artifactId, com.selrorex.common.ContentType contentType, String fileName)
		{
			// Mirrors addArtifact, including passing this client, but declares NotFoundException
			// where addArtifact declares DuplicateException.
			return getAssetSourceClientAPI().updateArtifact(iv_assetSourceId, assetId, artifactId, contentType, fileName, this);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;")]
        public virtual void lockAsset(String assetId, String userId)
		{
			// The declared exceptions can only come from the API call, because this method adds no
			// checks of its own.
			getAssetSourceClientAPI().lockAsset(iv_assetSourceId, assetId, userId);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/NotFoundException;")]
        public virtual void transferLock(String assetId, String sourceUserId, String targetUserId)
		{
			// Both user ids go through in source-then-target order, so swapping the arguments
			// reverses the direction of the transfer.
			getAssetSourceClientAPI().transferLock(iv_assetSourceId, assetId, sourceUserId, targetUserId);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("4;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
        public virtual void checkinAsset(String asset, String userId, String note)
		{
			// The parameter named asset fills the asset-id slot of the API call, the same slot
			// that assetId fills in the other methods.
			getAssetSourceClientAPI().checkinAsset(iv_assetSourceId, asset, userId, note);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("4;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/DuplicateException;")]
		public virtual void checkinAssetPublishReady(String asset, String userId, String changeNote, String publishTemplate, String publishNote)
		{
			// Carries two separate notes: changeNote, then publishTemplate, then publishNote. All
			// are Strings, so passing them in the wrong order still compiles.
			getAssetSourceClientAPI().checkinAssetPublishReady(iv_assetSourceId, asset, userId, changeNote, publishTemplate, publishNote);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/NotFoundException;")]
        public virtual void unlockAsset(String assetId, String userId)
		{
			getAssetSourceClientAPI().unlockAsset(iv_assetSourceId, assetId, userId);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;")]
        public virtual System.String checkOutAsset(String assetId, String userId)
		{
			// Returns whatever String the API produces for the checkout; this class does not
			// interpret it.
			return getAssetSourceClientAPI().checkOutAsset(iv_assetSourceId, assetId, userId);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
        public virtual void addAsset(String asset, String userId, String note, bool lockAsset)
		{
			// The bool lockAsset is forwarded as is; it shares its name with the lockAsset method
			// but is only a parameter here.
			getAssetSourceClientAPI().addAsset(iv_assetSourceId, asset, userId, note, lockAsset);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetLockingException;")]
        public virtual void markPublishReady(String assetId, String publishTemplate, String userId, String publishNote)
		{
			// Here publishTemplate comes before userId, while checkinAssetPublishReady puts userId
			// first; callers must follow each signature.
			getAssetSourceClientAPI().markPublishReady(iv_assetSourceId, assetId, publishTemplate, userId, publishNote);
		}		
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/assetsource/AssetLockingException;")]
        public virtual void removeAsset(String assetId, String userId, String note)
		{
			getAssetSourceClientAPI().removeAsset(iv_assetSourceId, assetId, userId, note);
		}		
		public virtual java.util.List getChanges(String assetId, com.selrorex.common.LLDate time)
		{
			// The LLDate is forwarded unconverted, and the list returned is the API's own.
			return getAssetSourceClientAPI().getChanges(iv_assetSourceId, assetId, time);
		}
		public virtual java.util.Collection getAssetsLockedBy(String userId)
		{
			return getAssetSourceClientAPI().getAssetsLockedBy(iv_assetSourceId, userId);
		}
		public virtual java.util.Collection getAssetsChangedBy(String userId)
		{
			return getAssetSourceClientAPI().getAssetsChangedBy(iv_assetSourceId, userId);
		}
		public virtual java.util.Collection validateArtifactsForAsset(String asset)
		{
			// Takes the same asset argument as validateArtifacts but declares no exceptions, while
			// validateArtifacts declares NotFoundException.
			return getAssetSourceClientAPI().validateArtifactsForAsset(iv_assetSourceId, asset);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        public virtual java.util.Collection validateArtifacts(String assetId)
		{
			return getAssetSourceClientAPI().validateArtifacts(iv_assetSourceId, assetId);
		}
		public virtual void copyArtifacts(String sourceAssetId, String targetAssetId)
		{
			// The first id is the source and the second the target. Only one source id is sent, so
			// both assets are looked up in this client's asset source.
			getAssetSourceClientAPI().copyArtifacts(iv_assetSourceId, sourceAssetId, targetAssetId);
		}
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;")]
		public virtual void updateAsset(String asset, String userId, String note)
		{
			getAssetSourceClientAPI().updateAsset(iv_assetSourceId, asset, userId, note);
		}		
		public virtual java.util.Collection getAssetsCompletedBy(String completingUserId)
		{
			return getAssetSourceClientAPI().getAssetsCompletedBy(iv_assetSourceId, completingUserId);
		}	
		public virtual bool validateRelationship(String sourceAssetId, String targetAssetId, String relationshipName)
		{
			// Returns the API's bool directly; the relationship is identified only by its name
			// string.
			return getAssetSourceClientAPI().validateRelationship(iv_assetSourceId, sourceAssetId, targetAssetId, relationshipName);
		}
		#endregion IWriteableAssetSource		

		#endregion Implemented Interfaces

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		private static Logger logger = Logger.getLogger(typeof(com.selrorex.external.assetsource.WriteableAssetSourceClient).FullName);

		#endregion Constants
	}
}
