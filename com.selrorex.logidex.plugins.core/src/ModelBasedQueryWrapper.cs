/*
 * Wraps a ModelBasedQuery and exposes its reference model and selected functions by casting the
 * inherited aquery field. It saves by passing itself to the dispatcher's updateModelBasedQuery.
 */
using com.selrorex.external.library;

namespace com.selrorex.logidex.plugins.core
{
    public class ModelBasedQueryWrapper : AssetQueryWrapper
    {
        public ModelBasedQueryWrapper(ModelBasedQuery mbquery, AssetQueryIdentifier identifier, ILibraryDispatcher library) : base(mbquery, identifier, library)
        {
        }

        /// <summary>
        /// Persistence is delegated to the dispatcher held by the base class.
        /// </summary>
        public override void update()
        {
            libraryDispatcher.updateModelBasedQuery(this);
        }

        public virtual ReferenceModel getDRM()
        {
            return ((ModelBasedQuery) aquery).getReferenceModel();
        }

        public virtual void setDRM(ReferenceModel drm)
        {
            ((ModelBasedQuery) aquery).setReferenceModel(drm);
        }

        public virtual java.util.ArrayList getSelectedFunctions()
        {
            return ((ModelBasedQuery) aquery).getSelectedFunctions();
        }

        public virtual void setSelectedFunctions(java.util.ArrayList list)
        {
            ((ModelBasedQuery) aquery).setSelectedFunctions(list);
        }
    }
}
