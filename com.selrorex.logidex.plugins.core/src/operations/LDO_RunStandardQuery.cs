using System;
using System.Diagnostics.CodeAnalysis;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to run a standard asset query.</summary>
	public class LDO_RunStandardQuery:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		public java.util.ArrayList m_result;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_RunStandardQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		public LDO_RunStandardQuery(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// Trace
			logger.entering(CLASS_NAME, "LDO_AcquireAsset", new System.Object[]{library, identifier});
			// The result list is created before execution, so getResult returns an empty list
			// rather than null.
			m_result = new java.util.ArrayList();
			m_library = library;
			// The identifier names the saved standard query to run.
			m_identifier = identifier;
		}
		/// <summary> Method to return the result after the operations is completed</summary>
		/// <returns> Collection of published assets.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public virtual java.util.ArrayList getResult()
		{
			// The live result list is returned, not a copy.
			return m_result;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares m_result and the identifier.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Runs the stored query.</summary>
		public virtual void  execute()
		{
			try
			{
				m_result.addAll(m_library.getILibraryAPI().getStandardQueryResult(m_identifier));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
