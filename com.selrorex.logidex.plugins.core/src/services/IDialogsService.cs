/*
 * User prompts: info and error messages, a question answered as a bool, and a dialog for
 * connecting to a library that returns an int.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/services/IService;")]
	[JavaInterface]
	public interface IDialogsService : IService
	{
		void openInfoDialog(string title, string message);
		void openErrorDialog(string title, string message);
		bool openQuestion(string title, string message);
		int openConnectToLibraryDialog(ILibraryConnection library);
	}
}
