using System;

namespace com.selrorex.common
{
	/// <summary>
	/// Defines the super class for all exceptions in the library.
	/// This class supports chaining to another exception.
	/// </summary>
	public class LLException:java.lang.RuntimeException
	{
		/// <summary>
		/// Extends RuntimeException, so callers need not declare it. The chain lives only in the
		/// chainedException field and is not passed to the base Throwable.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  InitBlock()
		{
			chainedException = null;
		}

		/// <summary>
		/// Chains to the reason constructor, so InitBlock runs on this path too.
		/// </summary>
		public LLException():this("An Exception without a reason supplied")
		{
		}
		
		/// <summary>
		/// ================================================================================================
		/// Creates an exception with the given reason and no chained exception
		/// </summary>
		/// <param name="reason">
		/// The description of the exception
		/// </param>
		/// ================================================================================================
		public LLException(System.String reason):base(reason)
		{
			InitBlock();
		}
		
		/// <summary>
		/// ================================================================================================
		/// Used if we want to create a chain of LLExceptions in which each LLException is more
		/// generic.
		/// </summary>
		/// <param name="reason">
		/// The description of the exception
		/// </param>
		/// <param name="chain">
		/// The root exception we want to chain to
		/// </param>
		/// ================================================================================================
		public LLException(System.String reason, java.lang.Throwable chain):base(reason)
		{
			InitBlock();
			
			// Set after InitBlock; in the other order, InitBlock would reset the chain to null.
			chainedException = chain;
		}
		
		/// <summary>
		/// Constructor
		/// Constructs an LLException object chained to the given exception without a reason supplied.
		/// </summary>
		/// <param name="chain">The exception to chain to.</param>
		public LLException(java.lang.Throwable chain):this("An Exception without a reason supplied", chain)
		{
		}
		
		/// <summary>
		/// Sets the chained exception to a new exception.  Generally used when
		/// rethrowing this exception.
		/// </summary>
		/// <param name="chain">The exception to use as a chained exception.</param>
		public virtual void  setChainedException(java.lang.Throwable chain)
		{
			// Replaces any earlier chain, including one given to a constructor, and null removes
			// it.
			this.chainedException = chain;
		}
		
		/// <summary>
		/// Gets the object that caused this Exception.
		/// </summary>
		/// <returns>The object that caused this Exception.</returns>
		public virtual java.lang.Throwable getChainedException()
		{
			return chainedException;
		}
		
        /// <summary>
        /// A public field, so it can also be changed without going through the setter.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public java.lang.Throwable chainedException;
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		static LLException()
		{
            COPYRIGHT = com.ms.vjsharp.lang.StringImpl.valueOf((char) 169) + " Example Software Inc. 1990-2003\nALL RIGHTS RESERVED.";
		}
	}
}
