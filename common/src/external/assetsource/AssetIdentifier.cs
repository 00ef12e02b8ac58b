/*
 * Serializable value object that holds an asset's name, version, id, state, lock holder,
 * description, type, completing user and last-modified time. The time is kept as a long in
 * milliseconds, with -1 meaning unset. The getter turns any value above 0 into a Date and anything
 * else into null. Equals compares every string field but not the time. The hash uses only the id,
 * so objects that are equal under Equals always share a hash.
 */
using System;
namespace com.selrorex.external.assetsource
{
	
	/**
	* AssetIdentifier identifies an Asset.
	*/
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetIdentifier : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		
		/// <summary>
		/// The fields are public, so code can change them directly without going through the
		/// setters.
		/// </summary>
		public System.String iv_assetName;
		public System.String iv_assetVersion;
		public System.String iv_assetId;
		public System.String iv_assetState;
		public System.String iv_lockedBy;
		public System.String iv_description;
		public System.String iv_assetType;
		public System.String iv_completingUser;
		/// <summary>
		/// Holds milliseconds as returned by java.util.Date.getTime. Both the null-Date paths and
		/// initFields store -1 here.
		/// </summary>
		public long iv_lastModifiedTime;
		
		/// <summary>
		/// Serialization uses this to check stream compatibility; changing it stops older
		/// serialized instances from being read.
		/// </summary>
		private const long serialVersionUID = 1893052105358853373L;
		
		/// <summary>
		/// Leaves every string field null and the time at -1.
		/// </summary>
		public AssetIdentifier():base()
		{
			this.initFields();
		}
		
		public virtual System.String getAssetName()
		{
			return iv_assetName;
		}
		
		public virtual System.String getAssetVersion()
		{
			return iv_assetVersion;
		}
		
		public virtual System.String getAssetId()
		{
			return iv_assetId;
		}
		
		public virtual java.util.Date getLastModifiedTime()
		{
			// Values of 0 and -1 both return null, so a Date at exactly the epoch does not survive
			// a set followed by a get.
			return (iv_lastModifiedTime > 0)?new java.util.Date(iv_lastModifiedTime):null;
		}
		
		/// <summary>
		/// A null Date stores -1 and does not leave the old value in place.
		/// </summary>
		public virtual void  setLastModifiedTime(java.util.Date lastModifiedTime)
		{
			if (lastModifiedTime != null)
				iv_lastModifiedTime = lastModifiedTime.getTime();
			else
				iv_lastModifiedTime = - 1L;
		}
		
		/** Create a new instance of this class.
		* @param assetName asset name
		* @param assetVersion asset version
		* @param assetId asset ID
		*/
		public AssetIdentifier(System.String assetName, System.String assetVersion, System.String assetId):base()
		{
			// initFields has already set the time to -1, and this constructor does not change it.
			this.initFields();
			iv_assetName = assetName;
			iv_assetVersion = assetVersion;
			iv_assetId = assetId;
			// lockedBy and description are not assigned here and stay at their default of null.
			iv_assetState = null;
			iv_assetType = null;
			iv_completingUser = null;
		}
		/** Create a new instance of this class.
		* @param assetName asset name
		* @param assetVersion asset version
		* @param assetId asset ID
		* @param assetState state of the asset
		* @param description  description of asset
		*/
		public AssetIdentifier(System.String assetName, System.String assetVersion, System.String assetId, System.String assetState, System.String lockedBy, System.String description):base()
		{
			this.initFields();
			iv_assetName = assetName;
			iv_assetVersion = assetVersion;
			iv_assetId = assetId;
			iv_assetState = assetState;
			iv_lockedBy = lockedBy;
			iv_description = description;
			iv_assetType = null;
			iv_completingUser = null;
		}
		
		/** Create a new instance of this class.
		* @param assetName asset name
		* @param assetVersion asset version
		* @param assetId asset ID
		* @param assetState state of the asset
		* @param lockedBy current locker or user
		* @param description  description of asset
		* @param type  asset type
		*/
		public AssetIdentifier(System.String assetName, System.String assetVersion, System.String assetId, System.String assetState, System.String lockedBy, System.String description, System.String type, System.String completingUser, java.util.Date lastModifiedTime):base()
		{
			// If lastModifiedTime is null, the time is stored as -1, the same value initFields
			// sets.
			this.initFields();
			iv_assetName = assetName;
			iv_assetVersion = assetVersion;
			iv_assetId = assetId;
			iv_assetState = assetState;
			iv_lockedBy = lockedBy;
			iv_description = description;
			iv_assetType = type;
			iv_completingUser = completingUser;
			if (lastModifiedTime != null)
				iv_lastModifiedTime = lastModifiedTime.getTime();
			else
				iv_lastModifiedTime = - 1L;
		}
		
		public override bool Equals(System.Object obj)
		{
			// This also returns false for null, because the is test fails on null.
			if ((obj is AssetIdentifier) == false)
				return false;
			
			AssetIdentifier test = (AssetIdentifier) obj;
			// The id is compared with StringImpl.equals and the other fields with Helper.equal.
			// iv_lastModifiedTime is left out, so two identifiers that differ only in time are
			// equal.
			return (com.ms.vjsharp.lang.StringImpl.equals(iv_assetId, test.getAssetId()) && com.selrorex.common.Helper.equal(iv_assetName, test.getAssetName()) && com.selrorex.common.Helper.equal(iv_assetVersion, test.getAssetVersion()) && com.selrorex.common.Helper.equal(iv_assetState, test.getAssetState()) && com.selrorex.common.Helper.equal(iv_lockedBy, test.getLockedBy()) && com.selrorex.common.Helper.equal(iv_description, test.getAssetDescription()) && com.selrorex.common.Helper.equal(iv_assetType, test.getAssetType()) && com.selrorex.common.Helper.equal(iv_completingUser, test.getCompletingUser()));
		}
		
		public override int GetHashCode()
		{
			// The hash depends only on the id, so calling setAssetId on an object already stored
			// in a hash-based collection changes the bucket it belongs in.
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_assetId);
		}
		
		public  override System.String ToString()
		{
			// The last-modified time is not included in this text.
			return new java.lang.StringBuffer().append("AssetIdentifier:\n" + "Asset Name = ").append(iv_assetName).append("\nAsset Version = ").append(iv_assetVersion).append("\nAsset Id = ").append(iv_assetId).append("\nAsset State = ").append(iv_assetState).append("\nLocked by = ").append(iv_lockedBy).append("\nDescription = ").append(iv_description).append("\nType = ").append(iv_assetType).append("\nCompletingUser = ").append(iv_completingUser).ToString();
		}
		
		public virtual System.String getAssetState()
		{
			return iv_assetState;
		}
		
		public virtual System.String getAssetType()
		{
			return iv_assetType;
		}
		
		public virtual System.String getLockedBy()
		{
			return iv_lockedBy;
		}
		
		public virtual System.String getAssetDescription()
		{
			return iv_description;
		}
		
		public virtual void  setAssetDescription(System.String desc)
		{
			iv_description = desc;
		}
		
		public virtual void  setAssetId(System.String newIv_assetId)
		{
			iv_assetId = newIv_assetId;
		}
		
		public virtual void  setAssetName(System.String newIv_assetName)
		{
			iv_assetName = newIv_assetName;
		}
		
		public virtual void  setAssetVersion(System.String newIv_assetVersion)
		{
			iv_assetVersion = newIv_assetVersion;
		}
		
		public virtual void  setAssetState(System.String newIv_assetState)
		{
			iv_assetState = newIv_assetState;
		}
		
		public virtual void  setAssetType(System.String newIv_assetType)
		{
			iv_assetType = newIv_assetType;
		}
		
		public virtual void  setLockedBy(System.String newIv_lockedBy)
		{
			iv_lockedBy = newIv_lockedBy;
		}
		
		public virtual System.String getCompletingUser()
		{
			return iv_completingUser;
		}
		
		public virtual void  setCompletingUser(System.String completingUser)
		{
			iv_completingUser = completingUser;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
		private void  initFields()
		{
			// Runs first in every constructor, so the time starts at -1 unless a constructor later
			// overwrites it.
			iv_lastModifiedTime = - 1L;
		}
		/// <summary>
		/// The caller gets the shallow copy from base.MemberwiseClone, so the copy shares its
		/// string references with the original.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
