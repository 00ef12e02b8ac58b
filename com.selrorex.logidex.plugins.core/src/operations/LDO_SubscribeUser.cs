using System;

using com.ms.vjsharp.lang;

using com.selrorex.external.library;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation for a library user to subscribe to a library .</summary>
	public class LDO_SubscribeUser:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public System.String[] m_URNs;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_SubscribeUser";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor.</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="URNs">- an array of <code>URN</code>s for the users to subscribe to the library.
		/// </param>
		public LDO_SubscribeUser(ILibraryDispatcher library, System.String[] URNs)
		{
			m_library = library;
			// The URN array is kept by reference; an empty array holds no users to subscribe.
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

		/// <summary> Subscribes the user to the assets.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getILibraryAPI().registerForNotification(m_URNs, m_library.getLibraryIdentifier().getLibraryId(), m_library.getUser());
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
