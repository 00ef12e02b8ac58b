using System;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation class for unlocking a PublishedAsset from the library.</summary>
	public class LDO_UnlockAsset:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public System.String m_id;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_UnlockAsset";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- The instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="id">- URN of the publishedAsset that you would like to unlock.
		/// </param>
		public LDO_UnlockAsset(ILibraryDispatcher library, System.String id)
		{
			m_library = library;
			// The id is the URN of the asset to unlock, stored as given.
			m_id = id;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the library reference.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Releases the lock on the asset through the asset source.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getAssetSource().unLockAsset(m_id);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
