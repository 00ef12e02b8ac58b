/*
 * Turns a search operation into an AdHocStrategy that pairs the operation's library with a
 * StandardQuery set up for the operation's type. One shared builder is created on the first call
 * to getInstance and reused afterwards. getStrategy reads the query string and the type once, then
 * chooses which fields the query searches. It throws for any type it does not handle.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.@internal;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using java.util;
using com.selrorex.external.assetsource;

namespace com.selrorex.logidex.plugins.core.search
{
	public class AdHocStrategyBuilder
	{
		private AdHocStrategyBuilder() 
		{
		}

		public static AdHocStrategyBuilder getInstance()
		{
            AdHocStrategyBuilder l;
			// The first caller creates and stores the builder, and every later caller gets that
			// same object.
			if (INSTANCE == null)
			{
                l = INSTANCE = new AdHocStrategyBuilder();
			}
            else
            {
                l = INSTANCE;
            }
            return l;
		}

		public virtual IAdHocStrategy getStrategy(ISearchOperation operaton)
		{
			StandardQuery tac = new StandardQuery();

			string queryString = operaton.getQueryString();

			switch (operaton.getType())
			{

				case SearchOperationConstants.ASSET_SEARCH_FUNCTION:
					tac.setAssetNameSpecification(queryString);
					tac.setQueryFunctionDescriptions(true);
					tac.setQueryFunctionNames(true);
					break;

				case SearchOperationConstants.ASSET_SEARCH_NAME:
					tac.setAssetNameSpecification(queryString);
					tac.setQueryAssetNames(true);
					break;

				case SearchOperationConstants.ASSET_SEARCH:
					tac.setAssetNameSpecification(queryString);
					tac.setQueryAllClassifiers(true);
					tac.setQueryArtifacts(true);
					tac.setQueryAssetDescriptions(true);
					tac.setQueryAssetNames(true);
					tac.setQueryFunctionDescriptions(true);
					tac.setQueryFunctionNames(true);
					tac.setQueryOverviews(true);
					break;

				// Keyword search does not match names. It adds one classifier criterion named
				// "keyword" whose only selected value is the query string, and it sets the name
				// pattern to "*" so asset names do not narrow the result.
				case SearchOperationConstants.ASSET_SEARCH_KEYWORD:
					OpenEnumClassifierCriteria c1 = new OpenEnumClassifierCriteria();
					c1.setSuggestedValues(new ArrayList());
					c1.setSelectedValues(new ArrayList());
					c1.addSelectedValue(queryString);
					c1.setName("keyword");
					{
						ArrayList aux = new ArrayList(2);
                        aux.add(c1);
						tac.setNonFunctionalRequirements(aux);
					}
					tac.setAssetNameSpecification("*");
					break;

				// Types such as ASSET_QUERY_RUN and MBS_QUERY_RUN end up here and raise
				// IllegalArgumentException.
				default:
					throw new java.lang.IllegalArgumentException("Illegal search operation type");

			}
			return new AdHocStrategy(operaton.getLibrary(), tac);

		}
		/// <exception cref="CloneNotSupportedException">
		/// Signals that an  attempt
		/// to clone an object has failed.
		/// </exception>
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

		private static AdHocStrategyBuilder INSTANCE;
	}
}
