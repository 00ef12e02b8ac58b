// Stand-in for the J# runtime (vjslib): java.math.BigDecimal over System.Decimal (keeps the scale, as Java's equals does).
namespace java.math
{
    [System.Serializable]
    public class BigDecimal
    {
        private readonly decimal value;
        public BigDecimal(string val)
        {
            // Accepts leading and trailing whitespace, which Java's BigDecimal(String) rejects
            // with NumberFormatException.
            if (!decimal.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                throw new java.lang.NumberFormatException(val);
        }
        private int scale() { return (decimal.GetBits(value)[3] >> 16) & 0xFF; }
        public override bool Equals(object o) { return o is BigDecimal && ((BigDecimal)o).value == value && ((BigDecimal)o).scale() == scale(); }
        public override int GetHashCode() { return value.GetHashCode() * 31 + scale(); }
        public override string ToString() { return value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }
}
