/*
 * Reports the progress of one task to listeners kept in a static list shared by every event. The
 * constructor announces the start, setProgress and setMaxTasks announce changes, and finished
 * announces the end. Each notification loops over a snapshot of the list taken under its lock.
 * Listeners added or removed during a callback therefore do not disturb the loop, and they only
 * take effect for later notifications.
 */
using System;

namespace com.selrorex.common
{
	/// <summary>
	/// Progress of one task (as plugins.core.operations.StatusEvent one layer up): the registered
	/// StatusListeners hear its start, its progress, a new maximum and its end.
	/// </summary>
	public class StatusEvent
	{
		private static java.util.Vector listeners = new java.util.Vector();
		private System.String iv_taskName;
		private int iv_maxTasks;
		private int iv_tasksCompleted;
		
		public static void  addListener(StatusListener listener)
		{
			listeners.addElement(listener);
		}
		
		public static void  removeListener(StatusListener listener)
		{
			listeners.removeElement(listener);
		}
		
		public StatusEvent(System.String description) : this(description, 0)
		{
		}
		
		public StatusEvent(System.String description, int maxTasks)
		{
			iv_taskName = description;
			iv_maxTasks = maxTasks;
			// The fields are set first because listeners are called before the constructor returns
			// and may read them.
			foreach (StatusListener listener in listenerArray())
				listener.statusEventStarted(this);
		}
		
		public virtual System.String getTaskName()
		{
			return iv_taskName;
		}
		
		public virtual int getProgress()
		{
			return iv_tasksCompleted;
		}
		
		public virtual int getMaxTasks()
		{
			return iv_maxTasks;
		}
		
		public virtual void  setProgress(int tasksCompleted)
		{
			// The value is stored before notifying, so a listener calling getProgress sees the new
			// count.
			iv_tasksCompleted = tasksCompleted;
			foreach (StatusListener listener in listenerArray())
				listener.statusEventProgressed(this);
		}
		
		public virtual void  setMaxTasks(int maxTasks)
		{
			iv_maxTasks = maxTasks;
			foreach (StatusListener listener in listenerArray())
				listener.statusEventMaxUpdated(this);
		}
		
		public virtual void  finished()
		{
			foreach (StatusListener listener in listenerArray())
				listener.statusEventFinished(this);
		}
		
		private static System.Object[] listenerArray()
		{
			lock (listeners)
			{
				return listeners.toArray();
			}
		}
	}
}
