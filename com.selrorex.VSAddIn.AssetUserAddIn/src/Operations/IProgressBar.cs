/*
 * Declares a progress bar contract: task and subtask names, integer progress, run and stop, a
 * cancel query and a message dialog.
 */
using System;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations {
	public interface IProgressBar {

		void SetTaskName(string TaskName);
		void SetSubTaskName(string SubTaskName);
		void SetProgress(int Progress);
		void Stop();

		void Run();
		bool isCanceled();
		void ShowMessage(string caption, string message, string details);
	}
}
