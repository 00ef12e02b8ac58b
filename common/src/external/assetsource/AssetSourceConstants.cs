using System;
namespace com.selrorex.external.assetsource
{
	/**
	* Contains System wide Constant declarations.
	*/
	public class AssetSourceConstants
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		/// <summary>Property group for server entry (i.e. application.xml) specified in library-config.xml</summary>
		public static System.String ASSETSOURCE_PROPERTIES = "AssetSourcePropertiesGroup";
		
		/// <summary>
		/// Key of the URL entry.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String URL_PROPERTY = "URL";
		
		/**
		* Fully qualified class name for the implementation of IAssetSchemaManager to be loaded by the AssetSchemaManagerClientAccess
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSchemaManagerClientAccess. This property may also be passed in the properties file for the AssetSource.
		*/
		public static System.String ASSETSCHEMAMANAGER_ADAPTER_CLASS_PROPERTY = "assetschemamanagerclientaccess.adapter.class";
		
		/**
		* Fully qualified class name for the implementation of IAssetSourceClientAPI to be loaded by the AssetSourceAPIClientAccess
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSourceAPIClientAccess. This property may also be passed in the properties file for the AssetSource
		*/
		public static System.String ASSETSOURCECLIENTAPI_ADAPTER_CLASS_PROPERTY = "assetsourceclientapiclientaccess.adapter.class";
		
		/**
		* Fully qualified class name for the implementation of IAssetStereotypeRepository to be loaded by the AssetSchemaManager
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSourceAPIClientAccess. This property may also be passed in the properties file for the AssetSource
		*/
		public static System.String ASSETSTEREOTYPEREPOSITORY_ADAPTER_CLASS_PROPERTY = "assetstereotyperepository.adapter.class";
		
		/**
		* Fully qualified class name for the implementation of IAssetTypeDefinitionRepository to be loaded by the AssetSchemaManager
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSourceAPIClientAccess. This property may also be passed in the properties file for the AssetSource
		*/
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ADAPTER_CLASS_PROPERTY = "assettypedefinitionrepository.adapter.class";
		
		/** Property used to specify the Fully qualified implementation of an IDGenerator */
		public static System.String IDGENERATOR_ADAPTER_CLASS_PROPERTY = "idgenerator.adapter.class";
		
		/** Property used to specify the Fully qualified implementation of an AssetSourceListener */
		public static System.String ASSETSOURCELISTENER_ADAPTER_CLASS_PROPERTY = "assetsourcelistener.adapter.class";
		
		/** Property used to specify the Fully qualified implementation of a ServerInfo */
		public static System.String SERVERINFO_ADAPTER_CLASS_PROPERTY = "serverinfo.adapter.class";
		
		/**
		* Default name of the Fully qualified class for the implementation of IAssetSchemaManager to be loaded by the AssetSchemaManagerClientAccess
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSourceAPIClientAccess. This property may also be passed in the properties file for the AssetSource.
		* This name is used by XSDSchemaAdapterFactory.getAdapter(Properties properties, String adapterClassPropertyName, String defaultAdapterClassName)
		*/
		public static System.String ASSETSCHEMAMANAGER_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.xmllib.AssetSchemaManagerAdapter";
		
		/**
		* Default name of the Fully qualified class for the implementation of IAssetSourceClientAPI to be loaded by the AssetSourceAPIClientAccess
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSourceAPIClientAccess. This property may also be passed in the properties file for the AssetSource
		* This name is used by XSDSchemaAdapterFactory.getAdapter(Properties properties, String adapterClassPropertyName, String defaultAdapterClassName)
		*/
		public static System.String ASSETSOURCECLIENTAPI_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.assetsource.AssetSourceManagerAdapter";
		
		/**
		* Default name of the Fully qualified class for the implementation of IAssetStereotypeRepository to be loaded by the AssetSchemaManager
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSourceAPIClientAccess. This property may also be passed in the properties file for the AssetSource
		* This name is used by XSDSchemaAdapterFactory.getAdapter(Properties properties, String adapterClassPropertyName, String defaultAdapterClassName)
		*/
		public static System.String ASSETSTEREOTYPEREPOSITORY_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.xmllib.AssetStereotypeRepositoryAdapter";
		
		/**
		* Default name of the Fully qualified class for the implementation of IAssetTypeDefinitionRepository to be loaded by the AssetSchemaManager
		* This property is a Java System Property and, if not present, is loaded from applications.xml file for the
		* AssetSourceAPIClientAccess. This property may also be passed in the properties file for the AssetSource
		* This name is used by XSDSchemaAdapterFactory.getAdapter(Properties properties, String adapterClassPropertyName, String defaultAdapterClassName)
		*/
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.xmllib.AssetTypeDefinitionRepositoryAdapter";
		
		/** Default adatper for the IDGenerator */
		public static System.String IDGENERATOR_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.idsource.FileIDGeneratorAdapter";
		
		/** Default adatper for the ServerInfo */
		public static System.String SERVERINFO_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.idsource.FileServerInfoAdapter";
		
		/** Default repository adapter */
		public static System.String ASSETREPOSITORY_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.assetrepository.AssetRepositoryAdapter";
		
		/** Default AssetSourceRepository adapter */
		public static System.String ASSETSOURCEREPOSITORY_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.assetsourcerepository.AssetSourceRepositoryAdapter";
		
		/** Default AssetSourceNotification adapter */
		public static System.String ASSETSOURCENOTIFICATION_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.assetsourcenotification.AssetSourceNotificationAdapter";
		
		/** Default ArtifactRepository adapter */
		public static System.String ARTIFACTREPOSITORY_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.artifactrepository.ArtifactRepositoryAdapter";
		
		/** Default listener adapter */
		public static System.String ASSETSOURCELISTENER_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.assetsourcelistener.AssetSourceListenerAdapter";
		
		/** Default transactions adapter */
		public static System.String ASSETSOURCETRANSACTIONS_DEFAULT_ADAPTER_CLASS = "com.selrorex.external.assetsourcetransactions.AssetSourceTransactionsAdapter";
		
		/** Property name for ejb home name in adapter properties for AssetSourceListener */
		public static System.String ASSETSOURCELISTENER_EJBHOMENAME_PROPERTY = "ejb_adapter.home_name";
		
		/// <summary>
		/// Every key and default class name here is read by name elsewhere, so renaming one breaks
		/// existing configuration.
		/// </summary>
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
