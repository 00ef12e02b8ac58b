// Stand-in for the J# runtime (vjslib): java.util.zip ZipFile, ZipEntry, ZipOutputStream over System.IO.Compression.
using System.IO.Compression;
namespace java.util.zip
{
    public class ZipException : java.io.IOException
    {
        public ZipException() { }
        public ZipException(string message) : base(message) { }
    }

    public class ZipEntry
    {
        private readonly string name;
        internal ZipArchiveEntry entry;
        public ZipEntry(string name) { this.name = name; }
        internal ZipEntry(ZipArchiveEntry e) { name = e.FullName; entry = e; }
        public virtual string getName() { return name; }
        public virtual bool isDirectory() { return name.EndsWith("/"); }
        public override string ToString() { return name; }
    }

    public class ZipFile
    {
        private readonly ZipArchive archive;
        public ZipFile(java.io.File file) : this(file.getPath()) { }
        public ZipFile(string name)
        {
            var s = new java.io.FileInputStream(name).ToStream();
            try { archive = new ZipArchive(s, ZipArchiveMode.Read); }
            catch (System.IO.InvalidDataException e) { s.Close(); throw new ZipException(e.Message); }
        }
        public virtual java.util.Enumeration entries() { return new Entries(archive.Entries.GetEnumerator()); }
        public virtual ZipEntry getEntry(string name) { var e = archive.GetEntry(name); return e == null ? null : new ZipEntry(e); }
        public virtual java.io.InputStream getInputStream(ZipEntry e)
        {
            var ae = e.entry ?? archive.GetEntry(e.getName());
            return ae == null ? null : new java.io.NetInputStream(ae.Open());
        }
        public virtual int size() { return archive.Entries.Count; }
        public virtual void close() { archive.Dispose(); }

        private sealed class Entries : java.util.Enumeration
        {
            private readonly System.Collections.Generic.IEnumerator<ZipArchiveEntry> it;
            private bool has;
            internal Entries(System.Collections.Generic.IEnumerator<ZipArchiveEntry> it) { this.it = it; has = it.MoveNext(); }
            public bool hasMoreElements() { return has; }
            public object nextElement()
            {
                if (!has) throw new java.util.NoSuchElementException();
                var e = new ZipEntry(it.Current);
                has = it.MoveNext();
                return e;
            }
        }
    }

    public class ZipOutputStream : java.io.FilterOutputStream
    {
        private readonly ZipArchive archive;
        private java.io.OutputStream current;
        public ZipOutputStream(java.io.OutputStream o) : base(o) { archive = new ZipArchive(o.ToStream(), ZipArchiveMode.Create, true); }
        public virtual void putNextEntry(ZipEntry e)
        {
            closeEntry();
            // Java's putNextEntry throws a ZipException for a name already written in the stream;
            // ZipArchive.CreateEntry here accepts the repeated name and writes a second entry.
            current = new java.io.NetOutputStream(archive.CreateEntry(e.getName()).Open());
        }
        public virtual void closeEntry() { if (current != null) { current.close(); current = null; } }
        public override void write(int b) { Current.write(b); }
        public override void write(sbyte[] b, int off, int len) { Current.write(b, off, len); }
        private java.io.OutputStream Current { get { if (current == null) throw new ZipException("no current ZIP entry"); return current; } }
        /// <summary>
        /// Flush does nothing here; Java's flushes the underlying output stream.
        /// </summary>
        public override void flush() { }
        public override void close() { closeEntry(); archive.Dispose(); @out.close(); }
    }
}
