// Second half of FileHandler: the first file of a set, and writing records to the current file.
using System;

namespace com.selrorex.common.logging
{
	public partial class FileHandler
	{
		/// <summary>
		/// Starts on the first file of the set (index 0), emptied: cycle() moves on from the last index.
		/// </summary>
		private void  initCurrentCycle()
		{
			accessFile(firstPart + "0" + lastPart);
			currentCycle = count - 1;
			cycle();
		}
		
		/// <summary>
		/// The file of a fixed name, appended to; its folder is created when missing.
		/// </summary>
		private java.io.File accessFile(System.String name)
		{
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(name)));
			return new java.io.File(name);
		}
		
		/// <summary>
		/// Appends the record to the current file; once that file reaches the limit the next file of
		/// the set is started.
		/// </summary>
		public override void  publish(LogRecord logRecord)
		{
			lock (this)
			{
				if (file == null)
					return ;
				System.String path = file.getPath();
				System.IO.File.AppendAllText(path, format(logRecord, formatter));
				if (cycling && new System.IO.FileInfo(path).Length >= limit)
					cycle();
			}
		}
		
		/// <summary>
		/// One record as a text line, e.g. "2004-05-06 07:08:09.010 WARNING [0] com.x Foo.bar(): text",
		/// followed by the stack trace of a thrown exception; with XMLFORMAT as a &lt;record&gt; element.
		/// </summary>
		internal static System.String format(LogRecord r, int formatter)
		{
			System.String time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(r.getMillis()).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff");
			System.String source = (r.getSourceClassName() == null ? "" : r.getSourceClassName()) + (r.getSourceMethodName() == null ? "" : "." + r.getSourceMethodName() + "()");
			System.String trace = r.getThrownBackTrace();
			if (formatter == XMLFORMAT)
			{
				return "<record><date>" + time + "</date><millis>" + r.getMillis() + "</millis><logger>" + esc(r.getLoggerName()) + "</logger><level>" + r.getLevel() + "</level><class>" + esc(r.getSourceClassName()) + "</class><method>" + esc(r.getSourceMethodName()) + "</method><thread>" + r.getThreadId() + "</thread><message>" + esc(r.getMessage()) + "</message>" + (trace == null ? "" : "<exception>" + esc(trace) + "</exception>") + "</record>" + System.Environment.NewLine;
			}
			return time + " " + r.getLevel() + " [" + r.getThreadId() + "] " + r.getLoggerName() + " " + (source.Length > 0 ? source + ": " : "") + r.getMessage() + System.Environment.NewLine + (trace == null ? "" : trace + System.Environment.NewLine);
		}
		
		private static System.String esc(System.String s)
		{
			return s == null ? "" : System.Security.SecurityElement.Escape(s);
		}
	}
}
