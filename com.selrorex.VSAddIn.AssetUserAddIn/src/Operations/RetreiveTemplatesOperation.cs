/*
 * Runs as a single status-reported task that pulls the complete capture templates from the
 * dispatcher's asset source and hands the returned collection to the library model. No result is
 * kept on the object and failures are only logged. Callers learn the outcome from the library
 * model alone.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Text;
	using com.selrorex.common.logging;
	using com.selrorex.common;
	using com.selrorex.common.metadata.asset;
	using com.selrorex.logidex.plugins.core;
	using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	using StatusEvent = com.selrorex.logidex.plugins.core.operations.StatusEvent;
	
	/// <summary>
	/// Asks the asset source for the complete capture templates and keeps them in the library model;
	/// sets the task name for the status display.
	/// </summary>
	public class RetreiveTemplatesOperation
	{
		new private static String CLASS_NAME = "RetreiveTemplatesOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public const String COPYRIGHT = 
			"Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";

		private ILibraryDispatcher m_library;

		public RetreiveTemplatesOperation(ILibraryDispatcher library)
		{
			m_library = library;
		}

		public void Run()
		{
			StatusEvent statusEvent = new StatusEvent();
            
			String objectName = "";

			try 
			{
				// The object name in the task label is fixed text rather than a resource string.
				objectName = "Templates";
				
				String taskName = String.Format(ResourceManagers.LibraryMessages.GetString("RETREIVING_OBJECT"),
					objectName);
				
				statusEvent.setTaskName(taskName);
                
				CommonAssetSource assetSource = m_library.getAssetSource();

				// Get templates from Asset Source
				java.util.Collection templateIds = assetSource.getCompleteCaptureTemplates();
				((LibraryModel)m_library.getLibraryModel()).setAssetTemplates(templateIds);

			}
			catch(Exception e)
			{
				// A throw from the source or from the LibraryModel cast leaves the model's
				// templates unchanged and is not reported to the caller.
				logger.severe(CLASS_NAME,"Run", e.ToString());
			}
			finally
			{
				statusEvent.finished();
				statusEvent = null;
			}
		}
	}
}
