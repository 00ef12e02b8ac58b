// Stand-in for the J# runtime (vjslib): the java.lang, java.lang.reflect and java.util exception classes the code throws or catches.
namespace java.lang
{
    public class ClassNotFoundException : Exception
    {
        public ClassNotFoundException(string message) : base(message) { }
    }
    public class CloneNotSupportedException : Exception
    {
        public CloneNotSupportedException(string message) : base(message) { }
    }
    public class IllegalAccessException : Exception
    {
        public IllegalAccessException(string message) : base(message) { }
    }
    public class InstantiationException : Exception
    {
        public InstantiationException(string message) : base(message) { }
    }
    public class InterruptedException : Exception
    {
        public InterruptedException() { }
    }
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
    }
    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException(string message) : base(message) { }
    }
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }
    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }
    }
    public class NegativeArraySizeException : RuntimeException
    {
        public NegativeArraySizeException() { }
    }
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException(string message) : base(message) { }
    }
    public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
    {
        public ArrayIndexOutOfBoundsException(string message) : base(message) { }
    }
    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }
    }
}

namespace java.lang.reflect
{
    public class InvocationTargetException : Exception
    {
        /// <summary>
        /// Java keeps the wrapped exception for getTargetException. This stub defines no such
        /// method and only hands the exception to the base constructor, along with a null message.
        /// </summary>
        public InvocationTargetException(global::System.Exception target) : base(null, target) { }
    }
}

namespace java.util
{
    public class NoSuchElementException : java.lang.RuntimeException
    {
        public NoSuchElementException() { }
    }
}
