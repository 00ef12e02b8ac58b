// Stand-in for JDOM: org.jdom exceptions.
namespace org.jdom
{
    public class JDOMException : java.lang.Exception
    {
        public JDOMException() { }
        public JDOMException(string message) : base(message) { }
        public JDOMException(string message, java.lang.Throwable cause) : base(message, cause) { }
    }
    public class DataConversionException : JDOMException
    {
        public DataConversionException(string name, string dataType) : base("The XML construct " + name + " could not be converted to a " + dataType) { }
    }
    public class IllegalAddException : java.lang.IllegalArgumentException
    {
        public IllegalAddException(string reason) : base(reason) { }
    }
}
