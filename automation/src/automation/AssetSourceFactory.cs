/*
 * Creates the AssetSource for a Connection; callers receive an LLAssetSource from the internal
 * package behind the AssetSource type. The logger is created on the first call and shared by later
 * ones.
 */
using com.selrorex.common.logging;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.automation
{
    public class AssetSourceFactory
    {
        private static Logger logger;
        [JavaFlags(24)]
        public static string COPYRIGHT;
        [JavaFlags(26)]
        private static string thisClassName;
        [JavaThrownExceptions("2;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;")]
        public static AssetSource createAssetSource(Connection connection)
        {
            // Lazy set-up of the static logger, done on the first call only.
            if (AssetSourceFactory.logger == null)
            {
                AssetSourceFactory.logger = Logger.getLogger("com.selrorex.internal.automation.AssetSourceFactory");
            }
            AssetSourceFactory.logger.entering("com.selrorex.internal.automation.AssetSourceFactory", " Creating Assetsource");
            // A new source is built on every call; nothing is cached or reused between
            // connections.
            return new com.selrorex.@internal.automation.LLAssetSource(connection);
        }

        [JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(32769)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
