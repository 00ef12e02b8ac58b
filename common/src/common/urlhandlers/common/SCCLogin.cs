/*
 * Plain holder for a login entry made of an ID, a user name and a password, each read and written
 * through a getter/setter pair with no checks. SCCLogins uses the ID as its map key, so changing
 * the ID after the entry is stored does not move the entry.
 */
namespace com.selrorex.common.urlhandlers.common
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/common/urlhandlers/common/ISCCLogin;")]
	public class SCCLogin : com.selrorex.common.urlhandlers.common.ISCCLogin
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		
		/// <summary>
		/// Null until setLoginID is called.
		/// </summary>
		private System.String m_ID;
		private System.String m_user;
		private System.String m_pwd;
		
		public virtual System.String getLoginID()
		{
			return m_ID;
		}
		
		public virtual void  setLoginID(System.String value)
		{
			m_ID = value;
		}
		
		public virtual System.String getUser()
		{
			return m_user;
		}
		
		public virtual void  setUser(System.String value)
		{
			m_user = value;
		}
		
		public virtual System.String getPwd()
		{
			return m_pwd;
		}
		
		public virtual void  setPwd(System.String value)
		{
			m_pwd = value;
		}
		
		public SCCLogin()
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
