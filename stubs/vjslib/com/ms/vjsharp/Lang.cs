// Stand-in for the J# runtime (vjslib): com.ms.vjsharp.lang helpers for java.lang.Object/String behaviour on System.Object/System.String.
using System;
using System.Reflection;

namespace com.ms.vjsharp.lang
{
    public static class ObjectImpl
    {
        private static readonly MethodInfo memberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        // Java's Object.toString(): class name, '@', hash code in hex.
        public static string jloToString(object o)
        {
            return getClass(o).getName() + "@" + ((uint)o.GetHashCode()).ToString("x");
        }

        // Java's Object.clone(): only for Cloneable (System.ICloneable) objects; a shallow copy.
        public static object clone(object o)
        {
            if (!(o is ICloneable) && !(o is Array))
                throw new java.lang.CloneNotSupportedException(o.GetType().FullName);
            return memberwiseClone.Invoke(o, null);
        }

        public static java.lang.Class getClass(object o)
        {
            if (o == null) throw new java.lang.NullPointerException();
            return java.lang.Class.FromType(o.GetType());
        }
    }

    public static class StringImpl
    {
        public static bool equals(string s, object o) { return s.Equals(o); }
        public static bool equalsIgnoreCase(string s, string t)
        {
            return t != null && string.Equals(s, t, StringComparison.OrdinalIgnoreCase);
        }
        public static int compareTo(string s, string t) { return string.CompareOrdinal(s, t); }
        public static int hashCode(string s)
        {
            int h = 0;
            foreach (char c in s) h = unchecked(31 * h + c);
            return h;
        }
        public static int length(string s) { return s.Length; }
        public static int indexOf(string s, string t) { return s.IndexOf(t, StringComparison.Ordinal); }
        public static int lastIndexOf(string s, string t) { return s.LastIndexOf(t, StringComparison.Ordinal); }
        public static bool startsWith(string s, string t) { return s.StartsWith(t, StringComparison.Ordinal); }
        public static string substring(string s, int begin) { return s.Substring(begin); }
        /// <summary>
        /// Bad indices raise .NET's ArgumentOutOfRangeException, not Java's
        /// StringIndexOutOfBoundsException.
        /// </summary>
        public static string substring(string s, int begin, int end) { return s.Substring(begin, end - begin); }
        // Java's trim drops every char up to U+0020 at both ends.
        public static string trim(string s)
        {
            int b = 0, e = s.Length;
            while (b < e && s[b] <= ' ') b++;
            while (e > b && s[e - 1] <= ' ') e--;
            return s.Substring(b, e - b);
        }
        /// <summary>
        /// Java's toLowerCase uses the default locale; this uses the invariant culture, so results
        /// can differ, for example for the Turkish dotted i.
        /// </summary>
        public static string toLowerCase(string s) { return s.ToLowerInvariant(); }
        public static string toUpperCase(string s) { return s.ToUpperInvariant(); }
        public static string valueOf(char c) { return c.ToString(); }
        public static string valueOf(int i) { return i.ToString(); }
        public static string valueOf(bool b) { return b ? "true" : "false"; }
        // new String(byte[]) with the platform's default charset; J# bytes are signed.
        public static string createString(sbyte[] bytes)
        {
            return System.Text.Encoding.Default.GetString((byte[])(Array)bytes);
        }
    }

    // Java class literal (Foo.class) as written by the J# compiler.
    public static class ClassLiteral<T>
    {
        public static java.lang.Class Value { get { return java.lang.Class.FromType(typeof(T)); } }
    }
}
