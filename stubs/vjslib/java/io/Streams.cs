// Stand-in for the J# runtime (vjslib): java.io byte streams, handing on to System.IO streams.
using NetStream = System.IO.Stream;
namespace java.io
{
    public abstract class InputStream
    {
        internal NetStream net;
        protected InputStream() { }
        internal InputStream(NetStream s) { net = s; }

        public virtual int read() { if (net == null) throw new IOException("read"); return Io(() => net.ReadByte()); }
        public virtual int read(sbyte[] b) { return read(b, 0, b.Length); }
        public virtual int read(sbyte[] b, int off, int len)
        {
            if (len == 0) return 0;
            if (net != null)
            {
                int n = Io(() => net.Read((byte[])(System.Array)b, off, len));
                return n == 0 ? -1 : n;
            }
            // When there is no .NET stream, bytes come one at a time from read(), and an
            // IOException from any of them propagates. Java's InputStream instead treats an
            // IOException after the first byte as the end of input and returns the bytes read so
            // far.
            int i = 0;
            for (; i < len; i++)
            {
                int c = read();
                if (c < 0) break;
                b[off + i] = (sbyte)c;
            }
            return i == 0 ? -1 : i;
        }
        public virtual long skip(long n)
        {
            long i = 0;
            while (i < n && read() >= 0) i++;
            return i;
        }
        public virtual int available()
        {
            // Java's InputStream.available returns 0 by default. Here a seekable .NET stream
            // reports its remaining bytes, capped at int.MaxValue, and any other stream gives 0.
            return net != null && net.CanSeek ? (int)System.Math.Min(int.MaxValue, net.Length - net.Position) : 0;
        }
        public virtual void close() { if (net != null) net.Close(); }

        internal static T Io<T>(System.Func<T> f)
        {
            try { return f(); }
            catch (System.IO.IOException e) { throw new IOException(e.Message); }
        }
        internal static void Io(System.Action f) { Io(() => { f(); return 0; }); }
        /// <summary>A .NET Stream reading from this stream (for System.Xml, compression).</summary>
        public virtual NetStream ToStream() { return net ?? new JavaStream(this, null); }
        // The parts pass .NET streams and java.io streams to each other.
        public static implicit operator NetStream(InputStream s) { return s == null ? null : s.ToStream(); }
        public static implicit operator InputStream(NetStream s) { return s == null ? null : new NetInputStream(s); }
    }

    public abstract class OutputStream
    {
        internal NetStream net;
        protected OutputStream() { }
        internal OutputStream(NetStream s) { net = s; }

        public virtual void write(int b) { if (net == null) throw new IOException("write"); InputStream.Io(() => net.WriteByte((byte)b)); }
        public virtual void write(sbyte[] b) { write(b, 0, b.Length); }
        public virtual void write(sbyte[] b, int off, int len)
        {
            if (net != null) { InputStream.Io(() => net.Write((byte[])(System.Array)b, off, len)); return; }
            for (int i = 0; i < len; i++) write(b[off + i]);
        }
        public virtual void flush() { if (net != null) InputStream.Io(() => net.Flush()); }
        public virtual void close() { if (net != null) { if (net.CanWrite) flush(); net.Close(); } }
        /// <summary>A .NET Stream writing to this stream (for System.Xml, compression).</summary>
        public virtual NetStream ToStream() { return net ?? new JavaStream(null, this); }
        public static implicit operator NetStream(OutputStream s) { return s == null ? null : s.ToStream(); }
        public static implicit operator OutputStream(NetStream s) { return s == null ? null : new NetOutputStream(s); }
    }

    /// <summary>System.IO.Stream over a java.io stream (one direction).</summary>
    public class JavaStream : NetStream
    {
        private readonly InputStream input;
        private readonly OutputStream output;
        public JavaStream(InputStream input, OutputStream output) { this.input = input; this.output = output; }
        public override bool CanRead { get { return input != null; } }
        public override bool CanWrite { get { return output != null; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new System.NotSupportedException(); } }
        public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count)
        {
            int n = input.read((sbyte[])(System.Array)buffer, offset, count);
            return n < 0 ? 0 : n;
        }
        public override void Write(byte[] buffer, int offset, int count) { output.write((sbyte[])(System.Array)buffer, offset, count); }
        public override void Flush() { if (output != null) output.flush(); }
        public override void Close() { if (input != null) input.close(); else output.close(); base.Close(); }
        public override long Seek(long offset, System.IO.SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }
    }

    /// <summary>java.io.InputStream over a .NET Stream.</summary>
    public class NetInputStream : InputStream { public NetInputStream(NetStream s) : base(s) { } }
    /// <summary>java.io.OutputStream over a .NET Stream.</summary>
    public class NetOutputStream : OutputStream { public NetOutputStream(NetStream s) : base(s) { } }

    public class FileInputStream : InputStream
    {
        public FileInputStream(string name) : base(Open(name)) { }
        public FileInputStream(File file) : this(file.getPath()) { }
        private static NetStream Open(string name)
        {
            try { return new System.IO.FileStream(new File(name).getAbsolutePath(), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
        }
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name) : this(name, false) { }
        public FileOutputStream(string name, bool append) : base(Open(name, append)) { }
        public FileOutputStream(File file) : this(file.getPath(), false) { }
        public FileOutputStream(File file, bool append) : this(file.getPath(), append) { }
        private static NetStream Open(string name, bool append)
        {
            try { return new System.IO.FileStream(new File(name).getAbsolutePath(), append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
        }
    }

    public class ByteArrayInputStream : InputStream
    {
        public ByteArrayInputStream(sbyte[] buf) : base(new System.IO.MemoryStream((byte[])(System.Array)buf, false)) { }
        public ByteArrayInputStream(sbyte[] buf, int offset, int length) : base(new System.IO.MemoryStream((byte[])(System.Array)buf, offset, length, false)) { }
    }

    public class ByteArrayOutputStream : OutputStream
    {
        public ByteArrayOutputStream() : base(new System.IO.MemoryStream()) { }
        public ByteArrayOutputStream(int size) : base(new System.IO.MemoryStream(size)) { }
        private System.IO.MemoryStream Mem { get { return (System.IO.MemoryStream)net; } }
        public virtual sbyte[] toByteArray() { return (sbyte[])(System.Array)Mem.ToArray(); }
        public virtual int size() { return (int)Mem.Length; }
        public virtual void reset() { Mem.SetLength(0); }
        public virtual string toString(string enc) { return System.Text.Encoding.GetEncoding(enc).GetString(Mem.ToArray()); }
        public override string ToString() { return System.Text.Encoding.Default.GetString(Mem.ToArray()); }
        public override void close() { }
    }

    public class FilterInputStream : InputStream
    {
        protected InputStream @in;
        protected FilterInputStream(InputStream i) { @in = i; }
        public override int read() { return @in.read(); }
        public override int read(sbyte[] b, int off, int len) { return @in.read(b, off, len); }
        public override long skip(long n) { return @in.skip(n); }
        public override int available() { return @in.available(); }
        public override void close() { @in.close(); }
    }

    public class FilterOutputStream : OutputStream
    {
        protected OutputStream @out;
        public FilterOutputStream(OutputStream o) { @out = o; }
        public override void write(int b) { @out.write(b); }
        public override void write(sbyte[] b, int off, int len) { @out.write(b, off, len); }
        public override void flush() { @out.flush(); }
        public override void close() { try { flush(); } catch (IOException) { } @out.close(); }
    }

    public class BufferedInputStream : FilterInputStream
    {
        public BufferedInputStream(InputStream i) : base(i) { }
        /// <summary>
        /// The size is ignored and nothing is buffered, so every read goes straight to the wrapped
        /// stream. Java buffers, and throws IllegalArgumentException for a size of zero or less.
        /// </summary>
        public BufferedInputStream(InputStream i, int size) : base(i) { }
    }

    public class BufferedOutputStream : FilterOutputStream
    {
        public BufferedOutputStream(OutputStream o) : base(o) { }
        /// <summary>
        /// The size is neither checked nor used, and each write passes straight through. Java
        /// buffers until the buffer is full or flushed, and rejects a size of zero or less.
        /// </summary>
        public BufferedOutputStream(OutputStream o, int size) : base(o) { }
    }

    public class PrintStream : FilterOutputStream
    {
        private readonly bool autoFlush;
        private readonly System.Text.Encoding enc = System.Text.Encoding.Default;
        public PrintStream(OutputStream o) : this(o, false) { }
        public PrintStream(OutputStream o, bool autoFlush) : base(o) { this.autoFlush = autoFlush; }

        /// <summary>
        /// An IOException while writing is swallowed, as in Java, but no error flag is kept. Java
        /// records it so that a caller can see it later through checkError.
        /// </summary>
        private void Put(string s)
        {
            try
            {
                byte[] b = enc.GetBytes(s ?? "null");
                @out.write((sbyte[])(System.Array)b, 0, b.Length);
                if (autoFlush) @out.flush();
            }
            catch (IOException) { }
        }
        public virtual void print(string s) { Put(s); }
        public virtual void print(object o) { Put(o == null ? "null" : o.ToString()); }
        public virtual void print(char c) { Put(c.ToString()); }
        public virtual void print(int i) { Put(i.ToString()); }
        public virtual void print(long l) { Put(l.ToString()); }
        public virtual void print(bool b) { Put(b ? "true" : "false"); }
        public virtual void println() { Put(System.Environment.NewLine); }
        public virtual void println(string s) { Put((s ?? "null") + System.Environment.NewLine); }
        public virtual void println(object o) { println(o == null ? "null" : o.ToString()); }
        public virtual void println(char c) { println(c.ToString()); }
        public virtual void println(int i) { println(i.ToString()); }
        public virtual void println(long l) { println(l.ToString()); }
        public virtual void println(bool b) { println(b ? "true" : "false"); }
    }
}
