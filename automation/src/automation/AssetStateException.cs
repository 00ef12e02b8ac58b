/*
 * An AutomationException subtype with no logic of its own: both constructors hand the operation
 * name and either a message or a wrapped Exception to the base.
 */
namespace com.selrorex.automation
{
    using com.ms.vjsharp.cor;
    using java.lang;

    public class AssetStateException : AutomationException
    {
        [JavaFlags(24)]
        public static string COPYRIGHT;

        public static int ERROR_CODE;
        public AssetStateException(string opName, string msg) : base(opName, msg)
        {
        }

        public AssetStateException(string opName, Exception exc) : base(opName, exc)
        {
        }
    }
}
