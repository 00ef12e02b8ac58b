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
		private static System.String CLASS_NAME;
		private static Logger logger;
		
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
	}
}
