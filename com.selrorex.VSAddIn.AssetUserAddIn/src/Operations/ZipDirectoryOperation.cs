/*
 * Builds a zip archive from every file under a directory, keeping each file's path relative to
 * that directory. Run collects the file list recursively, deletes any existing archive, and opens
 * the shared output stream inherited from ZipOperation. It then adds each file through the
 * inherited addFilesToZip and advances the status progress once per file. Errors are logged and
 * rethrown.
 */
using System;
using System.IO;
using com.selrorex.common.logging;



using java.util;
using java.util.zip;
using java.io;
using File = java.io.File;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using StatusEvent=com.selrorex.logidex.plugins.core.operations.StatusEvent;

	public class ZipDirectoryOperation : ZipOperation 
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "ZipDirectoryOperation";
		private static Logger logger = Logger.getLogger( CLASS_NAME );

		private FileInfo 	m_directory;

		public ZipDirectoryOperation( FileInfo directory, string finalZipName )
		{
			m_directory = directory;
			m_finalZipName = finalZipName;
			// The base path comes from FileInfo.FullName and is later matched inside each
			// collected absolute path to cut out the relative entry name.
			m_baseDirName = m_directory.FullName;
		}
 
		public void Run()
		{

			StatusEvent status = new StatusEvent();

			try
			{
				string taskName = "Creating " + m_finalZipName;
		
				status.setSubTaskName("");
				status.setTaskName(taskName);

				// create a list of all the files in the directory.
				ArrayList arrayList = new ArrayList();
				getDirectoryFiles(new File(m_directory.FullName), arrayList);
				// The task count equals the number of files, so progress runs from 1 up to this
				// count.
				status.setMaxTasks(arrayList.size());

				// delete any existing zip file
				File file = new File(m_finalZipName);
				if (file.exists())
				{
					file.delete();
				}

				// create the zip file
				zos = new ZipOutputStream(new FileOutputStream(m_finalZipName));

				Iterator iterator = arrayList.iterator();
				int progress = 1;
				while(iterator.hasNext())
				{
					string fileName = (string)iterator.next();
					File fout = new File(fileName);
					// The entry name starts just past the base directory and its separator; for
					// base C:\src and file C:\src\a\b.txt the start is 0 + 6 + 1 = 7, giving
					// a\b.txt.
					string relativePath = fout.getPath().Substring(fout.getPath().IndexOf(m_baseDirName)+ m_baseDirName.Length + File.separator.Length);
					
					status.setSubTaskName("Adding to archive " + fout.getAbsolutePath());

					addFilesToZip(fout, relativePath);
					status.setProgress(progress++);
				}
			
				zos.close();
			}
			catch (Exception e)
			{
				logger.severe(CLASS_NAME, "Run", e.ToString());
				throw;
			}
			finally
			{
				try
				{
					// This second close runs on success as well as failure; an exception from it,
					// including one from a stream that was never opened, is dropped by the empty
					// catch.
					zos.close();
				}
				catch {}
				status.finished();
				status = null;
			}
		
		}

		/// <summary>
		/// Walks the tree depth first, appending the absolute path of each plain file; an empty
		/// directory adds nothing, so it does not appear in the archive.
		/// </summary>
		private void getDirectoryFiles(File directory, ArrayList list)
		{
			String[] files = directory.list();

			for(int i = 0; i < files.Length; i++)
			{
				// list() returns bare names, so each one is joined to its parent directory to get
				// a usable path.
				File file = new File(directory, files[i]);
				if(file.isDirectory())
				{
					getDirectoryFiles(file, list);
				}
				else
				{
					list.add(file.getAbsolutePath());
				}
			}

		}
	}
}
