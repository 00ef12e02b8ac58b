/*
 * Works on source-control style paths that start with '$' and use '/' between parts, in the manner
 * of System.IO.Path for file paths. Each static method takes strings and returns a new string or a
 * flag without keeping any state. None of them checks for null, so a null path throws
 * NullReferenceException.
 */
using System;

namespace com.selrorex.VSAddIn.Utility
{
	/// <summary>
	/// VSSAccessクラスを.netの開発のスタイルで使えるようにするクラス
	/// </summary>
	public class VSSPath
	{
		public const char DirectorySeparatorChar = '/' ;
		public const char DirectoryRootChar = '$' ;
		private const string DirectoryRootString = "$" ;

		private VSSPath()
		{
		}

		/// <summary>
		/// DirectorySeparatorCharで文字列を結合 path1/path2
		/// </summary>
		/// <param name="path1">文字列１</param>
		/// <param name="path2">文字列２</param>
		/// <returns>結合した文字列</returns>
		public static string Combine(string path1, string path2)
		{
			string result = null;
			// Empty parts are dropped and a trailing '/' on path1 is reused. For example, ("$/a",
			// "b") and ("$/a/", "b") both give "$/a/b", and ("", "b") gives "b".
			if (path1.Length == 0)
			{
				result = path2;
			}
			else if (path2.Length == 0)
			{
				result = path1;
			}
			else if (path1.LastIndexOf(DirectorySeparatorChar) == path1.Length - 1 )
			{
				result = path1 + path2;
			}
			else
			{
				result = path1 + DirectorySeparatorChar + path2;
			}
			return result;
		}

		/// <summary>
		/// DirectorySeparatorCharまでを取得 ex. "$/path" -> "$"
		/// </summary>
		/// <param name="path">文字列</param>
		/// <returns>文字列</returns>
		public static string GetDirectoryName(string path)
		{
			string result = string.Empty;
			// The position is taken before a trailing '/' is removed. "$/path" has its last '/' at
			// index 1, so the result is "$".
			int lastIndex = path.LastIndexOf(DirectorySeparatorChar);
			// last DirectorySeparatorChar
			if (lastIndex == path.Length - 1)
			{
				path = path.Substring(0, path.Length - 1);
			}
			// The root has no parent: "$" and "$/" both reach this branch and give null. By
			// contrast, "abc" has no '/' and gives string.Empty, so callers must tell null apart
			// from empty.
			if (path.Equals(DirectoryRootString))
			{
				result = null;
			}
			else if (lastIndex != -1)
			{
				result = path.Substring(0, lastIndex);
			}
			return result;
		}
		/// <summary>
		/// 最後の"/"よりあとを取得
		/// ex. "$/aaa"→"aaa"
		/// </summary>
		/// <param name="path">元文字列</param>
		/// <returns>取得した文字列</returns>
		public static string GetFileName(string path)
		{
			int firstIndex = path.LastIndexOf(DirectorySeparatorChar);
			if (firstIndex == -1)
			{
				return path;
			}
			// A trailing '/' leaves nothing after the separator, so "$/aaa/" gives an empty name,
			// while "aaa" with no '/' is returned whole.
			if (firstIndex == path.Length - 1)
			{
				return string.Empty;
			}
			return path.Substring(firstIndex + 1, path.Length - (firstIndex + 1));
		}

		/// <summary>
		/// DirectoryRootCharからはじまるかを確認
		/// </summary>
		public static bool IsPathRooted(string path)
		{
			// True only when '$' is the very first character, so "" and "a$" both give false.
			if (path.IndexOf(DirectoryRootChar) == 0) return true;
			return false;
		}
	}
}
