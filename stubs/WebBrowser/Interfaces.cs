// Stands in for the SHDocVw DWebBrowserEvents sink interface and the mshtml IHTMLDocument2 members the add-in calls.
namespace SHDocVw
{
	/// <summary>
	/// Only READYSTATE_COMPLETE is defined here; the real enum also has the uninitialized, loading,
	/// loaded and interactive states, 0 to 3.
	/// </summary>
	public enum tagREADYSTATE { READYSTATE_COMPLETE = 4 }

	public interface DWebBrowserEvents
	{
		void BeforeNavigate(string url, int flags, string targetFrameName, ref object postData, string headers, ref bool cancel);
		void NavigateComplete(string url);
		void StatusTextChange(string text);
		void ProgressChange(int progress, int progressMax);
		void DownloadComplete();
		void CommandStateChange(int command, bool enable);
		void DownloadBegin();
		void NewWindow(string url, int flags, string targetFrameName, ref object postData, string headers, ref bool processed);
		void TitleChange(string text);
		void FrameBeforeNavigate(string url, int flags, string targetFrameName, ref object postData, string headers, ref bool cancel);
		void FrameNavigateComplete(string url);
		void FrameNewWindow(string url, int flags, string targetFrameName, ref object postData, string headers, ref bool processed);
		void Quit(ref bool Cancel);
		void WindowMove();
		void WindowResize();
		void WindowActivate();
		void PropertyChange(string property);
	}
}

namespace mshtml
{
	public interface IHTMLDocument2
	{
		void clear();
		void write(params object[] psarray);
		void close();
		string cookie { get; set; }
	}
}
