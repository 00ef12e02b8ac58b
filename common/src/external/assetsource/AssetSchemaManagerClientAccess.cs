using System;
namespace com.selrorex.external.assetsource
{
	/**
	* This class is used by the Assetsource mulitple back ends as the central
	* place for getting a {@link com.selrorex.external.assetsource.IAssetSchemaManager IAssetSchemaManager} implementation.
	*/
	public class AssetSchemaManagerClientAccess
	{
		/// <summary>
		/// Static holder. Callers reach the schema manager through it, and AssetSourceClientHelper
		/// passes null properties.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		public static System.String DEFAULT_ADAPTER_CLASS = "com.selrorex.assetsource.client.AssetSchemaManagerSOAPAdapter";
		
		/// <summary>
		/// The implementation named by ASSETSCHEMAMANAGER_ADAPTER_CLASS_PROPERTY (default: the SOAP
		/// adapter), set up with the properties (which may be null).
		/// </summary>
		public static IAssetSchemaManager getAssetSchemaManager(java.util.Properties properties)
		{
			return (IAssetSchemaManager) com.selrorex.external.AdapterFactory.getAdapter(properties, AssetSourceConstants.ASSETSCHEMAMANAGER_ADAPTER_CLASS_PROPERTY, DEFAULT_ADAPTER_CLASS);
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
