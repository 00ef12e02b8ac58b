using com.selrorex.common;
using com.selrorex.assetsource;

namespace com.selrorex.external
{
	/// <summary>Creates the client-side implementations of the server interfaces for the *ClientAccess classes.</summary>
	public class AdapterFactory
	{
		/// <summary>
		/// Creates the class named by the property adapterClassPropertyName (in the properties, else
		/// a system property, else defaultAdapterClassName) and hands it a copy of the properties.
		/// The endpoint and the logged-in authenticator, which connections write as "URL" and
		/// "Authenticator", go into the copy also under the keys the adapters read
		/// (AssetSourceInternalConstants.URL_PROPERTY and AUTHENTICATOR).
		/// </summary>
		public static System.Object getAdapter(java.util.Properties properties, System.String adapterClassPropertyName, System.String defaultAdapterClassName)
		{
			java.util.Properties adapterProperties = new java.util.Properties();
			if (properties != null)
			{
				Helper.propertiesPutAll(properties, adapterProperties);
				if (adapterProperties.getProperty(AssetSourceInternalConstants.URL_PROPERTY) == null && properties.getProperty(com.selrorex.external.assetsource.AssetSourceConstants.URL_PROPERTY) != null)
					adapterProperties.put(AssetSourceInternalConstants.URL_PROPERTY, properties.getProperty(com.selrorex.external.assetsource.AssetSourceConstants.URL_PROPERTY));
				if (adapterProperties.get(AssetSourceInternalConstants.AUTHENTICATOR) == null && properties.get("Authenticator") != null)
					adapterProperties.put(AssetSourceInternalConstants.AUTHENTICATOR, properties.get("Authenticator"));
			}
			System.String className = adapterProperties.getProperty(adapterClassPropertyName);
			if (className == null)
				className = java.lang.System.getProperty(adapterClassPropertyName, defaultAdapterClassName);
			Adapter adapter = (Adapter) java.lang.Class.forName(className).newInstance();
			adapter.setProperties(adapterProperties);
			return adapter;
		}
	}
}
