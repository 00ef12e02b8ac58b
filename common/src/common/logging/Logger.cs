/*
 * Named loggers that filter messages by a numeric threshold read from the '<name>.level' property
 * and hand accepted records to the LogManager singleton. getLogger reuses a logger registered
 * under the same name or creates and registers one. Each level method funnels into dolog, which
 * fills '&' placeholders from an argument array, builds a LogRecord with the logger name and
 * optional source class and method, and publishes it. dolog also keeps class-wide timing counters
 * and emits an INFO summary after each 1000 accepted calls across all loggers.
 */
using System;

using com.selrorex.common.logging;
using LogManager = com.selrorex.common.logging.LogManager;
using java.io;
using java.lang;
using java.util;
using java.text;

//Provides customizable logging utilities.

namespace com.selrorex.common.logging
{
	public class Logger
	{
		static public System.String COPYRIGHT = "@selrorex Copyright 2004";

		//for performance testing
		private const int DOLOG_MAX_COUNT = 1000;
		/// <summary>
		/// Shared by every Logger instance, updated under the lock on the Logger type in dolog, and
		/// reset after each summary.
		/// </summary>
		private static int doLogCount = 0;
		private static long doLogAccumulatedtime = 0;
		private static java.util.Date doLogFirstEntry = null;
		//for performance testing
		private static NumberFormat secondsFormat = NumberFormat.getInstance();
		private static NumberFormat percentFormat = NumberFormat.getInstance();

		/// <summary>
		/// Lowest level value this logger accepts; it is set once in the constructor, so FINER
		/// gives 400.
		/// </summary>
		private int threshhold;
		private System.String name;
	
		//Instantiates a new logger, reads properties file to set initial values.
		public Logger(System.String name, System.String resourceBundleName)
		{		
			//set this logger's name
			this.name = name;
			// With no '<name>.level' property the threshold is INFO, 800, so FINE and lower are
			// dropped.
			Level myLevel = Level.parse(LogManager.getLogManager().getProperty(name + ".level"));
			//initialize threshhold, this object compares reported level and threshold
			threshhold = myLevel.intValue();			
		}//end method	

		//Shorthand invocation for config error logging
		public virtual void  config(System.String msg)
		{
			dolog(Level.CONFIG, "", "", msg);
		}//end method
	
		//true if level is at least as severe as the current threshold
		//i.e. if level is info [800] then is this logger set to display what priority level? 
		//If logger is set to level finer [400] then any messages of INFO level or higher
		//will be displayed
		public virtual bool isLoggable(Level level)
		{		
			// Equal values pass: a logger at INFO accepts INFO (800) and WARNING (925) but not
			// CONFIG (700).
			return level.intValue() >= threshhold?true:false;	
		}//end method

		//log message
		private void  dolog(Level level, System.String sourceClass, System.String sourceMethod, System.String msg)
		{
			dolog(level, sourceClass, sourceMethod, msg, null);
		}//end method
	
		private void dolog(Level level, System.String sourceClass, System.String sourceMethod, System.String msg, System.Object[] objects)
		{
			// Taken before the threshold test, but timing is recorded only for records that pass.
			java.util.Date startDoLog = new java.util.Date();
			if (level.intValue() >= this.threshhold)
			{
				System.String mesg = msg;
				// Each '&' in msg is replaced by the next object as formatted by appendObject, and
				// leftover objects are appended after, each followed by a space. For example,
				// 'copy & to &' with "a", "b", 3 gives 'copy "a" to "b"3 '.
				if (objects != null && objects.Length > 0)
				{
					java.lang.StringBuffer sb = new java.lang.StringBuffer();
					int nextObjectToAppend = 0;
					StringTokenizer tokenizer = new StringTokenizer(msg, "&", true);
					while (tokenizer.hasMoreTokens())				
					{
						System.String temp = tokenizer.nextToken();
						if (temp.Equals((System.Object) "&"))
							appendObject(sb, objects[nextObjectToAppend++]);
						else
							sb.append(temp);
					}
					while (nextObjectToAppend < objects.Length)
					{
						appendObject(sb, objects[nextObjectToAppend++]);
						sb.append(" ");
					}
					mesg = sb.ToString();
				}
				
				LogRecord record = new LogRecord(level, mesg);
				record.setLoggerName(name);				
				// Blank names stay unset, which is how the shorthand methods that pass "" produce
				// records with no class or method.
				if (sourceClass != null && sourceClass.Trim().Length > 0)
					record.setSourceClassName(sourceClass);				
				if (sourceMethod != null && sourceMethod.Trim().Length > 0)
					record.setSourceMethodName(sourceMethod);
				
				LogManager tempAssetMgr = LogManager.getLogManager();
				tempAssetMgr.publish(record);

				//performance testing
				java.util.Date doLogLastExit = new java.util.Date();
				// The counters are static, so the lock is on the Logger Type object, which every
				// instance shares.
				lock(this.GetType())
				{
					if (doLogFirstEntry == null) doLogFirstEntry = startDoLog; //only for the first call to DoLog
					doLogCount++;
					doLogAccumulatedtime += doLogLastExit.getTime() - startDoLog.getTime();

					// Example: 1000 calls over 50 s of real time that took 2 s in total report a 2
					// ms average latency and a duty cycle of 0.04.
					if (doLogCount >= DOLOG_MAX_COUNT)
					{
						// do some statistics and record them                    
						double realElapsedTime = (doLogLastExit.getTime() - doLogFirstEntry.getTime())/1000d;
						double proceesingTime = doLogAccumulatedtime/1000d;
						double dutyCycle = proceesingTime/realElapsedTime;

						java.lang.StringBuffer rate = new java.lang.StringBuffer();
						rate.append("Logger.doLog() In the past ");
						rate.append(secondsFormat.format(realElapsedTime));
						rate.append(" seconds of real time, :");
						rate.append(doLogCount);
						rate.append(" calls took ");
						rate.append(secondsFormat.format(proceesingTime));
						rate.append(" seconds.  ");
						rate.append(" Average latency= "+secondsFormat.format(1000.0D * proceesingTime / doLogCount)+" milliseconds.  ");
						rate.append(" Duty cycle = "+percentFormat.format(dutyCycle)+".");

						// The summary goes straight to the LogManager at INFO without any
						// threshold check.
						LogRecord r = new LogRecord(Level.INFO, rate.ToString());
						r.setLoggerName(name);
						tempAssetMgr.publish(r);
                        
						//reset counters
						doLogCount = 0;
						// Clearing this starts a new window; the next accepted call sets it again.
						doLogFirstEntry = null;
						doLogAccumulatedtime = 0;
					}
				}
			}
		}//end method
	
		//shorthand now for ENTRY message
		public virtual void  entering(System.String sourceClass, System.String sourceMethod)
		{
			dolog(Level.FINER, sourceClass, sourceMethod, "ENTRY");
		}// end entering

		public virtual void  entering(System.String sourceClass, System.String sourceMethod, System.Object[] parms)
		{
			// The work is skipped only when the threshold is above WARNING's 925; dolog still
			// drops the FINER record unless the threshold is 400 or less.
			if (Level.WARNING.intValue() >= this.threshhold)
			{
				//format method signature with types - hopefully (, types ), RETURN
				//so that logrecord length could be calculated
				java.lang.StringBuffer tempStringBuffer;
				tempStringBuffer = new java.lang.StringBuffer();
				int j = 0;
				// '&' marks each parameter in the signature and becomes ' (Type)value, ', and a
				// trailing ', ' is removed before ')'. For example, 'open(&)' with "f" gives
				// 'open( (String)"f")'.
				StringTokenizer st = new StringTokenizer(sourceMethod, "&)", true);
				while (st.hasMoreTokens())
				{
					System.String token = st.nextToken();
					if ("&".Equals((System.Object) token))
					{
						if (j < parms.Length)
						{
							System.Object parm = parms[j++];
							tempStringBuffer.append(" (");
							appendType(tempStringBuffer, parm);
							tempStringBuffer.append(")");
							appendObject(tempStringBuffer, parm);
							tempStringBuffer.append(", ");
						}
						else
						{
							tempStringBuffer.append("(no parameter found)");
						}
					}
					else
					{
						if (")".Equals((System.Object) token) && tempStringBuffer.ToString().EndsWith(", "))
							tempStringBuffer.setLength(tempStringBuffer.length() - 2);
						tempStringBuffer.append(token);
					}
				}
				java.lang.StringBuffer tmpStrIg = new java.lang.StringBuffer();
				// Parameters left after all '&' go in parentheses before ENTRY in the message, so
				// one extra 5 gives '( (Int32)5)ENTRY'.
				if (j < parms.Length)
				{
					tmpStrIg.append("(");
					while (j < parms.Length)
					{
						System.Object parm = parms[j++];
						tmpStrIg.append(" (");
						appendType(tmpStrIg, parm);
						tmpStrIg.append(")");
						appendObject(tmpStrIg, parm);
						tmpStrIg.append(", ");
					}
					tmpStrIg.setLength(tmpStrIg.length() - 2);
					tmpStrIg.append(")");
				}

				tmpStrIg.append("ENTRY");
				dolog(Level.FINER, sourceClass, tempStringBuffer.ToString(), tmpStrIg.ToString());
			}
		}// end entering
	
		/// <summary>
		/// Strings are quoted, Throwables expand to their printed stack trace, null prints as null,
		/// and anything else uses its string form.
		/// </summary>
		private void appendObject(java.lang.StringBuffer message, System.Object o)
		{
			if (o == null)
			{
				message.append("null");
			}
			else if (o is java.lang.Throwable)
			{
				java.lang.Throwable throwable = (java.lang.Throwable) o;
				java.io.ByteArrayOutputStream tmpBAos = new java.io.ByteArrayOutputStream();
				java.io.PrintStream tmpPPs = new java.io.PrintStream(tmpBAos);
				throwable.printStackTrace(tmpPPs);
				message.append(tmpBAos.ToString());
			}
			else if (o is System.String)
			{
				message.append("\"");
				message.append(o);
				message.append("\"");
			}
			else
			{
				message.append(o);
			}
		}

		private void appendType(java.lang.StringBuffer message, System.Object o)
		{
			if (o == null)
				return ;
			// Keeps the simple name after the last '.', so System.String becomes String.
			System.String name = o.GetType().FullName;
			int index = name.LastIndexOf((System.Char) '.');
			if (index > 0)
				name = name.Substring(index + 1);
			message.append(name);
		}

		//shorthand now for RETURN message
		public virtual void  exiting(System.String sourceClass, System.String sourceMethod)
		{
			dolog(Level.FINER, sourceClass, sourceMethod, "RETURN");
		}

		public virtual void  exiting(System.String sourceClass, System.String sourceMethod, System.Object returnValue)
		{
			// The return value is formatted like a parameter, so the string "ok" gives
			// 'RETURN("ok")'.
			java.lang.StringBuffer return_Renamed = new java.lang.StringBuffer();
			return_Renamed.append("RETURN(");
			appendObject(return_Renamed, returnValue);
			return_Renamed.append(")");
			dolog(Level.FINER, sourceClass, sourceMethod, return_Renamed.ToString());
		}

		public virtual void  fine(System.String msg)
		{
			dolog(Level.FINE, "", "", msg);
		}

		public virtual void  fine(System.String sourceClass, System.String sourceMethod, System.String msg)
		{
			//detailed tracing [fine] to method()
			dolog(Level.FINE, sourceClass, sourceMethod, msg);
		}

		public virtual void  finer(System.String msg)
		{
			//tracing [finer] to method()
			dolog(Level.FINER, "", "", msg);
		}

		public virtual void  finer(System.String sourceClass, System.String sourceMethod, System.String msg)
		{
			//detailed tracing [finer] to method()
			dolog(Level.FINER, sourceClass, sourceMethod, msg);
		}
	
		public virtual void  finer(System.String sourceClass, System.String sourceMethod, System.String msg, System.Object[] objects)
		{
			dolog(Level.FINER, sourceClass, sourceMethod, msg, objects);
		}

		public virtual void  finest(System.String msg)
		{
			//method() tracing - finest
			dolog(Level.FINEST, "", "", msg);
		}

		public virtual void  finest(System.String sourceClass, System.String sourceMethod, System.String msg)
		{
			//detailed method tracing - finest
			dolog(Level.FINEST, sourceClass, sourceMethod, msg);
		}

		public virtual void  finest(System.String sourceClass, System.String sourceMethod, System.String msg, System.Object[] objects)
		{
			dolog(Level.FINEST, sourceClass, sourceMethod, msg, objects);
		}

		//reset default: false - i.e. the singleton instance of LogManager will be used.
		public static Logger getLogger(System.String name, bool reinit)
		{
			// When reinit is true, LogManager.resetLogManager runs first. Then an existing logger
			// of this name is returned, or a new one is created and registered, its threshold read
			// once from the current properties.
			if(reinit)
				LogManager.resetLogManager();
			LogManager mgr = LogManager.getLogManager();
			//if this log is already in use...
			Logger lgr = mgr.getLogger(name);
			if (lgr == null)
			{
				//...otherwise, create a new one (set defaults)
				lgr = new Logger(name, null);
				//bind Logger to LogManager
				mgr.addLogger(lgr);
			}
			return lgr;
		}

		public static Logger getLogger(System.String name)
		{
			return Logger.getLogger(name, false);
		}

		public virtual System.String getName()
		{
			return name;
		}

		//shorthand for logging information 
		public virtual void  info(System.String msg)
		{
			dolog(Level.INFO, "", "", msg);
		}

		public virtual void  info(System.String sourceClass, System.String sourceMethod, System.String msg)
		{
			dolog(Level.INFO, sourceClass, sourceMethod, msg);
		}
	
		public virtual void  setName(System.String newName)
		{
			// Only changes the name stamped on later records; the threshold is not reread, and
			// this method does not register the logger again.
			this.name = newName;
		}
	
		//shorthand for logging fatal or non-recoverable error
		public virtual void  severe(System.String msg)
		{
			dolog(Level.SEVERE, "", "", msg);
		}

		public virtual void  severe(System.String sourceClass, System.String sourceMethod, System.String msg)
		{
			dolog(Level.SEVERE, sourceClass, sourceMethod, msg);
		}

		//shorthand for logging warning
		public virtual void  warning(System.String msg)
		{
			dolog(Level.WARNING, "", "", msg);
		}
	
		public virtual void  warning(System.String sourceClass, System.String sourceMethod, System.String msg)
		{
			dolog(Level.WARNING, sourceClass, sourceMethod, msg);
		}
	
		public virtual void  warning(System.String sourceClass, System.String sourceMethod, System.String msg, System.Object[] parms)
		{
			// Tokens are split on '&' with the delimiters dropped, and one parameter is taken
			// after each token. Only Throwables add text, as their stack trace; other parameters
			// are consumed silently. For example, 'failed & now' with one exception gives 'failed
			// ' plus its trace, ' now' and '(no parameter found)'.
			if (Level.WARNING.intValue() >= this.threshhold)
			{
				java.lang.StringBuffer tempStringBuffer;
				tempStringBuffer = new java.lang.StringBuffer();
				int j = 0;
				StringTokenizer st = new StringTokenizer(msg, "&", false);
				while (st.hasMoreTokens())
				{
					tempStringBuffer.append(st.nextToken());
					if (j < parms.Length)
					{
						System.Object parm = parms[j++];
						if (parm is java.lang.Throwable)
						{
							java.lang.Throwable th;
							th = (java.lang.Throwable) parm;
							java.io.ByteArrayOutputStream tempByteArrayOutputStream;
							tempByteArrayOutputStream = new java.io.ByteArrayOutputStream();
							java.io.PrintStream tempPrintStream;
							tempPrintStream = new java.io.PrintStream(tempByteArrayOutputStream);
							th.printStackTrace(tempPrintStream);
							tempStringBuffer.append(tempByteArrayOutputStream.ToString());
						}
					}
					else
					{
						tempStringBuffer.append("(no parameter found)");
					}
				}
				dolog(Level.WARNING, sourceClass, sourceMethod, tempStringBuffer.ToString());
			}
		}//end method
	
	    public override System.String ToString()
		{
			// Level.lookup maps the threshold value back to its level for display.
			return 
				"Logger{threshold =" + Level.lookup(threshhold) + 
				", name=" + name;
		}

		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}//end class Logger
}
