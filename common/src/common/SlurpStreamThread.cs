/*
 * Reads an input stream to its end on its own thread, collecting the text line by line into a
 * buffer that getResult hands back. Callers start the thread and read the result once run has
 * finished.
 */
using System;

namespace com.selrorex.common
{
	/// <summary>
	/// Summary description for SlurpStreamThread.
	/// </summary>
	public class SlurpStreamThread:java.lang.Thread
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  InitBlock()
		{
			@in = null;
			result = null;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public SlurpStreamThread(java.io.InputStream @in):base()
		{
			InitBlock();
			this.@in = @in;
		}
		
		public override void  run()
		{
			try
			{
				java.io.InputStreamReader isr = new java.io.InputStreamReader(@in);
				result = new java.lang.StringBuffer();
				java.io.BufferedReader br = new java.io.BufferedReader(isr);
				System.String line = null;
				while ((line = br.readLine()) != null)
				{
					// Each line is stored with a trailing newline, so input "a\r\nb" yields
					// "a\nb\n" whatever the original line endings were.
					result.append(("" + line + "\n"));
				}
			}
			catch (java.io.IOException e)
			{
				e.printStackTrace();
			}
		}
		
		public virtual java.lang.StringBuffer getResult()
		{
			// Before run has created the buffer, an empty one is returned instead of null.
			if (result == null)
				return new java.lang.StringBuffer();
			
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.io.InputStream @in;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.lang.StringBuffer result;
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		static SlurpStreamThread()
		{
            COPYRIGHT = com.ms.vjsharp.lang.StringImpl.valueOf((char)169) + " Example Software Inc. 1990-2003\nALL RIGHTS RESERVED.";
		}
	}
}
