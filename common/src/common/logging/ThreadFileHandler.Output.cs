// Second half of ThreadFileHandler: opening the current file of the set and writing records to it.
using System;

namespace com.selrorex.common.logging
{
	public partial class ThreadFileHandler
	{
		/// <summary>
		/// Writer on the current file, kept open (others may read it) and flushed after each record.
		/// </summary>
		private System.IO.StreamWriter bw_log;
		
		/// <summary>
		/// Expands the pattern as FileHandler does: "/" becomes the file separator and %g the file
		/// index. With %g, a limit above 0 and a count of at least 1 the handler cycles through
		/// count files and starts on index 0, emptied; otherwise it appends to one file.
		/// </summary>
		private void  initialize()
		{
			pattern = pattern.Replace("/", java.io.File.separator);
			int pos = pattern.IndexOf("%g");
			System.String first = pos < 0 ? pattern : pattern.Substring(0, pos) + "0" + pattern.Substring(pos + 2);
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(first)));
			System.String output = LogManager.getLogManager().getProperty(getHandlerName() + ".formatter");
			if (output != null && output.Trim().ToLower().Equals("xmlformat"))
				setFormatter(XMLFORMAT);
			cycling = pos >= 0 && limit > 0 && count >= 1;
			if (cycling)
			{
				firstPart = pattern.Substring(0, pos);
				lastPart = pattern.Substring(pos + 2);
				currentCycle = count - 1;
				cycle();
			}
			else
			{
				limit = 0;
				file = new java.io.File(first);
			}
			open();
		}
		
		private void  open()
		{
			bw_log = file == null ? null : new System.IO.StreamWriter(new System.IO.FileStream(file.getPath(), System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete));
		}
		
		public override void  publish(LogRecord logRecord)
		{
			lock (this)
			{
				if (bw_log == null)
					return ;
				bw_log.Write(FileHandler.format(logRecord, formatter));
				bw_log.Flush();
				if (cycling && bw_log.BaseStream.Length >= limit)
				{
					bw_log.Close();
					cycle();
					open();
				}
			}
		}
	}
}
