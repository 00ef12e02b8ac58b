using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.search
{
	/// <summary>
	/// Type codes shared by the search operations. SearchOperation uses them as indexes into
	/// shortDescriptions.
	/// </summary>
	public class SearchOperationConstants
	{
		/// Searchs for all object classes
		public const int ASSET_SEARCH = 0;

		/// Searchs for assets which names matches a SQL-like pattern
		public const int ASSET_SEARCH_NAME = 1;

		/// Searchs for functions or messages which names matches a SQL-like pattern
		public const int ASSET_SEARCH_FUNCTION = 2;

		/// Searchs for assets by keyword
		public const int ASSET_SEARCH_KEYWORD = 3; 

	    /// <summary>
	    /// These are the values for runs of saved queries. AdHocStrategyBuilder rejects them.
	    /// </summary>
	    public const int ASSET_QUERY_RUN = 7;

        public const int MBS_QUERY_RUN = 8;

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
	}
}
