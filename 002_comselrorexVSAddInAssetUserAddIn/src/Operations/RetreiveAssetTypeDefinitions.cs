namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Text;
	using com.selrorex.common.logging;
	using Core = com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.external.library;
    using com.selrorex.logidex.plugins.core;
    using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	
	/// <summary>
	/// Run only sets the task name. Nothing assigns m_assetTypeDefinitions, so
	/// GetAssetTypeDefinitions returns null.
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
				// Fixed text, not taken from the resource file like the other operation names.
				objectName = "Capture Templates";
				
				String taskName = String.Format(ResourceManagers.LibraryMessages.GetString("RETREIVING_OBJECT"),
					objectName);
				
				statusEvent.setTaskName(taskName);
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
