using System;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to retrieve assets available to a subscriber.</summary>
	public partial class LDO_GetAvailableAssets:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public java.util.ArrayList m_result;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetAvailableAssets";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Construct an instance operation</summary>
		/// <param name="library">- ILibraryDispatcher instance
		/// </param>
		public LDO_GetAvailableAssets(ILibraryDispatcher library)
		{
			// The result list is created before execute runs, so getAssets never returns null,
			// even before execution; execute adds to this same list.
			m_result = new java.util.ArrayList();
			m_library = library;
		}
		/// <returns> The Collection of published assets.
		/// </returns>
		public virtual java.util.ArrayList getAssets()
		{
			return m_result;
		}
		/// <summary> Execute the operation.</summary>
		/// <throws>  LibraryException when there is an error getting published assets.
		/// </throws>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public virtual void  execute()
		{
			// The level check skips the entering call when FINER tracing is off.
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "execute");
			}
			// OPERATION: GetAssetsAvailableTo
			CollectionsUtil.addAll(m_result, getAssetsAvailableTo());
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "execute");
			}
		}
public new virtual System.Object MemberwiseClone()
		{
			// The J# clone hook runs before the shallow copy, so the copy shares m_result and
			// m_library with this instance.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			// Uses the J# object string form rather than the .NET default.
			return ObjectImpl.jloToString(this);
		}
	}
}
