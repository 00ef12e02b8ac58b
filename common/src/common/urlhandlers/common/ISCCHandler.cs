/*
 * Declares a handler driven by URLs. Connect takes a URL and an ISCCLogin and returns a bool, and
 * four members that return a String take a URL, three of them with a local path.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.common.urlhandlers.common
{
	/// <summary>
	/// Interface ISCCHandler. </summary>
	[JavaInterface]
    public interface ISCCHandler
    {
		bool Connect(System.String URL, ISCCLogin login);
		[JavaThrownExceptions("1;java/lang/Exception;")]
		System.String GetItem(System.String URL, System.String localPath);
		System.String GetProject(System.String URL, System.String localPath);
		System.String GetFile(System.String URL, System.String localPath);
		System.String GetWorkingFolder(System.String URL);
    }
}
