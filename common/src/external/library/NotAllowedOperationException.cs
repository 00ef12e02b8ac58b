/*
 * Exception type for refused operations: a BaseException carrying an optional message.
 */
namespace com.selrorex.external.library
{
	using System;
	
	public class NotAllowedOperationException : BaseException
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;

		public NotAllowedOperationException()
		{
		}

		public NotAllowedOperationException(System.String message) : base(message)
		{
		}
	}
}
