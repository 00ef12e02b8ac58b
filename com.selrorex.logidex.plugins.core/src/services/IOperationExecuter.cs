/*
 * Runs ILibraryDispatcherOperation instances through two methods, execute and silentlyExecute,
 * both declared to throw LibraryException.
 */
using com.selrorex.logidex.plugins.core.operations;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterface]
	public interface IOperationExecuter
	{
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void execute(ILibraryDispatcherOperation operation);
		/// <summary>
		/// silentlyExecute has the same signature as execute, so the two can be swapped at a call
		/// site without other changes.
		/// </summary>
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void silentlyExecute(ILibraryDispatcherOperation operation);
	}
}
