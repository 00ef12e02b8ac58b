/*
 * Packs a given collection of file paths into one flat zip archive. Run deletes any existing
 * archive, opens the shared stream from ZipOperation, and adds each file under its bare name, so
 * folder structure is dropped. A set of used names turns clashing names into numbered variants.
 * Progress advances once per file, and errors are logged and rethrown after the stream is closed.
 */
using System;
using System.IO;

using com.selrorex.common.logging;
using java.io;
using java.util;
using java.util.zip;
using File = java.io.File;
using StatusEvent=com.selrorex.logidex.plugins.core.operations.StatusEvent;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	public class ZipFilesOperation : ZipOperation 
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "ZipFilesOperation";
		private static Logger logger = Logger.getLogger( CLASS_NAME );

		private Collection m_filesToZip;

		public ZipFilesOperation( Collection filesToZip, string finalZipName )
		{
			m_finalZipName = finalZipName;
			m_filesToZip = filesToZip;
		}
 
		public void Run()
		{

			StatusEvent status = new StatusEvent();

			try
			{
				string taskName = "Creating " + m_finalZipName;
		
				status.setSubTaskName("");
				status.setTaskName(taskName);

				status.setMaxTasks(m_filesToZip.size());

				// delete any existing zip file
				File file = new File(m_finalZipName);
				if (file.exists())
				{
					file.delete();
				}

				// create the zip file
				zos = new ZipOutputStream(new FileOutputStream(m_finalZipName));

				Iterator iterator = m_filesToZip.iterator();
				// Holds every entry name already written, so a clash is caught even after several
				// renames.
				HashSet usedNames = new HashSet();
				int progress = 1;
				while(iterator.hasNext())
				{
					string fileName = (string)iterator.next();
					File fout = new File(fileName);
					
					status.setSubTaskName("Adding to archive " + fout.getAbsolutePath());

					// Only the file name is stored; a name already used in the archive gets a
					// numeric suffix before its extension so that files from different folders
					// do not collide.
					string entryName = fout.getName();
					int suffix = 1;
					// Three files named report.txt become report.txt, report_1.txt and
					// report_2.txt; for the third, both report.txt and report_1.txt are rejected
					// before suffix reaches 2.
					while (!usedNames.add(entryName))
					{
						entryName = Path.GetFileNameWithoutExtension(fout.getName()) + "_" + (suffix++) + Path.GetExtension(fout.getName());
					}
					addFilesToZip(fout, entryName);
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
					// The close is repeated here so a failed run still releases the file; any
					// error from it is ignored.
					zos.close();
				}
				catch {}
				status.finished();
				status = null;
			}
		
		}

	}
}
