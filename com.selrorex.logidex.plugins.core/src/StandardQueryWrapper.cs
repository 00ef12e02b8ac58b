/*
 * Exposes a StandardQuery's name filter and search-scope flags through a query wrapper, and hands
 * the wrapper to the library dispatcher when it is updated. Each accessor casts the inherited
 * aquery field to StandardQuery and forwards to it, so no flag is stored in the wrapper itself.
 * Setters change only the wrapped query. This class contacts the dispatcher only in update, so
 * flags are set first and update is called afterwards.
 */
using System;
using com.selrorex.external.library;
using java.util;
		
namespace com.selrorex.logidex.plugins.core
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// wrapper class for the "AssetQueryIdentifier" class.  "AssetQueryIdentifier" is the 
	/// web object, this extension holds other information needed by the client
	/// </summary>
	public class StandardQueryWrapper:AssetQueryWrapper
	{
		/// <summary>
		/// Taking a StandardQuery here, rather than a more general query type, is what the casts in
		/// the accessors below rely on.
		/// </summary>
		public StandardQueryWrapper(StandardQuery standardQuery, AssetQueryIdentifier identifier, ILibraryDispatcher library):base(standardQuery, identifier, library)
		{
		}

		virtual public System.String getAssetNameSpecification()
		{
			// If aquery refers to anything other than a StandardQuery, this cast throws
			// InvalidCastException, as does the same cast in every other accessor.
			return ((StandardQuery) aquery).getAssetNameSpecification();
		}

		virtual public void  setAssetNameSpecification(System.String assetName)
		{
			((StandardQuery) aquery).setAssetNameSpecification(assetName);
		}
		
		public override void  update()
		{
			// Passes the wrapper itself rather than the bare query object.
			libraryDispatcher.updateStandardQuery(this);
		}

		/// <summary>
		/// Each setter writes one flag on the wrapped query and does not call the dispatcher.
		/// </summary>
		virtual public void  setQueryAllClassifiers(bool value)
		{
			((StandardQuery) aquery).setQueryAllClassifiers(value);
		}

		virtual public void  setQueryArtifacts(bool value)
		{
			((StandardQuery) aquery).setQueryArtifacts(value);
		}

		virtual public void  setQueryAssetDescriptions(bool value)
		{
			((StandardQuery) aquery).setQueryAssetDescriptions(value);
		}

		virtual public void  setQueryAssetNames(bool value)
		{
			((StandardQuery) aquery).setQueryAssetNames(value);
		}

		virtual public void  setQueryFunctionNames(bool value)
		{
			((StandardQuery) aquery).setQueryFunctionNames(value);
		}

		virtual public void  setQueryFunctionDescriptions(bool value)
		{
			((StandardQuery) aquery).setQueryFunctionDescriptions(value);
		}

		virtual public void  setQueryOverviews(bool value)
		{
			((StandardQuery) aquery).setQueryOverviews(value);
		}

		/// <summary>
		/// The getters read straight from the wrapped query, so they also show changes made to the
		/// same StandardQuery object outside this wrapper.
		/// </summary>
		virtual public bool getQueryAllClassifiers()
		{
			return ((StandardQuery) aquery).getQueryAllClassifiers();
		}

		virtual public bool getQueryArtifacts()
		{
			return ((StandardQuery) aquery).getQueryArtifacts();
		}

		virtual public bool getQueryAssetDescriptions()
		{
			return ((StandardQuery) aquery).getQueryAssetDescriptions();
		}

		virtual public bool getQueryAssetNames()
		{
			return ((StandardQuery) aquery).getQueryAssetNames();
		}

		virtual public bool getQueryFunctionNames()
		{
			return ((StandardQuery) aquery).getQueryFunctionNames();
		}

		virtual public bool getQueryFunctionDescriptions()
		{
			return ((StandardQuery) aquery).getQueryFunctionDescriptions();
		}

		virtual public bool getQueryOverviews()
		{
			return ((StandardQuery) aquery).getQueryOverviews();
		}
	}
}
