/*
 * Hosts a WebBrowser ActiveX control in a Visual Studio tool window, logs into a library server by
 * writing a self-submitting POST form into a blank page, and turns clicked links into asset
 * searches or into functions added to a model-based query. Both navigate and clear go through
 * prenavigate, which discards the browser, builds a fresh one and resets the Back/Forward buttons.
 * navigate also restarts a heartbeat timer that requests a server page with the cookie last taken
 * from the document. When m_frameworkVersion is "1.0", this object is advised on the browser's
 * DWebBrowserEvents connection point, so BeforeNavigate and DownloadComplete arrive through the
 * interface methods at the end. Otherwise only the BeforeNavigate2 event is hooked, and it
 * forwards to BeforeNavigate. Callers set the library, the model and, optionally, the query before
 * calling navigate or RefreshInformation.
 */
using System;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Objects;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.VSAddIn.Utility;

using AxSHDocVw;
using java.util;
using LogidexPackageLib;
using mshtml;
using SHDocVw;
using ModelController = com.selrorex.VSAddIn.AssetUserAddIn.Core.ModelController;
using SearchManager = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchManager;
using SearchOperation = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchOperation;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
    /// <summary>
    /// Summary description for GRMViewCtrl.
    /// </summary>
    public class GRMViewCtrl : System.Windows.Forms.UserControl,IToolWindow,DWebBrowserEvents
    {
	public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
	public const string GUID = FrameworkObj.constGRMViewGuid;
	/// <summary>
	/// The Back and Forward values serve as the buttons' Tag values. They also serve as their
	/// positions in toolBarTop.Buttons, because prenavigate adds Back first and Forward second, and
	/// axWebBrowser_CommandStateChange indexes the collection with these values.
	/// </summary>
	private const int BUT_BACK_INDEX = 0;
	private const int BUT_NEXT_INDEX = 1;
	/// <summary>
	/// These are the command ids that the browser's CommandStateChange event reports when Forward
	/// or Back becomes available or unavailable.
	/// </summary>
	private const int CSC_NAVIGATEFORWARD = 0x1;
	private const int CSC_NAVIGATEBACK = 0x2;
	/// <summary>
	/// Used as both the first delay and the period, so the heartbeat fires two minutes after the
	/// last reset and every two minutes after that.
	/// </summary>
	private const int HEARTBEAT_INTERVAL = 120000;  // miliseconds
	#region Data Member
	private System.Windows.Forms.Panel panelTop;
	private System.Windows.Forms.Panel panelProgress;
	private LLToolBar toolBarTop;
	private System.Windows.Forms.ProgressBar progressBar;
	private System.Windows.Forms.Panel panelMain;

	private static string CLASS_NAME = "GRMViewCtrl";
	private static Logger logger = Logger.getLogger(CLASS_NAME);

	private static string DEFAUTL_URL = "about:blank";
	private static string ATT_HTTP = "http://";
	private static string ATT_HTTPS = "https://";
	private static string ATT_DRMURN = "drmURN";
	private static string ATT_LIBRARYNAME = "libraryName";
	private static string ATT_PROJECT = "projecturn";
	private static string ATT_ACCOUNTNAME = "accountName";
	private static string ATT_ACCOUNTPASSWORD = "accountPassword";
	private static string ATT_PROCESS = "process";
	private static string ATT_TCS = "tcs";
	private static string ATT_ICNAME = "icName";
	/// <summary>
	/// navigate appends this path to the host after a "/" separator to form the form's POST target.
	/// </summary>
	private static string START_URL = "selrorex/application/access/launchDRM.jsp";
	/// <summary>
	/// The field is static because the static HeartBeat reads it. Only DownloadComplete sets it,
	/// and recreateExplorer clears it, so each new browser starts with no cookie.
	/// </summary>
	private static string m_cookieValue = null;
	/// <summary>
	/// The static constructor fills this template once. Placeholder {0} is the form action and {1}
	/// to {5} are the hidden field values.
	/// </summary>
	private static string START_HTML_TEMPLATE = "";

	private AxWebBrowser m_axWebBrowser;
	private IHTMLDocument2 m_htmlDocument2;
	/// <summary>
	/// The connection point and its advise cookie are used only on the "1.0" path. An m_cookie of
	/// -1 means this object is not currently advised.
	/// </summary>
	private UCOMIConnectionPoint m_icp;

	private FrameworkObj m_framework;
	private ModelBasedQueryWrapper m_query;
	private ILibraryDispatcher m_library;
       
	/// <summary>
	/// Collects functions picked while no query exists. prenavigate empties it, and
	/// createAddHocQuery uses it to preselect the wizard's functions.
	/// </summary>
	private ArrayList m_transientQueryFunctions = new ArrayList();
	private int m_cookie = -1;
	private ReferenceModelItem m_model = null;

	/// <summary>
	/// Holds the url seen by the previous BeforeNavigate call. After an AddICToModelBasedQuery
	/// navigation with a '?', it holds the decoded query string rather than the full URL, because
	/// that method overwrites url before saving it.
	/// </summary>
	private string m_prevURL = "";
	/// <summary>
	/// The component name for the next asset search. It persists across navigations until
	/// prenavigate clears it, so a later search link without a name reuses it.
	/// </summary>
	private string m_lastICName = null;
       
	private TimerCallback m_heartbeatDelegate = new TimerCallback(GRMViewCtrl.HeartBeat);
	private System.Threading.Timer m_timer = null;
	/// <summary>
	/// Decides how browser events are wired: "1.0" uses the COM advise path, and any other value
	/// uses the managed BeforeNavigate2 event.
	/// </summary>
	private string m_frameworkVersion = null;

	/// <summary>
	/// Looked up lazily by getVsWindowFrame and cached after the first successful lookup.
	/// </summary>
	private IVsWindowFrame m_windowFrame;
#endregion

	/// <summary>
	/// The page's only job is to post the login fields. Once written into a document, its inline
	/// script submits the first form straight away. The format items are filled by string.Format in
	/// navigate.
	/// </summary>
	static GRMViewCtrl() {
	       StringBuilder sb = new StringBuilder();

	       sb.Append("<html>")
		    .Append("<body>")
		    .Append("<form action=\"{0}\" method=POST>")
		    .Append("<input type=hidden name='")
		    .Append(ATT_DRMURN)
		    .Append("' value=\"{1}\">")
		    .Append("<input type=hidden name='")
		    .Append(ATT_LIBRARYNAME)
		    .Append("' value=\"{2}\">")
		    .Append("<input type=hidden name='")
		    .Append(ATT_ACCOUNTNAME)
		    .Append("' value=\"{3}\">")
		    .Append("<input type=hidden name='")
		    .Append(ATT_ACCOUNTPASSWORD)
		    .Append("' value=\"{4}\">")
		    .Append("<input type=hidden name='")
		    .Append(ATT_PROCESS)
		    .Append("' value=\"{5}\">")
		    .Append("</form>")
		    .Append("<script>document.forms[0].submit();</script>")
		    .Append("</body>")
		    .Append("</html>");
	   
			START_HTML_TEMPLATE = sb.ToString();
	}
 
			
	/// <summary>
	/// All setup runs inside one try block, so a failure is logged and the control is left partly
	/// initialized rather than thrown to the host.
	/// </summary>
	public GRMViewCtrl()
	{
	       if(logger.isLoggable(Level.FINER))
		    logger.entering(CLASS_NAME, "GRMViewCtrl");
	   
	       try {
		    //  This call is required by the Win Form Designer.
		    InitializeComponent();
		    m_framework = FrameworkObj.getInstance();
		    //load icons for toolbar buttons
		    toolBarTop.ImageList = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.GetMainImageList();
		    KeyConfigManager.GetInstance().registerControl(this);            
		    // The preset "1.0" remains the value if the version lookup on the next line throws.
		    m_frameworkVersion = "1.0";
		    m_frameworkVersion = Util.GetCurrenntFrameworkVersion();
	       }
	       catch(Exception e) {
		    logger.severe(CLASS_NAME, "GRMViewCtrl", e.ToString());
	       }

	       if (logger.isLoggable(Level.FINER))
		    logger.exiting(CLASS_NAME, "GRMViewCtrl");
	}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
	       if (logger.isLoggable(Level.FINER))
		    logger.entering(CLASS_NAME, "Dispose");

	       try {
		    if( disposing ) {
			 //
			 // Release Active X
			 //
			 ReleaseExplorer();
		    }
		    base.Dispose( disposing );
	       }
	       catch (Exception e) {
		    logger.severe(CLASS_NAME, "Dispose", e.ToString());
	       }
	       if (logger.isLoggable(Level.FINER))
		    logger.exiting(CLASS_NAME, "Dispose");
        }
	/// <summary>
	/// Runs LaunchDRMOperation for the current model through a progress dialog. ReThrowException
	/// brings any exception from the operation back to this thread, where it is logged and the view
	/// is reset to a blank page.
	/// </summary>
	public void RefreshInformation() {
	       try {
		    ProgressBarDialog2 dlg = new ProgressBarDialog2();
		    LaunchDRMOperation op = new LaunchDRMOperation(getDRM(), m_library);
		    dlg.Add(new ProgressBarHelper.OperationCallBack(op.Run));
		    dlg.RunWithProgress();
		    dlg.ReThrowException();
	       }
	       catch(LibraryException lex) {
		    clear();
		    // The log records only the chained inner exception held by the LibraryException.
		    logger.severe(CLASS_NAME, "RefreshInformation", lex.chainedException.ToString());
	       }
	       catch(Exception e) {
		    clear();
		    logger.severe(CLASS_NAME, "RefreshInformation", e.ToString());
	       }
	}

	#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
	       this.panelTop = new System.Windows.Forms.Panel();
	       this.toolBarTop = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBar();
	       this.panelProgress = new System.Windows.Forms.Panel();
	       this.progressBar = new System.Windows.Forms.ProgressBar();
	       this.panelMain = new System.Windows.Forms.Panel();
	       this.panelTop.SuspendLayout();
	       this.panelProgress.SuspendLayout();
	       this.SuspendLayout();
	       // 
	       // panelTop
	       // 
	       this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.toolBarTop});
	       this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
	       this.panelTop.Name = "panelTop";
	       this.panelTop.Size = new System.Drawing.Size(376, 24);
	       this.panelTop.TabIndex = 0;
	       // 
	       // toolBarTop
	       // 
	       this.toolBarTop.ButtonSize = new System.Drawing.Size(24, 22);
	       this.toolBarTop.Dock = System.Windows.Forms.DockStyle.Top;
	       this.toolBarTop.ImageList = null;
	       this.toolBarTop.Name = "toolBarTop";
	       this.toolBarTop.Size = new System.Drawing.Size(376, 24);
	       this.toolBarTop.TabIndex = 0;
	       this.toolBarTop.ButtonClick += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventHandler(this.toolBarTop_ButtonClick);
	       // 
	       // panelProgress
	       // 
	       this.panelProgress.Controls.AddRange(new System.Windows.Forms.Control[] {
														   this.progressBar});
	       this.panelProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
	       this.panelProgress.Location = new System.Drawing.Point(0, 130);
	       this.panelProgress.Name = "panelProgress";
	       this.panelProgress.Size = new System.Drawing.Size(376, 20);
	       this.panelProgress.TabIndex = 2;
	       // 
	       // progressBar
	       // 
	       this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
	       this.progressBar.Name = "progressBar";
	       this.progressBar.Size = new System.Drawing.Size(376, 20);
	       this.progressBar.TabIndex = 0;
	       // 
	       // panelMain
	       // 
	       this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
	       this.panelMain.DockPadding.Bottom = 1;
	       this.panelMain.DockPadding.Top = 1;
	       this.panelMain.Location = new System.Drawing.Point(0, 25);
	       this.panelMain.Name = "panelMain";
	       this.panelMain.Size = new System.Drawing.Size(376, 105);
	       this.panelMain.TabIndex = 3;
	       // 
	       // GRMViewCtrl
	       // 
	       this.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.panelMain,
														this.panelProgress,
														this.panelTop});
	       this.Name = "GRMViewCtrl";
	       this.Size = new System.Drawing.Size(376, 150);
	       this.panelTop.ResumeLayout(false);
	       this.panelProgress.ResumeLayout(false);
	       this.ResumeLayout(false);
        }
	#endregion

	/// <summary>
	/// Returns the cached frame, or looks it up by its tool window GUID on first use. It returns
	/// null if the lookup fails or finds nothing, and the next call tries again.
	/// </summary>
	private IVsWindowFrame getVsWindowFrame()
	{
	       try {
		    if (m_windowFrame == null) {
			 m_windowFrame = m_framework.FindToolWindowFrame("{9928C3CF-3F27-4C8A-ADFD-4DC59604581A}");
		    }
	       }
	       catch(Exception e) {
		    logger.severe(CLASS_NAME, "getVsWindowFrame", e.ToString());           
	       }
	       return m_windowFrame;
	}

	public void setCaption(string caption)
	{
	       try {
		    IVsWindowFrame windowFrame = getVsWindowFrame();
		    if (windowFrame != null) {
			 windowFrame.SetProperty((int)__VSFPROPID.VSFPROPID_Caption, caption);
		    }
		    else if (logger.isLoggable(Level.INFO)) {
			 logger.info("unable to set caption: window object is null");
		    }
	       }
	       catch(Exception e) {
		    logger.severe(CLASS_NAME, "setCaption", e.ToString());
	       }
	}

	/// <summary>
	/// Returns an empty string when the frame is unavailable, the property is null, or reading it
	/// throws.
	/// </summary>
	public string getCaption()
	{
	       string caption ="";
	       try {
		    IVsWindowFrame windowFrame = getVsWindowFrame();
		    if (windowFrame != null) {
			 Object resultCaption = null;
			 windowFrame.GetProperty((int)__VSFPROPID.VSFPROPID_Caption, out resultCaption);
                     
			 if (resultCaption != null) {
			      caption = resultCaption.ToString();
			 }
		    }
		    else if (logger.isLoggable(Level.INFO)) {
			 logger.info("unable to get caption: window object is null");
		    }
	       }
	       catch(Exception e) {
		    logger.severe(CLASS_NAME, "getCaption", e.ToString());
	       }
	       return caption;
	}

	/// <summary>
	/// Shows or hides the whole tool window frame, not only this control. Without a frame it only
	/// logs.
	/// </summary>
	public void setVisible(bool bVisible)
	{
	       try {
		    IVsWindowFrame windowFrame = getVsWindowFrame();
		    if (windowFrame != null) {
			 if (bVisible) {
			      windowFrame.Show();
			 }
			 else {
			      windowFrame.Hide();
			 }
		    }
		    else if (logger.isLoggable(Level.INFO)) {
			 logger.info("unable to set visibility: window object is null");
		    }
	       }
	       catch(Exception e) {
		    logger.severe(CLASS_NAME, "setVisible", e.ToString());
	       }
	}

	/// <summary>
	/// Always returns null.
	/// </summary>
	public object getSelectedObject()
	{
	       return null;
	}

	/// <summary>
	/// Passing true to prenavigate rebuilds the browser without starting the heartbeat timer. The
	/// control then loads the blank page and restores the default caption.
	/// </summary>
	public void clear()
	{
	       try {
		    object arg2 = null;
		    object arg1 = DEFAUTL_URL;
		    prenavigate(true);
		    m_axWebBrowser.Navigate2(ref arg1, ref arg2, ref arg2, ref arg2, ref arg2);
		    setCaption(ViewMessages.GetString("GRM_VIEW.CAPTION"));
	       }
	       catch(Exception e) {
		    logger.severe(CLASS_NAME, "clear", e.ToString());
	       }

	}

	public void SetFramework(FrameworkObj FObj)
	{
	       m_framework = FObj;
	}

	public void setLibrary (ILibraryDispatcher library) {
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "setLibrary(ILibraryDispatcher)");
	       }
	       m_library = library;
	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "setLibrary(ILibraryDispatcher)");
	       }
	}
    
	public void setQuery (ModelBasedQueryWrapper query) {
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "setQuery");
	       }

	       m_query = query;
	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "setQuery");
	       }
	}

	public void setDRM (ReferenceModelItem model) {
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "setDRM");
	       } 
	       m_model = model;
	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "setDRM");
	       }
	}
    
	public ReferenceModelItem getDRM() {
	       return m_model;
	}

	/// <summary>
	/// Rebuilds the browser, sets a caption from the model and query titles ("Ad-Hoc" when no query
	/// is set), then logs in by writing the POST form into a blank document. An exception, for
	/// example from a null m_model, is logged and the method returns.
	/// </summary>
	public void navigate (string host, string libraryName, string accountname,
						string password, string projectURN) {
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "navigate", new string[]{host, libraryName, accountname});
	       }
	       try {
		    prenavigate(false);
		    string queryDisplayTitle = "Ad-Hoc";
		    if (m_query != null) {
			 queryDisplayTitle = m_query.getDisplayTitle();
		    }
		    setCaption(string.Format(ViewMessages.GetString("INFO_VIEW.SUBCAPTION"),
			 m_model.getDisplayTitle(), queryDisplayTitle));

		    if ((host.IndexOf(ATT_HTTP) == -1)) {
			 if (host.IndexOf(ATT_HTTPS) == -1) {
			      host = ATT_HTTP + host;
			 }
		    }
            
		    String loginURL = host + "/" + START_URL;

		    object arg1 = null;
		    object arg2 = "about:blank";
		    // The about:blank load must finish before Document is read, so the loop pumps messages
		    // until ReadyState reaches complete. Without it, the document written below could be
		    // replaced by the blank page.
		    m_axWebBrowser.Navigate2 (ref arg2, ref arg1, ref arg1, ref arg1, ref arg1);
		    while (m_axWebBrowser.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE) {
			 Application.DoEvents();
		    }

		    arg2 = loginURL;
		    IHTMLDocument2 doc = (IHTMLDocument2)m_axWebBrowser.Document;
		    // Each value is attribute-encoded so that quotes or ampersands in a password or
		    // library name cannot break the hidden inputs. The process field is fixed to "login".
		    string htmlCode = string.Format(START_HTML_TEMPLATE,
													   HttpUtility.HtmlAttributeEncode(loginURL),
													   HttpUtility.HtmlAttributeEncode(Convert.ToString(m_model.getURN())),
													   HttpUtility.HtmlAttributeEncode(libraryName),
													   HttpUtility.HtmlAttributeEncode(accountname),
													   HttpUtility.HtmlAttributeEncode(password),
													   "login");
		    // Writing and closing the document runs the inline script, which posts the form. That
		    // post then reaches BeforeNavigate like any other navigation.
		    doc.clear();
		    doc.write(htmlCode);
		    doc.close();
	       }

	       catch (Exception e) {
		    logger.severe(CLASS_NAME, "navigate", e.ToString());
	       }

	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "navigate");
	       }
	}

	private void CheckNull(Object obj, string name) {
	       if (obj == null) {
		    if (logger.isLoggable(Level.INFO))
			 logger.info(name + " is null");
	       }
	       else {
		    if (logger.isLoggable(Level.INFO))
			 logger.info(name + " is not null");
	       }
	}

	/// <summary>
	/// Unadvises only when m_cookie is not -1, then resets it to -1, so a second call does nothing.
	/// m_icp itself is kept. Failures are logged only.
	/// </summary>
	private void UnAdvise() {
	       try	{
		    if (logger.isLoggable(Level.INFO))
			 logger.info("Unadvise Begin-----------------------");
		    CheckNull(m_icp, "m_icp");
		    if (logger.isLoggable(Level.INFO))
			 logger.info(" m_icp = ' " + m_icp + "'");
         
		    CheckNull(m_cookie, "m_cookie");
		    if (logger.isLoggable(Level.INFO))
			 logger.info(" m_cookie = '" + m_cookie + "'");
		    if(-1 != m_cookie) {
			 m_icp.Unadvise(m_cookie);
			 m_cookie = -1;
		    }
            
		    CheckNull(m_icp, "m_icp");
		    if (logger.isLoggable(Level.INFO))
			 logger.info(" m_icp = ' " + m_icp + "'");
         
		    if (logger.isLoggable(Level.INFO))
			 logger.info("Unadvise End-----------------------");
	       }
	       catch(Exception e) {
	    	   logger.severe("UnAdvise failed"+e);
	       }
	}

	/// <summary>
	/// Teardown used by Dispose. It removes the event handlers added in recreateExplorer, disposes
	/// the browser, drops the cached document and empties panelMain.
	/// </summary>
	private void ReleaseExplorer() {
	       if(m_frameworkVersion.Equals("1.0"))
		    UnAdvise();
		      
	       if(m_axWebBrowser != null) {
		    // Removing a handler with a new delegate instance works because delegates compare
		    // equal by target and method.
		    m_axWebBrowser.CommandStateChange -= new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.axWebBrowser_CommandStateChange);
		    m_axWebBrowser.NavigateComplete2 -= new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
		    m_axWebBrowser.BeforeNavigate2 -= new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
		    m_axWebBrowser.ProgressChange -= new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axWebBrowser_ProgressChange);
		    m_axWebBrowser.Dispose();
		    m_axWebBrowser = null;
		    m_htmlDocument2 = null;
		    if(panelMain != null && panelMain.Controls != null)  {
			 panelMain.Controls.Clear();
		    }
	       }

	}

        /// <summary>
        /// Replaces the browser with a fresh instance, which discards its history and document. It
        /// wires the same handlers as before and clears the shared cookie. Layout of both panels is
        /// suspended while the control is swapped.
        /// </summary>
        private void recreateExplorer() {
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "recreateExplorer");
	       }

	       panelProgress.SuspendLayout();
	       panelMain.SuspendLayout();

	       m_cookieValue = null;

	       if( m_axWebBrowser != null ) {          
		    m_axWebBrowser.CommandStateChange -= new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.axWebBrowser_CommandStateChange);
		    m_axWebBrowser.NavigateComplete2 -= new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
		    m_axWebBrowser.BeforeNavigate2 -= new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
            
		    // On the "1.0" path, the old sink is unadvised before the old browser is disposed, so
		    // the connection point is released while its object still exists.
		    if(m_frameworkVersion.Equals("1.0"))
			 UnAdvise();

		    m_axWebBrowser.ProgressChange -= new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axWebBrowser_ProgressChange);
		    m_axWebBrowser.Dispose();
	       }

	       m_htmlDocument2 = null;

	       panelMain.Controls.Clear();
	       m_axWebBrowser = new AxWebBrowser();
	       ((System.ComponentModel.ISupportInitialize)(this.m_axWebBrowser)).BeginInit();
	       panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
														   this.m_axWebBrowser});
	       m_axWebBrowser.ContainingControl = this;
	       m_axWebBrowser.Enabled = true;
	       m_axWebBrowser.TabIndex = 1;
	       m_axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
	       m_axWebBrowser.Location = new System.Drawing.Point(0, 0);

	       m_axWebBrowser.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.axWebBrowser_CommandStateChange);
	       m_axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
	       m_axWebBrowser.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axWebBrowser_ProgressChange);

	       panelProgress.ResumeLayout(true);
	       panelMain.ResumeLayout(true);

	       ((System.ComponentModel.ISupportInitialize)(this.m_axWebBrowser)).EndInit();

	       // The connection point lookup follows EndInit so that the ActiveX object returned by
	       // GetOcx exists.
	       if(m_frameworkVersion.Equals("1.0")) {

		    try {
			 if (logger.isLoggable(Level.INFO))
			      logger.info("Advise begin ++++++++++++++++++++++++");
			 CheckNull(m_axWebBrowser, "m_axWebBrowser");
			 if (logger.isLoggable(Level.INFO))
			      logger.info("m_axWebBrowser = '" + m_axWebBrowser + "'");
            
			 UCOMIConnectionPointContainer icpc = (UCOMIConnectionPointContainer)m_axWebBrowser.GetOcx();
			 CheckNull(icpc, "icpc");
			 if (logger.isLoggable(Level.INFO))
			      logger.info("m_axWebBrowser.GetOcx, ConnectionPoint container = '" + icpc + "'");
            
			 // The GUID of the DWebBrowserEvents interface selects the event interface this class
			 // implements. Advise registers this object as the sink and stores the cookie that
			 // UnAdvise needs later.
			 Guid BROWSER_INTERFACE_GUID = typeof(DWebBrowserEvents).GUID;
			 if (logger.isLoggable(Level.INFO))
			      logger.info("before FindConnectionPoint on guid = '" + BROWSER_INTERFACE_GUID + "'");
			 icpc.FindConnectionPoint(ref BROWSER_INTERFACE_GUID, out m_icp);
			 CheckNull(m_icp, "m_icp");
			 if (logger.isLoggable(Level.INFO))
			      logger.info("FindConnectionPoint result connection point = '" + m_icp + "'");
			 m_icp.Advise(this, out m_cookie);
			 if (logger.isLoggable(Level.INFO))
			      logger.info("Advise passed, results:" + m_cookie + "++++++++++++++++");
		    }
		    catch(Exception e) {
			 logger.severe("Advise failed" + e);
		    }
	       }
	       else
		    m_axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);

	       panelMain.Invalidate(true);
	       panelMain.Refresh();

	       // The size is set from the panel explicitly, after the forced refresh, in addition to
	       // Dock Fill.
	       m_axWebBrowser.Width = panelMain.Width;
	       m_axWebBrowser.Height = panelMain.Height;

	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "recreateExplorer");
	       }
	}
	
	/// <summary>
	/// Resets everything tied to one browsing session: the browser, the transient functions, the
	/// last component name, the previous URL and the toolbar. Back must be added before Forward so
	/// that the button positions match BUT_BACK_INDEX and BUT_NEXT_INDEX.
	/// </summary>
	private void prenavigate(bool bFirstTime)
	{
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "prenavigate");
	       }   

	       recreateExplorer();
	       m_transientQueryFunctions.clear();
	       m_lastICName = null;
	       m_prevURL = "";

	       //disable "Back","Next" button
	       toolBarTop.Buttons.Clear();
	       LLToolBarButton btn = new LLToolBarButton();
	       btn.ImageIndex = IconManager.getImageNum("back.gif");
	       btn.ToolTipText = "Back";
	       btn.Tag = BUT_BACK_INDEX;
	       // Both buttons start disabled. axWebBrowser_CommandStateChange enables them when the
	       // browser reports history in that direction.
	       btn.Enabled = false;
	       toolBarTop.Buttons.Add(btn);
    
	       btn = new LLToolBarButton();
	       btn.ImageIndex = IconManager.getImageNum("next.gif");
	       btn.ToolTipText = "Forward";
	       btn.Tag = BUT_NEXT_INDEX;
	       btn.Enabled = false;
	       toolBarTop.Buttons.Add(btn);

	       // clear passes true so that no heartbeat runs for a blank page. navigate passes false,
	       // which starts the timer.
	       if (!bFirstTime) {
		    resetTimer();
	       }

	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "prenavigate");
	       }   
	}
	
	private void toolBarTop_ButtonClick(Object sender, LLToolBarButtonClickEventArgs e)
	{
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "toolBarTop_ButtonClick");
	       }   
		

	       try {
		    Object tag = e.Button.Tag;
		    // Only Int32 tags are acted on. Buttons with any other tag are ignored.
		    if (tag.GetType().Equals(typeof(System.Int32))) {
			 int index = (int)tag;
			 switch (index) {
			      case BUT_BACK_INDEX :
				   m_axWebBrowser.GoBack();
				   break;
			      case BUT_NEXT_INDEX :
				   m_axWebBrowser.GoForward();
				   break;
			 }
		    }
	       }
	       catch (Exception ex) {
		    logger.severe(CLASS_NAME, "toolBarTop_ButtonClick", ex.ToString());
	       }
		   
	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "toolBarTop_ButtonClick");
	       }   
	}

	private void axWebBrowser_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
	{
	       try {
		    if (e.command == CSC_NAVIGATEBACK) {
			 // The button's position in the collection is taken from its Tag constant, which
			 // relies on the order set in prenavigate.
			 toolBarTop.Buttons[BUT_BACK_INDEX].Enabled = e.enable;
		    }
		    else if (e.command == CSC_NAVIGATEFORWARD) {
			 toolBarTop.Buttons[BUT_NEXT_INDEX].Enabled = e.enable;
		    }
	       }
	       catch(Exception ex) {
		    logger.severe(CLASS_NAME, "axWebBrowser_CommandStateChange", ex.ToString());
	       }
	}

	private void axWebBrowser_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
	{
	    try {
			// Maximum is set first so that the clamp below compares against the new range. A
			// negative progress, such as -1, becomes Minimum (0 by default), and a value above the
			// maximum becomes the maximum, so assigning Value does not throw.
			progressBar.Maximum = e.progressMax;
			int progress = e.progress;
			if (progress < progressBar.Minimum) {
			     progress = progressBar.Minimum;
			}
			if (progress > progressBar.Maximum) {
			     progress = progressBar.Maximum;
			}
			progressBar.Value = progress;
	       }
	       catch(Exception ex) {
		    logger.severe(CLASS_NAME, "axWebBrowser_ProgressChange", ex.ToString());
	       }
	}
    	
	private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
	{
	}

	/// <summary>
	/// Splits on '&amp;' and then on the first '=' of each piece, so "a=b=c" gives key "a" and
	/// value "b=c". Pieces without '=' are skipped, and a repeated key keeps its last value because
	/// put replaces it.
	/// </summary>
	private void getParametersFromString(string paramString, HashMap parameters)
	{
	       // find parameter's string
	       // split:
	       string[] vars = paramString.Split('&');
	       foreach (string s in vars) {
		    int index = s.IndexOf('=');
		    if (index != -1) {
			 string key = s.Substring(0, index);
			 string val = s.Substring(index + 1);
			 parameters.put(key, val);
		    }
	       }
	}

	/// <summary>
	/// With no query set, the functions are added to the transient list without duplicates. An
	/// anonymous user with no queries then gets a transient query and continues below. A signed-in
	/// user gets the ad hoc wizard and the method returns. An anonymous user who already has
	/// queries returns with the functions only stored.
	/// </summary>
	private void transferFunctionToView(ArrayList SelFuncs)
	{
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "transferFunctionToView");
	       }   

	       if (m_query == null) {
		    // save to transient
		    Iterator iter = SelFuncs.iterator();
		    while (iter.hasNext()) {
			 SelectedFunction sf = (SelectedFunction)iter.next();
            
			 if (!m_transientQueryFunctions.contains(sf)) {
			      m_transientQueryFunctions.add(sf);
			 }
		    }
            
		    bool bAnonymousUser = m_library.getProjectUser().isAnonymous();
		    // do we need to create new query?
		    if (bAnonymousUser && (m_library.getLibraryModel().getModelBasedQueries().size() == 0)) {
			 // save to transient query
			 m_query = createTransientQuery();
		    }
		    else if (!bAnonymousUser) {
			 // m_query is null here if the wizard was cancelled or no page was loaded, so the next
			 // call takes this branch again.
			 m_query = createAddHocQuery();
			 return;
		    }
		    else {
			 return;
		    }
	       }
	       // find this query in opened InfoView's pages, 
	       // if it is not opened => ask the user if he wants to open query      
	       Object infoView = m_framework.FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
	       ITabPage page = null;
	       if (infoView != null) {
		    InfoViewCtrl info = (InfoViewCtrl)infoView;
		    page = info.FindPage(((DefaultAssetQueryIdentifierWrapper)m_query).getURN(),
			 PageType.MBS_QUERY_PAGE);
	       }
	       if (page == null) {
		    // ask user about opening
		    if (MessageBox.Show(this, "Query named '" + m_query.getDisplayTitle()
			 + "' is not opened in Info View. Do you want to open it?",
			 "Open Query", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
			 == DialogResult.Yes) {
			 InfoViewCtrl info = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
			 page = info.LoadModelBasedQueryInfo(m_query);
		    }
	       }

	       // Functions are filled in only when the page is exactly an MBSQueryInfoTabCtrl. Its
	       // functions tab is then made active.
	       if (page != null && page.GetType().Equals(typeof(MBSQueryInfoTabCtrl))) {
		    MBSQueryInfoTabCtrl tabPage = (MBSQueryInfoTabCtrl)page;
		    tabPage.fillSelectedFunctions(SelFuncs);
		    page.setActiveTab(PageType.MB_QUERY_PAGE_TAB_FUNCTIONS);
	       }

	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "transferFunctionToView");
	       }   
	}
    
	/// <summary>
	/// Builds a query named "Ad-Hoc" with URN "TCS" on the current model and registers it with the
	/// library. It loads the new query into the Info View and returns the wrapper built before
	/// registration, not the wrapper from the Info View page.
	/// </summary>
	private ModelBasedQueryWrapper createTransientQuery() {
	       ModelBasedQuery mb = new ModelBasedQuery();
	       ILibraryDispatcher lib = m_library;
	       LibraryUtils.setTACLibraryParams(lib, mb);
	       mb.setName("Ad-Hoc");
	       mb.setURN("TCS");

	       mb.setReferenceModel(m_model.getDRM());
	       ModelBasedQueryWrapper mbq = (ModelBasedQueryWrapper)LibraryUtils.getAssetQueryWrapper(lib,mb);
	       AssetQueryIdentifier assId = lib.createModelBasedQuery((ModelBasedQuery)((ModelBasedQueryWrapper)mbq).getAssetQuery());

	       InfoViewCtrl info = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
	       info.LoadModelBasedQueryInfo(new AssetQueryIdentifierWrapper(assId,(ILibraryDispatcher)lib));
	       return mbq;        
	}

	/// <summary>
	/// Shows a three-page wizard preloaded with the model and the transient functions. On OK, it
	/// creates the query in the library, stores the returned URN and opens the query in the Info
	/// View. It returns the page's wrapper, or null if the user cancels or no page is loaded.
	/// </summary>
	private ModelBasedQueryWrapper createAddHocQuery() {
	       // show a wizard
	       AssetQueryWizard wizard = new AssetQueryWizard();
	       AbstractWizard aWizard = wizard.getAbstractWizard();
	       MBSQueryMainPage mainpage = new MBSQueryMainPage();
	       QueryNFRsPage nfrpage = new QueryNFRsPage();
	       AttachedFunctionsPage afpage = new AttachedFunctionsPage();

	       aWizard.AddPage(mainpage);
	       aWizard.AddPage(nfrpage);
	       aWizard.AddPage(afpage);

           // init query
	       ModelBasedQuery mb = new ModelBasedQuery();
	       LibraryUtils.setTACLibraryParams(m_library, mb);
	       mb.setReferenceModel(m_model.getDRM());
	       mb.setSelectedFunctions(m_transientQueryFunctions);
   	       AdHocStrategy strategy = new AdHocStrategy(m_library, mb);
	       aWizard.LoadInfo(strategy);
	       aWizard.SetPageActive(0);
	       // show dialog
	       if (wizard.ShowDialog(FrameworkObj.getInstance().GetHandle()) == DialogResult.OK) {
		    AssetQueryIdentifier id = m_library.createModelBasedQuery(mb);
		    mb.setURN(id.getURN());
		    InfoViewCtrl info = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
		    ITabPage page = info.LoadModelBasedQueryInfo(new AssetQueryIdentifierWrapper(id,m_library));
		    if (page != null) {
			 return (ModelBasedQueryWrapper)page.GetInfo();
            }
	       }

	       return null;
	}
    
        /// <summary>
        /// Disposes any running timer before creating a new one, so only one heartbeat timer
        /// exists. Calling this on every navigation pushes the next beat to two minutes after the
        /// latest one. The browser passed as state is not read by HeartBeat.
        /// </summary>
        private void resetTimer() {
	       if (null != m_timer) {
		    m_timer.Dispose();
		    m_timer = null;
	       }

	       m_timer = new System.Threading.Timer(m_heartbeatDelegate, m_axWebBrowser, HEARTBEAT_INTERVAL, HEARTBEAT_INTERVAL);
	}
    
	/// <summary>
	/// Runs on a timer thread, so it uses only static state. It sends a request to the active
	/// library's ServerInfo service with the cookie last captured by DownloadComplete, then closes
	/// the response. Any failure is logged and the next beat tries again.
	/// </summary>
	private static void HeartBeat(Object obj) {
	       if (logger.isLoggable(Level.FINER)) {
		    logger.entering(CLASS_NAME, "HeartBeat");
	       }  

	       try {
		    if (logger.isLoggable(Level.INFO)) {
			 logger.info(CLASS_NAME, "HeartBeat", "!!!START");
		    }
		    ILibraryDispatcher lib = FrameworkObj.getInstance().getActiveLibrary();
		    string host = com.selrorex.VSAddIn.AssetUserAddIn.Core.Utility.getLibraryUrl(((ILibraryConnection)lib).getHost());

		    WebRequest req = System.Net.WebRequest.Create(host + "services/ServerInfo.asmx");
		    req.Headers.Add("Cookie", m_cookieValue + "\r\n");
		    req.GetResponse().Close();

		    if (logger.isLoggable(Level.INFO)) {
			 logger.info(CLASS_NAME, "HeartBeat", "!!!END");
		    }
	       }
	       catch(Exception e) {
		    logger.severe(CLASS_NAME, "HeartBeat", e.ToString());
	       }  

	       if (logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "HeartBeat");
	       }  
	}

	#region DWebBrowserEvents
	/// <summary>
	/// Adapts the managed BeforeNavigate2 event to the BeforeNavigate handler used by the "1.0"
	/// path. Both paths then share one handler.
	/// </summary>
	public void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e) {
	       if (logger.isLoggable(Level.FINER))
		    logger.entering(CLASS_NAME, "DWebBrowserEvents2_BeforeNavigate2Event");
	       BeforeNavigate((string)e.uRL,
		    (int)e.flags ,
		    (string)e.targetFrameName,
		    ref e.postData,
		    (string)e.headers,
		    ref e.cancel);
	       if (logger.isLoggable(Level.FINER))
		    logger.exiting(CLASS_NAME, "DWebBrowserEvents2_BeforeNavigate2Event");
	}

	/// <summary>
	/// Handles two URL actions recognized by ResolverActionFromURL. An asset search link runs a
	/// search for a component, interface and function. An add link sends the matching functions to
	/// a model-based query. Each call restarts the heartbeat and, unless it returns early, records
	/// the url for the next call.
	/// </summary>
	public void BeforeNavigate(string url
			      ,int flags 
			      ,string targetFrameName
			      ,ref object postData
			      ,string headers
			      ,ref bool cancel)
	{
	       if(logger.isLoggable(Level.FINER)) {
		    logger.entering("GRMViewCtrl", "BeforeNavigate");
	       }
	       try	{
		    if(logger.isLoggable(Level.FINER)) {
			 logger.finer("URL='" + url + "'");
		    }
		    if(logger.isLoggable(Level.FINER)) {
			 logger.finer("m_prevURL='" + m_prevURL + "'");
		    }

		    resetTimer();

		    StringBuilder sb = new StringBuilder();
		    if(logger.isLoggable(Level.FINER)) {
			 logger.finer("postData='" + sb + "'");
		    }
        
		    
		    if (ResolverActionFromURL.ResolveActionFromURL(url) == ResolverActionFromURL.Action.AssetSearch) {
			 // The component name is read only if the previous URL contains '/'. The name is taken
			 // from that URL's last segment.
			 int prevIndex = m_prevURL.LastIndexOf('/');
			 if (prevIndex != -1) {
			      // just ic had name
			      string icPath = m_prevURL.Substring(prevIndex + 1);
			      int index = url.LastIndexOf('/');
			      if (index != -1) {
				   // For a segment such as "ic_Order_Entry.sql", the "ic_" prefix is removed to
				   // give "Order_Entry.sql". The text before the first '.' is "Order_Entry", and
				   // underscores become spaces, giving "Order Entry".
				   if (icPath.StartsWith("ic_")) {
					// ic_||.sql =>ic_: 3 symbols, .sql: 4 symbols
					string pathICName = icPath;
					pathICName = pathICName.Substring("ic_".Length);
					pathICName = pathICName.Substring(0, pathICName.IndexOf(".")).Replace('_', ' ');
					m_lastICName = pathICName;
				   }
			      }

			      HashMap parameters = new HashMap();
			      int start = url.IndexOf('?');
			      if (start != -1) {
				   string paramString = url.Substring(start + 1);
				   paramString = HttpUtility.UrlDecode(paramString);
				   getParametersFromString(paramString, parameters);
			      }
			      // A name in the query string takes precedence over the one read from the path.
			      // "icName" is checked first and then "c0". Likewise "i0" is preferred over
			      // "ifname", and "f0" over "fn".
			      string icName = (string)parameters.get(ATT_ICNAME);
			      if (icName != null) {
				   m_lastICName = icName;
			      }
			      else {
				   icName = (string)parameters.get("c0");
				   if (icName != null) {
					m_lastICName = icName;
				   }
			      }

			      string ifName = (string)parameters.get("i0");
			      if (ifName == null) {
				   ifName = (string)parameters.get("ifname");
			      }
			      string fName = (string)parameters.get("f0");
			      if (fName == null) {
				   fName = (string)parameters.get("fn");
			      }
            
			      // A search runs only when some component name is known, either from this URL or
			      // carried over from an earlier navigation.
			      if (m_lastICName != null) {
				   ModelController mc = ModelController.getInstance();

				   ArrayList selFuncs = mc.getFunctions(m_model, m_lastICName, ifName, fName);

				   SearchByICStructure strategy = new SearchByICStructure(
					m_model.getDRM(), selFuncs, m_lastICName, ifName, fName);
				   SearchOperation operation = new SearchOperation(m_library, strategy
					, null, 7);

				   SearchManager sm = SearchManager.getInstance();
				   sm.ExecuteOperation(operation);
			      }
			 }
		    }
		    // The keys "comp", "ifName" and "fn" are matched case-sensitively and any other key is
		    // ignored. With no '?', the method returns before m_prevURL is updated.
		    if (ResolverActionFromURL.ResolveActionFromURL(url) == ResolverActionFromURL.Action.AddICToModelBasedQuery) {
			 if(logger.isLoggable(Level.FINER)) {
			      logger.finer("axWebBrowser_NavigateComplete2() url='" + url + "'");
			 }
			 int start = url.IndexOf('?');
			 if (start == -1) {
			      return;
			 }
			 url = url.Substring(start + 1);
			 url = HttpUtility.UrlDecode(url);
			 if(logger.isLoggable(Level.FINER)) {
			      logger.finer("axWebBrowser_NavigateComplete2() decodedurl='" + url + "'");
			 }
			 string[] vars = url.Split('&');
			 string comp = null;
			 string ifName = null;
			 string fName = null;
			 foreach (string s in vars) {
			      int i = s.IndexOf('=');
			      if (i == -1) {
				   continue;
			      }
			      string attName = s.Substring(0, i);
			      string attVal = s.Substring(i + 1);
			      switch (attName) {
			      case "comp" :
				   comp = attVal;
				   break;
			      case "ifName" :
				   ifName = attVal;
				   break;
			      case "fn" :
				   fName = attVal;
				   break;
			      }
			 }
			 // Without a "comp" value nothing is transferred, even if an interface or function
			 // name was given.
			 if (comp != null) {
			      // mb query view
			      ModelController mc = ModelController.getInstance();
			      ArrayList selFuncs = mc.getFunctions(m_model, comp, ifName, fName);
			      transferFunctionToView(selFuncs);
			 }
            
		    }
		    m_prevURL = url;
	       }
	       catch (Exception e) {
		    logger.severe(CLASS_NAME, "BeforeNavigate", e.ToString());
	       }
	       if(logger.isLoggable(Level.FINER)) {
		    logger.exiting(CLASS_NAME, "BeforeNavigate");
	       }
	}
    
	/// <summary>
	/// The empty DWebBrowserEvents members let this class be advised as a sink. Of these interface
	/// methods, only BeforeNavigate and DownloadComplete act on their events.
	/// </summary>
	public void NavigateComplete(string url) {

	}
         
	public void StatusTextChange(string text) {

	}
       
	public void ProgressChange(int progress
			   ,int progressMax)
	{

	}
   
	/// <summary>
	/// The first call after a browser rebuild only caches the document and ignores a failed cast.
	/// Later calls switch to the current document when it is HTML and copy its cookie into the
	/// static m_cookieValue that HeartBeat sends.
	/// </summary>
	public void DownloadComplete() {
	       if (m_htmlDocument2 == null) {
		    try	{
			 m_htmlDocument2 = (IHTMLDocument2)m_axWebBrowser.Document;
		    }
		    catch {
		    }
	       }
	       else {
		    IHTMLDocument2 currentDoc = m_axWebBrowser.Document as IHTMLDocument2;
		    if (currentDoc != null) {
			 m_htmlDocument2 = currentDoc;
		    }
		    m_cookieValue = m_htmlDocument2.cookie;
	       }
	}
       
        public void CommandStateChange(int command
		      ,bool enable)
	{

	}
       
	public void DownloadBegin() {

	}
       
	public void NewWindow(string url
		     ,int flags
		     ,string targetFrameName
		     ,ref object postData
		     ,string headers
		     ,ref bool processed)
	{

	}
       
	public void TitleChange(string text) {

	}
            
	public void FrameBeforeNavigate(string url
				   ,int flags 
				   ,string targetFrameName
				   ,ref object postData
				   ,string headers
				   ,ref bool cancel)
	{

	}
        
	public void FrameNavigateComplete(string url)
	{

	}
        
	public void FrameNewWindow(string url
			  ,int flags
			  ,string targetFrameName
			  ,ref object postData
			  ,string headers
			  ,ref bool processed)
	{

	}
        
	public void Quit(ref bool Cancel)
	{

	}
        
	public void WindowMove() {

	}
      
	public void WindowResize() {

	}
      
	public void WindowActivate()
	{

	}
      
	public void PropertyChange (string property)
	{

	}

	#endregion
    }
}
