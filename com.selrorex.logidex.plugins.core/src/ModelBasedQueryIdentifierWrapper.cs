/*
 * Query identifier wrapper for model-based queries. It equals only another wrapper of this type
 * with an equal URN.
 */
using com.selrorex.external.library;

namespace com.selrorex.logidex.plugins.core
{
    public class ModelBasedQueryIdentifierWrapper : AssetQueryIdentifierWrapper
    {
        public ModelBasedQueryIdentifierWrapper(AssetQueryIdentifier identifier, ILibraryDispatcher library) : base(identifier, library)
        {
        }

        public override bool Equals(object other)
        {
            if (!(other is ModelBasedQueryIdentifierWrapper))
                return false;
            ModelBasedQueryIdentifierWrapper qid = (ModelBasedQueryIdentifierWrapper) other;
            return getURN().Equals(qid.getURN());
        }
    }
}
