using System;

namespace com.selrorex.common
{
	/// <summary>
	/// This class defines a constraint exception class. For all constraint
	/// runtime exceptions we need to have 3 things.
	/// - The SQL state
	/// - The error message
	/// - The return code
	/// We need to centralize the return code so it can be controlled from a property
	/// file, hence we need to look up the return code based on the state and message
	/// whenever the exception is choatically
	/// initialized.
	/// </summary>
	public class LLConstraintException:java.lang.Exception
	{
		/// <summary>
		/// Extends java.lang.Exception, so unlike LLException it is a checked exception. InitBlock
		/// runs after the base constructor, so the chain, state and message start out null on every
		/// path.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  InitBlock()
		{
			chainedException = null;
			sqlState = null;
			msg = null;
		}

		/// <summary>
		/// Chains to the reason constructor, so InitBlock runs on this path too.
		/// </summary>
		public LLConstraintException():this("An Exception without a reason supplied")
		{
		}
		
		/// <summary>
		/// ================================================================================================
		/// Creates an exception without the SQLState or Message parameters set
		/// </summary>
		/// <param name="reason">
		/// The description of the exception
		/// </param>
		/// ================================================================================================
		public LLConstraintException(System.String reason):base(reason)
		{
			InitBlock();
		}
		
		/// <summary>
		/// ================================================================================================
		/// Setter for the chained exception
		/// </summary>
		/// <param name="chain">
		/// The throwable we want to chain
		/// </param>
		/// ================================================================================================
		public virtual void  setChainedException(java.lang.Throwable chain)
		{
			// The chain is stored only in this field; it is not given to the base exception.
			chainedException = chain;
		}
		
		/// <summary>
		/// ================================================================================================
		/// Getter for the chained exception
		/// </summary>
		/// <returns>
		/// The chained exception
		/// </returns>
		/// ================================================================================================
		public virtual java.lang.Throwable getChainedException()
		{
			return chainedException;
		}
		
		/// <summary>
		/// ================================================================================================
		/// Setter for the sql state
		/// </summary>
		/// <param name="sqlstate">
		/// The sql state to be set
		/// </param>
		/// ================================================================================================
		public virtual void  setSqlState(System.String sqlstate)
		{
			sqlState = sqlstate;
		}
		
		/// <summary>
		/// ================================================================================================
		/// Getter for the sql state
		/// </summary>
		/// <returns>
		/// The sql state
		/// </returns>
		/// ================================================================================================
		public virtual System.String getSqlState()
		{
			return sqlState;
		}
		
		/// <summary>
		/// ================================================================================================
		/// Setter for the message
		/// </summary>
		/// <param name="message">
		/// The message.
		/// </param>
		/// ================================================================================================
		public virtual void  setMessage(System.String message)
		{
			msg = message;
		}
		
		/// <summary>
		/// ================================================================================================
		/// Getter for the message
		/// </summary>
		/// <returns>
		/// The message
		/// </returns>
		/// ================================================================================================
		public override System.String getMessage()
		{
			// Returns only what setMessage stored, not the reason passed to the constructor. Until
			// setMessage is called this is null, even when a reason was given.
			return msg;
		}
		private java.lang.Throwable chainedException;
		private System.String sqlState;
		private System.String msg;
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		static LLConstraintException()
		{
            COPYRIGHT = com.ms.vjsharp.lang.StringImpl.valueOf((char)169) + " Example Software Inc. 1990-2003\nALL RIGHTS RESERVED.";
		}
	}
}
