/*
 * Holds a caption, a message and a details object for an exception report. The constructor sets
 * all three once and the getters return them unchanged, with no null checks.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
namespace com.selrorex.logidex.plugins.core.operations
{
	public class ExceptionGeneratedArgs
	{
		private System.String m_caption = null;
		
		private System.String m_message = null;
		
		/// <summary>
		/// Typed as Object, so callers must cast what getDetails returns.
		/// </summary>
		private System.Object m_exception = null;
		
		public ExceptionGeneratedArgs(System.String caption, System.String message, System.Object exception)
		{
			m_caption = caption;
			m_message = message;
			m_exception = exception;
		}
		
		public virtual System.String getCaption()
		{
			return m_caption;
		}
		
		public virtual System.String getMessage()
		{
			return m_message;
		}
		
		public virtual System.Object getDetails()
		{
			return m_exception;
		}
	}
}
