/*
 * Shared base for the zip operations: it holds the output stream and archive name that subclasses
 * set, and copies single files into that stream. Subclasses must open zos before calling
 * addFilesToZip.
 */
using System.IO;
using com.selrorex.common.logging;



using java.util;
using java.util.zip;
using java.io;
using File = java.io.File;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using StatusEvent=com.selrorex.logidex.plugins.core.operations.StatusEvent;

	public class ZipOperation 
	{
		protected static int BUFSIZE = 1024 * 4;

		protected ZipOutputStream			zos;
		protected string			m_finalZipName;
		protected string			m_baseDirName;

		public ZipOperation()
		{
		}

		/// <summary>
		/// Writes one file as a new entry named fn, copying it in 4096-byte chunks until read
		/// returns -1; the input is closed before the entry is.
		/// </summary>
		protected void addFilesToZip( File file, string fn )
		{
			sbyte[] buffer = new sbyte[BUFSIZE];
 
			int bytesRead;
			ZipEntry entry = new ZipEntry(fn);
			
			FileInputStream fis = new FileInputStream(file); 
			BufferedInputStream bis = new BufferedInputStream(fis); 
 
			zos.putNextEntry(entry); 
			while((bytesRead = bis.read(buffer)) != - 1) 
			{ 
				zos.write(buffer, 0, bytesRead); 
			} 
			bis.close(); 
			zos.closeEntry(); 
		}

	}
}
