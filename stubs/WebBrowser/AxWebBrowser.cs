// Stands in for AxSHDocVw.AxWebBrowser and its event types: Mono has no browser engine, so this control fetches the page (file or HTTP),
// shows its text with its links listed (double-click follows one), and raises the navigation events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		public object pDisp, uRL, flags, targetFrameName, postData, headers;
		public bool cancel;

		public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
		{
			this.pDisp = pDisp; this.uRL = uRL; this.flags = flags; this.targetFrameName = targetFrameName;
			this.postData = postData; this.headers = headers; this.cancel = cancel;
		}
	}

	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object pDisp, uRL;
		public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
	}

	public class DWebBrowserEvents2_CommandStateChangeEvent
	{
		public int command;
		public bool enable;
		public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable) { this.command = command; this.enable = enable; }
	}

	public class DWebBrowserEvents2_ProgressChangeEvent
	{
		public int progress, progressMax;
		public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax) { this.progress = progress; this.progressMax = progressMax; }
	}

	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
	public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
	public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);

	/// <summary>
	/// Derives from Panel instead of AxHost, so no ActiveX control is hosted: the page is shown as
	/// plain text in a read-only box, with its links in a list below, rather than rendered as HTML.
	/// </summary>
	public class AxWebBrowser : Panel, ISupportInitialize
	{
		private const int CSC_NAVIGATEFORWARD = 1, CSC_NAVIGATEBACK = 2;
		private static readonly Regex LinkRx = new Regex("<a\\b[^>]*?\\bhref\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private readonly TextBox text = new TextBox();
		private readonly ListBox links = new ListBox();
		private readonly List<string> linkUrls = new List<string>();
		private readonly List<Entry> back = new List<Entry>(), forward = new List<Entry>();
		internal readonly CookieContainer Cookies = new CookieContainer();
		private Entry current;
		private readonly HtmlDocument document;

		// A page in the history; going back or forward shows it again as it was.
		private class Entry { public string Url, Html; public Uri Location; }

		internal Uri Location { get { return current == null ? null : current.Location; } }

		public AxWebBrowser()
		{
			text.Multiline = true;
			text.ReadOnly = true;
			text.ScrollBars = ScrollBars.Both;
			text.Dock = DockStyle.Fill;
			links.Dock = DockStyle.Bottom;
			links.Height = 90;
			links.DoubleClick += delegate { FollowLink(); };
			links.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) FollowLink(); };
			Controls.Add(text);
			Controls.Add(links);
			document = new HtmlDocument(this);
		}

		public ContainerControl ContainingControl { get; set; }
		public AxHost.State OcxState { get; set; }
		public object Document { get { return document; } }
		// Navigation runs to its end before Navigate2 returns, so the page is always complete.
		public SHDocVw.tagREADYSTATE ReadyState { get { return SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE; } }
		/// <summary>
		/// Gives null here, unlike AxHost, which gives the hosted control's ActiveX object.
		/// </summary>
		public object GetOcx() { return null; }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
		public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;

		/// <summary>
		/// Flags and TargetFrameName are ignored, and the whole navigation, events included,
		/// finishes before this returns, whereas the real control navigates asynchronously and
		/// raises its events later.
		/// </summary>
		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			Go(Convert.ToString(URL), PostData as byte[], Headers as string, 0);
		}

		/// <summary>
		/// With an empty history these do nothing here, where the real control throws.
		/// </summary>
		public void GoBack() { if (back.Count > 0) Go(back[back.Count - 1].Url, null, null, -1); }
		public void GoForward() { if (forward.Count > 0) Go(forward[forward.Count - 1].Url, null, null, 1); }

		private void FollowLink()
		{
			if (links.SelectedIndex >= 0) Go(linkUrls[links.SelectedIndex], null, null, 0);
		}

		// direction: 0 a new page, -1 back, 1 forward. A handler may cancel the navigation in BeforeNavigate2.
		internal void Go(string target, byte[] postData, string headers, int direction)
		{
			DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event(this, target, 0, "", postData, headers ?? "", false);
			if (BeforeNavigate2 != null) BeforeNavigate2(this, before);
			if (before.cancel) return;
			if (ProgressChange != null) ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(0, 100));
			Entry next;
			if (direction == 0)
			{
				next = new Entry { Url = target };
				// A load that fails becomes a page stating the error; this stub has no
				// NavigateError event, which the real control raises for a failed navigation.
				try { next.Html = Load(target, postData, headers, out next.Location); }
				catch (Exception ex) { next.Html = "<p>" + WebUtility.HtmlEncode(target + ": " + ex.Message) + "</p>"; }
				forward.Clear();
				if (current != null) back.Add(current);
			}
			else
			{
				List<Entry> from = direction < 0 ? back : forward;
				next = from[from.Count - 1];
				from.RemoveAt(from.Count - 1);
				(direction < 0 ? forward : back).Add(current);
			}
			current = next;
			Show(next.Html);
			if (CommandStateChange != null)
			{
				CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(CSC_NAVIGATEBACK, back.Count > 0));
				CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(CSC_NAVIGATEFORWARD, forward.Count > 0));
			}
			if (ProgressChange != null) ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(100, 100));
			if (NavigateComplete2 != null) NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, target));
		}

		private string Load(string target, byte[] postData, string headers, out Uri location)
		{
			location = null;
			if (string.IsNullOrEmpty(target) || target == "about:blank") return "";
			Uri uri;
			if (!Uri.TryCreate(target, UriKind.Absolute, out uri)) uri = new Uri(Path.GetFullPath(target));
			if (uri.IsFile) { location = uri; return File.ReadAllText(uri.LocalPath); }
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
			req.CookieContainer = Cookies;
			if (postData != null)
			{
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				foreach (string line in (headers ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
				{
					int colon = line.IndexOf(':');
					if (colon > 0 && line.Substring(0, colon).Trim().Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) req.ContentType = line.Substring(colon + 1).Trim();
				}
				using (Stream s = req.GetRequestStream()) s.Write(postData, 0, postData.Length);
			}
			HttpWebResponse resp;
			try { resp = (HttpWebResponse)req.GetResponse(); }
			catch (WebException ex) when (ex.Response != null) { resp = (HttpWebResponse)ex.Response; }
			using (resp)
			using (StreamReader r = new StreamReader(resp.GetResponseStream()))
			{
				location = resp.ResponseUri;
				return r.ReadToEnd();
			}
		}

		// Text written to the Document becomes the current page.
		internal void Write(string html)
		{
			if (current != null) current.Html = html;
			Show(html);
		}

		// Shows the page as plain text, and its links (made absolute) in the list below.
		private void Show(string html)
		{
			string s = Regex.Replace(html, "<(script|style)\\b.*?</\\1\\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			s = Regex.Replace(s, "<(br|/p|/div|/tr|/li|/h\\d|/title|/table)\\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
			s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
			s = Regex.Replace(Regex.Replace(s, "[ \\t\\r]+", " "), "\\s*\\n\\s*(\\n\\s*)*", "\r\n");
			text.Text = s.Trim();
			links.Items.Clear();
			linkUrls.Clear();
			foreach (Match m in LinkRx.Matches(html))
			{
				string href = WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value).Trim();
				Uri abs = Resolve(href);
				if (abs == null || abs.Scheme == "javascript") continue;
				string label = WebUtility.HtmlDecode(Regex.Replace(m.Groups[4].Value, "<[^>]*>", "")).Trim();
				linkUrls.Add(abs.IsFile ? abs.LocalPath : abs.AbsoluteUri);
				links.Items.Add((label.Length > 0 ? label + "  " : "") + "<" + linkUrls[linkUrls.Count - 1] + ">");
			}
		}

		internal Uri Resolve(string href)
		{
			Uri abs;
			if (href.Length == 0 || href.StartsWith("#")) return null;
			if (Location != null && Uri.TryCreate(Location, href, out abs)) return abs;
			return Uri.TryCreate(href, UriKind.Absolute, out abs) ? abs : null;
		}
	}

	// The Document of the page: text written to it replaces the page on close, and a page that submits its
	// first form from a script (as a sign-in page does) has that form sent.
	internal class HtmlDocument : mshtml.IHTMLDocument2
	{
		private static readonly RegexOptions Opts = RegexOptions.IgnoreCase | RegexOptions.Singleline;
		private readonly AxWebBrowser browser;
		private readonly StringBuilder written = new StringBuilder();

		internal HtmlDocument(AxWebBrowser browser) { this.browser = browser; }

		public void clear() { written.Length = 0; }
		public void write(params object[] psarray) { foreach (object o in psarray) written.Append(o); }

		/// <summary>
		/// No script is run here, unlike in the real document: a script containing .submit() only
		/// triggers sending the first form's named inputs, whichever form the script meant.
		/// </summary>
		public void close()
		{
			string html = written.ToString();
			written.Length = 0;
			browser.Write(html);
			Match form = Regex.Match(html, "<form\\b([^>]*)>(.*?)</form>", Opts);
			if (!form.Success || !Regex.IsMatch(html, "<script\\b[^>]*>[^<]*\\.submit\\(\\)", Opts)) return;
			StringBuilder body = new StringBuilder();
			foreach (Match input in Regex.Matches(form.Groups[2].Value, "<input\\b[^>]*>", Opts))
			{
				string name = Attr(input.Value, "name");
				if (name == null) continue;
				if (body.Length > 0) body.Append('&');
				body.Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(Attr(input.Value, "value") ?? ""));
			}
			Uri action = browser.Resolve(Attr(form.Groups[1].Value, "action") ?? "");
			if (action == null) return;
			if ((Attr(form.Groups[1].Value, "method") ?? "get").Equals("post", StringComparison.OrdinalIgnoreCase))
				browser.Go(action.AbsoluteUri, Encoding.UTF8.GetBytes(body.ToString()), "Content-Type: application/x-www-form-urlencoded\r\n", 0);
			else
				browser.Go(action.AbsoluteUri + "?" + body, null, null, 0);
		}

		public string cookie
		{
			get { return browser.Location == null ? "" : browser.Cookies.GetCookieHeader(browser.Location); }
			set { if (browser.Location != null) browser.Cookies.SetCookies(browser.Location, value); }
		}

		private static string Attr(string tag, string name)
		{
			Match m = Regex.Match(tag, "\\b" + name + "\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase);
			return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value) : null;
		}
	}
}
