using System;

using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;

namespace com.selrorex.common.logging
{
	/// <summary>
	/// LogRecord for storing log messages
	/// </summary>
	public class LogRecord : java.io.Serializable
	{
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			level = null;
			message = null;
			millis = -1;
			sourceClassName = null;
			sourceMethodName = null;
			thrown = null;
			thrownBackTrace = null;
			loggerName = null;
			threadID = new java.lang.Integer(0);
		}
		
		/// <summary>
		/// LogRecord for storing log messages
		/// </summary>
		public LogRecord(Level level, System.String message)
		{
			initFields();
			if (threadIds == null)
			{
				// The shared ThreadLocal is created lazily without a lock, so two first records
				// built at once may each make one and lose an id mapping.
				threadIds = new ThreadLocal(this);
			}
			this.level = level;
			this.message = message;
			// The timestamp is taken at construction, not when a handler writes the record.
			millis = new java.util.Date().getTime();
			java.lang.Integer o;
			System.Object tempObject;
			tempObject = java.lang.Class.FromType(typeof(LogRecord));
			// The lock on the LogRecord class object makes reading and advancing nextThreadId
			// atomic, so each thread gets its own id.
			System.Threading.Monitor.Enter(tempObject);
			try
			{
				o = ((java.lang.Integer) threadIds.get());
				// The first record on a thread takes the next counter value and stores it for that
				// thread. Example: threads A, B, A get 0, 1, 0.
				if (o == null)
				{
					int i;
					i = LogRecord.nextThreadId;
					LogRecord.nextThreadId = i + 1;
					o = new java.lang.Integer(i);
					threadIds.set(o);
				}
				// Every later record from the same thread reuses the stored id.
				threadID = o;
			}
			finally
			{
				System.Threading.Monitor.Exit(tempObject);
			}
		}
		
		/// <summary>
		/// Get the level of the record
		/// </summary>
		public virtual Level getLevel()
		{
			return level;
		}
		
		/// <summary>
		/// Get the logger name of the record
		/// </summary>
		public virtual System.String getLoggerName()
		{
			return loggerName;
		}
		
		/// <summary>
		/// Get the record message
		/// </summary>
		public virtual System.String getMessage()
		{
			return message;
		}
		
		/// <summary>
		/// Get the record time
		/// </summary>
		public virtual long getMillis()
		{
			return millis;
		}
		
		/// <summary>
		/// Get the name of the souce class
		/// </summary>
		public virtual System.String getSourceClassName()
		{
			return sourceClassName;
		}
		
		/// <summary>
		/// Get the name of the souce method
		/// </summary>
		public virtual System.String getSourceMethodName()
		{
			return sourceMethodName;
		}
		
		/// <summary>
		/// Get the thrown
		/// </summary>
		public virtual java.lang.Throwable getThrown()
		{
			return thrown;
		}
		
		/// <summary>
		/// Get the thrown back trace
		/// </summary>
		public virtual System.String getThrownBackTrace()
		{
			return thrownBackTrace;
		}
		
		/// <summary>
		/// Set the new level
		/// </summary>
		public virtual void  setLevel(Level newLevel)
		{
			level = newLevel;
		}
		
		/// <summary>
		/// Set the new logger name
		/// </summary>
		public virtual void  setLoggerName(System.String newLoggerName)
		{
			loggerName = newLoggerName;
		}
		
		/// <summary>
		/// Set the new messae
		/// </summary>
		public virtual void  setMessage(System.String newMessage)
		{
			message = newMessage;
		}
		
		/// <summary>
		/// Set the new millis
		/// </summary>
		public virtual void  setMillis(long newMillis)
		{
			millis = newMillis;
		}
		
		/// <summary>
		/// Set the new source class name
		/// </summary>
		public virtual void  setSourceClassName(System.String newSourceClassName)
		{
			sourceClassName = newSourceClassName;
		}
		
		/// <summary>
		/// Set the new source method name
		/// </summary>
		public virtual void  setSourceMethodName(System.String newSourceMethodName)
		{
			sourceMethodName = newSourceMethodName;
		}
		
		/// <summary>
		/// Set the new thrown
		/// </summary>
		public virtual void  setThrown(java.lang.Throwable newThrown)
		{
			thrown = newThrown;
		}
		
		private void  setThrownBackTrace(System.String newThrownBackTrace)
		{
			thrownBackTrace = newThrownBackTrace;
		}
		
		/// <summary>
		/// Set the new thread id
		/// </summary>
		public virtual void  setThreadId(int newThreadId)
		{
			// This overrides the per-thread id for this record only; the stored mapping and the
			// counter are left unchanged.
			threadID = new java.lang.Integer(newThreadId);
		}
		
		/// <summary>
		/// Get the thread id
		/// </summary>
		public virtual int getThreadId()
		{
			return threadID.intValue();
		}
		
		private Level level;
		private System.String message;
		private long millis;
		private System.String sourceClassName;
		private System.String sourceMethodName;
		private java.lang.Throwable thrown;
		private System.String thrownBackTrace;
		private System.String loggerName;
		private java.lang.Integer threadID;
		private static int nextThreadId;
		private static ThreadLocal threadIds;

		/// <summary>
		/// Per-thread storage keyed by Thread object in a synchronized map. Entries are never
		/// removed, so every thread that ever logged stays referenced.
		/// </summary>
		public class ThreadLocal
		{
			public virtual System.Object get()
			{
				java.lang.Thread t = java.lang.Thread.currentThread();
				System.Object value_Renamed = values.get(t);
				// containsKey tells a stored null apart from a missing entry, so initialValue runs
				// only once per thread.
				if (value_Renamed == null && !values.containsKey(t))
				{
					value_Renamed = initialValue();
					values.put(t, value_Renamed);
				}
				return value_Renamed;
			}
			
			public virtual void  set(System.Object newValue)
			{
				values.put(java.lang.Thread.currentThread(), newValue);
			}
			
			public virtual System.Object initialValue()
			{
				return null;
			}
			
			private java.util.Map values;
			private LogRecord outer;
			public ThreadLocal(LogRecord outer)
			{
				this.outer = outer;
				ObjectImpl.getClass(outer);
				initValues();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
			private void  initValues()
			{
				values = java.util.Collections.synchronizedMap(new java.util.HashMap());
			}
		}
	}
}
