/*
 * Wraps any Throwable raised while working with an asset source as an unchecked RuntimeException,
 * tagged with the name of the operation that failed. The message and every stack-trace overload
 * combine this exception's own data with the wrapped one. When the wrapped throwable is an
 * LLException, the printers also follow its chain of getChainedException links. dumpException
 * builds a text form of both through Helper.dumpException.
 */
namespace com.selrorex.automation
{
    using com.selrorex.common;
    using com.ms.vjsharp.cor;
    using java.io;
    using java.lang;

    public class AssetSourceException : RuntimeException
    {
        /// <summary>
        /// The wrapped cause; the printers and dumpException skip it when it is null.
        /// </summary>
        [JavaFlags(4)]
        public Throwable throwable;
        [JavaFlags(4)]
        public string opName;
        public static int ERROR_CODE;
        public AssetSourceException(string opName, Throwable thr)
        {
            this.opName = opName;
            this.throwable = thr;
        }

        public override string getMessage()
        {
            // Example: opName "load" with a cause whose message is "timeout" gives "LOAD:
            // timeout".
            string result = this.opName.ToUpper() + ": " + this.throwable.getMessage();
            return result;
        }

        public override void printStackTrace()
        {
            // Prints this exception's own trace first, then the cause's trace, then each chained
            // exception in turn.
            base.printStackTrace();
            Throwable throwable = this.throwable;
            if (throwable != null)
            {
                throwable.printStackTrace();
                if (throwable is LLException)
                {
                    Throwable chainedException;
                    // The loop stops at the first link that is not an LLException or whose
                    // getChainedException returns null; each printed link becomes the next one to
                    // inspect.
                    while (throwable is LLException && (chainedException = (throwable as LLException).getChainedException()) != null)
                    {
                        chainedException.printStackTrace();
                        throwable = chainedException;
                    }
                }
            }
        }

        public override void printStackTrace(PrintWriter pw)
        {
            // Same order as the no-argument overload, but every trace goes to the given
            // PrintWriter.
            base.printStackTrace(pw);
            Throwable throwable = this.throwable;
            if (throwable != null)
            {
                throwable.printStackTrace(pw);
                if (throwable is LLException)
                {
                    Throwable chainedException;
                    while (throwable is LLException && (chainedException = (throwable as LLException).getChainedException()) != null)
                    {
                        chainedException.printStackTrace(pw);
                        throwable = chainedException;
                    }
                }
            }
        }

        public override void printStackTrace(PrintStream ps)
        {
            // Same order again, with every trace written to the given PrintStream.
            base.printStackTrace(ps);
            Throwable throwable = this.throwable;
            if (throwable != null)
            {
                throwable.printStackTrace(ps);
                if (throwable is LLException)
                {
                    Throwable chainedException;
                    while (throwable is LLException && (chainedException = (throwable as LLException).getChainedException()) != null)
                    {
                        chainedException.printStackTrace(ps);
                        throwable = chainedException;
                    }
                }
            }
        }

        public virtual string dumpException()
        {
            // Unlike the printers, this appends only the direct cause, separated by a newline;
            // LLException chains are not followed here.
            string text = Helper.dumpException(this);
            Throwable throwable = this.throwable;
            if (throwable != null)
            {
                text = text + "\n" + Helper.dumpException(throwable);
            }
            return text;
        }
    }
}
