/*
 * Keeps the recent search history and runs the four asset searches. Each find method shows the
 * result view, runs a library operation through the application's operation executer, builds an ad
 * hoc strategy from the same search operation, publishes the result and then records the operation
 * with addOperation. The history holds at most ten operations, newest first, and addOperation also
 * sets the current search. Listeners are kept in a copy-on-write Vector, so the fire methods can
 * walk a snapshot without locking.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;

using java.util;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.logidex.plugins.core.operations;

namespace com.selrorex.logidex.plugins.core.search
{
	public class SearchManager
	{

		/// <exception cref="LibraryException">
		/// if accessing the logiDEX library
		/// failed due to severe errors.
		/// </exception>
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual void  findAssetsByName(ISearchOperation operaton)
		{
			// All four find methods fetch the view from PluginServices and raise it before the
			// search runs.
			ISearchResultViewService searchView = (ISearchResultViewService) PluginServices.getService("ISearchResultViewService");
			searchView.bringToTop();

			LDO_FindAssetsByName op = new LDO_FindAssetsByName(operaton.getLibrary(), operaton.getQueryString());
			// The operation runs through the executer. Its result is read only after execute
			// returns, then copied into a fresh list.
			getApplicationService().getOperationExecuter().execute(op);

			ArrayList result = new ArrayList();
			CollectionsUtil.addAll(result, op.getResult());

			// The strategy depends on operaton.getType(), not on which find method is running, and
			// the builder throws for types other than 0 to 3.
			IAdHocStrategy strategy = AdHocStrategyBuilder.getInstance().getStrategy(operaton);
			searchView.setSearchResult(new AdHocAbleSearchResult(operaton.getLibrary(), result, strategy));

			// The history is updated only after the result is shown, so if the search throws, the
			// operation is not recorded.
			addOperation(operaton);
		}

		/// <exception cref="LibraryException">
		/// if accessing the logiDEX library
		/// failed due to severe errors.
		/// </exception>
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual void  findAssets(ISearchOperation operaton)
		{
			ISearchResultViewService searchView = (ISearchResultViewService) PluginServices.getService("ISearchResultViewService");
			searchView.bringToTop();

			LDO_FindAssets op = new LDO_FindAssets(operaton.getLibrary(), operaton.getQueryString());
			getApplicationService().getOperationExecuter().execute(op);

			ArrayList result = new ArrayList();
			CollectionsUtil.addAll(result, op.getResult());

			IAdHocStrategy strategy = AdHocStrategyBuilder.getInstance().getStrategy(operaton);
			searchView.setSearchResult(new AdHocAbleSearchResult(operaton.getLibrary(), result, strategy));

			addOperation(operaton);
		}

		/// <exception cref="LibraryException">
		/// if accessing the logiDEX library
		/// failed due to severe errors.
		/// </exception>
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual void  findAssetsByFunctionName(ISearchOperation operaton)
		{
			ISearchResultViewService searchView = (ISearchResultViewService) PluginServices.getService("ISearchResultViewService");
			searchView.bringToTop();

			LDO_FindAssetsByFunction op = new LDO_FindAssetsByFunction(operaton.getLibrary(), operaton.getQueryString());
			getApplicationService().getOperationExecuter().execute(op);

			ArrayList result = new ArrayList();
			CollectionsUtil.addAll(result, op.getResult());

			IAdHocStrategy strategy = AdHocStrategyBuilder.getInstance().getStrategy(operaton);
			searchView.setSearchResult(new AdHocAbleSearchResult(operaton.getLibrary(), result, strategy));

			addOperation(operaton);
		}

		/// <exception cref="LibraryException">
		/// if accessing the logiDEX library
		/// failed due to severe errors.
		/// </exception>
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual void  findAssetsByKeyword(ISearchOperation operaton)
		{
			ISearchResultViewService searchView = (ISearchResultViewService) PluginServices.getService("ISearchResultViewService");
			searchView.bringToTop();

			LDO_FindAssetsByKeyword op = new LDO_FindAssetsByKeyword(operaton.getLibrary(), operaton.getQueryString());
			getApplicationService().getOperationExecuter().execute(op);

			ArrayList result = new ArrayList();
			CollectionsUtil.addAll(result, op.getResult());

			IAdHocStrategy strategy = AdHocStrategyBuilder.getInstance().getStrategy(operaton);
			searchView.setSearchResult(new AdHocAbleSearchResult(operaton.getLibrary(), result, strategy));

			addOperation(operaton);
		}

        /// <summary> Ad a new {@link SearchOperation}.
        /// 
        /// </summary>
        /// <param name="operaton"> to add
        /// </param>
        public virtual void  addOperation(ISearchOperation operaton)
        {

            // With ten entries, the oldest one (index 9) is dropped before inserting. Example: a
            // new operation on a full list brings it to 9 entries, then back to 10.
            if (lastSearcjOps.size() == 10)
            {
                lastSearcjOps.remove(9);
            }
            // Duplicates are found through the operation's Equals. Re-running an equal search
            // therefore moves it to the front instead of adding a second entry.
            if (lastSearcjOps.contains(operaton))
            {
                CollectionsUtil.removeObject(lastSearcjOps, operaton);
            }
            lastSearcjOps.add(0, operaton);

            currentSearchOperation = operaton;
            fireOperationAdded();
        }

        /// <summary>
        /// Returns the history field itself, so changes made by the caller alter the history.
        /// </summary>
        public virtual java.util.List getLastSearchOperations()
        {
            return lastSearcjOps;
        }

        public virtual ISearchOperation getCurrentSearch()
        {
            return currentSearchOperation;
        }


        /// <summary> Removes all elements from the list of last search operations and
	    /// clears the search result.
        /// 
        /// </summary>
        public virtual void  clear()
        {

            // Listeners are told about the clear before the result view is emptied. The view
            // service may not be registered, hence the null check.
            lastSearcjOps.clear();
            fireOperationsCleared();

            ISearchResultViewService searchService = (ISearchResultViewService) PluginServices.getService("ISearchResultViewService");
            if (searchService != null)
            {
                searchService.clearSearchResult();
            }
        }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void removeSearchManagerListener(SearchManagerListener l)
		{
			// Copy-on-write: the Vector is cloned, changed and swapped in. A fire method already
			// iterating the old Vector is not disturbed.
			if (fListeners != null && fListeners.contains(l))
			{
				Vector v = (Vector) fListeners.MemberwiseClone();
				v.removeElement(l);
				fListeners = v;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void addSearchManagerListener(SearchManagerListener l)
		{
			// The first listener creates the Vector with capacity 2. A listener that is already
			// registered is ignored, and the reference is left unchanged.
			Vector v = fListeners == null ? new Vector(2) : (Vector) fListeners.MemberwiseClone();
			if (!v.contains(l))
			{
				v.addElement(l);
				fListeners = v;
			}
		}

		[JavaFlags(4)]
		virtual public void  fireOperationAdded()
		{
			if (fListeners != null)
			{
				// Reading fListeners once into a local gives a stable snapshot. Each listener
				// receives its own new SearchManagerEvent with this manager as source.
				Vector listeners = fListeners;
				int count = listeners.size();
				for (int i = 0; i < count; i++)
					((SearchManagerListener) listeners.elementAt(i)).searchOperationAdded(new SearchManagerEvent(this));
			}
		}

		[JavaFlags(4)]
		virtual public void  fireOperationsCleared()
		{

			if (fListeners != null)
			{
				Vector listeners = fListeners;
				int count = listeners.size();
				for (int i = 0; i < count; i++)
					((SearchManagerListener) listeners.elementAt(i)).searchOperationsCleared(new SearchManagerEvent(this));
			}
		}

		private ILibraryDispatcher getActiveLibraryDispatcher()
		{
			SearchManager manager = this;
			// The active library comes from the application service's dispatching manager.
			ILibraryDispatcher result = manager.getApplicationService().getDispatchingManager().getActiveLibraryDispatcher();
			return result;
		}

		private IApplicationService getApplicationService()
		{
			return (IApplicationService) PluginServices.getService("IApplicationService");
		}

		public SearchManager()
		{
            InitBlock();
        }

	    /// <summary>
	    /// History of search operations, newest at index 0, with at most ten entries.
	    /// </summary>
	    private java.util.ArrayList lastSearcjOps;

        private ISearchOperation currentSearchOperation;

        [JavaFlags(32770)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private void InitBlock()
        {
            lastSearcjOps = new ArrayList();
        }

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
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

		/// <summary>
		/// Null until the first listener is added. The synchronized add and remove methods replace
		/// it and never modify it in place.
		/// </summary>
		private java.util.Vector fListeners;
	}

	/// <summary>
	/// Event passed to SearchManagerListener callbacks. Its source is the SearchManager that fired
	/// it.
	/// </summary>
	public class SearchManagerEvent : java.util.EventObject
	{
		public SearchManagerEvent(object source) : base(source)
		{
		}
	}
}
