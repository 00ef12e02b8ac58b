using com.ms.@internal;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using System;
using System.Collections;
using System.ComponentModel;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary>
	/// A progress record for a long-running task. Each setter stores its value and then tells every
	/// registered listener, so listeners read the new state from the event itself.
	/// </summary>
	public class StatusEvent
	{
		[JavaFlags(25)]
		public static string COPYRIGHT;

		/// <summary>
		/// Marker for a task whose total amount of work is unknown. Nothing in this class sets it,
		/// so callers pass it to setMaxTasks or the constructor themselves.
		/// </summary>
		public const int UNKNOWN_WORK = -1;

		/// <summary>
		/// One static list shared by all events, so every listener hears every StatusEvent in the
		/// process.
		/// </summary>
		private static ListenerList listenerList = new ListenerList();

		private int iv_maxTasks;

		/// <summary>
		/// Tasks completed so far. setProgress stores it without checking it against iv_maxTasks.
		/// </summary>
		private int iv_taskedCompleted;

		private string m_taskName;

		private string m_subTaskName;

		private bool isCancelable;

		/// <summary>
		/// Holds every registered exception for the life of this event. It is never cleared.
		/// </summary>
		private java.util.ArrayList m_exceptions;

		public static void addListener(StatusListener listener)
		{
			listenerList.add(listener);
		}

		public static void removeListener(StatusListener listener)
		{
			listenerList.remove(listener);
		}

		[InnerAttribute]
		[JavaFlags(33)]
		public class MessageShowArgs
		{
			virtual public string getCaption()
			{
				return m_caption;
			}

			virtual public string getMessage()
			{
				return m_message;
			}

			virtual public string getDetails()
			{
				return m_details;
			}


			/// <exception cref="CloneNotSupportedException">
			/// Signals that an  attempt
			/// to clone an object has failed.
			/// </exception>
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(32772)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(32769)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			private string m_caption;

			private string m_message;

			private string m_details;

			private readonly StatusEvent m_owner;

			/// <summary>
			/// Only the caption, message and details are kept for readers. The owner is stored but
			/// no getter returns it.
			/// </summary>
			public MessageShowArgs(StatusEvent owner, string caption, string message, string details) 
			{
				m_owner = owner;
			    object aux = com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			    m_caption = caption;
				m_message = message;
				m_details = details;
			}
		}

		/// <summary> Constructs a new StatusEvent with no limit of tasksCompleted and with
		/// description </summary>
		/// <param name="description">the description of the task
		/// </param>
		public StatusEvent(string description) 
		{
			// InitBlock must run before setTaskName, because setTaskName already notifies
			// listeners and they may read the rest of the state.
			InitBlock();
			setTaskName(description);
			// Listeners hear the start after the task name is set, so a name given at construction
			// is visible to them at start.
			notifyListenersOfStart();
		}

		/// <summary> Constructs a new StatusEvent</summary>
		public StatusEvent() 
		{
			InitBlock();
			notifyListenersOfStart();
		}

		/// <summary> Create a new StatusEvent with specified caption and max tasks</summary>
		/// <param name="description">the description of the status
		/// </param>
		/// <param name="maxTasks">the maximum number of tasks the event will span
		/// </param>
		public StatusEvent(string description, int maxTasks) 
		{
			InitBlock();
			setTaskName(description);
			// The maximum is assigned directly here, so no max-updated event fires, only the start
			// event after it.
			iv_maxTasks = maxTasks;
			notifyListenersOfStart();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private void InitBlock() 
		{
			iv_maxTasks = 0;
			iv_taskedCompleted = 0;
			m_taskName = null;
			m_subTaskName = null;
			isCancelable = false;
			// A fresh exception list is created for each event, so getExceptions never returns
			// null.
			m_exceptions = new java.util.ArrayList();
		}

		/// <summary> Sets the substask description</summary>
		/// <param name="subTaskName">the substask description
		/// </param>
		public virtual void  setSubTaskName(string subTaskName)
		{
			this.m_subTaskName = subTaskName;
            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventSubTaskNameChanged(this);
            }
		}

		/// <summary> Gets the substask description
		/// 
		/// </summary>
		/// <returns> the substask description
		/// </returns>
		public virtual string getSubTaskName()
		{
			return m_subTaskName;
		}

		/// <summary> Gets the task description
		/// 
		/// </summary>
		/// <returns> the task description
		/// </returns>
		public virtual string getTaskName()
		{
			return m_taskName;
		}

		/// <summary> Sets the task description
		/// 
		/// </summary>
		/// <param name="caption"> the description of the task
		/// </param>
		public virtual void  setTaskName(string caption)
		{
			this.m_taskName = caption;
            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventTaskNameChanged(this);
            }
		}

		/// <summary> Sets the progress of the event</summary>
		/// <param name="tasksCompleted">the number of tasks that have been completed
		/// </param>
		public virtual void  setProgress(int tasksCompleted)
		{
			iv_taskedCompleted = tasksCompleted;
            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventProgressed(this);
            }
		}

		/// <summary> Gets the progress of this event
		/// 
		/// </summary>
		/// <returns> the progress of this event
		/// </returns>
		public virtual int getProgress()
		{
			return iv_taskedCompleted;
		}

		/// <summary> Sets the maximum number of tasks that will be completed by this event
		/// 
		/// </summary>
		/// <param name="maxTasks">the maximum number of tasks that will be completed by this
		/// event
		/// </param>
		public virtual void  setMaxTasks(int maxTasks)
		{
			iv_maxTasks = maxTasks;
            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventMaxUpdated(this);
            }
		}

		/// <summary> Gets the maximum number of tasks that will be completed
		/// 
		/// </summary>
		/// <returns> the maximum number of tasks that will be completed
		/// </returns>
		public virtual int getMaxTasks()
		{
			return iv_maxTasks;
		}

		/// <summary> Finishes this event and notifies the listeners.</summary>
		public virtual void  finished()
		{
            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventFinished(this);
            }
		}

		/// <summary>
		/// Blocks the calling thread for the given number of seconds before notifying listeners.
		/// For example, 2 gives a 2000 ms pause. If the sleep is interrupted, listeners are still
		/// notified.
		/// </summary>
		public virtual void  finished(int seconds)
		{
			try
			{
                java.lang.Thread.sleep(seconds * 1000);
            }
            catch (java.lang.InterruptedException)
            {
            }

            var list=listenerList.getListeners();
            for (int i = 0; i < list.Length; i++)
            {
                ((StatusListener)list[i]).statusEventFinished(this);
            }
		}

		/// <summary>
		/// If this event is cancelable, returns true, else false.
		/// </summary>
		public virtual bool getCancelable()
		{
			return isCancelable;
		}

		/// <summary>
		/// Sets whether this event is cancelable.
		/// </summary>
		public virtual void  setCancelable(bool isCancelable)
		{
			this.isCancelable = isCancelable;
            foreach (StatusListener info in listenerList.getListeners())
            {
                // The event is passed twice, once as the source and once as the changed event.
                info.statusEventCancelableChanged(this, this);
            }
		}

		/// <summary>
		/// This method indicates that the plug-in is currently canceling.
		/// </summary>
		public virtual void setCancelExecuting()
		{
            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventCancelExecuting(this, this);
            }
		}

		public virtual void  showMessage(System.String header, System.String message, System.String exeptionDescription)
		{
			MessageShowArgs args = new MessageShowArgs(this, header, message, exeptionDescription);

            foreach (StatusListener listener in listenerList.getListeners())
            {
                listener.statusShowMessage(this, args);
            }
		}

		/// <summary>
		/// The exception is recorded before listeners are told, so a listener calling getExceptions
		/// already sees it.
		/// </summary>
		public virtual void  registerGeneratedException(System.String header, System.String message, System.Object exception)
		{
			ExceptionGeneratedArgs args = new ExceptionGeneratedArgs(header, message, exception);

			m_exceptions.add(args);

            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventExceptionGenerated(this, args);
            }
		}

		/// <summary>
		/// Returns the live list, so changes made by callers affect this event.
		/// </summary>
		public virtual java.util.ArrayList getExceptions()
		{
			return m_exceptions;
		}

		private void  notifyListenersOfStart()
		{
            foreach (StatusListener info in listenerList.getListeners())
            {
                info.statusEventStarted(this);
            }
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
