/*
 * Declares the file helper operations and hands out one shared FileUtilsNET instance, which the
 * first createFileUtils call creates and every later call returns.
 */
using System;
using System.IO;

using com.selrorex.common;
using com.selrorex.common.fileio;
using com.selrorex.common.logging;
using java.io;
using java.lang;
using StringBuffer=java.lang.StringBuffer;

//Utilities for file handling

namespace com.selrorex.common.fileio
{
	public abstract class FileUtils
	{
		public static System.String COPYRIGHT="@selrorex Copyright 2003";
		/// <summary>
		/// Logger reads this logger's threshold from the property named by this string plus
		/// '.level'.
		/// </summary>
		private static Logger logger=Logger.getLogger("com.selrorex.common.assetcontrol.FileUtils");
		private static FileUtils cv_fileUtils;

		/// <summary>The shared instance (of FileUtilsNET).</summary>
		public static FileUtils createFileUtils()
		{
			if (cv_fileUtils == null)
				cv_fileUtils = new FileUtilsNET();
			return cv_fileUtils;
		}
		
		//-------------------------- instance methods --------------------------
		public abstract java.io.File createTempFile(System.String prefix, System.String suffix);
		public abstract System.Boolean createNewFile(java.io.File file);
		public abstract void  deleteOnExit(java.io.File file);
		public abstract java.io.File[] listFiles(java.io.File file, java.io.FilenameFilter fileFilter);
		public abstract java.io.File[] listFiles(java.io.File file);
		public abstract ContentType getContentType(java.io.File file);
		public abstract ContentType getContentType(java.net.URL url);
		public abstract System.String getPath(java.net.URL url);
		/// <summary>
		/// The shown implementation returns a new buffer in which str takes the place of the
		/// characters from start up to end.
		/// </summary>
		public abstract StringBuffer replace(StringBuffer strBuf, System.Int32 start, System.Int32 end, System.String str);

		public FileUtils()
		{
		}

		/// <summary>
		/// Makes Object.MemberwiseClone public as a shallow field copy; new hides the protected
		/// base member instead of overriding it.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
