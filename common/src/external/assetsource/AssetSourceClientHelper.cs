using System;
namespace com.selrorex.external.assetsource
{
	/**
	* Helper methods for Asset Source Clients.
	*/
	public class AssetSourceClientHelper
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		/** Get the metadata for an asset for a particular constraint template. This is exposed publicly so that
		* clients may use it to determine when an asset does not validate against the constraint template
		* @param asset the asset as an xml <code>String</code>
		* @param constraintTemplateName the name of the constraint template against which to validate the asset
		* @param addOptionals should optional xml elements be automatically added to the asset metadata
		* @param addHidden  should hidden xml elements be automatically added to the asset metadata
		* @returns an <code>AssetMetadata</code> instance
		*/
		public static com.selrorex.common.metadata.asset.AssetMetadata getAssetMetadata(System.String libraryId, System.String asset, System.String constraintTemplateName, bool addOptionals, bool addHidden)
		{
			// Null properties leave the choice of schema manager to its own default lookup.
			IAssetSchemaManager as_mgr = AssetSchemaManagerClientAccess.getAssetSchemaManager(null);
			com.selrorex.common.metadata.asset.CompositeConstraintTemplate consTemplate = as_mgr.getCompositeConstraintTemplate(libraryId, constraintTemplateName);
			com.selrorex.common.metadata.asset.AssetMetadata assetMetadata = null;
			try
			{
				// Reads the asset XML against the composite constraint template. The flags can add
				// optional and hidden elements while it is read.
				assetMetadata = com.selrorex.common.metadata.asset.AssetMetadata.createExisting(new java.io.StringReader(asset), consTemplate, addOptionals, addHidden);
			}
			catch (java.io.IOException ioe)
			{
				// Checked read and schema errors are wrapped in LLException and keep the cause.
				throw new com.selrorex.common.LLException(new java.lang.StringBuffer().append("IOException caught while reading asset String: ").append(((java.lang.Throwable) ioe).getMessage()).ToString(), (java.lang.Throwable) ioe);
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException msce)
			{
				throw new com.selrorex.common.LLException(new java.lang.StringBuffer().append("MetadataSchemaConflictException caught while creating AssetMetadata: ").append(((java.lang.Throwable) msce).getMessage()).ToString(), (java.lang.Throwable) msce);
			}
			return assetMetadata;
		}
		
		/**
		* Validate an asset against a constraint template
		* @param asset the asset as an xml <code>String</code>
		* @param constraintTemplateName the name of the constraint template against which to validate the asset
		* @returns the validation errors or <code>null</code> if the asset validates against the constraint template
		*/
		public static System.String validateAsset(System.String libraryId, System.String asset, System.String constraintTemplateName)
		{
			// Adds no optional or hidden elements, so only the asset as given is validated.
			return getAssetMetadata(libraryId, asset, constraintTemplateName, false, false).validate();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public  override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
