using System ;

namespace com.selrorex.automation.asset
{
	public partial class Asset
	{
		/// <summary>The connection the asset was built or read with; null for the template-folder constructors.</summary>
		private com.selrorex.automation.Connection iv_connection;

		private System.String iv_state;

		private System.String iv_lockedBy;

		private java.util.HashMap iv_dynamicProperties = new java.util.HashMap();

		/// <summary>
		/// New metadata from the constraint template with the given name and version; acceptDefaults
		/// also brings in the optional items of the template.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/common/metadata/MetadataSchemaConflictException;com/selrorex/common/metadata/MetadataValueNotAllowedException;")]
		public virtual com.selrorex.common.metadata.asset.AssetMetadata getNewMetadata(System.String name, System.String version, com.selrorex.common.metadata.asset.CompositeConstraintTemplate constraintTemplate, System.Boolean acceptDefaults)
		{
			com.selrorex.common.metadata.asset.AssetMetadata metadata = com.selrorex.common.metadata.asset.AssetMetadata.createNew(constraintTemplate, acceptDefaults);
			metadata.setAssetName(name);
			metadata.setAssetVersion(version);
			return metadata;
		}

		/// <summary>Hook run by subclasses once the asset is built; the base asset needs no setup.</summary>
		public virtual void  initialize()
		{
		}

		/// <summary>The asset state reported by the asset source, e.g. "editable".</summary>
		public virtual void  setStatus(System.String status)
		{
			this.iv_state = status;
		}

		public virtual System.String getStatus()
		{
			return this.iv_state;
		}

		/// <summary>The user holding the lock, null when unlocked.</summary>
		public virtual void  setLockedBy(System.String lockedBy)
		{
			this.iv_lockedBy = lockedBy;
		}

		public virtual System.String getLockedBy()
		{
			return this.iv_lockedBy;
		}

		/// <summary>Values kept with this asset in memory only; null for an unknown name.</summary>
		public virtual System.Object getProperty(System.String name)
		{
			return this.iv_dynamicProperties.get(name);
		}

		public virtual void  setProperty(System.String name, System.Object value)
		{
			this.iv_dynamicProperties.put(name, value);
		}

		public virtual void  addOptionals()
		{
			this.iv_assetMetadata.addOptionals();
		}

		public virtual void  prune()
		{
			this.iv_assetMetadata.prune();
		}

		public virtual com.selrorex.common.metadata.Metadata getMetadata()
		{
			return this.iv_assetMetadata.getMetadata();
		}

		public virtual com.selrorex.common.metadata.asset.CompositeConstraintTemplate getConstraintTemplate()
		{
			return this.iv_constraint_tmpl;
		}

		public virtual System.Boolean isValid()
		{
			return this.iv_assetMetadata.isValid();
		}

		public virtual System.Boolean isDirty()
		{
			return this.iv_assetMetadata.isDirty();
		}

		public virtual System.String getTemplateName()
		{
			return this.iv_assetMetadata.getAssetProfileName();
		}

		public virtual System.String getType()
		{
			return this.iv_assetMetadata.getAssetType();
		}

		/// <summary>
		/// Removes the classifiers, artifacts and related assets that are not valid.
		/// </summary>
		public virtual void  removeInvalidItems()
		{
			java.util.Vector items = this.iv_assetMetadata.getAllClassifiers();
			for (System.Int32 i = items.size() - 1; i >= 0; i--)
			{
				com.selrorex.common.metadata.asset.Classifier classifier = (com.selrorex.common.metadata.asset.Classifier) items.elementAt(i);
				if (!classifier.isValid())
				{
					this.iv_assetMetadata.removeClassifier(classifier);
				}
			}
			items = this.iv_assetMetadata.getArtifacts();
			for (System.Int32 i = items.size() - 1; i >= 0; i--)
			{
				com.selrorex.common.metadata.asset.Artifact artifact = (com.selrorex.common.metadata.asset.Artifact) items.elementAt(i);
				if (!artifact.isValid())
				{
					this.iv_assetMetadata.removeArtifact(artifact);
				}
			}
			items = this.iv_assetMetadata.getRelatedAssets();
			for (System.Int32 i = items.size() - 1; i >= 0; i--)
			{
				com.selrorex.common.metadata.asset.RelatedAsset relatedAsset = (com.selrorex.common.metadata.asset.RelatedAsset) items.elementAt(i);
				if (!relatedAsset.isValid())
				{
					this.iv_assetMetadata.removeRelatedAsset(relatedAsset);
				}
			}
		}

		/// <summary>
		/// Stores the asset through the asset source of its connection, pruned first when prunexml
		/// is set. False when the asset has no connection.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
		public virtual System.Boolean save(System.Boolean prunexml)
		{
			if (this.iv_connection == null)
			{
				return false;
			}
			if (prunexml)
			{
				prune();
			}
			com.selrorex.automation.AssetSourceFactory.createAssetSource(this.iv_connection).storeAsset(this, com.selrorex.tools.utilities.MiscUtilities.createArtifactVersionString());
			return true;
		}
	}
}
