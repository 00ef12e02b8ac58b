using System;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation class to rename an asset query.</summary>
	public class LDO_RenameAssetQuery:ILibraryDispatcherOperation
	{
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		public ILibraryDispatcher m_library;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_RenameAssetQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		public LDO_RenameAssetQuery(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// Only the library and the identifier are kept; the identifier names the query to
			// rename.
			m_library = library;
			m_identifier = identifier;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone refers to the same identifier object.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Renames the query on the server to the name its identifier carries.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getILibraryAPI().renameAssetQuery(m_identifier);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
