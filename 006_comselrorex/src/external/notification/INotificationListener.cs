namespace com.selrorex.external.notification
{
	[com.ms.vjsharp.cor.JavaInterface]
    public interface INotificationListener
    {
		/// <summary>
		/// Constant interface field; JavaFlags 25 marks it public, static and final for the Java
		/// runtime.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		 static string COPYRIGHT;
		/// <summary>
		/// Called once for each delivered event.
		/// </summary>
		void handleEvent(Event event_Renamed);
	}
}
