/*
 * Looks up an asset type definition repository adapter from the connection's properties and asks
 * it for the definitions of the dispatcher's library. It stores the result both in this object and
 * in the library model. Errors are only logged, including a cast failure when the adapter is of
 * another type. A failed Run therefore leaves GetAssetTypeDefinitions returning null.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Text;
	using com.selrorex.common.logging;
	using Core = com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.external.library;
	using com.selrorex.external.assetsource;
    using com.selrorex.logidex.plugins.core;
    using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	
	/// <summary>
	/// Fetches the library's asset type definitions into the library model.
	/// </summary>
	public class RetreiveAssetTypeDefinitions
	{
		new private static String CLASS_NAME = "RetreiveAssetTypeDefinitions";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public const String COPYRIGHT = 
			"Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";
		private ILibraryDispatcher m_library;
		private java.util.Collection m_assetTypeDefinitions = null;

		public RetreiveAssetTypeDefinitions(ILibraryDispatcher library)
		{
			m_library = library;
			m_assetTypeDefinitions = null;
		}
		public void Run()
		{
			StatusEvent statusEvent = new StatusEvent();
            
			String objectName = "";

			try 
			{
				// The object name is fixed text, not looked up in the resource messages like the
				// format around it.
				objectName = "Capture Templates";
				
				String taskName = String.Format(ResourceManagers.LibraryMessages.GetString("RETREIVING_OBJECT"),
					objectName);
				
				statusEvent.setTaskName(taskName);
				IAssetTypeDefinitionRepository repository = (IAssetTypeDefinitionRepository)com.selrorex.external.AdapterFactory.getAdapter(m_library.getConnection().getAsProperties(),
					AssetSourceConstants.ASSETTYPEDEFINITIONREPOSITORY_ADAPTER_CLASS_PROPERTY, null);
				// The field is assigned before the model update. If that update throws, the getter
				// still returns the fetched collection while the model keeps its old value.
				m_assetTypeDefinitions = repository.getAssetTypeDefinitions(m_library.getLibraryIdentifier().getLibraryId());
				((LibraryModel)m_library.getLibraryModel()).setAssetTypeDefinitions(m_assetTypeDefinitions);
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME,"Run", e.ToString());
			}
			finally
			{
				statusEvent.finished();
				statusEvent = null;
			}
		}

		public java.util.Collection GetAssetTypeDefinitions()
		{
			return m_assetTypeDefinitions;
		}
	}
}
