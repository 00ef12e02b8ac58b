/*
 * Declares a facade addressed by source id. Most members take an assetSourceId first and otherwise
 * match the same-named member of IAssetSource or IWriteableAssetSource, with the same exceptions
 * declared in JavaThrownExceptions, so a change to one list should be mirrored in the other. In
 * every such attribute here, the leading number equals the count of exception classes that follow
 * it. getAssetSource has no same-named counterpart, and three members also take the source object
 * itself.
 */
using System;
using com.ms.vjsharp.cor;
using com.selrorex.common;
using java.util;

namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// Interface IAssetSourceClientAPI. </summary>
	[JavaInterface]
	public interface IAssetSourceClientAPI
	{
        // this file shouldn't contain anything that doesn't match with IAssetSource.  IAssetSourceClientAPI
        // is a superset of IAssetSource

        java.util.Collection getArtifactInfos(System.String assetSourceId, System.String assetId);

        /// <summary>
        /// Returns a single ArtifactInfo, where getArtifactInfos above returns a Collection for the
        /// same source and asset.
        /// </summary>
        ArtifactInfo getArtifactInfo(System.String assetSourceId, System.String assetId, System.String artifactId);

        /// <summary>
        /// Returns the asset as a String, the same type that checkinAsset, addAsset, updateAsset
        /// and validateArtifactsForAsset take in their asset parameter.
        /// </summary>
        System.String getAsset(System.String assetSourceId, System.String assetId);

        AssetIdentifier getAssetIdentifier(System.String assetSourceId, System.String id);
        /// <summary>
        /// Only this getAssets overload declares NotFoundException. states is an array, so one call
        /// can pass several state names.
        /// </summary>
        [JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        java.util.Collection getAssets(System.String assetSourceId, System.String assetStereotypeName, System.String[] states, System.String searchString);

        /// <summary>
        /// This overload differs from the one above by arity: three strings here, against four
        /// arguments including an array there.
        /// </summary>
        java.util.Collection getAssets(System.String assetSourceId, System.String assetName, System.String assetVersion);

        java.util.Collection getAssetsByType(System.String assetSourceId, System.String assetTypeDefinitionName, System.String[] states);

        /// <summary>
        /// addArtifact and updateArtifact take the same parameters, including the
        /// IWriteableAssetSource to write into, and both return an ArtifactOutputStream. They
        /// differ only in the exception declared: DuplicateException here and NotFoundException
        /// below.
        /// </summary>
        [JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
        ArtifactOutputStream addArtifact(System.String assetSourceId, System.String assetId, System.String artifactId, com.selrorex.common.ContentType contentType, System.String fileName, IWriteableAssetSource assetSource);

        [JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        ArtifactOutputStream updateArtifact(System.String assetSourceId, System.String assetId, System.String artifactId, com.selrorex.common.ContentType contentType, System.String fileName, IWriteableAssetSource assetSource);

        /// <summary>
        /// Declares locking, state and not-found exceptions. checkOutAsset below declares the same
        /// three but returns a String.
        /// </summary>
        [JavaThrownExceptions("3;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;")]
        void lockAsset(System.String assetSourceId, System.String assetId, System.String userId);


        /// <summary>
        /// Takes the asset as a String rather than an id. It declares all four exceptions, adding
        /// DuplicateException to the three that lockAsset declares.
        /// </summary>
        [JavaThrownExceptions("4;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
        void checkinAsset(System.String assetSourceId, System.String asset, System.String userId, System.String note);

        [JavaThrownExceptions("3;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;")]
        System.String checkOutAsset(System.String assetSourceId, System.String assetId, System.String userId);

        /// <summary>
        /// lockAsset is a System.Boolean flag, and only DuplicateException is declared.
        /// </summary>
        [JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
        void addAsset(System.String assetSourceId, System.String asset, System.String userId, System.String note, System.Boolean lockAsset);
        /// <summary>
        /// Combines checkinAsset's arguments with markPublishReady's publishTemplate and
        /// publishNote, using changeNote for the check-in note. It declares the same four
        /// exceptions as checkinAsset.
        /// </summary>
        [JavaThrownExceptions("4;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
        void checkinAssetPublishReady(System.String assetSourceId, System.String asset, System.String userId, System.String changeNote, System.String publishTemplate, System.String publishNote);

        /// <summary>
        /// Declares state and locking exceptions but not NotFoundException, unlike lockAsset and
        /// unlockAsset.
        /// </summary>
        [JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/assetsource/AssetLockingException;")]
        void removeAsset(System.String assetSourceId, System.String assetId, System.String userId, System.String note);

        java.util.Collection getAssetsLockedBy(System.String assetSourceId, System.String userId);

        java.util.Collection getAssetsChangedBy(System.String assetSourceId, System.String userId);

        AssetSourceIdentifier getAssetSource(System.String assetSourceId);
        /// <summary>
        /// Returns a java.util.List, which keeps an order, rather than a Collection. time is an
        /// LLDate.
        /// </summary>
        java.util.List getChanges(System.String assetSourceId, System.String assetId, LLDate time);
        /// <summary>
        /// Declares NotFoundException and AssetLockingException but not AssetStateException, unlike
        /// the check-in members.
        /// </summary>
        [JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetLockingException;")]
        void markPublishReady(System.String assetSourceId, System.String assetID, System.String publishTemplate, System.String userId, System.String publishNote);


        /// <summary>
        /// Declares no exceptions, whereas removeAsset declares two.
        /// </summary>
        void removeArtifact(System.String assetSourceId, System.String assetId, System.String artifactId);

        [JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/NotFoundException;")]
        void unlockAsset(System.String assetSourceId, System.String assetId, System.String userId);

        /// <summary>
        /// Takes a source and a target user id and declares the same two exceptions as unlockAsset.
        /// </summary>
        [JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/NotFoundException;")]
        void transferLock(System.String assetSourceId, System.String assetId, System.String sourceUserId, System.String targetUserId);

        /// <summary>
        /// This form takes an asset String and declares nothing. validateArtifacts below takes an
        /// assetId and declares NotFoundException, and both return a Collection.
        /// </summary>
        java.util.Collection validateArtifactsForAsset(System.String assetSourceId, System.String asset);

        [JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        java.util.Collection validateArtifacts(System.String assetSourceId, System.String assetId);

        void copyArtifacts(System.String assetSourceId, System.String sourceAssetId, System.String targetAssetId);

        /// <summary>
        /// Takes the IAssetSource to read from as well as its id, just as addArtifact and
        /// updateArtifact take a writable source.
        /// </summary>
        ArtifactInputStream getArtifact(System.String assetSourceId, System.String assetId, System.String artifactId, IAssetSource assetSource);

        [JavaThrownExceptions("3;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;")]
        void updateAsset(System.String assetSourceId, System.String asset, System.String userId, System.String note);
        java.util.Collection getAssetsCompletedBy(System.String assetSourceId, System.String completingUserId);

        /// <summary>
        /// Returns an int of the same type that removeExternalListener takes as listenerId, so the
        /// caller keeps it to remove the listener later.
        /// </summary>
        int registerExternalListener(System.String assetSourceId, java.util.Properties properties);
        void removeExternalListener(System.String assetSourceId, int listenerId);
        java.util.Collection getCompleteAssets(System.String assetSourceId);
        java.util.Collection getIncompleteAssets(System.String assetSourceId);
        /// <summary>
        /// string here is the same type as the System.String used elsewhere. It returns a plain
        /// bool and declares no exceptions.
        /// </summary>
        bool validateRelationship(string assetSourceId, string sourceAssetId, string targetAssetId, string relationshipName);
    }
    }
