namespace com.selrorex.external.notification
{
	[com.ms.vjsharp.cor.JavaInterface]
    public interface INotificationListener
    {
		/// <summary>
		/// Called once for each delivered event.
		/// </summary>
		void handleEvent(Event event_Renamed);
	}

	public static class INotificationListener_Fields
	{
		public static System.String COPYRIGHT;
	}
}
