/*
 * Extends IAssetSource with write members. Each one takes the arguments of the
 * IAssetSourceClientAPI member of the same name, minus the leading assetSourceId and, for the
 * artifact streams, minus the source object. The JavaThrownExceptions lists match that interface
 * member by member.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// Interface IWriteableAssetSource. </summary>
	[JavaInterfaces("1;com/selrorex/external/assetsource/IAssetSource;")]
	[JavaInterface]
	public interface IWriteableAssetSource : IAssetSource
	{

		/// <summary>
		/// addArtifact and updateArtifact share parameters and both return an ArtifactOutputStream.
		/// addArtifact declares DuplicateException and updateArtifact declares NotFoundException.
		/// </summary>
		[JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		ArtifactOutputStream addArtifact(System.String assetId, System.String artifactId, com.selrorex.common.ContentType contentType, System.String fileName);

		[JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		ArtifactOutputStream updateArtifact(System.String assetId, System.String artifactId, com.selrorex.common.ContentType contentType, System.String fileName);

		[JavaThrownExceptions("3;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;")]
		void  lockAsset(System.String assetId, System.String userId);

		/// <summary>
		/// Takes the asset as a String, not an id, and declares all four exceptions.
		/// </summary>
		[JavaThrownExceptions("4;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		void  checkinAsset(System.String asset, System.String userId, System.String note);

		/// <summary>
		/// Adds publishTemplate and publishNote to the check-in arguments and declares the same
		/// four exceptions as checkinAsset.
		/// </summary>
		[JavaThrownExceptions("4;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		void  checkinAssetPublishReady(System.String asset, System.String userId, System.String changeNote, System.String publishTemplate, System.String publishNote);

		[JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/NotFoundException;")]
		void  unlockAsset(System.String assetId, System.String userId);

		java.util.Collection getAssetsLockedBy(System.String userId);

		java.util.Collection getAssetsChangedBy(System.String userId);

		/// <summary>
		/// Returns a String and declares the same three exceptions as lockAsset.
		/// </summary>
		[JavaThrownExceptions("3;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/NotFoundException;")]
		System.String checkOutAsset(System.String assetId, System.String userId);

		/// <summary>
		/// lockAsset is a System.Boolean flag, and only DuplicateException is declared.
		/// </summary>
		[JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		void  addAsset(System.String asset, System.String userId, System.String note, System.Boolean lockAsset);

		/// <summary>
		/// Declares state and locking exceptions but not NotFoundException.
		/// </summary>
		[JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetStateException;com/selrorex/external/assetsource/AssetLockingException;")]
		void  removeAsset(System.String assetId, System.String userId, System.String note);

		/// <summary>
		/// Returns an ordered java.util.List, keyed by an LLDate time.
		/// </summary>
		java.util.List getChanges(System.String assetId, com.selrorex.common.LLDate time);

		/// <summary>
		/// Declares NotFoundException and AssetLockingException but not AssetStateException.
		/// </summary>
		[JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetLockingException;")]
		void  markPublishReady(System.String assetId, System.String publishTemplate, System.String userId, System.String publishNote);

		void  removeArtifact(System.String assetId, System.String artifactId);

		[JavaThrownExceptions("2;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/NotFoundException;")]
		void  transferLock(System.String assetId, System.String sourceUserId, System.String targetUserId);

		/// <summary>
		/// This form takes an asset String and declares nothing. validateArtifacts takes an assetId
		/// and declares NotFoundException.
		/// </summary>
		java.util.Collection validateArtifactsForAsset(System.String asset);

		[JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection validateArtifacts(System.String assetId);

		void  copyArtifacts(System.String sourceAssetId, System.String targetAssetId);

		[JavaThrownExceptions("3;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;")]
		void  updateAsset(System.String asset, System.String userId, System.String note);

		java.util.Collection getAssetsCompletedBy(System.String completingUserId);

		/// <summary>
		/// Returns a plain bool and declares no exceptions.
		/// </summary>
		bool validateRelationship(System.String sourceAssetId, System.String targetAssetId, System.String relationshipName);
	}

	public static class IWriteableAssetSource_Fields
	{
		/// <summary>
		/// Has no initializer, so it holds null until something assigns it.
		/// </summary>
		public static System.String COPYRIGHT;
	}
}
