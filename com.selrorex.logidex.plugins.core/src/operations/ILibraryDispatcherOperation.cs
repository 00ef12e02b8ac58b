/*
 * A single unit of library work run through execute, which may fail with LibraryException.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.operations
{
	[JavaInterface]
	public interface ILibraryDispatcherOperation
	{
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void execute();
	}
}
