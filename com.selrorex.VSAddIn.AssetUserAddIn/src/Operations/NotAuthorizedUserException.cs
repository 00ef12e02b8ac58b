/*
 * An exception whose Message is always the fixed text "You are not authorized user".
 */
using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
    public class NotAuthorizedUserException : System.Exception
    {
        public NotAuthorizedUserException() { }

        public override string Message
        {
            get
            {
                return "You are not authorized user";
            }
        }
    }
}
