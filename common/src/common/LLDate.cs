using System;

namespace com.selrorex.common
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class LLDate : java.io.Serializable
	{
        /// <summary>
        /// Milliseconds since the epoch, as java.util.Date counts them. The default constructor
        /// leaves -1, which is also a valid instant one millisecond before the epoch.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public long iv_timeInMillis;

        public virtual long getTimeInMillis()
        {
            return iv_timeInMillis;
        }

        public virtual void  setTimeInMillis(long iv_timeInMillis)
        {
            this.iv_timeInMillis = iv_timeInMillis;
        }

        public virtual java.util.Date getDate()
        {
            return new java.util.Date(iv_timeInMillis);
        }

        public virtual void  setDate(java.util.Date date)
        {
            // date must not be null. Only its millisecond value is kept, so later changes to that
            // Date object do not reach this one.
            iv_timeInMillis = date.getTime();
        }
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  InitBlock()
		{
			iv_timeInMillis = - 1;
		}
		
		public LLDate(java.util.Date date)
		{
			InitBlock();
			setDate(date);
		}
		
		public LLDate(long timeInMillis)
		{
			InitBlock();
			setTimeInMillis(timeInMillis);
		}
		
		/// <summary>
		/// Default contructor, initializes the time to -1.
		/// </summary>
		public LLDate()
		{
			InitBlock();
		}
		
		/* Returns true if the argument is an LLDate instance and has the same
		* time as this object has.
		* @returns true if the obj is equal to this one.
		*/
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is LLDate))
			{
				return false;
			}
			
            LLDate tmp = ((LLDate) obj);
			// A null or non-LLDate argument gives false. Subclass instances compare equal when
			// their times match.
			return (iv_timeInMillis == tmp.getTimeInMillis());
		}
		
		/* Returns a hash code value for this object.
		* @returns a hash code value for this object.
		*/
		public  override int GetHashCode()
		{
            // Keeps only the low 32 bits, e.g. 4294967297 hashes to 1. Equal times still give
            // equal hashes.
            return (int)iv_timeInMillis;
		}
		
		/* Returns the string representation calling the toString method of Date.
		* @returns the string representation of this date.
		*/
		public override System.String ToString()
		{
			// Uses the Date text form, which depends on the default time zone.
			return getDate().ToString();
		}
		
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
