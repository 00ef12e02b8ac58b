/*
 * Extracts every entry of a zip archive into a destination directory using the java.io and
 * java.util.zip classes. unzip walks the entries and hands each one to getEntry. A missing file, a
 * zip error or an I/O error is printed to the error stream and ends the loop, so later entries are
 * skipped.
 */
using System;
using java.io;
using java.util;
using java.util.zip;

namespace automation.com.selrorex.setup
{
	public class UnZip
	{

		public const int EOF = -1;

		public static void unzip(string source, string destination)
		{

			try
			{

				ZipFile zf = new ZipFile(source);
				Enumeration e = zf.entries();

				while (e.hasMoreElements())
				{
					ZipEntry ze = (ZipEntry) e.nextElement();
					getEntry(zf, ze, destination);
				}

			}
			catch (java.io.FileNotFoundException)
			{
				java.lang.System.err.println("zipfile not found");
			}
			catch (java.util.zip.ZipException)
			{
				java.lang.System.err.println("zip error...");
			}
			catch (java.io.IOException)
			{
				java.lang.System.err.println("IO error...");
			}
		}

		public static void getEntry(ZipFile zipFile, ZipEntry target, string destination)
		{
			// Entry names are joined to the destination and rejected if they resolve outside it.
			File f = new File(destination, target.getName());
			string canonicalDest = new File(destination).getCanonicalPath();
			string canonicalTarget = f.getCanonicalPath();
			// For example, destination C:\app\doc and entry ..\x.txt resolve to C:\app\x.txt,
			// which lacks the C:\app\doc\ prefix and throws. The appended separator also keeps
			// C:\app\docs from passing.
			if (!canonicalTarget.Equals(canonicalDest) && !canonicalTarget.StartsWith(canonicalDest + File.separator, StringComparison.Ordinal))
			{
				throw new java.io.IOException("Entry is outside of the target dir: " + target.getName());
			}
			if (target.isDirectory())
			{ // if its a directory, create it
				f.mkdirs();
			}
			else
			{
				BufferedInputStream @is = new BufferedInputStream(zipFile.getInputStream(target));
				string parent;
				if ((parent = f.getParent()) != null)
				{
					File fd = new File(parent);
					fd.mkdirs();
				}
				BufferedOutputStream os = new BufferedOutputStream(new FileOutputStream(f));

				int c;
				// Copies one byte at a time until read returns EOF (-1).
				while ((c = @is.read()) != EOF)
				{
					os.write((char) c);
				}

				os.close();
			}
		}
	}
}
