// Stand-in for the J# runtime (vjslib): java.lang System, Runtime, Process, Thread, Runnable, StringBuffer and the wrapper classes.
using System;
using System.Globalization;

namespace java.lang
{
    public interface Runnable
    {
        void run();
    }

    public sealed class System
    {
        public static readonly java.io.PrintStream @out = new java.io.PrintStream(new java.io.NetOutputStream(Console.OpenStandardOutput()), true);
        public static readonly java.io.PrintStream err = new java.io.PrintStream(new java.io.NetOutputStream(Console.OpenStandardError()), true);
        private static readonly java.util.Properties props = initProperties();

        private System() { }

        public static long currentTimeMillis() { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }

        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            // Bad indexes, lengths or types surface as .NET ArgumentException,
            // InvalidCastException or ArrayTypeMismatchException from the cast or from Array.Copy.
            // Java throws IndexOutOfBoundsException or ArrayStoreException in these cases.
            Array.Copy((Array)src, srcPos, (Array)dest, destPos, length);
        }

        public static java.util.Properties getProperties() { return props; }

        private static java.util.Properties initProperties()
        {
            java.util.Properties p = new java.util.Properties();
            p.setProperty("user.home", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            p.setProperty("line.separator", Environment.NewLine);
            p.setProperty("file.separator", global::System.IO.Path.DirectorySeparatorChar.ToString());
            p.setProperty("java.io.tmpdir", global::System.IO.Path.GetTempPath());
            p.setProperty("os.name", osName());
            p.setProperty("java.version", "1.1.4"); // the JDK level J# implements
            return p;
        }

        // Java's os.name: "Windows XP", "Windows 2000", "Windows NT", …, or "Linux" on Unix.
        private static string osName()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Unix) return "Linux";
            if (os.Platform == PlatformID.MacOSX) return "Mac OS X";
            Version v = os.Version;
            if (v.Major == 5) return v.Minor == 0 ? "Windows 2000" : v.Minor == 1 ? "Windows XP" : "Windows 2003";
            return v.Major < 5 ? "Windows NT" : "Windows " + v.Major + "." + v.Minor;
        }

        public static string getProperty(string key) { return props.getProperty(key); }
        public static string getProperty(string key, string def) { return props.getProperty(key, def); }
    }

    public class Runtime
    {
        private static readonly Runtime runtime = new Runtime();
        private Runtime() { }
        public static Runtime getRuntime() { return runtime; }

        // Like Java, the command line is split at white space into the program and its arguments.
        public virtual Process exec(string command)
        {
            java.util.StringTokenizer st = new java.util.StringTokenizer(command);
            string[] cmd = new string[st.countTokens()];
            for (int i = 0; i < cmd.Length; i++) cmd[i] = st.nextToken();
            return exec(cmd);
        }

        public virtual Process exec(string[] cmdarray)
        {
            var psi = new global::System.Diagnostics.ProcessStartInfo(cmdarray[0])
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var args = new global::System.Text.StringBuilder();
            for (int i = 1; i < cmdarray.Length; i++)
            {
                if (i > 1) args.Append(' ');
                string a = cmdarray[i];
                args.Append(a.Length == 0 || a.IndexOfAny(new[] { ' ', '\t', '"' }) >= 0 ? "\"" + a.Replace("\"", "\\\"") + "\"" : a);
            }
            psi.Arguments = args.ToString();
            try { return new Process(global::System.Diagnostics.Process.Start(psi)); }
            catch (global::System.ComponentModel.Win32Exception e) { throw new java.io.IOException(e.Message); }
        }
    }

    public class Process
    {
        private readonly global::System.Diagnostics.Process process;
        internal Process(global::System.Diagnostics.Process process) { this.process = process; }

        public virtual java.io.InputStream getInputStream() { return new java.io.NetInputStream(process.StandardOutput.BaseStream); }
        public virtual void destroy()
        {
            try { if (!process.HasExited) process.Kill(); }
            catch (InvalidOperationException) { }
        }
    }

    public class Thread : Runnable
    {
        public const int MIN_PRIORITY = 1, NORM_PRIORITY = 5;
        [ThreadStatic] private static Thread current;
        private static int threadNumber;
        private readonly Runnable target;
        private string name;
        private int priority = NORM_PRIORITY;
        private global::System.Threading.Thread thread;

        public Thread() : this(null, null) { }
        public Thread(string name) : this(null, name) { }
        public Thread(Runnable target) : this(target, null) { }
        private Thread(Runnable target, string name)
        {
            this.target = target;
            this.name = name ?? "Thread-" + global::System.Threading.Interlocked.Increment(ref threadNumber);
        }

        public static Thread currentThread()
        {
            if (current == null)
            {
                var t = global::System.Threading.Thread.CurrentThread;
                current = new Thread(null, t.Name ?? (t.ManagedThreadId == 1 ? "main" : "Thread-" + t.ManagedThreadId)) { thread = t };
            }
            return current;
        }

        public static void sleep(long millis)
        {
            // Java throws IllegalArgumentException for a negative time. Here -1 is .NET's infinite
            // timeout and sleeps forever, and other negative values throw
            // ArgumentOutOfRangeException.
            try { global::System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(millis)); }
            catch (global::System.Threading.ThreadInterruptedException) { throw new InterruptedException(); }
        }

        public virtual void run() { if (target != null) target.run(); }

        public virtual void start()
        {
            // A second start throws IllegalStateException here. Java throws
            // IllegalThreadStateException, which is a kind of IllegalArgumentException, so a catch
            // written for one misses the other.
            if (thread != null) throw new IllegalStateException("Thread already started");
            thread = new global::System.Threading.Thread(body) { Name = name };
            thread.Priority = priority <= 3 ? global::System.Threading.ThreadPriority.Lowest
                : priority >= 8 ? global::System.Threading.ThreadPriority.Highest : global::System.Threading.ThreadPriority.Normal;
            thread.Start();
        }

        // As in Java, an exception that ends the thread is printed and does not end the process.
        private void body()
        {
            current = this;
            try { run(); }
            catch (global::System.Exception e) { global::System.Console.Error.WriteLine("Exception in thread \"" + name + "\" " + e); }
        }

        /// <summary>
        /// Any value is stored unchecked, where Java throws IllegalArgumentException outside 1 to
        /// 10. The value only takes effect at start, which maps 1 to 3 to Lowest, 8 and above to
        /// Highest, and the rest to Normal; Java also changes the priority of a running thread.
        /// </summary>
        public void setPriority(int p) { priority = p; }
    }

    public sealed class StringBuffer
    {
        private readonly global::System.Text.StringBuilder sb;
        public StringBuffer() { sb = new global::System.Text.StringBuilder(); }
        public StringBuffer(int capacity) { sb = new global::System.Text.StringBuilder(capacity); }
        public StringBuffer(string s) { sb = new global::System.Text.StringBuilder(s); }

        public StringBuffer append(string s) { sb.Append(s ?? "null"); return this; }
        public StringBuffer append(object o) { sb.Append(o == null ? "null" : o.ToString()); return this; }
        public StringBuffer append(char c) { sb.Append(c); return this; }
        public StringBuffer append(bool b) { sb.Append(b ? "true" : "false"); return this; }
        public StringBuffer append(int i) { sb.Append(i); return this; }
        public StringBuffer insert(int offset, string s) { sb.Insert(offset, s ?? "null"); return this; }
        public int length() { return sb.Length; }
        public void setLength(int len) { sb.Length = len; }
        public string toString() { return sb.ToString(); }
        public override string ToString() { return sb.ToString(); }
    }

    public abstract class Number
    {
        public abstract int intValue();
        public abstract long longValue();
        public abstract float floatValue();
        public abstract double doubleValue();
    }

    public sealed class Integer : Number
    {
        private readonly int value;
        public Integer(int value) { this.value = value; }

        // An optional sign and ASCII digits only, as Java takes them.
        public static int parseInt(string s)
        {
            int r;
            if (s != null && int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out r)) return r;
            throw new NumberFormatException("For input string: \"" + s + "\"");
        }
        public static string toString(int i) { return i.ToString(CultureInfo.InvariantCulture); }

        public override int intValue() { return value; }
        public override long longValue() { return value; }
        public override float floatValue() { return value; }
        public override double doubleValue() { return value; }
        public override bool Equals(object o) { return o is Integer && ((Integer)o).value == value; }
        public override int GetHashCode() { return value; }
        public override string ToString() { return toString(value); }
    }

    public sealed class Float : Number
    {
        private readonly float value;
        public Float(string s) { value = parseFloat(s); }

        public static float parseFloat(string s)
        {
            float f;
            if (s == null) throw new NullPointerException();
            string t = s.Trim();
            if (t.EndsWith("f") || t.EndsWith("F") || t.EndsWith("d") || t.EndsWith("D")) t = t.Substring(0, t.Length - 1);
            if (!float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                throw new NumberFormatException("For input string: \"" + s + "\"");
            return f;
        }

        /// <summary>
        /// Java turns NaN into 0 and clamps out-of-range values, but a C# cast of those values
        /// gives an unspecified result.
        /// </summary>
        public override int intValue() { return (int)value; }
        public override long longValue() { return (long)value; }
        public override float floatValue() { return value; }
        public override double doubleValue() { return value; }
    }

    public sealed class Boolean
    {
        public static readonly Boolean TRUE = new Boolean(true), FALSE = new Boolean(false);
        private readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public Boolean(string s) { value = s != null && s.Equals("true", StringComparison.OrdinalIgnoreCase); }

        public bool booleanValue() { return value; }
        public override bool Equals(object o) { return o is Boolean && ((Boolean)o).value == value; }
        public override int GetHashCode() { return value ? 1231 : 1237; }
        public override string ToString() { return value ? "true" : "false"; }
    }

    public static class Character
    {
        public static bool isDigit(char c) { return char.IsDigit(c); }
        public static bool isLetter(char c) { return char.IsLetter(c); }
    }
}
