using System;
using System.Web;
using System.Windows.Forms;
using System.IO;
using System.Configuration.Install;
using System.Collections;
using System.Resources;

using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
namespace com.selrorex.common.logging
{
	/// <summary>
	/// LogManager handles loggers
	/// </summary>
	public partial class LogManager
	{
		/// <summary>
		/// Single shared instance, created lazily by getLogManager and discarded by
		/// resetLogManager; access is not synchronized, so two threads calling getLogManager at
		/// once can each build one.
		/// </summary>
		private static LogManager logManager;
		private java.util.Properties properties;
		private java.util.Vector globalHandlers;
		private java.util.Hashtable loggers;
		
		/// <summary>
		/// LogManager constructor
		/// </summary>
		public LogManager()
		{
			// {{INIT_CONTROLS

			initFields();
			// }}			
		}
		
		/// <summary>
		/// Adds a handler that receives every published LogRecord.
		/// </summary>
		/// <param name="handler"></param>
		public virtual void  addGlobalHandler(Handler handler)
		{
			globalHandlers.addElement(handler);
		}
		
		/// <summary>
		/// Adds a new logger to the LogManager.
		/// </summary>
		/// <param name="logger"> The new logger.</param>
		/// <returns> true if the new logger has not been declared yet, false otherwise</returns>
		public virtual bool  addLogger(Logger logger)
		{
			// Names are unique: a second logger with an existing name is rejected and the first
			// one is kept.
			if (loggers.get(logger.getName()) != null)
				return false;
			loggers.put(logger.getName(), logger);
			return true;
		}
		
		/// <summary>
		/// Getter for a specific logger based on its name. 
		/// </summary>
		/// <param name="name"> The name of the logger you are looking for.</param>
		/// <returns> A logger that equals the name specified. Null if not found.</returns>
		public virtual Logger getLogger(System.String name)
		{
			return (Logger) loggers.get(name);
		}
		
		/// <summary>
		/// Discards the current LogManager so the next call to getLogManager creates a new one.
		/// </summary>
		public static void resetLogManager()
		{
			logManager = null;
		}
		
		/// <summary>
		/// Getter for the logmanager based on the properties that were read.
		/// </summary>
		/// <returns> LogManager</returns>
		static public LogManager getLogManager()
		{
			if (logManager == null)
			{
				logManager = new LogManager();
				// initialize() is called with no stream here; the one-argument overload replaces
				// the properties with whatever a stream holds.
				logManager.initialize();
			}
			return logManager;
		}
		
		/// <summary>
		/// Initialize an inputstream with a set of properties.
		/// </summary>
		/// <param name="config"> An inputstream.</param>
		public virtual void  initialize(java.io.InputStream config)
		{
			// A fresh Properties object is made on every call, so values from an earlier load are
			// dropped, not merged.
			properties = new java.util.Properties();
			try
			{
				
				properties.load(config);
			}
			catch (java.io.IOException ex)
			{
				// IO failures are rethrown as LLException with the original exception attached, so
				// callers see one exception type.
				throw new LLException("Error Loading Logging Properties " + ex.getMessage(), ex);
			}
		}
		
		/// <summary>
		/// Getter for a specific property based on its fullname.
		/// </summary>
		/// <param name="fullPropertyName"> Name of the property e.g. "[Packagename].LoggerClass.Level".</param>
		/// <returns> A <tt>String</tt> representing the property value. Null if the property is not found.</returns>
		public virtual System.String getProperty(System.String fullPropertyName)
		{
			// [Packagename].LoggerClass.Level
			System.String value_Renamed = "uninitialized";
			
			java.util.Properties props = getProperties();
			value_Renamed = (System.String) props.get(fullPropertyName);
			
			// No exact match: split at the last dot, e.g. "a.b.C.Level" becomes logger "a.b.C" and
			// property "Level", and fall back through aliases and parent names.
			if (value_Renamed == null)
			{
				int dotIndex = StringImpl.lastIndexOf(fullPropertyName, ".");
				
				// A name with no dot, or only a leading dot, has no logger part, so null is
				// returned.
				if (dotIndex > 0)
				{
					System.String logger = StringImpl.substring(fullPropertyName, 0, (dotIndex) - (0));
					// [Packagename].LoggerClass
					System.String propName = StringImpl.substring(fullPropertyName, dotIndex + 1);
					// Level
					value_Renamed = getProperty(logger, propName);
				}
			}
			
			return value_Renamed;
		}
		
		/// <summary>
		/// A different getter for retrieving an specific property based on a logger name and the property name
		/// separeted so we can manipulate the prefix of the logger name.
		/// </summary>
		/// <param name="loggerName"> e.g. "com.selrorex"</param>
		/// <param name="propertyName"> e.g. "Level"</param>
		/// <returns> A <tt>String</tt> representing the property value. Null if the property is not found.</returns>
		private System.String getProperty(System.String loggerName, System.String propertyName)
		{
			System.String value_Renamed = "uninitialized";
			
			java.util.Properties props = getProperties();
			// Lookup order per level: the exact key, then an "alias" entry, then the parent name
			// with its last segment removed.
			value_Renamed = (System.String) props.get(loggerName + "." + propertyName);
			if (value_Renamed != null)
				return StringImpl.trim(value_Renamed);
			
			// if property is not found look for aliases
			System.String alias = (System.String) props.get(loggerName + ".alias");
			
			if (alias != null)
			{
				// The alias replaces the logger name and the search starts over from there. Two
				// aliases that point at each other recurse until the stack overflows.
				return getProperty(alias, propertyName);
			}
			
			// if alias not found or not in alias list, check hierarchy
			if (loggerName.Equals(""))
				return null;
			System.String newLoggerName;
			
			int dotIndex = StringImpl.lastIndexOf(loggerName, ".");
			// A name with no dot falls back to the empty name, which is tried once as
			// ".propertyName" and then ends the search.
			if (dotIndex < 0)
				newLoggerName = ""; // dead end
			else
				newLoggerName = StringImpl.substring(loggerName, 0, (dotIndex) - (0));
			
			return getProperty(newLoggerName, propertyName);
		}
		
		/// <summary>
		/// Publishes a LogRecord to all global handlers.
		/// </summary>
		/// <param name="logRecord"> The LogRecord you want Logged.</param>
		public virtual void  publish(LogRecord logRecord)
		{
			
			// Handlers run in the order they were added, on the caller's thread; an exception from
			// one stops the rest.
			java.util.Enumeration e = globalHandlers.elements();
			while (e.hasMoreElements())
			{
				Handler handler = (Handler) e.nextElement();
				handler.publish(logRecord);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  initFields()
		{
			globalHandlers = new java.util.Vector();
			loggers = new java.util.Hashtable();
		}
	}
}
