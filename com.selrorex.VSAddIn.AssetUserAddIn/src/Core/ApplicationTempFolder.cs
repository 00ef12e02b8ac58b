using System;
using System.IO;
using System.Threading;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// The class that provides temp folders for the application.
	/// </summary>
	public class ApplicationTempFolder
	{
		///<summary>class name</summary>
		private static String CLASS_NAME = "ApplicationTempFolder";

		///<summary>Logger object used for logging</summary>
		static private Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// Application temp folder name.
		/// </summary>
		private static String TEMP_FOLDER_NAME = "Logidex_AddIn_Temp";

		/// <summary>
		/// The single ApplicationTempFolder instance.
		/// </summary>
		private static ApplicationTempFolder m_tempFolder = null;

		/// <summary>
		/// Returns a ApplicationTempFolder instance.
		/// </summary>
		public static ApplicationTempFolder GetInstance() 
		{
            // The singleton is created without a lock.
            if(m_tempFolder == null)
			{
				m_tempFolder=new ApplicationTempFolder();
			}
			return m_tempFolder;
		}

		/// <summary>
		/// The thread incapsulating deleting all temp files.
		/// </summary>
		private Thread m_cleanUpTempFiles = null;

		/// <summary>
		/// The object that signals to stop cleaning.
		/// </summary>
		private ManualResetEvent m_stopEvent = new ManualResetEvent(true);

		/// <summary>
		/// True, if we should clean up temp files.
		/// </summary>
		private bool m_isSaveToCleanUpTempFiles = true;


		/// <summary>
		/// The constructor.
		/// </summary>
		private ApplicationTempFolder()
		{
		}

		/// <summary>
		/// Returns full path to the application temp folder.
		/// </summary>
		public String GetApplicationTempPath()
		{
			String tempFolder = GetApplicationTempFolderName();
			if(!Directory.Exists(tempFolder))
			{
				Directory.CreateDirectory(tempFolder);
			}			
			return tempFolder;
		}

		/// <summary>
		/// Returns the full path to the temp folder that can be used to store
		/// temporary files.
		/// </summary>
		/// <param name="needToCreate">true to create the folder.</param>
		public String GetTempFolderFullName(bool needToCreate)
		{
			// Cleanup is stopped first, and can never restart, so it will not delete the folder
			// that is about to be handed out.
			StopTempFilesCleanUp();
			String tempFolder = GetApplicationTempPath();
			// A new GUID subfolder per call keeps callers from sharing or overwriting each other's
			// files.
			String newTempFolder = Path.Combine(tempFolder, System.Guid.NewGuid().ToString());
			if(needToCreate)
			{
				Directory.CreateDirectory(newTempFolder);
			}
            return newTempFolder;
		}

		/// <summary>
		/// Returns the full name of temp file in the application temp folder.
		/// </summary>
		/// <param name="FileName">File name.</param>
		/// <param name="needToCreate">true if we should create the file in the file system.</param>
		public String GetTempFileFullName(String FileName, bool needToCreate)
		{
			StopTempFilesCleanUp();
			// Each temp file gets its own new subfolder, so the same FileName can be requested
			// again without a clash.
			String tempFolder = GetTempFolderFullName(true);
			String path = Path.Combine(tempFolder, FileName);
			if (needToCreate)
			{
				// Creates an empty file, or truncates an existing one, and closes it at once so no
				// handle is held.
				FileStream stream = File.Create(path);
				stream.Close();
			}
			return path;
		}

		/// <summary>
		/// Starts deleting all temporary files.
		/// </summary>
		public void StartDeletingApplicationTempFiles()
		{
			try 
			{
				// Once any temp folder or file has been handed out this flag stays false, so
				// cleanup never starts for the rest of the session.
				if(m_isSaveToCleanUpTempFiles)
				{
					m_stopEvent.Reset();
					m_cleanUpTempFiles = new Thread(new ThreadStart(this.Worker));
					m_cleanUpTempFiles.Start();
				}
			}
			catch(Exception ex)
			{
				if(logger.isLoggable(Level.WARNING))
				{
					logger.warning(CLASS_NAME,"DeleteApplicationTempFiles", ex.ToString());
				}
			}
		}
		
		/// <summary>
		/// Stops cleaning up the temp files.
		/// </summary>
		public void StopTempFilesCleanUp()
		{
			// Clearing the flag first stops a later Start call from launching a worker.
			m_isSaveToCleanUpTempFiles = false; 
			if(m_cleanUpTempFiles != null && m_cleanUpTempFiles.IsAlive)
			{
				m_stopEvent.Set();
				// The worker gets up to 2 seconds to see the event; after that it is aborted, and
				// Worker catches the ThreadAbortException.
				if(!m_cleanUpTempFiles.Join(2000))
				{
					m_cleanUpTempFiles.Abort();
				}
			}
		}
		/// <summary>
		/// Deletes contents of the directory.
		/// </summary>
		private void DeleteContents(String directoryname)
		{
			String[] files = Directory.GetFiles(directoryname);
			for(int i=0, iLength = files.GetLength(0);i < iLength; i++)
			{
				// The stop event is polled without waiting before each file, so a stop request
				// takes effect between deletions.
				if(m_stopEvent.WaitOne(0,false)) break;
				try 
				{
					String file = files[i];
					if(logger.isLoggable(Level.FINEST))
					{
						logger.finest("deleting file '" + file + "'");
					}
					// Clearing the read-only and other attributes lets File.Delete remove files
					// marked read-only.
					File.SetAttributes(file, FileAttributes.Normal);
					File.Delete(file);
				}
				catch(Exception ex)
				{
					if(logger.isLoggable(Level.WARNING))
					{
						logger.warning(CLASS_NAME,"DeleteApplicationTempFiles", ex.ToString());
					}
				}
			}
			String[] directories = System.IO.Directory.GetDirectories(directoryname);
			for(int i = 0, iLength = directories.GetLength(0);i<iLength;i++)
			{
				if(m_stopEvent.WaitOne(0,false)) return;
				String directory = directories[i];
				// Subfolders are emptied depth-first before they are removed. Directory.Delete is
				// not recursive, so it throws if anything is left, and that exception goes up to
				// Worker.
				DeleteContents(directory);
				File.SetAttributes(directory, FileAttributes.Directory);
				System.IO.Directory.Delete(directory);
			}
		}

		/// <summary>
		/// Processes all the files in the temporary root application folder.
		/// </summary>
		private void Worker()
		{
			try 
			{
				if(logger.isLoggable(Level.FINER))
				{
					logger.entering(CLASS_NAME,"Worker");
				}
				// Only the contents are deleted; the root folder itself stays.
				String tempFolder = GetApplicationTempFolderName();
				DeleteContents(tempFolder);
				if(logger.isLoggable(Level.FINER))
				{
					logger.exiting(CLASS_NAME, "Worker");
				}
			}
			catch(ThreadAbortException ex)
			{
				if(logger.isLoggable(Level.FINER))
				{
					logger.finer(CLASS_NAME,"DeleteApplicationTempFiles", ex.ToString());
				}
			}
			catch(Exception ex)
			{
				if(logger.isLoggable(Level.WARNING))
				{
					logger.warning(CLASS_NAME,"DeleteApplicationTempFiles", ex.ToString());
				}
			}
		}


		/// <summary>
		/// The method that returns the name of the temp folder, that belongs to the application.
		/// </summary>
		private String GetApplicationTempFolderName()
		{
			// GetTempPath ends with a separator, so plain string concatenation gives a valid path.
			return Path.GetTempPath() + TEMP_FOLDER_NAME;
		}
	}
}
