using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;
using System.Collections;


namespace com.selrorex.logidex.plugins.core.search
{

	/// <summary> This class uses the standard asset query mechanism of logiDEX to execute
	/// thison classifier strategy.
	/// 
	/// </summary>
	/// <seealso cref="AdHocStrategy">
	/// </seealso>
	public class AdHocTCSSearchResult : AdHocAbleSearchResult
	{

		/// <param name="library">
		/// </param>
		/// <param name="result">
		/// </param>
		public AdHocTCSSearchResult(ILibraryDispatcher library, java.util.ArrayList result, IAdHocStrategy strategy) : base(library, result, strategy)
		{
		}
	}
}
