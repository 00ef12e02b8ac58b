/*
 * Describes a search that can be listed and run: a numeric type, a description, its query text and
 * target library, with execute possibly throwing LibraryException.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.search
{
	[JavaInterface]
	public interface ISearchOperation
	{
		int getType();
		string getDescription();
		string getQueryString();
		ILibraryDispatcher getLibrary();
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void execute();
	}
}
