/*
 * Exception that wraps another Throwable. When a wrapped exception is present, both stack-trace
 * printers write "LibraryException: " followed by the wrapped exception's trace instead of this
 * exception's own.
 */
namespace com.selrorex.logidex.plugins.core
{
    public class LibraryException : java.lang.Exception
    {
        public java.lang.Throwable chainedException = null;

        public LibraryException(java.lang.Throwable chain)
        {
            chainedException = chain;
        }

        /// <summary>
        /// Sends output to standard error through the PrintStream overload.
        /// </summary>
        public override void printStackTrace()
        {
            printStackTrace(java.lang.System.err);
        }

        public virtual java.lang.Throwable getTargetException()
        {
            return chainedException;
        }

        /// <summary>
        /// Locking the stream keeps the prefix and the wrapped trace together for other code that
        /// locks the same stream. With no wrapped exception it prints the ordinary trace.
        /// </summary>
        public override void printStackTrace(java.io.PrintStream ps)
        {
            lock (ps)
            {
                if (chainedException != null)
                {
                    ps.print("LibraryException: ");
                    chainedException.printStackTrace(ps);
                }
                else
                {
                    base.printStackTrace(ps);
                }
            }
        }

        public override void printStackTrace(java.io.PrintWriter pw)
        {
            lock (pw)
            {
                if (chainedException != null)
                {
                    pw.print("LibraryException: ");
                    chainedException.printStackTrace(pw);
                }
                else
                {
                    base.printStackTrace(pw);
                }
            }
        }
    }
}
