// Stand-in for the J# runtime (vjslib): java.util StringTokenizer, Date, EventObject, TimeZone, Locale, Calendar over System.DateTime/TimeZoneInfo/CultureInfo.
using System;
using System.Globalization;

namespace java.util
{
    [global::System.Serializable] public class StringTokenizer : Enumeration
    {
        private readonly string str, delims;
        private readonly bool returnDelims;
        private int pos;

        public StringTokenizer(string str) : this(str, " \t\n\r\f", false) { }
        public StringTokenizer(string str, string delim) : this(str, delim, false) { }
        public StringTokenizer(string str, string delim, bool returnDelims)
        {
            this.str = str;
            delims = delim;
            this.returnDelims = returnDelims;
        }

        private bool isDelim(int i) { return delims.IndexOf(str[i]) >= 0; }
        private int skip(int i)
        {
            if (!returnDelims) while (i < str.Length && isDelim(i)) i++;
            return i;
        }

        public virtual bool hasMoreTokens() { return skip(pos) < str.Length; }
        public virtual string nextToken()
        {
            pos = skip(pos);
            if (pos >= str.Length) throw new NoSuchElementException();
            int start = pos;
            if (returnDelims && isDelim(pos)) pos++;
            else while (pos < str.Length && !isDelim(pos)) pos++;
            return str.Substring(start, pos - start);
        }
        public virtual int countTokens()
        {
            int n = 0, save = pos;
            for (; hasMoreTokens(); n++) nextToken();
            pos = save;
            return n;
        }
        public virtual bool hasMoreElements() { return hasMoreTokens(); }
        public virtual object nextElement() { return nextToken(); }
    }

    // Milliseconds since 1970-01-01 UTC, as in Java.
    [global::System.Serializable] public class Date
    {
        private readonly long time;

        public Date() : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long date) { time = date; }
        // Java's deprecated Date(String): reads the form toString writes.
        public Date(string s)
        {
            string[] f = s.Trim().Split(' ');
            TimeSpan offset = f[4].Length > 3 ? TimeSpan.Parse(f[4].Substring(4)) : TimeSpan.Zero;
            if (f[4].Length > 3 && f[4][3] == '-') offset = offset.Negate();
            DateTime t = DateTime.ParseExact(f[1] + " " + f[2] + " " + f[5] + " " + f[3], "MMM dd yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            time = new DateTimeOffset(t, offset).ToUnixTimeMilliseconds();
        }

        public virtual long getTime() { return time; }
        // The deprecated field getters, in the default time zone: years from 1900, months from 0.
        private DateTime local() { return TimeZone.getDefault().toLocal(time); }
        public virtual int getYear() { return local().Year - 1900; }
        public virtual int getMonth() { return local().Month - 1; }
        public virtual int getDate() { return local().Day; }
        public virtual int getHours() { return local().Hour; }
        public virtual int getMinutes() { return local().Minute; }
        public virtual bool before(Date when) { return time < when.time; }
        public virtual bool after(Date when) { return time > when.time; }
        public override bool Equals(object o) { return o is Date && ((Date)o).time == time; }
        public override int GetHashCode() { return (int)time ^ (int)(time >> 32); }

        // Java's form: "Tue Mar 16 14:05:09 GMT 2004", in the default time zone.
        public override string ToString()
        {
            TimeZone z = TimeZone.getDefault();
            DateTime t = local();
            return t.ToString("ddd MMM dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + z.getShortName(time) + " " + t.Year;
        }
    }

    [global::System.Serializable] public class EventObject
    {
        private readonly object source;
        public EventObject(object source)
        {
            if (source == null) throw new java.lang.IllegalArgumentException("null source");
            this.source = source;
        }
        public virtual object getSource() { return source; }
        public override string ToString() { return GetType().FullName + "[source=" + source + "]"; }
    }

    [global::System.Serializable] public class TimeZone
    {
        private readonly TimeZoneInfo zone;
        private TimeZone(TimeZoneInfo zone) { this.zone = zone; }

        public static TimeZone getDefault() { return new TimeZone(TimeZoneInfo.Local); }

        // Unknown IDs give GMT, as in Java.
        public static TimeZone getTimeZone(string id)
        {
            if (id == "GMT" || id == "UTC") return new TimeZone(TimeZoneInfo.Utc);
            try { return new TimeZone(TimeZoneInfo.FindSystemTimeZoneById(id)); }
            catch (SystemException) { return new TimeZone(TimeZoneInfo.Utc); }
        }

        // Offset from UTC in milliseconds at the given instant.
        public virtual int getOffset(long date)
        {
            return (int)zone.GetUtcOffset(DateTimeOffset.FromUnixTimeMilliseconds(date)).TotalMilliseconds;
        }

        internal DateTime toLocal(long date) { return DateTimeOffset.FromUnixTimeMilliseconds(date).UtcDateTime.AddMilliseconds(getOffset(date)); }
        internal string getShortName(long date)
        {
            TimeSpan o = TimeSpan.FromMilliseconds(getOffset(date));
            if (o == TimeSpan.Zero) return "GMT";
            // Java writes a zone abbreviation such as PST where the zone has one; this stub writes
            // only GMT for a zero offset, or GMT+hh:mm or GMT-hh:mm otherwise, so ToString output
            // and the Date(string) parsing built on it differ from Java's.
            return "GMT" + (o < TimeSpan.Zero ? "-" : "+") + o.Duration().ToString("hh\\:mm");
        }
    }

    [global::System.Serializable] public sealed class Locale
    {
        private readonly CultureInfo culture;
        private Locale(CultureInfo culture) { this.culture = culture; }

        public static Locale getDefault() { return new Locale(CultureInfo.CurrentCulture); }

        // Java's form, e.g. "en_US".
        public override string ToString() { return culture.Name.Replace('-', '_'); }
    }

    [global::System.Serializable] public abstract class Calendar
    {
        private long time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public static Calendar getInstance() { return new GregorianCalendar(TimeZone.getDefault(), Locale.getDefault()); }
        public Date getTime() { return new Date(time); }
        public void setTime(Date date) { time = date.getTime(); }
    }

    [global::System.Serializable] public class GregorianCalendar : Calendar
    {
        /// <summary>
        /// The zone and locale are ignored here, and the calendar keeps only an instant; Java's
        /// GregorianCalendar keeps both and uses them to compute its date fields, which this stub
        /// does not have.
        /// </summary>
        public GregorianCalendar(TimeZone zone, Locale locale) { }
    }
}
