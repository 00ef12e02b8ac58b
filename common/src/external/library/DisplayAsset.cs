/*
 * Describes an asset shown inside a classifier leaf: a URN string, name, version, description,
 * source name and id. Identity rests on the URN alone, since Equals and GetHashCode both read only
 * that field. Two objects with the same URN but different names therefore count as the same asset
 * in lists and hash collections. Each constructor runs initFields first, then fills either the
 * name, version and URN or all six fields.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class DisplayAsset : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		/// <summary>
		/// The only field read by Equals and GetHashCode. Changing it after the object is placed in
		/// a hashed collection changes its hash.
		/// </summary>
		public String iv_assetURNString;
		public String iv_assetName;
		public String iv_assetVersion;
		public String iv_assetDescription;
		public String iv_assetSourceName;
		public String iv_assetId;

		public virtual System.String getAssetName()
		{
			return iv_assetName;
		}

		public virtual System.String getAssetDescription()
		{
			return iv_assetDescription;
		}

		public virtual System.String getAssetSourceName()
		{
			return iv_assetSourceName;
		}

		public virtual System.String getAssetVersion()
		{
			return iv_assetVersion;
		}

		public virtual System.String getAssetURNString()
		{
			return iv_assetURNString;
		}

		public virtual System.String getAssetId()
		{
			return iv_assetId;
		}

		public virtual void  setAssetURNString(System.String assetURNString)
		{
			iv_assetURNString = assetURNString;
		}

		public virtual void  setAssetName(System.String assetName)
		{
			iv_assetName = assetName;
		}

		public virtual void  setAssetVersion(System.String assetVersion)
		{
			iv_assetVersion = assetVersion;
		}

		public virtual void  setAssetSourceName(System.String assetSourceName)
		{
			iv_assetSourceName = assetSourceName;
		}

		public virtual void  setAssetId(System.String assetId)
		{
			iv_assetId = assetId;
		}

		public virtual void  setAssetDescription(System.String description)
		{
			iv_assetDescription = description;
		}

		public override bool Equals(System.Object other)
		{
			if (!(other is DisplayAsset))
			{
				return false;
			}
			DisplayAsset otherAsset = (DisplayAsset) other;
			// All other fields are ignored, so equal objects share a URN and therefore share the
			// hash from GetHashCode.
			return com.ms.vjsharp.lang.StringImpl.equals(iv_assetURNString, otherAsset.getAssetURNString());
		}

		public DisplayAsset()
		{
			DisplayAsset self = this;
			self.initFields();
		}

		/// <summary>
		/// Leaves the source name and description at "" and the id at null, as set by initFields.
		/// </summary>
		public DisplayAsset(System.String assetName, System.String assetVersion, System.String assetURNString)
		{
			DisplayAsset self = this;
			self.initFields();
			iv_assetName = assetName;
			iv_assetVersion = assetVersion;
			iv_assetURNString = assetURNString;
		}

		public DisplayAsset(System.String assetName, System.String assetVersion, System.String assetURNString, System.String assetSourceName, System.String assetId, System.String assetDescription)
		{
			DisplayAsset self = this;
			self.initFields();
			iv_assetName = assetName;
			iv_assetVersion = assetVersion;
			iv_assetURNString = assetURNString;
			iv_assetSourceName = assetSourceName;
			iv_assetId = assetId;
			iv_assetDescription = assetDescription;
		}

		public override int GetHashCode()
		{
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_assetURNString);
		}

		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			iv_assetURNString = null;
			iv_assetName = null;
			iv_assetVersion = null;
			// The description and source name default to empty strings; the other four fields
			// default to null.
			iv_assetDescription = "";
			iv_assetSourceName = "";
			iv_assetId = null;
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The result of this call is discarded; the returned copy is the shallow one from
			// base.MemberwiseClone.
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
