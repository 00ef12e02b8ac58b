// Second half of FileUtilsNET: creating files and content types of URLs.
namespace com.selrorex.common.fileio
{
	public partial class FileUtilsNET
	{
		/// <summary>Creates the file, empty, if nothing of that name exists; true when it was created.</summary>
		public override System.Boolean createNewFile(java.io.File file)
		{
			System.String path = file.getPath();
			if (System.IO.File.Exists(path) || System.IO.Directory.Exists(path))
				return false;
			System.IO.File.Create(path).Close();
			return true;
		}
		
		/// <summary>
		/// The content type that the file name of the URL's path says, e.g. "text/xml" for
		/// ".../a.xml"; application/octet-stream when unknown.
		/// </summary>
		public override ContentType getContentType(java.net.URL url)
		{
			return new ContentType(System.Web.MimeMapping.GetMimeMapping(getPath(url)));
		}
	}
}
