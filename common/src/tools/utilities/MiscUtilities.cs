namespace com.selrorex.tools.utilities
{
	public class MiscUtilities
	{
		/// <summary>Version text for a newly stored artifact: the local time, e.g. "20040506070809010".</summary>
		public static System.String createArtifactVersionString()
		{
			return System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
		}
		
		/// <summary>File name without folder and extension: "c:\dir\report.xml" gives "report".</summary>
		public static System.String getFilePartNoExt(System.String path)
		{
			System.String name = fileName(path);
			int dot = name.LastIndexOf('.');
			return dot < 0 ? name : name.Substring(0, dot);
		}
		
		/// <summary>Extension without the dot: "c:\dir\report.xml" gives "xml"; "" when there is none.</summary>
		public static System.String getFileExtension(System.String path)
		{
			System.String name = fileName(path);
			int dot = name.LastIndexOf('.');
			return dot < 0 ? "" : name.Substring(dot + 1);
		}
		
		private static System.String fileName(System.String path)
		{
			return path.Substring(System.Math.Max(path.LastIndexOf('/'), path.LastIndexOf('\\')) + 1);
		}
	}
}
