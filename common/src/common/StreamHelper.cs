namespace com.selrorex.common
{
	public class StreamHelper
	{
		/// <summary>
		/// Copies everything left in source to sink and flushes sink; neither stream is closed.
		/// </summary>
		public static void  sourceToSink(java.io.InputStream source, java.io.OutputStream sink)
		{
			sbyte[] buf = new sbyte[8192];
			int length;
			while ((length = source.read(buf)) != - 1)
				sink.write(buf, 0, length);
			sink.flush();
		}
	}
}
