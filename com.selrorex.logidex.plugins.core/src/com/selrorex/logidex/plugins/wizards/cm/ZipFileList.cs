/*
 * Zips files into one archive and stores each entry under its path relative to a base directory.
 * zipDirectory collects every file below a directory recursively and passes the list to makeZip.
 * makeZip deletes any existing target, opens the archive and copies each file into its own entry
 * in 4096-byte chunks. The open ZipOutputStream sits in a static field shared by makeZip and
 * addFilesToZip, so calls must not overlap.
 */
namespace com.selrorex.logidex.plugins.wizards.cm{
	public class ZipFileList {
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT;
		private const int BUFSIZE = 4096;
		private static java.util.zip.ZipOutputStream zos;
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/io/FileNotFoundException;")]
		public static void zipDirectory(java.io.File directory, string zipFileName){
			java.util.ArrayList list = new java.util.ArrayList();
			com.selrorex.logidex.plugins.wizards.cm.ZipFileList.getDirectoryFiles(directory, list);
			// The directory's absolute path serves as the base, so entry names come out relative
			// to that directory.
			com.selrorex.logidex.plugins.wizards.cm.ZipFileList.makeZip(list, directory.getAbsolutePath(), zipFileName, false);
		}
		
		private static void getDirectoryFiles(java.io.File directory, java.util.ArrayList list){
			// File.list returns null when the File is not a directory or cannot be read, and that
			// case adds nothing.
			string[] names = directory.list();
			if(names == null) {
				return;
			}
			for (int i = 0; i < names.Length; i++) {
				java.io.File file = new java.io.File(directory, names[i]);
				// Subdirectories are recursed into, so the list holds only files with absolute
				// paths, and empty subdirectories get no entry.
				if(file.isDirectory()) {
					getDirectoryFiles(file, list);
				}else{
					list.add(file.getAbsolutePath());
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/io/FileNotFoundException;")]
		public static void makeZip(java.util.Collection filesToZip, string baseDirName, string finalZipName, bool includeZipDir){
			java.io.File finalZip = new java.io.File(finalZipName);
			if(finalZip.exists()) {
				finalZip.delete();
			}
			// Appends a separator when it is missing so the cut below drops it too. For example,
			// base /d and file /d/sub/f.txt give entry sub/f.txt. An empty base is left as is.
			if(baseDirName.Length > 0 && !baseDirName.Substring(baseDirName.Length - 1).Equals(java.io.File.separator)) {
				baseDirName = baseDirName + java.io.File.separator;
			}
			zos = new java.util.zip.ZipOutputStream(new java.io.FileOutputStream(finalZipName));
			java.util.Iterator x = filesToZip.iterator();
			while(x.hasNext()){
				string name = ((string) x.next());
				java.io.File file = new java.io.File(name);
				// The entry name is the part after the first occurrence of baseDirName, so each
				// path must contain the base for the name to be relative.
				string shortName = file.getPath().Substring(file.getPath().IndexOf(baseDirName) + baseDirName.Length);
				addFilesToZip(file, shortName, includeZipDir);
			}
			// Closing the ZipOutputStream finishes the archive and closes the underlying file
			// stream.
			zos.close();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/io/FileNotFoundException;")]
		private static void addFilesToZip(java.io.File file, string fn, bool includeZipDir){
			// A reusable 4096-byte buffer, typed sbyte because Java bytes are signed.
			sbyte[] b = new sbyte[com.selrorex.logidex.plugins.wizards.cm.ZipFileList.BUFSIZE];
			java.util.zip.ZipEntry ze = new java.util.zip.ZipEntry(fn);
			java.io.FileInputStream input = new java.io.FileInputStream(file);
			java.io.BufferedInputStream bis = new java.io.BufferedInputStream(input);
			// The entry is opened before copying and closed after, so each file becomes one
			// complete entry in the shared zos.
			zos.putNextEntry(ze);
			int cnt;
			// read returns -1 at end of file, ending the loop. Each pass writes only cnt bytes, so
			// the last partial chunk is not padded.
			while((cnt = bis.read(b)) >= 0){
				zos.write(b, 0, cnt);
			}
			// Closing bis also closes the wrapped input, and this happens before the entry is
			// closed.
			bis.close();
			zos.closeEntry();
		}
		
		public ZipFileList(){
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone(){
			// The ObjectImpl.clone result is not used. The copy is the shallow one from
			// base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override string ToString(){
			// Returns the runtime's Java-style object string.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
