/*
 * Runs a list of weighted callbacks in order and maps the status events they raise onto one
 * progress bar, either on a worker thread behind a modal form or synchronously on the caller's
 * thread. As a StatusListener, it subscribes to StatusEvent for the duration of a run. Each event
 * is routed to the Operation at currentOperation and forwarded through m_owner.Invoke, so controls
 * are changed on the owner's thread. The worker first splits the range 10..100 among the
 * operations by weight, then invokes each callback in turn, stopping early if cancel was
 * requested. Exceptions thrown by callbacks or reported by events are collected in m_exceptions
 * instead of being propagated, and Stop raises Close when the worker ends.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
    /// <summary>
    /// ProgressBarHelper subclass StatusListener.
    /// It provides user interface for operations such as progress reporting, exceptions generation etc.
    /// </summary>
    public class ProgressBarHelper : StatusListener
    {
        #region Declarations
        /// <summary>
        /// Copyright message.
        /// </summary>
		public const string COPYRIGHT       = "Copyright (c) 2003 Northwind Software, Inc. All Rights Reserved.";
        private const int PROGRESS_MINIMUM  = 0;
        private const int PROGRESS_MAXIMUM  = 100;
        /// <summary>
        /// The first 10 percent of the bar is reserved; the operations share the remaining 90.
        /// </summary>
        private const int PROGRESS_STARTPOS = 10;
        private const int DEFAULT_WEIGHT    = 1;
        /// <summary>
        /// Maximum tick count per operation, used until statusEventMaxUpdated reports a different
        /// one.
        /// </summary>
        private const int DEFAULT_TICKS     = 100;
        
        private static string CLASS_NAME  = "ProgressBarHelper";
        private static Logger logger      = Logger.getLogger(CLASS_NAME);
        #endregion


        /// <summary>
        /// Must be a Control with a handle for the Invoke calls; RunProgressForm also casts it to
        /// Form.
        /// </summary>
        private System.Windows.Forms.Control m_owner = null;
        /// <summary>
        /// Created unstarted by RunProgressForm, started by Start and aborted by _Abort.
        /// </summary>
        private System.Threading.Thread InstanceCaller = null;
        private ArrayList m_operations = new ArrayList();
        /// <summary>
        /// Set on the owner's thread by _CancelExecuting and read by the worker after each callback
        /// returns.
        /// </summary>
        private bool m_isOperationStackCanceled = false;
		/// <summary>
		/// Holds ExceptionGeneratedArgs entries added by statusEventExceptionGenerated;
		/// getExceptions returns this same list.
		/// </summary>
		private java.util.ArrayList m_exceptions = new java.util.ArrayList();
        private System.Windows.Forms.ProgressBar m_progressBar;
        private TextChangeHandler m_captionChange;
        private TextChangeHandler m_subCaptionChange;
        /// <summary>
        /// Guards every Invoke in this class: until Start or RunSynchronous sets it, UI updates are
        /// skipped and logged as SEVERE.
        /// </summary>
        bool started;
        /// <summary>
        /// Index of the running operation; the status-event handlers use it to find the Operation
        /// that an event belongs to.
        /// </summary>
        private int currentOperation;

        /// <summary>
        /// Updated from cancelable-changed events; _Abort aborts the thread only while it is true.
        /// </summary>
        private bool m_canCancel;
        public event CancelableEventHandler SetCancelableEvent;
        public event EventHandler Close;
        /// <summary>
        /// With no task-name handler, task-name changes are dropped and only subtask names reach
        /// the owner.
        /// </summary>
        public ProgressBarHelper(Control owner, System.Windows.Forms.ProgressBar progressBar, TextChangeHandler subCaptionChange)
        {
            m_owner = owner;
            m_progressBar = progressBar;
            m_captionChange = null;
            m_subCaptionChange = subCaptionChange;

            init();
        }

        public ProgressBarHelper(Control owner, System.Windows.Forms.ProgressBar progressBar, TextChangeHandler captionChange, TextChangeHandler subCaptionChange)
        {
			m_owner = owner;
            m_progressBar = progressBar;
            m_captionChange = captionChange;
            m_subCaptionChange = subCaptionChange;

            init();
        }


        private void init()
        {
            // Fixes the bar range at 0..100; the ranges computed in worker fall inside it.
            m_progressBar.Minimum = PROGRESS_MINIMUM;
            m_progressBar.Maximum = PROGRESS_MAXIMUM;

            started = false;
            m_canCancel = false;
        }

        /// <summary>
        /// Body of both the worker thread and RunSynchronous: it assigns progress ranges, runs the
        /// callbacks, and always ends with Stop in finally.
        /// </summary>
        private void worker()
        {
            try
            {
                // To avoid recenegable set these values out for loop
                int freeProgressByOperaions = PROGRESS_MAXIMUM - PROGRESS_STARTPOS;
                int freeProgress = freeProgressByOperaions;
                int nextFreeProgress = PROGRESS_STARTPOS;
                int totalWhitgths = 0;


                for (int op=0; op < m_operations.Count; op++)
                {
                    Operation o = (Operation)m_operations[op];

                    totalWhitgths = totalWhitgths + o.Weigth;
                }

                // Each operation gets Weigth*90/total percent, starting where the previous one
                // ended. For example, weights 1 and 3 give 1*90/4=22 and 3*90/4=67, so the ranges
                // are 10..32 and 32..99, because integer division drops the remainder. Constructed
                // weights are at least 1, so the total is positive whenever this loop runs.
                for (int op=0; op < m_operations.Count; op++)
                {
                    Operation o = (Operation)m_operations[op];
                    o.ProgressStart = nextFreeProgress;
                    int progressPerThisOperation = o.Weigth * freeProgressByOperaions / totalWhitgths;

                    freeProgress = freeProgress - progressPerThisOperation;
                    nextFreeProgress = nextFreeProgress + progressPerThisOperation;

                    o.ProgressEnd = nextFreeProgress;
                }



                // currentOperation is shared with the event handlers, so it advances only after a
                // callback has returned.
                currentOperation = 0;
                while (currentOperation < m_operations.Count)
                {
                    Operation o = (Operation)m_operations[currentOperation];

                    o.Callback.Invoke();
                    // Cancel takes effect between operations: the running callback completes, and
                    // then the remaining ones are skipped.
                    if (m_isOperationStackCanceled)
                    {
                        break;
                    }
                    currentOperation = currentOperation + 1;
                }

            }
            catch (System.Threading.ThreadAbortException te) 
            {
				// Reached when _Abort aborts the thread; it is only logged, not recorded as an
				// error. The runtime re-raises the abort after this block, but finally still runs.
				if (logger.isLoggable(Level.INFO)) 
				{
					logger.info(CLASS_NAME, "worker", te.ToString());
				}
            }
            catch (LibraryException le) 
            {
				// Errors are stored with the localized ERROR_HEADER as both caption and message
				// instead of being thrown to the caller.
				ExceptionGeneratedArgs args = new ExceptionGeneratedArgs(LibraryMessages.GetString("ERROR_HEADER"), LibraryMessages.GetString("ERROR_HEADER"), le);
				statusEventExceptionGenerated(this,args);
            }
            catch (Exception e) 
            {
				ExceptionGeneratedArgs args = new ExceptionGeneratedArgs(LibraryMessages.GetString("ERROR_HEADER"), LibraryMessages.GetString("ERROR_HEADER"), e);
				statusEventExceptionGenerated(this,args);
            }
            finally 
            {
                // Raises Close on the owner's thread whether the run finished, failed or was
                // aborted.
                Stop();
            }
        }

        public void Add(OperationCallBack item)
        {
            // The default weight of 1 gives each such operation an equal share against other
            // weight-1 operations.
            m_operations.Add(new Operation(item,DEFAULT_WEIGHT));
        }

        public void Add(OperationCallBack item, int weight)
        {
            m_operations.Add(new Operation(item,weight));
        }

		public java.util.ArrayList getExceptions() 
		{
			return m_exceptions;
		}
        
        public void Start()
        {
            started = true;
            // Requires RunProgressForm to have created InstanceCaller first; the dialog calls this
            // from its Load handler.
            InstanceCaller.Start();
        }

        private void SubscribeForEvents()
        {
            // Registers this object for StatusEvent notifications while callbacks run; both Run
            // methods remove it again in finally.
            StatusEvent.addListener(this);
        }

        private void UnsubscribeFromEvents()
        {
            StatusEvent.removeListener(this);
        }

        /// <summary>
        /// Runs all operations on the calling thread with the listener registered. Exceptions
        /// escaping worker are logged, callback errors end up in m_exceptions, and worker's Stop
        /// still raises Close through m_owner.
        /// </summary>
        public void RunSynchronous()
        {


			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "Run()");
			}

            SubscribeForEvents();
            try
            {
                started = true;
                worker();
            }
            catch (Exception e)
            {
				logger.severe(e.ToString());
			}
            finally
            {
                UnsubscribeFromEvents();
            }
			
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "Run()");
			}
        }

        
        /// <summary>
        /// Creates the worker thread without starting it and shows the owner modally. The form must
        /// call Start, here from its Load handler, and ShowDialog returns only after the Close
        /// event leads the form to close.
        /// </summary>
        public void RunProgressForm()
        {

			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "Run()");
			}

            SubscribeForEvents();
            try
            {
                InstanceCaller = new Thread(new ThreadStart(worker));
                if (logger.isLoggable(Level.FINER)) 
				{
					logger.finer("Created thread");
				}

                // The cast throws unless the owner is a Form; that exception is caught below,
                // logged, and the dialog is not shown.
                Form f = (Form)m_owner;

                f.ShowDialog(FrameworkObj.getInstance().GetHandle());
            }
            catch (Exception e)
            {
                logger.severe(e.ToString());
            }
            finally
            {
                UnsubscribeFromEvents();
            }

			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "Run()");
			}

        }

        #region Token: StatusListener methods

        /// <summary>
        /// Only the first Started event of an operation moves the bar to its ProgressStart;
        /// o.Started makes later ones no-ops.
        /// </summary>
        public void statusEventStarted(StatusEvent se)
        {
            Operation o = (Operation)m_operations[currentOperation];

            if (o.Started == false)
            {
                invokeStatusEventProgressed(o.ProgressStart);
                o.Started = true;
            }
        }

        public void statusEventFinished(StatusEvent se)
        {
            // Moves the bar to the operation's ProgressEnd, for example 32 for the first of
            // weights 1 and 3.
            Operation o = (Operation)m_operations[currentOperation];
            invokeStatusEventProgressed(o.ProgressEnd);
        }



        /// <summary>
        /// Called from the Cancel button on the owner's thread, where Control.Invoke runs _Abort
        /// directly.
        /// </summary>
        public void Abort() 
        {
        
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "Abort()");
			}

            if (started)
            {
                m_owner.Invoke(new UIOperation(_Abort));
            }     
			else 
			{
				logger.severe("Abort() not Invoked - the HWND = NULL");
			}   
        
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "Abort()");
			}
        }

        private void _Abort()
        {
            if (m_canCancel)
            {
                // Raises ThreadAbortException in the worker; worker catches it and its finally
                // calls Stop, which closes the dialog.
                InstanceCaller.Abort();                
            }
        }

        /// <summary>
        /// Called from worker's finally; marshals _Stop so that Close handlers run on the owner's
        /// thread.
        /// </summary>
        private void Stop() 
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "Stop()");
			}

            if (started)
            {
                m_owner.Invoke(new UIOperation(_Stop));
            }            
			else 
			{
				logger.severe("Stop() not Invoked - the HWND = NULL");
			}

			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "Stop()");
			}
        }

        private void _Stop()
        {
            if (Close != null)
            {
                Close(this,new EventArgs());
            }
        }

        public void statusEventTaskNameChanged(StatusEvent se)
        {
            SetTaskName(se.getTaskName());
        }


        private void SetTaskName(string TaskName)
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "SetTaskName()");
			}

			if (started) 
			{
				// Invoke blocks the calling worker until the owner's thread has applied the new
				// text.
				m_owner.Invoke(new UIOperationString(_SetTaskName), new object[] { TaskName });
			}
			else 
			{
				logger.severe("SetTaskName() not Invoked - the HWND = NULL");
 			}
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "SetTaskName()");
			}
        }

        private void _SetTaskName(string TaskName)
        {
            // Null when the three-argument constructor was used, so task names are then not shown.
            if (m_captionChange != null)
            {
                m_captionChange(TaskName);
            }
        }


        public void statusEventSubTaskNameChanged(StatusEvent se)
        {         
            setSubTaskName(se.getSubTaskName());
        }

        private void setSubTaskName(string subTaskName)
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "SetSubTaskName()");
			}

			if (started) 
			{
				m_owner.Invoke(new UIOperationString(_SetSubTaskName), new object[] { subTaskName });
			}
			else 
			{
				logger.severe("SetSubTaskName() not Invoked - the HWND = NULL");
			}
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "SetSubTaskName()");
			}
        }
        
        private void _SetSubTaskName(string subTaskName)
        {
			if (m_subCaptionChange != null)
			{
				m_subCaptionChange(subTaskName);
			}
        }

        public void statusEventProgressed(StatusEvent se)
        {
            Operation o = (Operation)m_operations[currentOperation];
            int ProgressPerOperation;

            // Maps the event's tick count into the operation's range. For example, start 10, end
            // 32, Ticks 100 and progress 50 give 10+50*22/100=21. With Ticks 0 the bar stays at
            // ProgressStart.
            ProgressPerOperation = o.Ticks == 0 ? o.ProgressStart : o.ProgressStart + (se.getProgress() * (o.ProgressEnd - o.ProgressStart)) / o.Ticks;
            invokeStatusEventProgressed(ProgressPerOperation);
        }

        // Real event
        private void invokeStatusEventProgressed(int Progress)
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "invokeStatusEventProgressed()");
			}

			if (started) 
			{
				m_owner.Invoke(new UIOperationInt(_statusEventProgressed), new object[] { Progress });
			}
			else 
			{
				logger.severe("SetProgress() not Invoked - the HWND = NULL");
			}
			
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "invokeStatusEventProgressed()");
			}
        }

        // Set the displaying value
        private void _statusEventProgressed(int Progress)
        {
            // ProgressBar throws if Value leaves Minimum..Maximum; computed values stay within
            // 10..100 as long as the reported progress stays between 0 and Ticks.
            m_progressBar.Value = Progress;
        }

        /// <summary>
        /// Uses the same marshalling as invokeStatusEventProgressed; _GetProgress also assigns the
        /// bar's Value.
        /// </summary>
        private void GetProgress(int Progress)
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "GetProgress()");
			}

			if (started) 
			{
				m_owner.Invoke(new UIOperationInt(_GetProgress), new object[] { Progress });
			}
			else 
			{
				logger.severe("GetProgress() not Invoked - the HWND = NULL");
			}			
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "GetProgress()");
			}
        }

        private void _GetProgress(int Progress)
        {
            m_progressBar.Value = Progress;
        }
        
        public void statusEventMaxUpdated(StatusEvent se)
        {
            Operation o = (Operation)m_operations[currentOperation];

            // Replaces the default 100 ticks for the current operation, which changes how
            // statusEventProgressed scales later progress.
            o.Ticks = se.getMaxTasks();
        }

        public void statusEventCancelableChanged(object sender, StatusEvent args)
        {
            if (started)
            {
                // Runs on the owner's thread so that m_canCancel and the Cancel button state
                // change together.
                m_owner.Invoke(new CancelableEventHandler(_statusEventCancelableChanged),new object[] { sender, args });
            }
			else 
			{
				logger.severe("ShowMessage() not Invoked - the HWND = NULL");
			}
		}
		
		private void _statusEventCancelableChanged(object sender, StatusEvent args)
        {
            // Read by _Abort, which also runs on the owner's thread.
            m_canCancel = args.getCancelable();

            if (SetCancelableEvent != null)
            {
                SetCancelableEvent(sender,args);
            }
        }
        
        public void statusEventCancelExecuting(object sender, StatusEvent args)
        {
            if (started)
            {
                // Passed as an EventHandler; _CancelExecuting ignores both of its arguments.
                m_owner.Invoke(new EventHandler(_CancelExecuting),new object[] {sender, args});
            } 
			else 
			{
				logger.severe("OnCancelExecuting() not Invoked - the HWND = NULL");
			}   

        }

        private void _CancelExecuting(object sender, EventArgs args)
        {
            m_isOperationStackCanceled = true;
        }


        public void statusShowMessage(object sender, StatusEvent.MessageShowArgs args)
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "ShowMessage()", new object[] { args.getCaption(), args.getMessage(), args.getDetails() });
			}

            if (started) 
			{
				// The message dialog is shown modally on the owner's thread, and Invoke keeps the
				// worker waiting until it is dismissed.
				m_owner.Invoke(new UIOperation3String(_ShowMessage), new object[] {args.getCaption(), args.getMessage(), args.getDetails()});
			}
			else 
			{
				logger.severe("ShowMessage() not Invoked - the HWND = NULL");
			}

			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "ShowMessage()");
			}
        }

        private void _ShowMessage(string caption, string message, string details) 
        {
            LibOperExceptionDialog libEx = new LibOperExceptionDialog(caption, message, details);
            
            libEx.ShowDialog(FrameworkObj.getInstance().GetHandle());
        }

        public void statusEventExceptionGenerated(object sender, ExceptionGeneratedArgs args)
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "OnExceptionGenerated()", new object[] { args.getCaption(), args.getMessage(), args.getDetails() });
			}
            
			// Only records the error and shows nothing; callers read the list through
			// getExceptions after the run.
			m_exceptions.add(args); 

			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "OnExceptionGenerated()");
			}
        }

        #endregion StatusListener methods

        #region token Operation class
        
        /// <summary>
        /// Queue entry holding a callback, its weight, and the progress range and tick count that
        /// status events are mapped onto.
        /// </summary>
        public class Operation
        {
            private OperationCallBack m_callback;
            private int m_weigth;
            private int m_ticks;

            private bool m_started;
            private int m_progressStart;
            private int m_progressEnd;

            /// <summary>
            /// Weights of zero or less become 1; Ticks starts at 100 until statusEventMaxUpdated
            /// changes it.
            /// </summary>
            public Operation(OperationCallBack callback, int weigth)
            {
                m_callback = callback;
                m_weigth = weigth > 0 ? weigth : DEFAULT_WEIGHT;
                m_ticks = DEFAULT_TICKS;
            }

            public OperationCallBack Callback
            {
                get
                {
                    return m_callback;
                }
            }

            public int Weigth
            {
                get
                {
                    return m_weigth;
                }
                set
                {
                    m_weigth = value;
                }
            }

            public int Ticks
            {
                get
                {
                    return m_ticks;
                }
                set
                {
                    m_ticks = value;
                }
            }

            public bool Started
            {
                get
                {
                    return m_started;
                }
                set
                {
                    m_started = value;
                }
            }

            public int ProgressStart
            {
                get
                {
                    return m_progressStart;
                }
                set
                {
                    m_progressStart = value;
                }
            }

            public int ProgressEnd
            {
                get
                {
                    return m_progressEnd;
                }
                set
                {
                    m_progressEnd = value;
                }
            }
        }

        #endregion

        #region delegates
        /// <summary>
        /// Signature shared by the SetCancelableEvent event and the Invoke call in
        /// statusEventCancelableChanged.
        /// </summary>
        public delegate void CancelableEventHandler(object sender, StatusEvent args);
        public delegate void OperationCallBack();
        public delegate void TextChangeHandler(string text);

        /// <summary>
        /// Private delegate shapes for passing methods and their arguments to Control.Invoke.
        /// </summary>
        private delegate void UIOperation();
        private delegate void UIOperation3String(string arg, string arg1, string arg2);
        private delegate void UIOperationBool(bool arg);
        private delegate void UIOperationInt(int arg);
        private delegate void UIOperationString(string arg);
 
        #endregion

    }
}
