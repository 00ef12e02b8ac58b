using System;
using System.Diagnostics.CodeAnalysis;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to run a transient model based query on the library.</summary>
	public class LDO_RunTransientModelBasedQuery:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.ModelBasedQuery m_query;
		public java.util.ArrayList m_result;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_RunTransientModelBasedQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="query">- an instance of <code>ModelBasedQuery</code>
		/// </param>
		public LDO_RunTransientModelBasedQuery(ILibraryDispatcher library, com.selrorex.external.library.ModelBasedQuery query)
		{
			// The result list is created before execution, so getResult is safe to call at any
			// time.
			m_result = new java.util.ArrayList();
			m_library = library;
			// The query object itself is run, not a saved one, so it needs no identifier.
			m_query = query;
		}
		/// <summary> Method to return the result after the operations is completed</summary>
		/// <returns> Collection of published assets.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public virtual java.util.ArrayList getResult()
		{
			// The live result list is returned.
			return m_result;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the query and the result list.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Runs the query without storing it.</summary>
		public virtual void  execute()
		{
			try
			{
				m_result.addAll(m_library.getILibraryAPI().runTransientModelBasedQuery(m_query));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
