// Stand-in for the J# runtime (vjslib): java.sql.Date and Timestamp on java.util.Date.
using System;
using System.Globalization;

namespace java.sql
{
    public class Date : java.util.Date
    {
        public Date(long date) : base(date) { }

        // "yyyy-mm-dd" at midnight in the default time zone; other text throws IllegalArgumentException.
        public static Date valueOf(string s)
        {
            DateTime d;
            if (s == null || !DateTime.TryParseExact(s, "yyyy-M-d", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                throw new java.lang.IllegalArgumentException();
            long local = (long)(d - new DateTime(1970, 1, 1)).TotalMilliseconds;
            java.util.TimeZone z = java.util.TimeZone.getDefault();
            return new Date(local - z.getOffset(local - z.getOffset(local)));
        }

        public override string ToString() { return java.util.TimeZone.getDefault().toLocal(getTime()).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
    }

    public class Timestamp : java.util.Date
    {
        public Timestamp(long time) : base(time) { }

        // Java's form "yyyy-mm-dd hh:mm:ss.fffffffff" with trailing zeros of the fraction dropped.
        public override string ToString()
        {
            DateTime t = java.util.TimeZone.getDefault().toLocal(getTime());
            string f = t.ToString("fff", CultureInfo.InvariantCulture).TrimEnd('0');
            return t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "." + (f.Length == 0 ? "0" : f);
        }
    }
}
