using System;

using com.ms.vjsharp.lang;

using com.selrorex.external.library;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation for a library user to unsubscribe from a library .</summary>
	public class LDO_UnsubscribeUser:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public System.String[] m_URNs;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_UnsubscribeUser";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor.</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="URNs">- an array of URNs of library subscribers who will be removed from the UserList.
		/// </param>
		public LDO_UnsubscribeUser(ILibraryDispatcher library, System.String[] URNs)
		{
			m_library = library;
			// The URN array is kept by reference; an empty array names no subscribers.
			m_URNs = URNs;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the same URN array.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Removes the subscriptions of the user to the assets.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getILibraryAPI().removeUserNotificationRegistration(m_URNs, m_library.getLibraryIdentifier().getLibraryId(), m_library.getUser());
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
