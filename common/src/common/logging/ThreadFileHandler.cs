using System;

using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System.Threading;

namespace com.selrorex.common.logging
{
	/// <summary> Simple file logging <tt>Handler</tt>.
	/// <p>
	/// The <tt>FileHandler</tt> can either write to a specified file,
	/// or it can write to a rotating set of files.  For a rotating set
	/// of files, as each file reaches a given size limit, it is closed, 
	/// rotated out, and a new file opened.  The < files are numbered 1 
	/// through N. 
	/// <p>
	/// The output format is the "TextFormatter" default.
	/// In addition, users can enrich the output of the TextFormatter by
	/// including a class that overrides the LogRecord method "toString" and
	/// returns the extra information.
	/// <p>
	/// The following LogManager configuration file properties can be used to limit the default 
	/// output file.
	/// <br>
	/// <table border=1 >
	/// <tr>
	/// <td>pattern</td>
	/// <td>
	/// <p>
	/// The output file name can be specified as a configuration option, as described below.	
	/// <p> The pattern is expanded according to the following
	/// rules:<br>
	/// <ol>
	/// <li> "/" in the pattern is replaced with the system default file
	///	name separator.  
	/// </li>
	/// <li> "&lt;n&gt;" (or the first occurance of "<n>") is replaced with
	///	the unique number.  
	///	</li>
	///	<li> The remaining items are used as a prefix and suffix for
	///		the file name.
	///		In that case if count > 1, the prefix will
	///		be used for the first N-1 files and the suffix will
	///		be used for the last file.
	///		For example:
	///		<pre>
	///		pattern="myLog&lt;n&gt;.txt"	Output files will be:
	///		myLog0.txt, myLog1.txt, myLog2.txt, ...
	///		pattern="myLog.log.&lt;n&gt;.txt"	Output files will be:
	///		myLog.log.0.txt, myLog.log.1.txt, myLog.log.2.txt, ...
	///		</pre>
	///	</li>
	/// </ol>
	/// </td>
	/// </tr>
	/// 
	/// 
	/// 
	/// <tr> 
	/// <td>
	/// limit
	/// </td>
	/// <td>
	/// To limit the amount of data written to any one file, the limit in the LogManager configuration file. If the
	/// configuration does not have limit, the limit is 0.  
	/// The unit of the limit is the number of bytes per file.
	/// </td>
	/// </tr>
	/// 
	/// 
	/// <tr> 
	/// <td>
	/// count
	/// </td>
	/// <td>
	/// If you want to write to a rotating set of files, you need to specify a count value in the LogMangager configuration file. 
	/// If the configuration does not have count, the count is 1.    
	/// If the configuration has count but no limit, there will never be any file cycling.  
	/// </td>
	/// </td>
	/// </tr>
	/// 
	/// </table>
	/// <p>
	/// A cyclic set of output files can be created by using this
	/// class constructor.  
	/// <p>It is more likely that this format will be used for
	/// instance in a software product at a customer's site.
	/// 
	/// </summary>
	public partial class ThreadFileHandler:Handler
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  initFields()
		{
			pattern = null;
			limit = 0;
			count = 1;
			firstPart = null;
			lastPart = null;
			cycling = false;
			file = null;
			currentCycle = 0;
			formatter = NONE;
			handlerName = null;
			list = new java.util.LinkedList();
			// Buffer size in characters, 500 * 1000 = 500000.
			bufferSize = (500 * 1000);
			blockForIOTime = 50; /* Average IO time for our disks. */
			logInterval = 2500;
			fw_log = null;
			bw_log = null;
			timer = null;

		}
		
		/// <summary> Construct a default <tt>FileHandler</tt>.  This will be configured
		/// entirely from <tt>LogManager</tt> properties (or their default values).
		/// <p>
		/// 
		/// </summary>
		/// <exception cref=""> java.io.IOException if there are IO problems opening the files.
		/// </exception>
		/// <exception cref=""> SecurityException  if a security manager exists and if
		/// the caller does not have LoggingPermission("control").
		/// </exception>
		/// <exception cref=""> NullPointerException if pattern property is an empty String.
		/// </exception>
		public ThreadFileHandler()
		{
			/*	{{INIT_CONTROLS	*/
			initFields();
			/*	}}	*/
			
			pattern = LogManager.getLogManager().getProperty(getHandlerName() + ".pattern");
			// Without a pattern the constructor returns early, leaving file null and initialize()
			// uncalled, so the handler writes nothing.
			if (pattern == null)
			{
				java.lang.System.@out.println("File handler property \"" + getHandlerName() + ".pattern\" not found!" + " File handler is disabled");
				return ;
			}
			System.String tmp = LogManager.getLogManager().getProperty(getHandlerName() + ".limit");
			if (tmp != null)
			{
				// parseInt throws on non-numeric text, so a bad limit or count value makes
				// construction fail.
				limit = java.lang.Integer.parseInt(StringImpl.trim(tmp));
			}
			else
			{
				limit = 0;
			}
			
			tmp = LogManager.getLogManager().getProperty(getHandlerName() + ".count");
			if (tmp != null)
			{
				count = java.lang.Integer.parseInt(StringImpl.trim(tmp));
			}
			else
			{
				count = 1;
			}
			
			initialize();
			
			
		}
		
		/// <summary> Initialize a <tt>FileHandler</tt> to write to the given file.
		/// <p>
		/// The <tt>FileHandler</tt> is configured based on <tt>LogManager</tt>
		/// properties (or their default values) except that the given pattern
		/// argument is used as the filename pattern.
		/// <p>
		/// </summary>
		/// <param name="pattern"> the name of the output file.
		/// 
		/// </param>
		/// <exception cref=""> java.io.IOException if there are IO problems opening the files.
		/// </exception>
		/// <exception cref=""> SecurityException  if a security manager exists and if
		/// the caller does not have LoggingPermission("control").
		/// </exception>
		/// <exception cref=""> NullPointerException if pattern property is an empty String.
		/// </exception>
		public ThreadFileHandler(System.String pattern)
		{
			/*{{INIT_CONTROLS*/initFields();/*}}*/
			this.pattern = pattern;
			// This constructor reads limit and count under the fixed FileHandler name, not this
			// class's name, so subclasses share those keys.
			System.String tmp = LogManager.getLogManager().getProperty("com.selrorex.common.logging.FileHandler" + ".limit");
			if (tmp != null)
			{
				limit = java.lang.Integer.parseInt(StringImpl.trim(tmp));
			}
			else
			{
				limit = 0;
			}
			
			tmp = LogManager.getLogManager().getProperty("com.selrorex.common.logging.FileHandler" + ".count");
			if (tmp != null)
			{
				count = java.lang.Integer.parseInt(StringImpl.trim(tmp));
			}
			else
			{
				count = 1;
			}
			initialize();
			
		}
		
		/// <summary> Initialize a <tt>FileHandler</tt> to write to a set of files.  When
		/// (approximately) the given limit has been written to one file,
		/// another file will be opened.  The output will cycle through a set
		/// of count files.
		/// <p>
		/// The <tt>FileHandler</tt> is configured based on <tt>LogManager</tt>
		/// properties (or their default values) except that the given pattern
		/// argument is used as the filename pattern, and the limit and 
		/// count arguments are used.
		/// <p>
		/// </summary>
		/// <param name="pattern"> the pattern for naming the output file
		/// </param>
		/// <param name="limit"> the maximum number of bytes to write to any one file
		/// </param>
		/// <param name="count"> the number of files to use
		/// 
		/// </param>
		/// <exception cref=""> java.io.IOException if there are IO problems opening the files.
		/// </exception>
		/// <exception cref=""> SecurityException  if a security manager exists and if
		/// the caller does not have LoggingPermission("control").
		/// </exception>
		/// <exception cref=""> IllegalArgumentException if limit < 0, or count < 1.
		/// </exception>
		/// <exception cref=""> NullPointerException <br>if pattern property is an empty String.
		/// </exception>
		public ThreadFileHandler(System.String pattern, int limit, int count)
		{
			/*{{INIT_CONTROLS*/initFields();/*}}*/
			this.pattern = pattern;
			this.limit = limit;
			this.count = count;
			// limit and count are stored as passed, with no range check here.
			initialize();
		}
		
		
		public virtual void  cycle()
		{
			// Moves to the next file index and wraps at count. Example with count 3: 0, 1, 2, 0.
			// Files are named firstPart + index + lastPart.
			currentCycle++;
			// Using >= keeps the index in 0 to count-1 and sends it back to 0 when count is 1 or
			// less.
			if (currentCycle >= count)
			{
				currentCycle = 0;
			}
			try
			{
				file = new java.io.File(firstPart + java.lang.Integer.toString(currentCycle) + lastPart);
				
				System.Object tempObject;
				tempObject = this;
				// Locks on the handler so opening or truncating the file does not overlap with
				// other code that locks this instance.
				System.Threading.Monitor.Enter(tempObject);
				try
				{
					if (file.exists())
					{
						// Opening a FileWriter without append truncates the old file; in XML mode
						// the XML and DOCTYPE header is written again.
						java.io.FileWriter writer = new java.io.FileWriter(file);
						if (formatter == XMLFORMAT)
						{
							java.io.BufferedWriter w = new java.io.BufferedWriter(writer);
							((java.io.Writer) w).write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>");
							w.newLine();
							((java.io.Writer) w).write("<!DOCTYPE log SYSTEM \"logger.dtd\">");
							w.newLine();
							w.flush();
						}
						((java.io.OutputStreamWriter) writer).close();
					}
					else
					{
						// A missing file is created empty by opening and closing a stream.
						java.io.FileOutputStream fout = new java.io.FileOutputStream(file);
						fout.close();
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(tempObject);
				}
			}
			catch (java.io.IOException ix)
			{
				ix.printStackTrace();
				java.lang.System.@out.println("!!!Can't log to file \"" + file.getAbsolutePath().ToString() + "\". Log to file is disabled for this logger.");
				// On IO failure file is set to null so later writes are skipped; the message names
				// the file before it is cleared.
				file = null;
			}
		}
		
		/// <summary>
		/// Getter for the formatter.
		/// Could be a XMLFile format or a normal .log textfile format
		/// </summary>
		/// <returns>formatter. can be NONE=0, XMLFORMAT=2</returns>
		public virtual int getFormatter()
		{
			return formatter;
		}
		
		public virtual System.String getHandlerName()
		{
			if (handlerName == null)
			{
				// The default name is the runtime class name, so the property keys follow the
				// concrete subclass.
				handlerName = ObjectImpl.getClass(this).getName();
			}
			return handlerName;
		}
		
		/// <summary>
		/// Sets the formatter for this fileHandler. Can be a XMLFile format or a normal .log textfile format
		/// </summary>
		/// <param name="newFormatter">The new formatter. Can be NONE=0, XMLFORMAT=2</param>
		public virtual void  setFormatter(int newFormatter)
		{
			formatter = newFormatter;
		}
		
		public const int NONE = 0;
		public const int XMLFORMAT = 2;
		public static System.String HANDLER_NAME;
		private System.String pattern;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int limit;
		private int count;
		private System.String firstPart;
		private System.String lastPart;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public bool cycling;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.io.File file;
		private int currentCycle;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int formatter;
		private System.String handlerName;
		private java.util.LinkedList list;
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String BUFFERSIZE;
		private int bufferSize;
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String BLOCKFORIOTIME;
		private int blockForIOTime;
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String LOGINTERVAL;
		private int logInterval;
		public java.io.FileWriter fw_log;

		private static java.text.SimpleDateFormat formatter1;
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(34)]
		private class MeteredWriter : java.io.BufferedWriter
		{
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public java.io.FileWriter @out;
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public int written;
			private ThreadFileHandler owner;
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public MeteredWriter(ThreadFileHandler owner, java.io.FileWriter @out, int written) : base((java.io.Writer) @out)
			{
				this.owner = owner;
				ObjectImpl.getClass(owner);
				this.@out = @out;
				this.written = written;
			}
		}

		public TimerThread timer;
	}

	/// <summary> Makes sure buffered data is logged after a set time.</summary>
	public class TimerThread:java.lang.Thread
	{
		
		/// <summary> Creates a thread to log data. You _must_ call start() to execute the run
		/// method.
		/// 
		/// </summary>
		public TimerThread(ThreadFileHandler handler, int timeDiff):base("TimerThread" + ObjectImpl.getClass(handler).getName()) 
		{
			/*{{INIT_CONTROLS*/
			initFields();
			/*}}*/
			setPriority(MIN_PRIORITY);
			ivHandler = handler;
			ivTimeDiff = timeDiff;
			shouldRun = true;
			java.lang.System.@out.println("Thread created");
		}

		/// <summary> Sets the flag whether or not to run the thread.</summary>
		/// <param name="val"> true if the thread should execute</param>
		public virtual void  setShouldRun(bool val)
		{
			shouldRun = val;
		}
		
		/*	{{DECLARE_CONTROLS*/
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			ivHandler = null;
			// Default interval in milliseconds, replaced by the timeDiff given to the constructor.
			ivTimeDiff = 1000;
			count = 5;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public ThreadFileHandler ivHandler;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int ivTimeDiff;
		/// <summary>
		/// JavaFlags(64) matches the Java volatile flag, so a change made through setShouldRun is
		/// seen by the running thread.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(64)]
		public bool shouldRun;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int count;
	}
}
