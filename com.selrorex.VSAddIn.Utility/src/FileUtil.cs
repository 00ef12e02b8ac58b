using System;
using System.Collections;
using System.IO;

namespace com.selrorex.VSAddIn.Utility
{
	/// <summary>
	/// Folder copy that asks, through the DirectoryExists and FileExists events, before it
	/// replaces anything at the destination.
	/// </summary>
	public class FileUtil
	{
		/// <summary>
		/// Answers whether dest, which already exists, may be replaced by source.
		/// </summary>
		public delegate Enums.MessageResult AlreadyExistsHandler(string source, string dest);

		/// <summary>
		/// Thrown out of copyDirContents when a handler answers Cancel.
		/// </summary>
		public class CancelException : Exception
		{
			public CancelException() : base("Operation canceled by user.") {}
		}

		public static event AlreadyExistsHandler DirectoryExists;
		public static event AlreadyExistsHandler FileExists;

		private FileUtil() {}

		/// <summary>
		/// Copies the files of src that match pattern into dest, creating dest when missing, and
		/// with recursive also its subfolders. With no handler attached, existing items are
		/// replaced. No skips the item; Yes to a folder replaces its files without further asking;
		/// YesAll replaces everything left; Cancel throws CancelException.
		/// </summary>
		public static void copyDirContents(string src, string dest, string pattern, bool recursive)
		{
			bool replaceAll = false;
			copyDirContents(src, dest, pattern, recursive, false, ref replaceAll);
		}

		private static void copyDirContents(string src, string dest, string pattern, bool recursive, bool replaceHere, ref bool replaceAll)
		{
			Directory.CreateDirectory(dest);
			foreach (string file in Directory.GetFiles(src, pattern))
			{
				string target = Path.Combine(dest, Path.GetFileName(file));
				if (File.Exists(target) && !replaceHere && !replaceAll && !mayReplace(FileExists, file, target, ref replaceAll))
				{
					continue;
				}
				File.Copy(file, target, true);
			}
			if (!recursive) return;
			foreach (string dir in Directory.GetDirectories(src))
			{
				string target = Path.Combine(dest, Path.GetFileName(dir));
				bool replaceFolder = replaceHere;
				if (Directory.Exists(target) && !replaceHere && !replaceAll)
				{
					if (!mayReplace(DirectoryExists, dir, target, ref replaceAll)) continue;
					replaceFolder = true;
				}
				copyDirContents(dir, target, pattern, true, replaceFolder, ref replaceAll);
			}
		}

		private static bool mayReplace(AlreadyExistsHandler handler, string source, string dest, ref bool replaceAll)
		{
			if (handler == null) return true;
			switch (handler(source, dest))
			{
				case Enums.MessageResult.Cancel:
					throw new CancelException();
				case Enums.MessageResult.YesAll:
					replaceAll = true;
					return true;
				case Enums.MessageResult.No:
				case Enums.MessageResult.NoAll:
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Full paths of the files matching pattern in dir and all its subfolders, the folder's
		/// own files before those of its subfolders.
		/// </summary>
		public static ArrayList GetFilesRecursive(string dir, string pattern)
		{
			ArrayList files = new ArrayList(Directory.GetFiles(dir, pattern));
			foreach (string subDir in Directory.GetDirectories(dir))
			{
				files.AddRange(GetFilesRecursive(subDir, pattern));
			}
			return files;
		}
	}
}
