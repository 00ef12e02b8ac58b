/*
 * Implements FileUtils with System.IO and java.io types. Temp files are created empty under a
 * unique name, and directory entries become File objects on the directory path. A file's content
 * type comes from converting it to a URL and calling the URL overload. URL paths lose their query,
 * and buffer replacement builds a new buffer.
 */
using System;
using System.IO;

using com.selrorex.common;
using com.selrorex.common.fileio;
using com.selrorex.common.logging;
using java.io;
using java.lang;
using java.util;
using StringBuffer=java.lang.StringBuffer;

//Utilities for file handling

namespace com.selrorex.common.fileio
{
	public partial class FileUtilsNET:FileUtils
	{
		//----------------------------- constructors ---------------------------
		public FileUtilsNET()
		{
			logger.entering("FileUtilsNET", "FileUtilsNET");
			logger.exiting("FileUtilsNET", "FileUtilsNET");
		}

		public static new System.String COPYRIGHT="@selrorex Copyright 2003";
		/// <summary>
		/// getLogger returns a logger already registered under this name, so this field and the
		/// base class field refer to one logger.
		/// </summary>
		private static Logger logger=Logger.getLogger("com.selrorex.common.assetcontrol.FileUtils");
		
		//-------------------------- instance methods --------------------------
		//---------Create a blank file in temporary directory----------
        public override java.io.File createTempFile(System.String prefix, System.String suffix)
		{
			// A zero-byte file named by prefix, a unique part and suffix is created in the user's
			// temporary folder, so the file exists on return.
			System.String filename=Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N") + suffix);
			// Closing the stream returned by Create at once leaves an empty file on disk and
			// releases its handle.
			System.IO.File.Create(filename).Close();
			logger.finer("filename"+filename);
			return new java.io.File(filename);
		}

		
		//---------delete file on exit-----
		public override void  deleteOnExit(java.io.File file)
		{
		}
		
		// list all Files inside folder
		public override java.io.File[] listFiles(java.io.File file, java.io.FilenameFilter filter)
		{
			//first get all filenames
			System.String[] dirContents=file.list(filter);
			// list() gives bare names, so each is joined to the directory path and separator; an
			// empty directory gives a zero-length array.
			System.String dirStr=file.getPath() + java.io.File.separator;
			
			//construct a list of files
			java.io.File[] allFiles=null;
			int listSize=dirContents.Length;
			allFiles=new java.io.File[listSize];
			for (int i=0; i < dirContents.Length; i++)
				allFiles[i]=new java.io.File(dirStr + dirContents[i]);
			return allFiles;
		}
		

		public override java.io.File[] listFiles(java.io.File file)
		{
			//first get all filenames
			System.String[] dirContents=file.list();
			System.String dirStr=file.getPath() + java.io.File.separator;
			
			//construct a list of files
			java.io.File[] allFiles=null;
			int listSize=dirContents.Length;
			allFiles=new java.io.File[listSize];
			for (int i=0; i < dirContents.Length; i++)
				allFiles[i]=new java.io.File(dirStr + dirContents[i]);
			return allFiles;
		}

		
		public override ContentType getContentType(java.io.File file)
		{
			logger.entering("FileUtilsNET", "getContentType(File file)");
			ContentType ct=null;
			try
			{
				java.net.URL tempUrl=Helper.fileToURL(file);
				ct=getContentType(tempUrl);
			}
			catch (java.net.MalformedURLException me)
			{
				// Wraps the URL error in LLException and keeps it as the cause.
				throw new LLException("MalformedURLException caught while accessing content type from File: " + me.getMessage(), me);
			}
			logger.exiting("FileUtilsNET", "getContentType(File file)");
			return ct;
		}
		
		public override System.String getPath(java.net.URL url)
		{
			System.String path=url.getFile();
			// getFile includes the query, so only text before the first '?' is kept:
			// '/docs/a.html?x=1' gives '/docs/a.html'.
			int indexOfQMark=path.IndexOf((System.String) "?");
			if (indexOfQMark >= 0)
				path=path.Substring(0, (System.Int32) (indexOfQMark - 0));
			return path;
		}

		public override StringBuffer replace(StringBuffer strBuf, int start, int end, System.String str)
		{
			// strBuf is left unchanged. The result is the contents before start, then str, then
			// the contents from end on: 'abcdef' with start 2, end 4 and 'XY' gives 'abXYef'.
			System.String contents = strBuf.ToString();
			StringBuffer ret = new StringBuffer("");
			if(start != 0)
				ret.append(contents.Substring(0, (System.Int32) (start - 0)));
			ret.append(str);
			if(end < contents.Length)
				ret.append(contents.Substring(end));
			return ret;
		}
	}
}
