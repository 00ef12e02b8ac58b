using System;
namespace com.selrorex.external.assetsource
{
	/**
	* This class does the grunt work for {@link AssetSourceClient}.
	*/
	public class AssetSourceAPIClientAccess
	{
		/// <summary>
		/// Static holder. AssetSourceClient gets its IAssetSourceClientAPI through it, passing its
		/// properties.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		public static System.String DEFAULT_ADAPTER_CLASS = "com.selrorex.assetsource.client.AssetSourceClientAPISOAPAdapter";
		
		/// <summary>
		/// The implementation named by ASSETSOURCECLIENTAPI_ADAPTER_CLASS_PROPERTY (default: the SOAP
		/// adapter), set up with the properties.
		/// </summary>
		public static IAssetSourceClientAPI getAssetSourceClientAPI(java.util.Properties properties)
		{
			return (IAssetSourceClientAPI) com.selrorex.external.AdapterFactory.getAdapter(properties, AssetSourceConstants.ASSETSOURCECLIENTAPI_ADAPTER_CLASS_PROPERTY, DEFAULT_ADAPTER_CLASS);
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
