/*
 * Fetches a file named by a reference string through a protocol-specific source-control handler
 * while a modal progress dialog is shown. Run queues Download on a pool thread with the APBDialog
 * as its callback state. Download passes the real work, Run(callback), to the UI thread of a tool
 * window through Invoke. Run(callback) picks a protocol handler from the reference's protocol and
 * instantiates the handler's configured class. If that object is an ISCCHandler that connects, it
 * gets the item into an application temp folder. Afterwards the getters return the file name,
 * folder, handler, exception and cancel flag.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using com.selrorex.common.logging;
using com.selrorex.common.urlhandlers.common;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	public class DownloadByReferenceArtifactOperation
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "DownloadArtifactOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// Delegate shaped like Run(IAnimatedProgressCallback), so that method can be passed to
		/// Control.Invoke.
		/// </summary>
		private delegate void UIOperation(IAnimatedProgressCallback callback);

		private string m_reference;
		private ISCCHandler m_SCCHandler;

		private string m_targetFileName;
		private string m_targetFolder;

		private Exception m_exception;

		/// <summary>
		/// Set only when an ISCCHandler exists but Connect returns false. An unknown protocol or a
		/// class that is not an ISCCHandler leaves it false, with an empty file name.
		/// </summary>
		private bool m_isCanceled = false;

		public DownloadByReferenceArtifactOperation(string reference)
		{
		    this.m_reference = reference;
		}

		public Exception GetException()
		{
			return m_exception;
		}

		public string GetFileName()
		{
			return this.m_targetFileName;
		}

		public string GetFolder()
		{
			return m_targetFolder;
		}

		public ISCCHandler GetHandler()
		{
			return this.m_SCCHandler;
		}

		public bool IsCanceled()
		{
			return m_isCanceled;
		}

		public void Run()
		{
			APBDialog dlg = new APBDialog();
			dlg.Text = "Progress Information";
			dlg.StartPosition = FormStartPosition.CenterParent;

			ThreadPool.QueueUserWorkItem(new WaitCallback(this.Download), dlg);

			DialogResult rs = dlg.ShowDialog(FrameworkObj.getInstance().GetHandle());
		}


		/// <summary>
		/// Threaded procedure of download.
		/// </summary>
		/// <param name="status">The status of the download.</param>
		public void Download(object status)
		{
			IAnimatedProgressCallback callback = status as IAnimatedProgressCallback;

			StatusEvent se = new StatusEvent();

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "Download"); 
			}
			try
			{
				// If the tool window is not found, nothing is downloaded and no exception is
				// recorded, though callback.Finish still runs.
				InfoViewCtrl ctrl = (InfoViewCtrl)FrameworkObj.getInstance().FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
				if(ctrl!=null)
				{
					// Invoke runs Run(callback) on the control's UI thread and waits for it, so
					// exceptions thrown there come back here and are stored in m_exception.
					ctrl.Invoke(new UIOperation(Run), new object[]{callback});
				}
			}
			catch (ThreadAbortException ex)
			{
				// this is not an error , user canceled download
				this.m_exception = ex;
				if (logger.isLoggable(Level.INFO))
					logger.info(CLASS_NAME, "Download", "ThreadAbortException - user pressed cancel"); 
	    
			}
			catch (Exception e)
			{
				this.m_exception = e;
				logger.severe(e.ToString());
			}
			finally
			{
				se.finished();
				se = null;

				if (logger.isLoggable(Level.FINER))
				{
					logger.exiting(CLASS_NAME, "Download");
				}

				callback.Finish();
			}
		}

		/// <summary>
		/// The UI-thread half of the download, reached only through Invoke from Download.
		/// </summary>
		public void Run(IAnimatedProgressCallback callback)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.finer("before call getArtifact");
			}

			callback.Start("Downloading artifact...");

			// The target folder is set before the handler lookup, so GetFolder returns it even
			// when no file is fetched.
			this.m_targetFolder = ApplicationTempFolder.GetInstance().GetTempFolderFullName(true);

			String prot = ProtocolRecognizer.GetProtocolName(this.m_reference);
			ProtocolHandlerRegistry registry = FrameworkObj.getInstance().ExtensionsRegistry.GetProtocolHandlerRegistry();
			IProtocolHandler handler = registry.GetProtocolHandler(prot);

			// Reset so that an unsupported protocol yields an empty name rather than an old one.
			m_targetFileName = "";

			if (handler != null)
			{
				// The handler's configuration element names, under "class", the type that is
				// instantiated here.
				System.Object functionObj = handler.GetConfigurationElement().createExecutableExtension("class");
				if (functionObj is ISCCHandler)
				{
					this.m_SCCHandler = (ISCCHandler)functionObj;

					if (this.m_SCCHandler.Connect(m_reference, null))
					{
						m_targetFileName = this.m_SCCHandler.GetItem(m_reference, this.m_targetFolder);
					}
					else
					{
						m_isCanceled = true;
					}
				}
			}
		}

	}
}
