/*
 * An AutomationException subtype with no logic of its own: both constructors hand the operation
 * name and either a message or a wrapped exception to the base.
 */
namespace com.selrorex.automation
{
    using com.ms.vjsharp.cor;

    public class AssetLockException : AutomationException
    {
        [JavaFlags(24)]
        public static string COPYRIGHT;

        public static int ERROR_CODE;
        public AssetLockException(string opName, string msg) : base(opName, msg)
        {
        }

        public AssetLockException(string opName, java.lang.Exception exc) : base(opName, exc)
        {
        }
    }
}
