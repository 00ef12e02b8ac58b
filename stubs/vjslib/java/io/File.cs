// Stand-in for the J# runtime (vjslib): java.io.File over System.IO; accepts '\\' and '/' as separators.
using IOPath = System.IO.Path;
namespace java.io
{
    public interface FilenameFilter { bool accept(File dir, string name); }

    [System.Serializable]
    public class File : Serializable
    {
        public static readonly char separatorChar = IOPath.DirectorySeparatorChar;
        public static readonly string separator = separatorChar.ToString();
        public static readonly char pathSeparatorChar = IOPath.PathSeparator;
        public static readonly string pathSeparator = pathSeparatorChar.ToString();
        private readonly string path;

        public File(string pathname)
        { path = Normalize(pathname); }
        public File(string parent, string child) : this(parent == null ? child : Join(Normalize(parent), child)) { }
        public File(File parent, string child) : this(parent == null ? child : Join(parent.path, child)) { }

        private static string Normalize(string p)
        {
            p = p.Replace('\\', separatorChar).Replace('/', separatorChar);
            string twice = separator + separator;
            while (p.Contains(twice)) p = p.Replace(twice, separator);
            while (p.Length > 1 && p[p.Length - 1] == separatorChar) p = p.Substring(0, p.Length - 1);
            return p;
        }
        private static string Join(string parent, string child)
        {
            if (parent.Length == 0) return separator + child;
            return parent.EndsWith(separator) ? parent + child : parent + separator + child;
        }
        private string Full { get { return IOPath.GetFullPath(path.Length == 0 ? "." : path); } }

        public virtual string getName() { int i = path.LastIndexOf(separatorChar); return i < 0 ? path : path.Substring(i + 1); }
        public virtual string getPath() { return path; }
        public virtual string getAbsolutePath() { return IOPath.IsPathRooted(path) ? path : Full; }
        /// <summary>
        /// This only makes the path absolute and folds . and .. segments; Java's getCanonicalPath
        /// also resolves symbolic links.
        /// </summary>
        public virtual string getCanonicalPath() { return Full; }
        public virtual File getCanonicalFile() { return new File(getCanonicalPath()); }
        public virtual string getParent()
        {
            int i = path.LastIndexOf(separatorChar);
            if (i < 0) return null;
            return i == 0 ? (path.Length > 1 ? separator : null) : path.Substring(0, i);
        }
        public virtual File getParentFile() { string p = getParent(); return p == null ? null : new File(p); }
        public virtual bool exists() { return System.IO.File.Exists(Full) || System.IO.Directory.Exists(Full); }
        public virtual bool isDirectory() { return System.IO.Directory.Exists(Full); }
        public virtual bool setReadOnly()
        {
            if (!System.IO.File.Exists(Full)) return exists();
            System.IO.File.SetAttributes(Full, System.IO.File.GetAttributes(Full) | System.IO.FileAttributes.ReadOnly);
            return true;
        }
        public virtual long length() { return System.IO.File.Exists(Full) ? new System.IO.FileInfo(Full).Length : 0L; }
        public virtual long lastModified()
        {
            if (!exists()) return 0L;
            return (long)(System.IO.File.GetLastWriteTimeUtc(Full) - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds;
        }
        public virtual bool delete()
        {
            try
            {
                if (System.IO.File.Exists(Full)) { System.IO.File.Delete(Full); return true; }
                if (System.IO.Directory.Exists(Full)) { System.IO.Directory.Delete(Full, false); return true; }
            }
            catch (System.Exception) { }
            return false;
        }
        public virtual bool mkdirs()
        {
            if (exists()) return false;
            try { System.IO.Directory.CreateDirectory(Full); return true; } catch (System.Exception) { return false; }
        }
        public virtual bool createNewFile()
        {
            if (exists()) return false;
            try { new System.IO.FileStream(Full, System.IO.FileMode.CreateNew).Close(); return true; }
            catch (System.IO.IOException e) { throw new IOException(e.Message); }
        }
        public virtual bool renameTo(File dest)
        {
            try
            {
                if (System.IO.File.Exists(Full)) System.IO.File.Move(Full, dest.Full);
                else if (System.IO.Directory.Exists(Full)) System.IO.Directory.Move(Full, dest.Full);
                else return false;
                return true;
            }
            catch (System.Exception) { return false; }
        }
        public virtual string[] list()
        {
            if (!isDirectory()) return null;
            return System.Array.ConvertAll(System.IO.Directory.GetFileSystemEntries(Full), e => IOPath.GetFileName(e));
        }
        public virtual string[] list(FilenameFilter filter)
        {
            string[] names = list();
            if (names == null || filter == null) return names;
            return System.Array.FindAll(names, n => filter.accept(this, n));
        }
        public virtual File[] listFiles() { return listFiles((FilenameFilter)null); }
        public virtual File[] listFiles(FilenameFilter filter)
        {
            string[] names = list(filter);
            return names == null ? null : System.Array.ConvertAll(names, n => new File(this, n));
        }
        public static File createTempFile(string prefix, string suffix) { return createTempFile(prefix, suffix, null); }
        /// <summary>
        /// The prefix length is not checked; Java throws IllegalArgumentException for a prefix
        /// shorter than three characters.
        /// </summary>
        public static File createTempFile(string prefix, string suffix, File directory)
        {
            string dir = directory == null ? IOPath.GetTempPath() : directory.getAbsolutePath();
            string name;
            do name = IOPath.Combine(dir, prefix + System.Guid.NewGuid().ToString("N").Substring(0, 8) + (suffix ?? ".tmp"));
            while (System.IO.File.Exists(name));
            new System.IO.FileStream(name, System.IO.FileMode.CreateNew).Close();
            return new File(name);
        }
        public virtual void deleteOnExit()
        {
            string full = Full;
            // Only files are removed at exit; for a directory the delete fails silently, where
            // Java would also remove an empty directory.
            System.AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { System.IO.File.Delete(full); } catch (System.Exception) { } };
        }
        public virtual java.net.URL toURL()
        {
            string s = getAbsolutePath().Replace(separatorChar, '/');
            if (!s.StartsWith("/")) s = "/" + s;
            if (!s.EndsWith("/") && isDirectory()) s += "/";
            return new java.net.URL("file", "", s);
        }
        // The parts pass System.IO.FileInfo and java.io.File to each other.
        public static implicit operator System.IO.FileInfo(File f) { return f == null ? null : new System.IO.FileInfo(f.getAbsolutePath()); }
        public static implicit operator File(System.IO.FileInfo f) { return f == null ? null : new File(f.FullName); }
        /// <summary>
        /// Paths compare case-sensitively on every platform; Java's File.equals ignores case on
        /// Windows.
        /// </summary>
        public override bool Equals(object o) { return o is File && ((File)o).path == path; }
        public override int GetHashCode() { return path.GetHashCode() ^ 1234321; }
        public override string ToString() { return path; }
    }
}
