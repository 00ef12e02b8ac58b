using System;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to get <code>ClassifiedAssetTree</code> of the library.</summary>
	public class LDO_GetCAT:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.ClassifiedAssetTree m_tree;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetCAT";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private System.String[] m_classifiers;
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- <code>ILibraryDispatcher</code> object
		/// </param>
		/// <param name="classifiers">- array of classifier codes
		/// </param>
		public LDO_GetCAT(ILibraryDispatcher library, System.String[] classifiers)
		{
			// The classifiers array is kept by reference, so changes the caller makes afterwards
			// are seen here.
			m_library = library;
			m_classifiers = classifiers;
		}
		/// <summary> Method to return the result after operation is completed.</summary>
		/// <returns> <code>ClassifiedAssetTree</code> of the library.
		/// </returns>
		public virtual com.selrorex.external.library.ClassifiedAssetTree getClassifiedAssetTree()
		{
			// Stays null until the operation sets the tree, so a caller reading it too early gets
			// null.
			return m_tree;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares m_classifiers and m_tree with this instance.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Reads the classified asset tree of the project, grouped by the classifiers.</summary>
		public virtual void  execute()
		{
			try
			{
				m_tree = m_library.getILibraryAPI().getClassifiedAssetTree(m_library.getLibraryProject().getURN(), m_library.getUser(), m_classifiers);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
