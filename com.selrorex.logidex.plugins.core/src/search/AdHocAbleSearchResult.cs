/*
 * A search result that also keeps the IAdHocStrategy that produced it, so the query behind the
 * result can be read back with getAdHocStrategy.
 */
using System.Collections;


namespace com.selrorex.logidex.plugins.core.search
{
	public class AdHocAbleSearchResult : SearchResult
	{
        public AdHocAbleSearchResult(ILibraryDispatcher library, java.util.ArrayList result, IAdHocStrategy strategy)
            : base(library, result)
        {
            this.strategy = strategy;
        }

        public virtual IAdHocStrategy getAdHocStrategy()
        {
            return strategy;
        }

        private IAdHocStrategy strategy;
	}
}
