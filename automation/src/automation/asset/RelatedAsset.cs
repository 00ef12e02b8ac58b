/*
 * Wraps a metadata related-asset entry and caches its asset name, version, id and relationship
 * name in fields when constructed. Getters return these cached values. Each setter passes the
 * value to the wrapped entry first and updates the cache only if that succeeds; a
 * MetadataValueNotAllowedException becomes an InvalidValueException, and success is logged at
 * INFO.
 */
using System;

namespace com.selrorex.automation.asset
{
	public class RelatedAsset
	{
		public String PREDECESSOR_NAME;
		public String PREREQUISITE_NAME;

		[com.ms.vjsharp.cor.JavaFlags(24)]
		public static System.String COPYRIGHT;
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String thisClassName;
		private System.String iv_name;
		private System.String iv_version;
		private System.String iv_id;
		private System.String iv_relatedAssetName;
		private System.String iv_relationshipName;
		/// <summary>
		/// Public, so a change made directly on this entry does not reach the cached fields, and
		/// the getters keep returning the old values.
		/// </summary>
		public com.selrorex.common.metadata.asset.RelatedAsset iv_relatedAsset;
		private static com.selrorex.common.logging.Logger logger;

		/// <summary>
		/// The relationship name is read from the entry's getName and the asset name from
		/// getAssetName; a null argument throws at the first of these calls.
		/// </summary>
		public RelatedAsset(com.selrorex.common.metadata.asset.RelatedAsset relatedAsset)
		{
			InitializeInstanceFields();
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.RelatedAsset");
			}
			iv_relatedAsset = relatedAsset;
			iv_relationshipName = iv_relatedAsset.getName();
			iv_name = iv_relatedAsset.getAssetName();
			iv_version = iv_relatedAsset.getAssetVersion();
			iv_id = iv_relatedAsset.getId();
		}

		public virtual System.String getName()
		{
			return iv_name;
		}

		public virtual System.String getVersion()
		{
			return iv_version;
		}

		public virtual System.String getId()
		{
			return iv_id;
		}

		public virtual System.String getRelationshipName()
		{
			return iv_relationshipName;
		}

		public virtual void  setName(System.String name)
		{
			System.String myMethodName = "setName";
			try
			{
				// The metadata setter runs before the cache is set, so if that setter rejects the
				// value, the cache and the wrapped object both keep the old one.
				iv_relatedAsset.setAssetName(name);
				iv_name = name;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e)
			{
				throw new InvalidValueException(myMethodName, name, e);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(myMethodName + "(" + name + ")");
			}
		}

		public virtual void  setVersion(System.String version)
		{
			System.String myMethodName = "setVersion";
			try
			{
				// Same order as setName: the cached version changes only after the entry accepts
				// the value.
				iv_relatedAsset.setAssetVersion(version);
				iv_version = version;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e)
			{
				throw new InvalidValueException(myMethodName, version, e);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(myMethodName + "(" + version + ")");
			}
		}

		public virtual void  setId(System.String Id)
		{
			System.String myMethodName = "setId";
			try
			{
				iv_relatedAsset.setId(Id);
				iv_id = Id;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e)
			{
				throw new InvalidValueException(myMethodName, Id, e);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(myMethodName + "(" + Id + ")");
			}
		}

		public virtual void  setRelationshipName(System.String relationshipName)
		{
			System.String myMethodName = "setRelationshipName";
			try
			{
				// The relationship name is stored through the entry's setName, not setAssetName.
				iv_relatedAsset.setName(relationshipName);
				iv_relationshipName = relationshipName;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e)
			{
				throw new InvalidValueException(myMethodName, relationshipName, e);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(myMethodName + "(" + relationshipName + ")");
			}
		}

		public virtual System.String getHelpText()
		{
			// Returns an empty string for every instance.
			return "";
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder(64);
			// Null fields show as nothing between the quotes, because C# string concatenation
			// treats null as empty text, as in name = ''.
			s.Append("RelatedAsset with name = '" + iv_name + "'" + ", version = '" + iv_version + "'" + ", id = '" + iv_id + "'" + ", relationship name = '" + iv_relationshipName + "'");
			return s.ToString();
		}

		private void  InitializeInstanceFields()
		{
			iv_name = null;
			iv_version = null;
			iv_id = null;
			iv_relatedAssetName = null;
			iv_relationshipName = null;
			iv_relatedAsset = null;
		}

		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// MemberwiseClone is shallow, so the copy shares the wrapped entry with this object.
			return base.MemberwiseClone();
		}
	}
}
