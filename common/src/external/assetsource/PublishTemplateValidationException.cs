/*
 * An exception type that carries only a message, which its constructor passes to
 * java.lang.Exception.
 */
namespace com.selrorex.external.assetsource
{
	public class PublishTemplateValidationException : java.lang.Exception
	{
		public static readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		public PublishTemplateValidationException(string message)
			: base(message)
		{
		}
	}
}
