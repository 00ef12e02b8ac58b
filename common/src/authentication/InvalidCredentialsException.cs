/*
 * Raised when the library login rejects the supplied credentials.
 */
using System;

namespace com.selrorex.authentication
{

	public class InvalidCredentialsException : java.lang.RuntimeException
	{
		public InvalidCredentialsException(System.String str):base(str)
		{
		}
	}
}
