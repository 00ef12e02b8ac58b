// Stand-in for the J# runtime (vjslib): java.lang.Throwable and the base exception classes,
// derived from System.Exception as in J#.
namespace java.lang
{
    public class Throwable : global::System.Exception
    {
        private Throwable cause;
        private readonly string message;

        public Throwable() : base() { }
        public Throwable(string message) : base(message) { this.message = message; }
        public Throwable(string message, Throwable cause) : base(message, cause) { this.message = message; this.cause = cause; }
        public Throwable(Throwable cause) : base(cause == null ? null : cause.ToString(), cause)
        {
            this.cause = cause;
            this.message = cause == null ? null : cause.ToString();
        }
        // J# lets a System.Exception stand where a Throwable is expected.
        public Throwable(string message, global::System.Exception inner) : base(message, inner) { this.message = message; }

        public virtual string getMessage() { return message; }
        public virtual string getLocalizedMessage() { return getMessage(); }
        public virtual Throwable getCause() { return cause; }
        /// <summary>
        /// Java throws IllegalStateException if a cause is already set and IllegalArgumentException
        /// when c is the throwable itself; this stub just stores c.
        /// </summary>
        public virtual Throwable initCause(Throwable c) { cause = c; return this; }
        public virtual Throwable fillInStackTrace() { return this; }
        /// <summary>
        /// Prints only the toString() line, without the stack frames and causes that Java prints;
        /// fillInStackTrace likewise records nothing here.
        /// </summary>
        public virtual void printStackTrace() { global::System.Console.Error.WriteLine(ToString()); }
        public virtual void printStackTrace(java.io.PrintStream s) { s.println(ToString()); }
        public virtual void printStackTrace(java.io.PrintWriter s) { s.println(ToString()); }
        public virtual string toString()
        {
            string m = getLocalizedMessage();
            return m != null ? GetType().FullName + ": " + m : GetType().FullName;
        }
        public override string ToString() { return toString(); }
        public override string Message { get { return getMessage() ?? base.Message; } }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, Throwable cause) : base(message, cause) { }
        public Exception(Throwable cause) : base(cause) { }
        public Exception(string message, global::System.Exception inner) : base(message, inner) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(string message, Throwable cause) : base(message, cause) { }
        public RuntimeException(Throwable cause) : base(cause) { }
    }

    public class Error : Throwable
    {
        public Error() { }
        public Error(string message) : base(message) { }
        public Error(string message, Throwable cause) : base(message, cause) { }
        public Error(Throwable cause) : base(cause) { }
    }
}
