/*
 * Defines the exception Connection raises, for example when a connection element has the wrong
 * root name. Each constructor passes an operation name plus either a cause or a message to
 * AutomationException.
 */
namespace com.selrorex.automation
{
    using System;
    using System.ComponentModel;
    using com.ms.vjsharp.lang;
    using Browsability = System.ComponentModel.EditorBrowsableAttribute;
    using State = System.ComponentModel.EditorBrowsableState;

    public class ConnectionException : AutomationException
    {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static string COPYRIGHT;
        public static int ERROR_CODE;

        public ConnectionException ( string opName, java.lang.Exception exc ) 
            : base(opName, exc)
        {
        }

        public ConnectionException ( string opName, string msg ) 
            : base(opName, msg)
        {
        }
    }
}
