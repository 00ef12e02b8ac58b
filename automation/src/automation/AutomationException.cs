/*
 * Base checked exception for automation operations. It keeps an operation name with either a
 * message or a wrapped Exception, and reports both as "OPNAME: message". printStackTrace prints
 * this trace to System.err, followed by the wrapped exception's own trace.
 */
using System.ComponentModel;

using com.ms.vjsharp.cor;
using java.lang;

namespace com.selrorex.automation
{
    public class AutomationException : java.lang.Exception
    {
        [JavaFlags(24)]
        public static string COPYRIGHT;

        private java.lang.Exception exception;

        private string msg;

        private string opName;
        public static int ERROR_CODE;
        public AutomationException(string opName, string msg)
        {
            // initFields runs first, so opName starts as "" and msg as null; the arguments then
            // overwrite them.
            this.initFields();
            this.msg = msg;
            this.opName = opName;
        }

        public AutomationException(string opName, java.lang.Exception exc)
        {
            this.initFields();
            // The message is copied from the wrapped exception, so getMessage shows the cause's
            // text.
            this.msg = exc.getMessage();
            this.exception = exc;
            this.opName = opName;
            this.exception = exc;
        }

        public override string getMessage()
        {
            // A null message is stored as "", so opName "save" with no message yields "SAVE: ".
            if (this.msg == null)
            {
                this.msg = "";
            }
            string result = this.opName.ToUpper() + ": " + this.msg;
            return result;
        }

        public override void printStackTrace()
        {
            base.printStackTrace(java.lang.System.err);
            if (this.exception != null)
            {
                this.exception.printStackTrace();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
        private void initFields()
        {
            this.msg = null;
            this.opName = "";
        }
    }
}
