using java.math;
using java.util;

namespace com.selrorex.common
{
    /**
     * <p>
     * This is all very wrong under the covers but for now it seems easier to have a
     * class that does all indepth currency handling than to allow access thru the
     * Record interface.
     * </p>
     * 
     * @version 1.0
     */
    public class CurrencyValue : java.io.Serializable
    {
        public static readonly string COPYRIGHT = "Copyright 2001 Example Software, Inc. All Rights Reserved.";

        private const long serialVersionUID = 1286456174530078674L;

        public string iv_currencyCode;
        public BigDecimal iv_theBigDecimal;

        public CurrencyValue(BigDecimal amount, string currencyCode)
        {
            iv_currencyCode = currencyCode;
            iv_theBigDecimal = amount;
        }

        /// <summary>
        /// The string must be the code, whitespace, then the amount, e.g. "USD 12.50". A missing
        /// token throws NoSuchElementException; anything after the amount is ignored.
        /// </summary>
        public CurrencyValue(string currencyValue)
        {
            StringTokenizer st = new StringTokenizer(currencyValue);
            iv_currencyCode = st.nextToken();
            iv_theBigDecimal = new BigDecimal(st.nextToken());
        }

        public virtual string getCurrencyCode()
        {
            return iv_currencyCode;
        }

        public virtual void setCurrencyCode(string currencyCode)
        {
            iv_currencyCode = currencyCode;
        }

        public virtual BigDecimal getAmount()
        {
            return iv_theBigDecimal;
        }

        public virtual void setAmount(BigDecimal amount)
        {
            iv_theBigDecimal = amount;
        }

        /**
         * This method is overwritten to be consistant with hash codes that define
         * equals.
         */
        public override bool Equals(object obj)
        {
            if (obj is CurrencyValue)
            {
                CurrencyValue comparator = (CurrencyValue)obj;
                // BigDecimal equality includes scale, so 12.5 and 12.50 in the same currency are
                // not equal. A null currency code throws.
                if (iv_currencyCode.Equals(comparator.getCurrencyCode())
                        && iv_theBigDecimal.Equals(comparator.getAmount()))
                {
                    return true;
                }
            }
            return false;
        }

        /**
         * This method is overwritten to be consistant with the equals method
         */
        public virtual int hashcode()
        {
            // The hash uses the amount only, so equal objects always hash alike, and values that
            // differ only by currency collide.
            if (iv_theBigDecimal != null)
                return iv_theBigDecimal.GetHashCode();
            else
                return 0;
        }

        public override int GetHashCode()
        {
            return hashcode();
        }

        public override string ToString()
        {
            return iv_currencyCode + " " + iv_theBigDecimal;
        }
    }
}
