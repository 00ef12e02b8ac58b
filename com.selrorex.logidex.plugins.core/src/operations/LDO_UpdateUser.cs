using System;

using com.ms.vjsharp.lang;

using com.selrorex.external.library;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to update a library user.</summary>
	public class LDO_UpdateUser:ILibraryDispatcherOperation
	{	
		/// <summary>
		/// Unlike the other operations, these fields are private and there is no logger.
		/// </summary>
		private ILibraryDispatcher m_library;
		private com.selrorex.external.library.User m_user;
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>.
		/// </param>
		/// <param name="user">- an instance of <code>User</code> object.
		/// </param>
		public LDO_UpdateUser(ILibraryDispatcher library, com.selrorex.external.library.User user)
		{
			m_library = library;
			// The user object is kept by reference, so changes the caller makes before execution
			// are included.
			m_user = user;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the same user object.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Stores the user's settings; the request is made as the project user.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getILibraryAPI().updateUser(m_user, m_library.getProjectUser().getURN());
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
