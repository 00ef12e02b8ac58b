using System;

 using com.ms.vjsharp.lang;

using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to return recently edited assets.</summary>
	public partial class LDO_GetRecentlyEditedAssets:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public java.util.ArrayList m_result;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetRecentlyEditedAssets";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		public LDO_GetRecentlyEditedAssets(ILibraryDispatcher library)
		{
			// m_result is not created here, so getAssets returns null until execute has run.
			m_library = library;			
		}
		/// <summary> Execute the operation</summary>
		/// <throws>  LibraryException when there is an error getting the recently edited assets.
		/// </throws>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public virtual void  execute()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "execute");
			}
			
			// A fresh list on each run keeps repeated execute calls from piling up results; 20 is
			// only the starting capacity.
			m_result = new java.util.ArrayList(20);
			// OPERATION: GetIncompleteAssets
			CollectionsUtil.addAll(m_result, getIncompleteAssets());
			// OPERATION: GetAssetsChangedBy 
			CollectionsUtil.addAll(m_result, getAssetsChangedBy());
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "execute");
			}
		}		
		/// <returns> The result - <code>List</code> object
		/// </returns>
		public virtual java.util.ArrayList getAssets()
		{
			// Null before the first execute.
			return m_result;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the m_result of the last run.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
