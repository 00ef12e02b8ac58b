// Stand-in for the J# runtime (vjslib): java.text date and number formats (Java patterns, worked with System.DateTime/Decimal).
using System.Globalization;
using SB = System.Text.StringBuilder;
namespace java.text
{
    public class ParsePosition
    {
        private int index, errorIndex = -1;
        public ParsePosition(int index) { this.index = index; }
        public virtual int getIndex() { return index; }
        public virtual void setIndex(int i) { index = i; }
        public virtual int getErrorIndex() { return errorIndex; }
        public virtual void setErrorIndex(int i) { errorIndex = i; }
    }

    public class ParseException : java.lang.Exception
    {
        private readonly int errorOffset;
        /// <summary>
        /// Java exposes this offset through getErrorOffset(); the stub stores it without a getter.
        /// </summary>
        public ParseException(string s, int errorOffset) : base(s) { this.errorOffset = errorOffset; }
    }

    public abstract class DateFormat
    {
        public const int FULL = 0, LONG = 1, MEDIUM = 2, SHORT = 3, DEFAULT = MEDIUM;
        private static readonly string[] datePatterns = { "EEEE, MMMM d, yyyy", "MMMM d, yyyy", "MMM d, yyyy", "M/d/yy" };
        private static readonly string[] timePatterns = { "h:mm:ss a z", "h:mm:ss a z", "h:mm:ss a", "h:mm a" };

        public abstract string format(java.util.Date date);
        public abstract java.util.Date parse(string source, ParsePosition pos);
        public virtual java.util.Date parse(string source)
        {
            var pos = new ParsePosition(0);
            java.util.Date d = parse(source, pos);
            if (d == null) throw new ParseException("Unparseable date: \"" + source + "\"", pos.getErrorIndex());
            return d;
        }
        public abstract void setTimeZone(java.util.TimeZone zone);

        public static DateFormat getDateTimeInstance() { return getDateTimeInstance(DEFAULT, DEFAULT); }
        public static DateFormat getDateTimeInstance(int dateStyle, int timeStyle) { return getDateTimeInstance(dateStyle, timeStyle, null); }
        public static DateFormat getDateTimeInstance(int dateStyle, int timeStyle, java.util.Locale locale)
        {
            // Java takes the patterns from the locale; here the US English patterns serve every
            // locale, and the locale changes only month and day names.
            return new SimpleDateFormat(Style(datePatterns, dateStyle) + " " + Style(timePatterns, timeStyle), locale);
        }
        /// <summary>
        /// Java throws IllegalArgumentException for a style outside FULL to SHORT; this stub falls
        /// back to MEDIUM.
        /// </summary>
        private static string Style(string[] patterns, int style) { return patterns[style >= FULL && style <= SHORT ? style : DEFAULT]; }
    }

    public class SimpleDateFormat : DateFormat
    {
        private static readonly System.DateTime epoch = new System.DateTime(1970, 1, 1);
        private readonly System.Collections.Generic.List<object> tokens = new System.Collections.Generic.List<object>();
        private readonly DateTimeFormatInfo names;
        private java.util.TimeZone zone;

        public SimpleDateFormat(string pattern) : this(pattern, null) { }
        public SimpleDateFormat(string pattern, java.util.Locale locale)
        {
            // With no locale, names come from the invariant culture, while Java uses the default
            // locale.
            CultureInfo ci = CultureInfo.InvariantCulture;
            if (locale != null)
                try { ci = CultureInfo.GetCultureInfo(locale.ToString().Replace('_', '-')); } catch (System.ArgumentException) { }
            names = ci.DateTimeFormat;
            for (int i = 0; i < pattern.Length;)
            {
                char c = pattern[i];
                if (c == '\'')
                {
                    int j = i + 1;
                    var lit = new SB();
                    for (; j < pattern.Length; j++)
                    {
                        if (pattern[j] != '\'') { lit.Append(pattern[j]); continue; }
                        if (j + 1 < pattern.Length && pattern[j + 1] == '\'') { lit.Append('\''); j++; continue; }
                        break;
                    }
                    tokens.Add(j == i + 1 ? "'" : lit.ToString());
                    i = j + 1;
                }
                else if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
                {
                    int j = i;
                    while (j < pattern.Length && pattern[j] == c) j++;
                    tokens.Add(new Field { letter = c, count = j - i });
                    i = j;
                }
                else { tokens.Add(c.ToString()); i++; }
            }
        }
        private sealed class Field { public char letter; public int count; public bool Numeric { get { return "yMdHhkKmsSDwWF".IndexOf(letter) >= 0 && !(letter == 'M' && count >= 3); } } }

        /// <summary>Shallow copy (J# code clones the shared formats this way).</summary>
        public new object MemberwiseClone() { return base.MemberwiseClone(); }
        public override void setTimeZone(java.util.TimeZone zone) { this.zone = zone; }
        private java.util.TimeZone Zone { get { return zone ?? java.util.TimeZone.getDefault(); } }

        public override string format(java.util.Date date)
        {
            long ms = date.getTime();
            int offset = Zone.getOffset(ms);
            System.DateTime t = epoch.AddMilliseconds(ms + offset);
            var sb = new SB();
            foreach (object tok in tokens)
            {
                var f = tok as Field;
                if (f == null) { sb.Append((string)tok); continue; }
                int n = f.count;
                switch (f.letter)
                {
                    case 'G': sb.Append(t.Year > 0 ? "AD" : "BC"); break;
                    case 'y': sb.Append(n == 2 ? (t.Year % 100).ToString("00") : Pad(t.Year, n)); break;
                    case 'M': sb.Append(n >= 4 ? names.GetMonthName(t.Month) : n == 3 ? names.GetAbbreviatedMonthName(t.Month) : Pad(t.Month, n)); break;
                    case 'd': sb.Append(Pad(t.Day, n)); break;
                    case 'H': sb.Append(Pad(t.Hour, n)); break;
                    case 'k': sb.Append(Pad(t.Hour == 0 ? 24 : t.Hour, n)); break;
                    case 'K': sb.Append(Pad(t.Hour % 12, n)); break;
                    case 'h': sb.Append(Pad(t.Hour % 12 == 0 ? 12 : t.Hour % 12, n)); break;
                    case 'm': sb.Append(Pad(t.Minute, n)); break;
                    case 's': sb.Append(Pad(t.Second, n)); break;
                    case 'S': sb.Append(Pad(t.Millisecond, n)); break;
                    case 'E': sb.Append(n >= 4 ? names.GetDayName(t.DayOfWeek) : names.GetAbbreviatedDayName(t.DayOfWeek)); break;
                    case 'D': sb.Append(Pad(t.DayOfYear, n)); break;
                    case 'a': sb.Append(t.Hour < 12 ? "AM" : "PM"); break;
                    // Java prints the zone's short name, such as PST; this always prints GMT, or
                    // GMT with a signed hh:mm offset.
                    case 'z': sb.Append(offset == 0 ? "GMT" : "GMT" + Offset(offset, ":")); break;
                    case 'Z': sb.Append(Offset(offset, "")); break;
                    // Java rejects an illegal letter when the pattern is built and also formats w,
                    // W, F, u and X; here any such letter throws only once format runs.
                    default: throw new java.lang.IllegalArgumentException("Illegal pattern character '" + f.letter + "'");
                }
            }
            return sb.ToString();
        }
        private static string Pad(int v, int n) { return v.ToString(new string('0', n)); }
        private static string Offset(int ms, string sep)
        {
            int m = System.Math.Abs(ms) / 60000;
            return (ms < 0 ? "-" : "+") + (m / 60).ToString("00") + sep + (m % 60).ToString("00");
        }

        public override java.util.Date parse(string s, ParsePosition pos)
        {
            int p = pos.getIndex();
            int year = 1970, month = 1, day = 1, hour = 0, min = 0, sec = 0, milli = 0, pm = -1, h12 = -1;
            int? offset = null;
            for (int k = 0; k < tokens.Count; k++)
            {
                var f = tokens[k] as Field;
                if (f == null)
                {
                    string lit = (string)tokens[k];
                    if (string.CompareOrdinal(s, p, lit, 0, lit.Length) != 0 || p + lit.Length > s.Length) return Fail(pos, p);
                    p += lit.Length;
                    continue;
                }
                if (f.Numeric)
                {
                    var next = k + 1 < tokens.Count ? tokens[k + 1] as Field : null;
                    int max = next != null && next.Numeric ? f.count : int.MaxValue;
                    int start = p;
                    while (p < s.Length && p - start < max && char.IsDigit(s[p])) p++;
                    if (p == start) return Fail(pos, start);
                    int v;
                    if (!int.TryParse(s.Substring(start, p - start), out v)) return Fail(pos, start);
                    switch (f.letter)
                    {
                        case 'y':
                            year = v;
                            if (f.count <= 2 && p - start == 2)
                            {
                                // Java's two-digit-year window starts 80 years before the moment
                                // the format was created, to the day; this stub uses whole years
                                // counted from the current year at parse time.
                                int now = System.DateTime.Now.Year, c = now - 80;
                                year = c / 100 * 100 + v;
                                if (year < c) year += 100;
                            }
                            break;
                        case 'M': month = v; break;
                        case 'd': day = v; break;
                        case 'H': case 'k': hour = f.letter == 'k' && v == 24 ? 0 : v; break;
                        case 'h': case 'K': h12 = v % 12; break;
                        case 'm': min = v; break;
                        case 's': sec = v; break;
                        case 'S': milli = v; break;
                    }
                    continue;
                }
                int idx;
                switch (f.letter)
                {
                    case 'M':
                        idx = Match(s, ref p, names.MonthNames, names.AbbreviatedMonthNames);
                        if (idx < 0) return Fail(pos, p);
                        month = idx + 1;
                        break;
                    case 'E':
                        if (Match(s, ref p, names.DayNames, names.AbbreviatedDayNames) < 0) return Fail(pos, p);
                        break;
                    case 'a':
                        idx = Match(s, ref p, new[] { "AM", "PM" }, new string[0]);
                        if (idx < 0) return Fail(pos, p);
                        pm = idx;
                        break;
                    case 'G':
                        if (Match(s, ref p, new[] { "AD", "BC" }, new string[0]) < 0) return Fail(pos, p);
                        break;
                    case 'z': case 'Z':
                        int sp = p;
                        // Java also parses zone names such as PST and offsets like GMT+8; here
                        // only GMT, UTC and four-digit signed offsets, with or without a colon,
                        // are accepted.
                        if (string.CompareOrdinal(s, p, "GMT", 0, 3) == 0 || string.CompareOrdinal(s, p, "UTC", 0, 3) == 0) p += 3;
                        if (p < s.Length && (s[p] == '+' || s[p] == '-'))
                        {
                            int sign = s[p] == '-' ? -1 : 1, st = ++p;
                            while (p < s.Length && (char.IsDigit(s[p]) || s[p] == ':')) p++;
                            string digits = s.Substring(st, p - st).Replace(":", "");
                            if (digits.Length != 4) return Fail(pos, sp);
                            offset = sign * (int.Parse(digits.Substring(0, 2)) * 60 + int.Parse(digits.Substring(2))) * 60000;
                        }
                        else if (p == sp) return Fail(pos, sp);
                        else offset = 0;
                        break;
                    default: return Fail(pos, p);
                }
            }
            if (h12 >= 0) hour = h12 + (pm == 1 ? 12 : 0);
            else if (pm == 1 && hour < 12) hour += 12;
            System.DateTime t;
            try
            {
                t = new System.DateTime(year, 1, 1).AddMonths(month - 1).AddDays(day - 1).AddHours(hour).AddMinutes(min).AddSeconds(sec).AddMilliseconds(milli);
            }
            catch (System.ArgumentException) { return Fail(pos, pos.getIndex()); }
            long local = (long)(t - epoch).TotalMilliseconds;
            long ms = local - (offset ?? Zone.getOffset(local - Zone.getOffset(local)));
            pos.setIndex(p);
            return new java.util.Date(ms);
        }
        private static java.util.Date Fail(ParsePosition pos, int at) { pos.setErrorIndex(at); return null; }
        private static int Match(string s, ref int p, string[] full, string[] abbr)
        {
            foreach (var list in new[] { full, abbr })
                for (int i = 0; i < list.Length; i++)
                    if (list[i].Length > 0 && string.Compare(s, p, list[i], 0, list[i].Length, System.StringComparison.OrdinalIgnoreCase) == 0 && p + list[i].Length <= s.Length)
                    { p += list[i].Length; return i; }
            return -1;
        }
    }

    public abstract class NumberFormat
    {
        public static NumberFormat getInstance() { return new DecimalFormat("#,##0.###"); }
        public virtual string format(double number)
        {
            if (double.IsNaN(number)) return "\uFFFD";
            if (double.IsInfinity(number)) return number > 0 ? "\u221E" : "-\u221E";
            // Beyond decimal's range, about 7.9e28, the cast throws OverflowException, whereas
            // Java formats any finite double.
            return Format((decimal)number);
        }
        public virtual string format(long number) { return Format(number); }
        internal abstract string Format(decimal number);
        public abstract java.lang.Number parse(string source, ParsePosition pos);
    }

    public class DecimalFormat : NumberFormat
    {
        private readonly string netFormat;
        private readonly int maxFraction;
        private readonly bool grouping;

        /// <summary>
        /// Only '#', '0', ',' and '.' are read; Java's prefixes, suffixes, ';' negative
        /// subpatterns, '%' and 'E' exponents are not honored, and output uses invariant-culture
        /// symbols where Java uses the default locale's.
        /// </summary>
        public DecimalFormat(string pattern)
        {
            int dot = pattern.IndexOf('.');
            string ip = dot < 0 ? pattern : pattern.Substring(0, dot), fp = dot < 0 ? "" : pattern.Substring(dot + 1);
            grouping = ip.IndexOf(',') >= 0;
            int minInt = System.Math.Max(1, ip.Split('0').Length - 1), minFrac = fp.Split('0').Length - 1;
            maxFraction = minFrac + fp.Split('#').Length - 1;
            int group = grouping ? ip.Length - ip.LastIndexOf(',') - 1 : 0;
            netFormat = (grouping ? "#," + new string('#', System.Math.Max(0, group - minInt)) : "") + new string('0', minInt)
                + (maxFraction > 0 ? "." + new string('0', minFrac) + new string('#', maxFraction - minFrac) : "");
        }
        internal override string Format(decimal number)
        {
            return decimal.Round(number, maxFraction, System.MidpointRounding.ToEven).ToString(netFormat, CultureInfo.InvariantCulture);
        }
        public override java.lang.Number parse(string s, ParsePosition pos)
        {
            int p = pos.getIndex(), start = p;
            var sb = new SB();
            if (p < s.Length && s[p] == '-') sb.Append(s[p++]);
            int digits = 0;
            bool dot = false;
            for (; p < s.Length; p++)
            {
                char c = s[p];
                if (char.IsDigit(c)) { sb.Append(c); digits++; }
                else if (c == '.' && !dot) { sb.Append(c); dot = true; }
                else if (c == ',' && grouping && !dot && digits > 0 && p + 1 < s.Length && char.IsDigit(s[p + 1])) { }
                else break;
            }
            if (digits == 0) { pos.setErrorIndex(start); return null; }
            pos.setIndex(p);
            return new Parsed(double.Parse(sb.ToString(), CultureInfo.InvariantCulture));
        }

        /// <summary>The parsed value (Java gives a Long or Double; callers only read it as a Number).</summary>
        private sealed class Parsed : java.lang.Number
        {
            private readonly double v;
            internal Parsed(double v) { this.v = v; }
            public override int intValue() { return (int)v; }
            public override long longValue() { return (long)v; }
            public override float floatValue() { return (float)v; }
            public override double doubleValue() { return v; }
        }
    }
}
