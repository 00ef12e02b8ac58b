/*
 * Keyed store of login entries, mapping each entry's login ID to the entry in a HashMap.
 */
namespace com.selrorex.common.urlhandlers.common
{
	using System;
	
	public class SCCLogins
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.HashMap m_logins;
		
		public SCCLogins()
		{
			m_logins = new java.util.HashMap();
		}
		
		public virtual void  addSCCLogin(com.selrorex.common.urlhandlers.common.ISCCLogin login)
		{
			System.String loginID = login.getLoginID();
			// An existing entry with the same ID is removed and then replaced, so the last entry
			// added for an ID wins. HashMap accepts a null ID as one key.
			if (m_logins.get(loginID) != null)
			{
				m_logins.remove(loginID);
			}
			m_logins.put(loginID, login);
		}
		
		public virtual com.selrorex.common.urlhandlers.common.ISCCLogin getSCCLogin(System.String loginID)
		{
			// Returns null when no entry has this ID.
			return (com.selrorex.common.urlhandlers.common.ISCCLogin) m_logins.get(loginID);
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
