/*
 * SAX exception type carrying only a message, which is passed to SAXException.
 */
namespace com.selrorex.common.metadata
{
	public class StopAtRootElementException : org.xml.sax.SAXException
	{
		public StopAtRootElementException(System.String message) : base (message)
		{
		}
	}
}
