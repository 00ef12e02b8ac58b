/*
 * Serves asset queries for the library of one connection. The constructor stores the connection,
 * its properties and the library id, takes the writeable source from the base class and builds a
 * SOAP client adapter from those properties. Each query goes to that client, to a lazily built
 * schema manager or to a library API, always scoped by iv_libraryId. All collection queries here
 * replace a null reply with an empty list, so they never return null. getAssetIdentifier turns
 * LLException into AssetSourceException and logs the result at INFO.
 */
using System;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core
{
	public class CommonAssetSource : com.selrorex.@internal.automation.LLAssetSource
	{
		[JavaFlags(26)]
		private static string thisClassName = "com.selrorex.logidex.plugins.core.CommonAssetSource";

		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);

		/// <summary>
		/// Key of the captured asset property that holds the overview file.
		/// </summary>
		public static string PROP_OVERVIEW_FILE = "OVERVIEW_FILE";

		[JavaFlags(0x00000004)]
		public java.util.Properties iv_properties;

		[JavaFlags(0x00000004)]
		public com.selrorex.automation.Connection iv_connection;

		[JavaFlags(0x00000004)]
		public string iv_libraryId;

		[JavaFlags(0x00000004)]
		public com.selrorex.external.assetsource.IWriteableAssetSource iv_wassetsource;

		[JavaFlags(0x00000004)]
		public com.selrorex.external.assetsource.IAssetSourceClientAPI iv_assetSourceClientAPI;

		[JavaFlags(0x00000004)]
		public com.selrorex.external.assetsource.IAssetSchemaManager iv_schemaManager;

		/// <summary>
		/// Works on the library of the given (logged-in) connection; the asset-source client is
		/// made from the connection's properties.
		/// </summary>
		[JavaThrownExceptions("1;com/selrorex/automation/NotFoundException;")]
		public CommonAssetSource(com.selrorex.automation.Connection connection) : base(connection)
		{
			this.iv_connection = connection;
			// Must be assigned before getAssetSourceClientAPI runs, because that adapter is
			// configured from these properties.
			this.iv_properties = connection.getAsProperties();
			this.iv_libraryId = this.getLibraryId();
			this.iv_wassetsource = this.w_assetsource;
			this.iv_assetSourceClientAPI = this.getAssetSourceClientAPI();
		}

		private com.selrorex.external.assetsource.IAssetSourceClientAPI getAssetSourceClientAPI()
		{
			com.selrorex.assetsource.client.AssetSourceClientAPISOAPAdapter adapter = new com.selrorex.assetsource.client.AssetSourceClientAPISOAPAdapter();
			adapter.setProperties(this.iv_properties);
			return adapter;
		}

		public override com.selrorex.external.assetsource.IAssetSchemaManager getSchemaManager()
		{
			// Built on first use and reused afterwards; it is configured from the same connection
			// properties.
			if ((this.iv_schemaManager == null))
			{
				com.selrorex.assetsource.client.AssetSchemaManagerSOAPAdapter adapter = new com.selrorex.assetsource.client.AssetSchemaManagerSOAPAdapter();
				adapter.setProperties(this.iv_properties);
				this.iv_schemaManager = adapter;
			}
			return this.iv_schemaManager;
		}

		public override java.util.Collection getAssetsChangedBy(string userID)
		{
			// Scoped to this library; a null reply becomes an empty list.
			java.util.Collection assets = this.iv_assetSourceClientAPI.getAssetsChangedBy(this.iv_libraryId, userID);
			if ((assets == null))
			{
				assets = new java.util.ArrayList(5);
			}
			return assets;
		}

		public override java.util.Collection getCompleteCaptureTemplates()
		{
			com.selrorex.external.assetsource.IAssetSchemaManager schemaManager = this.getSchemaManager();
			java.util.Collection templates = schemaManager.getCompleteCaptureTemplates(this.iv_libraryId);
			if ((templates == null))
			{
				templates = new java.util.ArrayList(5);
			}
			return templates;
		}

		[JavaThrownExceptions("2;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;")]
		public override com.selrorex.external.assetsource.AssetIdentifier getAssetIdentifier(string assetId)
		{
			string methodName = "getAssetIdentifier";
			com.selrorex.external.assetsource.AssetIdentifier identifier = null;
			try
			{
				identifier = this.iv_wassetsource.getAssetIdentifier(assetId);
			}
			catch (com.selrorex.common.LLException e)
			{
				// The LLException is kept as the cause; the method name identifies where it
				// failed.
				throw new com.selrorex.automation.AssetSourceException(methodName, e);
			}
			if (com.selrorex.logidex.plugins.core.CommonAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				// For assetId "A1" this logs "[GETASSETIDENTIFIER]: getAssetIdentifier(A1)"
				// followed by the identifier's string form.
				com.selrorex.logidex.plugins.core.CommonAssetSource.logger.info(("" + "[" + methodName.ToUpper() + "]: " + methodName + "(" + assetId + ")" + identifier));
			}
			return identifier;
		}

		public override java.util.Collection getAssetsAvailableTo(string userID)
		{
			// A library API is obtained from the properties on every call instead of being cached
			// in a field.
			com.selrorex.external.library.ILibraryAPI libraryAPI = com.selrorex.external.library.LibraryAPIClientAccess.getLibraryAPI(this.iv_properties);
			java.util.Collection assets = libraryAPI.getAssets(this.iv_libraryId, userID);
			if ((assets == null))
			{
				assets = new java.util.ArrayList(5);
			}
			return assets;
		}

		public override java.util.Collection getAssetsCompletedBy(string userID)
		{
			java.util.Collection assets = this.iv_assetSourceClientAPI.getAssetsCompletedBy(this.iv_libraryId, userID);
			if ((assets == null))
			{
				assets = new java.util.ArrayList(5);
			}
			return assets;
		}

		public override java.util.Collection getAssetsLockedBy(string userID)
		{
			java.util.Collection assets = this.iv_assetSourceClientAPI.getAssetsLockedBy(this.iv_libraryId, userID);
			if ((assets == null))
			{
				assets = new java.util.ArrayList(5);
			}
			return assets;
		}

		public override java.util.Collection getIncompleteAssets(string userID)
		{
			// Queried by library id alone; userID is not passed to the client.
			java.util.Collection assets = this.iv_assetSourceClientAPI.getIncompleteAssets(this.iv_libraryId);
			if ((assets == null))
			{
				assets = new java.util.ArrayList(5);
			}
			return assets;
		}
	}
}
