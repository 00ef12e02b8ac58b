/*
 * Runs library dispatcher operations either inside a progress dialog or directly on the calling
 * thread.
 */
using System;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class OperationExecuter : IOperationExecuter
	{
		private static String CLASS_NAME = "OperationExecuter";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public OperationExecuter()
		{
		}

		/// <summary>
		/// Hands the operation to the dialog as a callback, runs it with progress, then calls
		/// ReThrowException once the run finishes.
		/// </summary>
		public void execute(ILibraryDispatcherOperation operation)
		{
			ProgressBarDialog2 dialog = new ProgressBarDialog2();
			dialog.Add(new ProgressBarHelper.OperationCallBack(operation.execute));
			dialog.RunWithProgress();
			dialog.ReThrowException();
		}


		/// <summary>
		/// No dialog is shown; exceptions go straight to the caller.
		/// </summary>
		public void silentlyExecute(ILibraryDispatcherOperation operation)
		{
			operation.execute();
		}

	}
}
