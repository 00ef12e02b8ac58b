using System;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary> This class represents an specialized event object used for notification
	/// purposes between library dispatcher related classes.
	/// It gets the announced library dispatcher fired from the DispatchingManager.
	/// </summary>
	public class DispatchingManagerEvent:java.util.EventObject
	{
		/// <summary> Class constructor
		///
		/// </summary>
		/// <param name="source">a reference to the library dispatcher that has been announced
		/// 
		/// </param>
		public DispatchingManagerEvent(System.Object source)
            : base(source)
		{
		}
	}
}
