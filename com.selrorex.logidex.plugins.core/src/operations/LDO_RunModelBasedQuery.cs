using System;
using System.Diagnostics.CodeAnalysis;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to run a model based query on the library.</summary>
	public class LDO_RunModelBasedQuery:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		public java.util.ArrayList m_result;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_RunModelBasedQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		public LDO_RunModelBasedQuery(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// The result list is created before execution, so getResult never returns null, only
			// an empty list.
			m_result = new java.util.ArrayList();
			m_library = library;
			// The identifier selects the saved model based query to run.
			m_identifier = identifier;
		}
		/// <summary> Method to return the result after the operations is completed</summary>
		/// <returns> Collection of published assets.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public virtual java.util.ArrayList getResult()
		{
			// The live list is returned, so changes made by the caller are seen by this operation.
			return m_result;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares m_result with this instance.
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
				m_result.addAll(m_library.getILibraryAPI().getModelBasedQueryResult(m_identifier));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
