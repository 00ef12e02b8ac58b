/*
 * Declares get/set pairs for three strings, LoginID, User and Pwd, which ISCCHandler.Connect and
 * ISCCLogins take.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.common.urlhandlers.common
{
	/// <summary>
	/// Interface ISCCLogin. </summary>
	[JavaInterface]
	public interface ISCCLogin
	{
		
		System.String getLoginID();
		void  setLoginID(System.String value);
		System.String getUser();
        void setUser(System.String value);
		System.String getPwd();
        void setPwd(System.String value);
	}
}
