// Stand-in for the J# runtime (vjslib): java.io character readers and writers over System.IO text readers/writers.
using TextReader = System.IO.TextReader;
using TextWriter = System.IO.TextWriter;
namespace java.io
{
    public abstract class Reader
    {
        internal TextReader tr;
        protected Reader() { }
        internal Reader(TextReader t) { tr = t; }

        public virtual int read(char[] cbuf, int off, int len)
        {
            if (tr == null) throw new IOException("read");
            if (len == 0) return 0;
            int n = InputStream.Io(() => tr.Read(cbuf, off, len));
            return n == 0 ? -1 : n;
        }
        public virtual int read() { char[] c = new char[1]; return read(c, 0, 1) < 0 ? -1 : c[0]; }
        public virtual int read(char[] cbuf) { return read(cbuf, 0, cbuf.Length); }
        /// <summary>
        /// A negative count just returns 0; Java's Reader.skip throws IllegalArgumentException for
        /// it.
        /// </summary>
        public virtual long skip(long n) { long i = 0; while (i < n && read() >= 0) i++; return i; }
        public virtual void close() { if (tr != null) tr.Close(); }
        /// <summary>A .NET TextReader reading from this reader (for System.Xml).</summary>
        public virtual TextReader ToTextReader() { return tr ?? new JavaTextReader(this); }
        // The parts pass .NET readers and java.io readers to each other.
        public static implicit operator TextReader(Reader r) { return r == null ? null : r.ToTextReader(); }
        public static implicit operator Reader(TextReader t) { return t == null ? null : new NetReader(t); }
        private sealed class NetReader : Reader { internal NetReader(TextReader t) : base(t) { } }
    }

    /// <summary>System.IO.TextReader over a java.io.Reader.</summary>
    public class JavaTextReader : TextReader
    {
        private readonly Reader r;
        private int peeked = -2;
        public JavaTextReader(Reader r) { this.r = r; }
        public override int Peek() { if (peeked == -2) peeked = r.read(); return peeked; }
        public override int Read() { int c = Peek(); peeked = -2; return c; }
        public override int Read(char[] buffer, int index, int count)
        {
            if (count == 0) return 0;
            if (peeked != -2)
            {
                int c = Read();
                if (c < 0) return 0;
                buffer[index] = (char)c;
                return 1;
            }
            int n = r.read(buffer, index, count);
            return n < 0 ? 0 : n;
        }
        public override void Close() { r.close(); base.Close(); }
    }

    public class StringReader : Reader
    {
        private readonly string s;
        private int pos;
        public StringReader(string s) { this.s = s; }
        public override int read(char[] cbuf, int off, int len)
        {
            if (pos >= s.Length) return -1;
            int n = System.Math.Min(len, s.Length - pos);
            s.CopyTo(pos, cbuf, off, n);
            pos += n;
            return n;
        }
        /// <summary>
        /// Closing does nothing, so reads keep working afterwards; Java's StringReader throws
        /// IOException after close.
        /// </summary>
        public override void close() { }
        public override TextReader ToTextReader() { return new System.IO.StringReader(s.Substring(pos)); }
    }

    public class InputStreamReader : Reader
    {
        /// <summary>
        /// Defaults to UTF-8 whatever the platform; Java uses the platform's default charset.
        /// </summary>
        public InputStreamReader(InputStream i) : this(i, new System.Text.UTF8Encoding(false)) { }
        public InputStreamReader(InputStream i, string charsetName) : this(i, Enc(charsetName)) { }
        /// <summary>
        /// A leading byte order mark overrides the chosen charset and is dropped; with UTF-8,
        /// Java's reader keeps the charset and passes the mark on as a U+FEFF char.
        /// </summary>
        private InputStreamReader(InputStream i, System.Text.Encoding e) : base(new System.IO.StreamReader(i.ToStream(), e, true)) { }
        internal static System.Text.Encoding Enc(string name)
        {
            try { return name.Equals("UTF8", System.StringComparison.OrdinalIgnoreCase) || name.Equals("UTF-8", System.StringComparison.OrdinalIgnoreCase) ? new System.Text.UTF8Encoding(false) : System.Text.Encoding.GetEncoding(name); }
            catch (System.ArgumentException) { throw new UnsupportedEncodingException(name); }
        }
    }

    public class FileReader : InputStreamReader
    {
        public FileReader(string fileName) : base(new FileInputStream(fileName)) { }
        public FileReader(File file) : base(new FileInputStream(file)) { }
    }

    public class BufferedReader : Reader
    {
        private readonly Reader inner;
        public BufferedReader(Reader r) : base(r.ToTextReader()) { inner = r; }
        /// <summary>
        /// The size is ignored; Java's BufferedReader throws IllegalArgumentException for a size of
        /// zero or less.
        /// </summary>
        public BufferedReader(Reader r, int size) : this(r) { }
        public virtual string readLine() { return InputStream.Io(() => tr.ReadLine()); }
        public override void close() { inner.close(); }
    }

    public abstract class Writer
    {
        internal TextWriter tw;
        protected Writer() { }
        internal Writer(TextWriter t) { tw = t; }

        public virtual void write(char[] cbuf, int off, int len) { if (tw == null) throw new IOException("write"); InputStream.Io(() => tw.Write(cbuf, off, len)); }
        public virtual void write(char[] cbuf) { write(cbuf, 0, cbuf.Length); }
        public virtual void write(int c) { write(new[] { (char)c }, 0, 1); }
        public virtual void write(string str) { write(str.ToCharArray(), 0, str.Length); }
        public virtual void write(string str, int off, int len) { write(str.ToCharArray(off, len), 0, len); }
        public virtual void flush() { if (tw != null) InputStream.Io(() => tw.Flush()); }
        public virtual void close() { if (tw != null) InputStream.Io(() => tw.Close()); }
        /// <summary>A .NET TextWriter writing to this writer (for System.Xml).</summary>
        public virtual TextWriter ToTextWriter() { return tw ?? new JavaTextWriter(this); }
        public static implicit operator Writer(TextWriter t) { return t == null ? null : new NetWriter(t); }
        private sealed class NetWriter : Writer { internal NetWriter(TextWriter t) : base(t) { } }
    }

    /// <summary>System.IO.TextWriter over a java.io.Writer.</summary>
    public class JavaTextWriter : TextWriter
    {
        private readonly Writer w;
        public JavaTextWriter(Writer w) { this.w = w; }
        public override System.Text.Encoding Encoding { get { return System.Text.Encoding.Unicode; } }
        public override void Write(char value) { w.write(value); }
        public override void Write(char[] buffer, int index, int count) { w.write(buffer, index, count); }
        public override void Write(string value) { if (value != null) w.write(value); }
        public override void Flush() { w.flush(); }
        public override void Close() { w.close(); }
    }

    public class StringWriter : Writer
    {
        public StringWriter() : base(new System.IO.StringWriter()) { }
        public StringWriter(int initialSize) : this() { }
        public override void close() { }
        public override string ToString() { return tw.ToString(); }
    }

    public class OutputStreamWriter : Writer
    {
        /// <summary>
        /// Defaults to UTF-8 without a byte order mark; Java uses the platform's default charset.
        /// </summary>
        public OutputStreamWriter(OutputStream o) : this(o, new System.Text.UTF8Encoding(false)) { }
        public OutputStreamWriter(OutputStream o, string charsetName) : this(o, InputStreamReader.Enc(charsetName)) { }
        private OutputStreamWriter(OutputStream o, System.Text.Encoding e) : base(new System.IO.StreamWriter(o.ToStream(), e)) { }
    }

    public class FileWriter : OutputStreamWriter
    {
        public FileWriter(string fileName) : base(new FileOutputStream(fileName)) { }
        public FileWriter(string fileName, bool append) : base(new FileOutputStream(fileName, append)) { }
        public FileWriter(File file) : base(new FileOutputStream(file)) { }
        public FileWriter(File file, bool append) : base(new FileOutputStream(file, append)) { }
    }

    public class BufferedWriter : Writer
    {
        private readonly Writer inner;
        public BufferedWriter(Writer w) : base(w.ToTextWriter()) { inner = w; }
        public BufferedWriter(Writer w, int size) : this(w) { }
        public virtual void newLine() { write(System.Environment.NewLine); }
        public override void close() { flush(); inner.close(); }
    }

    public class PrintWriter : Writer
    {
        protected Writer @out;
        private readonly bool autoFlush;
        public PrintWriter(Writer w) : this(w, false) { }
        public PrintWriter(Writer w, bool autoFlush) : base(w.ToTextWriter()) { @out = w; this.autoFlush = autoFlush; }
        public PrintWriter(OutputStream o) : this(new OutputStreamWriter(o), false) { }
        public PrintWriter(OutputStream o, bool autoFlush) : this(new OutputStreamWriter(o), autoFlush) { }

        /// <summary>
        /// IOExceptions are dropped without trace; Java's PrintWriter records them for checkError,
        /// which this stub does not have.
        /// </summary>
        public override void write(char[] cbuf, int off, int len) { try { base.write(cbuf, off, len); } catch (IOException) { } }
        public override void flush() { try { base.flush(); } catch (IOException) { } }
        public override void close() { try { @out.close(); } catch (IOException) { } }
        public virtual void print(string s) { write(s ?? "null"); }
        public virtual void print(object o) { print(o == null ? "null" : o.ToString()); }
        public virtual void print(char c) { write(c); }
        public virtual void print(int i) { print(i.ToString()); }
        public virtual void print(long l) { print(l.ToString()); }
        public virtual void print(bool b) { print(b ? "true" : "false"); }
        public virtual void println() { write(System.Environment.NewLine); if (autoFlush) flush(); }
        public virtual void println(string s) { print(s); println(); }
        public virtual void println(object o) { print(o); println(); }
        public virtual void println(char c) { print(c); println(); }
        public virtual void println(int i) { print(i); println(); }
        public virtual void println(long l) { print(l); println(); }
        public virtual void println(bool b) { print(b); println(); }
    }
}
