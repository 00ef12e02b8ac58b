using System.IO;
using System.IO.Compression;

namespace com.selrorex.common
{
	public class ZipHelper
	{
		/// <summary>
		/// Extracts every entry of the zip file below the directory, creating sub-folders as the
		/// entry names say and overwriting files of the same name.
		/// </summary>
		public static void  unZip(System.String zipFileName, System.String directory)
		{
			using (ZipArchive zip = new ZipArchive(File.OpenRead(zipFileName), ZipArchiveMode.Read))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					System.String target = Path.Combine(directory, entry.FullName.Replace('\\', '/'));
					if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
					{
						Directory.CreateDirectory(target);
						continue;
					}
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					using (Stream input = entry.Open())
					using (Stream output = File.Create(target))
						input.CopyTo(output);
				}
			}
		}
	}
}
