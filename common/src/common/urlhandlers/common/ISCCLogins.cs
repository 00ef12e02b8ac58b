/*
 * addLogin takes an ISCCLogin, and getLogin returns one for a databasePath string.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.common.urlhandlers.common
{
	/// <summary>
	/// Interface ISCCLogins. </summary>
	[JavaInterface]
	public interface ISCCLogins
    {
		void addLogin(ISCCLogin login);
		ISCCLogin getLogin(System.String databasePath);
	}
}
