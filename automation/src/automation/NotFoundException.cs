using System;

namespace com.selrorex.automation
{
    /// <summary>
    /// Passes the operation name and message, or the wrapped exception, straight to
    /// AutomationException.
    /// </summary>
    public class NotFoundException : AutomationException
    {
        public static String COPYRIGHT;

        public static int ERROR_CODE;
        public NotFoundException(String opName, String msg) : base(opName, msg)
        {
        }

        /**
         *  This constructor has the same signature as the parent
         *  constructor except it accepts a java.lang.Exception instead of a
         *  java.lang.Throwable
         */
        public NotFoundException(String opName,
                                java.lang.Exception exc) : base(opName, exc)
        {
        }
    }
}
