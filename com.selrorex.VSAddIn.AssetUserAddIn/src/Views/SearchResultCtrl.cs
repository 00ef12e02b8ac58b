/*
 * Shows search results in a Visual Studio tool window and supplies helpers that other search views
 * plug into. The constructor subscribes to the SearchManager singleton, and displaySearchResults
 * turns each event's type code into a call to one of the Populate methods. Each Populate method
 * builds a page control and hands it to AddPage. AddPage reuses a docked page that has the same
 * type and ID, or else docks the new one into panelMain; the caption is then rebuilt from the page
 * title. The file also holds a user-role filter, an asset availability rule, a title formatter, a
 * popup cell editor for ListView columns with a validating text box, and shared page, tab and
 * button constants.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;

using LogidexPackageLib;

using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
  /// <summary>
  /// Summary description for SearchResultCtrl.
  /// </summary>
  public class SearchResultCtrl : System.Windows.Forms.UserControl	, IView, IToolWindow
	{
    public const string COPYRIGHT        = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
    /// <summary>
    /// GUID and ID are the same constant taken from FrameworkObj.
    /// </summary>
    public const string GUID = FrameworkObj.constSearchResultCtrlGuid, ID = GUID;
    private static string CLASS_NAME = "SearchResultCtrl";
    private static Logger logger = Logger.getLogger(CLASS_NAME);
    private System.Windows.Forms.Panel panelMain;
		private System.ComponentModel.Container components = null;
    /// <summary>
    /// Starts as the FrameworkObj singleton, and SetFramework may replace it later; the Populate
    /// methods pass it into each new page.
    /// </summary>
    private FrameworkObj m_framework;
		/// <summary>
		/// Cached window frame, filled lazily by getVsWindowFrame; it stays null until a lookup
		/// succeeds.
		/// </summary>
		private IVsWindowFrame m_windowFrame;

		/// <summary>
		/// InitializeComponent must run before clear(), because clear() adds the empty result page
		/// into panelMain. clear() also sets the caption through the frame lookup.
		/// </summary>
		public SearchResultCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

      this.m_framework = FrameworkObj.getInstance();

      // From here on, every SearchMsg raised by the singleton reaches displaySearchResults on this
      // instance.
      SearchManager searcher = SearchManager.getInstance();
      searcher.SearchMsg += new SearchManager.SearchEventHandler(displaySearchResults);
      com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig.KeyConfigManager.GetInstance().registerControl(this);
      this.clear();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
      base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.panelMain = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // panelMain
      // 
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new System.Drawing.Size(552, 272);
      this.panelMain.TabIndex = 4;
      // 
      // SearchResultCtrl
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.panelMain});
      this.Name = "SearchResultCtrl";
      this.Size = new System.Drawing.Size(552, 272);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Looks up the frame by a fixed GUID string and caches it. A null result is not cached, so
    /// each later call tries the lookup again.
    /// </summary>
    private IVsWindowFrame getVsWindowFrame()
    {
      if(m_windowFrame == null)
        m_windowFrame = m_framework.FindToolWindowFrame("{D7370093-1670-4032-B49E-462CE4A38C75}");
      return m_windowFrame;
    }

    /// <summary>
    /// Without a frame the caption is dropped and only an INFO log line is written.
    /// </summary>
    public void setCaption(String caption)
    {
      IVsWindowFrame winFrame = getVsWindowFrame();
      if(winFrame != null)
        winFrame.SetProperty((int)__VSFPROPID.VSFPROPID_Caption, caption);
      else if(logger.isLoggable(Level.INFO))
        logger.info("unable to set caption: window object is null");
    }

    /// <summary>
    /// Returns an empty string when there is no frame or when the frame reports a null caption.
    /// </summary>
    public String getCaption()
    {
      IVsWindowFrame winFrame = getVsWindowFrame();
      String caption = "";
      if(winFrame != null)
      {
        Object objectCaption = null;
        winFrame.GetProperty((int)__VSFPROPID.VSFPROPID_Caption, out objectCaption);
        if(objectCaption != null)
          caption = objectCaption.ToString();
      }
      else if(logger.isLoggable(Level.INFO))
        logger.info("unable to get caption: window object is null");
      return caption;
    }
    
    /// <summary>
    /// Shows or hides the hosting frame rather than this control itself; without a frame it only
    /// logs.
    /// </summary>
    public void setVisible(Boolean bVisible)
    {
      IVsWindowFrame winFrame = getVsWindowFrame();
      if(winFrame != null)
      {
        if(bVisible)
          winFrame.Show();
        else
          winFrame.Hide();
      }
      else if(logger.isLoggable(Level.INFO))
        logger.info("unable to set visibility: window object is null");		
    }

    /// <summary>
    /// Always returns null, so this view offers no selection to callers.
    /// </summary>
    public Object getSelectedObject()
    { return null; }

    public void SetFramework(FrameworkObj framework)
    {
      this.m_framework = framework;
    }

    public void refreshPageHeader(IViewPage page)
    { }


    /// <summary>
    /// Loads an empty SearchResult (null plus an empty java.util.ArrayList) through
    /// PopulateAssetSearchResult. That reuses the existing asset-result page if one is docked. The
    /// bare caption then overwrites the title suffix that call added, and the search-button history
    /// is cleared.
    /// </summary>
    public void clear()
    {
      SearchResult defSearchResult = new SearchResult(null, new java.util.ArrayList());
      PopulateAssetSearchResult(defSearchResult);

      this.setCaption(ViewMessages.GetString("SEARCH_VIEW.CAPTION"));
      SearchButtonActions.clearHistory();
    }
    
    public void SavePage(IViewPage page)
    { }
      
    public void ActivatePage(IViewPage page)
    { }

    public void RemovePage(IViewPage page)
    { }

    /// <summary>
    /// Type codes map as 1 asset search, 2 query list, 3 query run, 4 MBS query run, 5 asset by IC;
    /// any other code is ignored. A wrong Source type throws InvalidCastException, which is logged
    /// as severe and swallowed, like any other exception, so it never reaches the code raising the
    /// event.
    /// </summary>
    private void displaySearchResults(Object Sender, SearchManager.SearchEventArgs args)
    { 
      try
      {
        if(args.Type == 1)
          this.PopulateAssetSearchResult((SearchResult)args.Source);
        else if(args.Type == 2)
          this.PopulateQuerySearchRes((Object[])args.Source);
        else if(args.Type == 3)
          this.PopulateQueryRunRes((QuerySearchResult)args.Source);
        else if(args.Type == 4)
          this.PopulateMBSQueryRunRes((QuerySearchResult)args.Source);
        else if(args.Type == 5)
          this.PopulateAssetByICSearchRes((SearchResult)args.Source);
      }catch (Exception e)
      { logger.severe("displaySearchResults" + e.ToString()); }
    }
    
    /// <summary>
    /// Linear scan over panelMain's children, each cast to IViewPage, so only IViewPage controls
    /// may be added there. It returns the first index whose type and ID both match, or -1. Example:
    /// pages of type 10 and 11, both with ID "": FindPage("", 11) returns 1.
    /// </summary>
    private int FindPage(String pageId, int pageType)
    {
      int foundIndex = -1;
      for(int i=0, n=this.panelMain.Controls.Count;i<n;i++)
      {
        IViewPage pag = (IViewPage)this.panelMain.Controls[i];
        if(pag.getPageType() == pageType &&  pag.getID().Equals(pageId) )
        {
          foundIndex = i;
          break;
        } 
      }
      return foundIndex;
    }

    /// <summary>
    /// When a match exists, the pageControl argument is discarded and only the existing page is
    /// reloaded and raised. Because all pages Dock Fill in the same panel, BringToFront decides
    /// which page is visible.
    /// </summary>
    private IViewPage AddPage(UserControl pageControl, object info, int pageType, String pageId)
    {
      int pageIndex = this.FindPage(pageId, pageType);
      IViewPage returnPage = null;
      if(pageIndex != -1)   //if the page with the same ID exits then add the node to that page
      {
        Control pageC = this.panelMain.Controls[pageIndex];
        returnPage = (IViewPage)pageC;
        returnPage.LoadInfo(info);
        pageC.BringToFront();
      }else{
        returnPage = (IViewPage)pageControl;
        this.SuspendLayout();
        pageControl.Dock = DockStyle.Fill;
        this.panelMain.Controls.Add(pageControl);
        this.ResumeLayout(false);

        // setView runs before LoadInfo, so the page already knows its view when it loads the data.
        returnPage.setView(this);
        returnPage.LoadInfo(info);        
        pageControl.BringToFront();
      }
      return returnPage;
    }

    #region Populate View Methods
    /// <summary>
    /// Every caller passes ID "", so there is at most one page per type. The new page built here is
    /// only used the first time; later calls reload the docked one.
    /// </summary>
    public void PopulateAssetSearchResult(SearchResult searchResult)
    {
      SearchResultAssetPage assetPage = new SearchResultAssetPage(m_framework);
      IViewPage page = this.AddPage(assetPage, searchResult, ViewsConsts.CONST_ASSET_SEARCH_RES_PAGE, "");
      this.setCaption(ViewMessages.GetString("SEARCH_VIEW.CAPTION") + page.getTitle());
    }
   
    private void PopulateQueryRunRes(QuerySearchResult searchResult)
    {
      SearchQueryResultPage queryPage = new SearchQueryResultPage(m_framework);
      IViewPage page = this.AddPage(queryPage, searchResult, ViewsConsts.CONST_QUERY_RES_PAGE, "");
      this.setCaption(ViewMessages.GetString("SEARCH_VIEW.CAPTION") + page.getTitle());
    }

    private void PopulateMBSQueryRunRes(QuerySearchResult searchResult)
    {
      SearchMBSQueryResultPage queryPage = new SearchMBSQueryResultPage(m_framework);
      IViewPage page = this.AddPage(queryPage, searchResult, ViewsConsts.CONST_MBS_QUERY_RES_PAGE, "");
      this.setCaption(ViewMessages.GetString("SEARCH_VIEW.CAPTION") + page.getTitle());
    }

    private void PopulateAssetByICSearchRes(SearchResult searchResult)
    {
      SearchAssetByICResultPage queryPage = new SearchAssetByICResultPage(m_framework);
      IViewPage page = this.AddPage(queryPage, searchResult, ViewsConsts.CONST_ASSET_BY_IC_PAGE, "");
      this.setCaption(ViewMessages.GetString("SEARCH_VIEW.CAPTION") + page.getTitle());
    }

    private void PopulateQuerySearchRes(Object[] ResTacs)
    { 
    }

    #endregion Populate View Methods
	}


  internal class SearchResultFilter : IFilter
  {
    /// <summary>
    /// Answers only for AssetQueryResultAsset objects with name "user" and one of three literal
    /// values. Two values compare the active library's primary user role, which needs the library
    /// to implement ILibraryConnection or the cast throws. The third compares the project user's
    /// account name with a fixed literal. Every other input returns false.
    /// </summary>
    bool IFilter.testAttribute(Object obj, String name, String _val) 
    {
      if(obj is AssetQueryResultAsset)
      {
        FrameworkObj framework = FrameworkObj.getInstance();
        ILibraryDispatcher activeLibrary = framework.getActiveLibrary();
        if(name.Equals("user") && _val.Equals("ACE"))
          return (((ILibraryConnection)activeLibrary).getPrimaryUserRole().Equals(ProjectUser.CATALOGER));
        else if(name.Equals("user") && _val.Equals("AU"))
          return (((ILibraryConnection)activeLibrary).getPrimaryUserRole().Equals(ProjectUser.DEVELOPMENTUSER));
        else if(name.Equals("user") && _val.Equals("AV"))
          return (activeLibrary.getProjectUser().getAccountName().Equals("anonymous"));
      }
      return false;
    } 

  }

  internal class SearchResultAvailabilityRule : IAvailabilityRule
  {
    /// <summary>
    /// Applies only to the "NotLocked" name on an AssetQueryResultAsset. The asset ID comes from
    /// the object itself, or, when that is null, from a library-model lookup by URN. With no ID
    /// found the result is false; otherwise it is true for any catalog status except 2.
    /// </summary>
    bool IAvailabilityRule.testAttribute(Object obj, String name, String _val)
    {
      if( name.Equals("NotLocked") &&
          obj is AssetQueryResultAsset)
      {
        AssetQueryResultAsset selAsset = (AssetQueryResultAsset)obj;
        FrameworkObj framework = FrameworkObj.getInstance();
        ILibraryDispatcher activeLibrary = framework.getActiveLibrary();
        String assetId = selAsset.getId();

        //If id is null, try using the URN
        //
        if(assetId == null)
        {
          DisplayAsset tmp = activeLibrary.getLibraryModel().findDisplayAssetByURN(selAsset.getURN());
          if(tmp != null)
            assetId = tmp.getAssetId();
        }
    
        if(assetId != null)
        {
          int assetStatus = activeLibrary.getCatalog().getAssetStatus(assetId);
          return (assetStatus != 2);
        }
      }
      return false;
    }

    /// <summary>
    /// Claims only the "DisplayAssetWrapper" name on AssetQueryResultAsset objects; testAttribute
    /// checks "NotLocked" separately.
    /// </summary>
    bool IAvailabilityRule.canApply(Object obj, String _name, String _value)
    {
      if(_name.Equals("DisplayAssetWrapper") && obj is AssetQueryResultAsset)
        return true;
      return false;
    }
    

  }

  public class SearchResultLabelProvider
  {
    private SearchResultLabelProvider() {}

    /// <summary>
    /// Picks singular or plural by count: (Asset, Assets, 3) gives "3 Assets Found", 1 gives "1
    /// Asset Found", and 0 gives "No Assets Found". A negative count matches no branch and returns
    /// "".
    /// </summary>
    public static String getTitle(String name, String names, int count)
    { 
      String title = "";
      if(count > 1)
        title = String.Format("{0} {1} Found", count, names);
      else if(count == 0)
        title = String.Format("No {0} Found", names);
      else if(count == 1)
        title = String.Format("{0} {1} Found", count, name);
      return title;
    }
  }

  /// <summary>
  /// Summary description for TextCellEditor.
  /// </summary>
  public class TextCellEditor : System.Windows.Forms.Form
  {
    private static string CLASS_NAME = "TextCellEditor";
    private static Logger logger = Logger.getLogger(CLASS_NAME);
    
    #region Data members

    #region Enums
    /// <summary>
    /// Chars rejects any text containing a digit, Digits accepts only text Convert.ToInt32 can
    /// parse, and All accepts anything; ValTextBox.IsValid applies this.
    /// </summary>
    public enum InputType { Chars, Digits, All}
    #endregion

    #region Sub Controls/Sub Forms
    private ValTextBox textBox1;
    private System.Windows.Forms.ListView listView;
    private System.Windows.Forms.ColumnHeader column;
    private System.ComponentModel.Container components = null;
    #endregion


    #region Working variables
    /// <summary>
    /// Kept equal to textBox1's own setting by the ValidInputType setter.
    /// </summary>
    private InputType inputType = InputType.All;
    private ICellEditorValidator validator;
    /// <summary>
    /// Original text given through TextToEdit, put back when the validator rejects an edit.
    /// </summary>
    private string textToEdit;
    /// <summary>
    /// Last mouse position in listView client coordinates, updated by MouseMove; the double-click
    /// handler hit-tests with it.
    /// </summary>
    private int X,Y;
    #endregion
    #endregion

    #region Events & Delegates
    public delegate void CellEditorHandler();
    /// <summary>
    /// Private backing events, reached only through the locked add/remove accessors further down.
    /// </summary>
    private event CellEditorHandler beforeEditStarted;
    private event CellEditorHandler afterEditFinished;
    #endregion

    public InputType ValidInputType
    {
      get { return inputType; }
      set 
      { 
        inputType = value;
        textBox1.ValidInputType = inputType;
      } 
    }

    /// <summary>
    /// Borderless, top-most popup form placed over one ListView cell. init must be called before
    /// use, because listView stays null until then. The constructor does a Show and Hide while
    /// minimized, which creates the form's window before its first real popup, and then restores
    /// the Normal state.
    /// </summary>
    public TextCellEditor()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      this.FormBorderStyle = FormBorderStyle.None;
      this.MaximumSize = new Size(0,0);
      this.MinimumSize = new Size(0,0);
            this.WindowState = FormWindowState.Minimized;
      this.Show();
      this.Hide();
            this.WindowState = FormWindowState.Normal;
      this.ShowInTaskbar = false;
      this.TopMost = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.ControlBox = false;
      this.AutoScale = false;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.textBox1 = new TextCellEditor.ValTextBox();
      this.SuspendLayout();
      // 
      // textBox1
      // 
      this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.textBox1.Location = new System.Drawing.Point(2, 1);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(288, 13);
      this.textBox1.TabIndex = 0;
      this.textBox1.Text = "textBox1";
      this.textBox1.ValidInputType = TextCellEditor.InputType.All;
      // 
      // TextCellEditor
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.Window;
      this.ClientSize = new System.Drawing.Size(292, 20);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.textBox1});
      this.DockPadding.Bottom = 1;
      this.DockPadding.Left = 2;
      this.DockPadding.Right = 2;
      this.DockPadding.Top = 1;
      this.Name = "TextCellEditor";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.ResumeLayout(false);

    }
    #endregion

    #region Private Methods

    /// <summary>
    /// The double-click handler is detached while the editor is open, so a second double-click
    /// cannot move it. Deactivate is attached only after Show.
    /// </summary>
    private void PopupEditor()
    {
      this.listView.DoubleClick -= new System.EventHandler(this.listView_DoubleClick);
      this.Show();
      this.Deactivate += new EventHandler(this.TextCellEditor_Deactivate);
    }

    /// <summary>
    /// Removing and then adding the double-click handler leaves exactly one subscription, even when
    /// HideEditor runs twice in a row (for example, Enter followed by Deactivate or OnLeave).
    /// </summary>
    private void HideEditor()
    {
      this.Deactivate -= new EventHandler(this.TextCellEditor_Deactivate);
      this.Hide();
      this.listView.DoubleClick -= new System.EventHandler(this.listView_DoubleClick);
      this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Attaches the ListView and key handlers; the textbox KeyPress handler gives Enter and Escape
    /// their meaning.
    /// </summary>
    public void init(ListView view, ColumnHeader col)
    {
      this.listView = view;
      this.column = col;
      this.listView.DoubleClick +=new System.EventHandler(this.listView_DoubleClick);
      listView.MouseMove +=new MouseEventHandler(listView_MouseMove);
      this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
    }

    # region Events outside observation
    private void listView_MouseMove(Object sender, MouseEventArgs e)
    {
      this.X = e.X;
      this.Y = e.Y;
    }

    /// <summary>
    /// Hit-tests the last mouse position and ignores unselected items. The column's left edge is
    /// the sum of the widths of the columns before it in Columns order. Example: widths 100 and 80
    /// before the target give x=180, and the editor opens only when the mouse X is past 180.
    /// </summary>
    private void listView_DoubleClick(object sender, System.EventArgs e)
    {
      if(logger.isLoggable(Level.FINER))
        logger.finer("listView_DoubleClick");
      ListViewItem selItem = listView.GetItemAt(X,Y);
      if(selItem == null || !selItem.Selected) return;
      IEnumerator myEnumerator = listView.Columns.GetEnumerator();
      int x=0;
      while(myEnumerator.MoveNext())
      {
        ColumnHeader curCol = (ColumnHeader)myEnumerator.Current;
        if(curCol.Equals(this.column))
          break;
        x+=curCol.Width;
      }

      if( selItem!= null && x<X)
      {
        // Converts the cell's top-left to screen coordinates, because the form is a top-level
        // window.
        Point p = this.listView.PointToScreen(new Point(x,selItem.Bounds.Y));
       
          this.Size = new Size(column.Width, selItem.Bounds.Height+1);
        if(logger.isLoggable(Level.FINEST))
          logger.finest("inside");
        // Tag carries the clicked item, and BeforeEditStarted fires before the form is positioned
        // and shown, so handlers can read Tag and set TextToEdit.
        this.Tag = selItem;
        if(beforeEditStarted!=null)
          beforeEditStarted();
        this.Left = p.X;
        // One pixel up, matching the extra pixel of height added above.
        this.Top = p.Y-1;
        this.PopupEditor();
        textBox1.Focus();
      }
    }

    /// <summary>
    /// The (byte) casts compare the key char with Keys values 27 and 13, the Escape and Enter
    /// characters. Escape hides without validating; Enter validates and then hides.
    /// </summary>
    private void textBox_KeyPress(Object sender, KeyPressEventArgs e)
    {
      if((byte)e.KeyChar == (byte)Keys.Escape)
        this.HideEditor();
      if((byte)e.KeyChar == (byte)Keys.Enter )
      {
        this.validate();
        this.HideEditor();
      }
    }

    /// <summary>
    /// With no validator, or with one that accepts the text, AfterEditFinished fires. Otherwise the
    /// original text is restored and the validator's message is shown. The caller hides the editor
    /// in either case.
    /// </summary>
    private void validate()
    { 
      if(validator==null || (validator!=null && validator.valid(this.textBox1.Text))){
        
        if(afterEditFinished!=null)
          afterEditFinished();
      }
      else if(!validator.valid(this.textBox1.Text)) 
      {
        this.textBox1.Text = textToEdit;
        MessageBox.Show(validator.GetErrorMsg());
      }
    }

    #endregion

    #region events of editor
    /// <summary>
    /// Leaving hides the editor without validating.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
      HideEditor();
    }
    /// <summary>
    /// Paints the window color and a 2-pixel WindowText border at the form's outer edges.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs pea)
    {
      base.OnPaintBackground (pea);

      Graphics g= pea.Graphics;
      g.PageUnit = GraphicsUnit.Pixel;
      g.FillRectangle(new SolidBrush(SystemColors.Window),0 ,0, this.Width, this.Height);

      g.DrawRectangle(new Pen(SystemColors.WindowText, 2),0,0,this.Width,this.Height);
    }

    /// <summary>
    /// Activating another window commits the edit the same way Enter does: validate, then hide.
    /// </summary>
    private void TextCellEditor_Deactivate(object sender, System.EventArgs e)
    {
      this.validate();
      this.HideEditor();
    }
    #endregion


    #endregion

    #region Properties

    public ColumnHeader Column
    {
      get{ return column; }
    }

    public ListView ListView
    {
      get{ return listView; }
    }

    public ICellEditorValidator CellValidator
    {
      set{validator = value;}
      get{return validator;}
    }

    /// <summary>
    /// Asymmetric on purpose: set stores the original for restoring, while get returns whatever the
    /// textbox holds now.
    /// </summary>
    public String TextToEdit
    {
      set{ this.textToEdit = value; this.textBox1.Text = textToEdit;}
      get{ return this.textBox1.Text;}
    }

    #endregion 

    #region Events
    /// <summary>
    /// Subscription changes lock on this instance.
    /// </summary>
    public event CellEditorHandler BeforeEditStarted
    { 
      add
      {
        lock(this)
        {
          this.beforeEditStarted +=value;
        }
      }
      remove
      { 
        lock(this)
        {
          this.beforeEditStarted -=value;
        }
      }
    }

    public event CellEditorHandler AfterEditFinished
    {
      add
      {
        lock(this)
        {
          this.afterEditFinished +=value;
        }
      }
      remove
      {
        lock(this)
        {
          this.afterEditFinished -=value;
        }
      }
    }
    #endregion

    /// <summary>
    /// Screens every way text can enter the box. Each check builds the candidate text as the text
    /// before the selection, plus the inserted text, plus the text after the selection, and passes
    /// it to IsValid. Example: "12345" with selection start 1 and length 2, pasting "9", gives
    /// "1945".
    /// </summary>
    public class ValTextBox : TextBox
    {
      #region data variables

      private InputType inputType = InputType.All;
      #endregion

      #region Properties
      public InputType ValidInputType
      {
        get { return inputType; }
        set
        {inputType = value;}
      }
      #endregion

      //Reject invalid paste
      protected override bool ProcessDialogKey(Keys keyData)
      {
        // Returning true marks Ctrl+V or Shift+Insert as handled, so a paste whose result fails
        // IsValid goes no further. Clipboard data that is not text concatenates as an empty
        // string.
        if (keyData == (Keys.V|Keys.Control) || keyData == (Keys.Insert|Keys.Shift))
        {
          IDataObject da = Clipboard.GetDataObject();

          string s = this.Text.Substring(0, this.SelectionStart) + 
            (string)da.GetData(DataFormats.Text) + 
            this.Text.Substring(this.SelectionStart + this.SelectionLength);
          if (! IsValid(s))
            return true;
        }

        return base.ProcessDialogKey(keyData);
      }

      //Reject invalid paste
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
        // Same paste check at command-key level, so the shortcut is caught whichever key path
        // delivers it.
        if (keyData == (Keys.V|Keys.Control) || keyData == (Keys.Insert|Keys.Shift))
        {
          IDataObject da = Clipboard.GetDataObject();
          string s = this.Text.Substring(0, this.SelectionStart) + 
            (string)da.GetData(DataFormats.Text) + 
            this.Text.Substring(this.SelectionStart + this.SelectionLength);

          if ( !IsValid(s))
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
      }

      //Called if any key is pressed in this textbox.
      //Checks wether the pressed key is Ctrl+V and if so
      //checks the validity of the clipboard-text
      protected override void OnKeyPress(KeyPressEventArgs e)
      {
        // A space is always rejected, whatever the InputType. Char 22 is a control character, so
        // after the paste check it skips the typed-character check.
        char ch = e.KeyChar;
        //if key is ctrl+v, determine the new text.
        if (e.KeyChar == (char)22)
        {
          IDataObject da = Clipboard.GetDataObject();

          string s = this.Text.Substring(0, this.SelectionStart) + 
            (string)da.GetData(DataFormats.Text) + 
            this.Text.Substring(this.SelectionStart + this.SelectionLength);
          if ( !IsValid(s))
            e.Handled = true;
        }
        if (! char.IsControl(ch))
        {
          if (ch.ToString() == " ")
          {
            e.Handled = true;
            return;
          }
          string s = this.Text.Substring(0, this.SelectionStart) + 
            ch.ToString() +	this.Text.Substring(this.SelectionStart + this.SelectionLength);

          if (! IsValid(s))
            e.Handled = true;
        }

        base.OnKeyPress (e);
      }

      //Called if something is (almost) directly send to the control. We need to 
      //disable the pasting of illicit values in this control.
      //For that purpose see if the Msg is Pasting: if yes, check the clipborad
      protected override void DefWndProc(ref Message m)
      {
        // A message with number 770 is checked against the clipboard text; returning early without
        // calling base drops the message.
        int msg = m.Msg;
        if (msg == (int)770)
        {
          IDataObject da = Clipboard.GetDataObject();
          String s = this.Text.Substring(0, this.SelectionStart) + 
            (String)da.GetData(DataFormats.Text) + 
            this.Text.Substring(this.SelectionStart + this.SelectionLength);
          if (! (IsValid(s)))
            return;
        }
        base.DefWndProc(ref m);
      }

      //decides the current value is valid according to an InputType
      public bool IsValid(String message)
      {
        // Digits parses the whole text, so "-5" passes but "" (FormatException) and "99999999999"
        // (OverflowException) are rejected. An unknown enum value returns false.
        switch (inputType)
        {
          case InputType.Chars :
            for(int i=0;i<=9;i++)
            {
              if(message.IndexOf(Convert.ToString(i))>-1)
                return false;
            }
            return true;
          case InputType.Digits :
            try
            {
              Convert.ToInt32(message);
              return true;
            }
            catch
            { return false;}
          case InputType.All :
            return true;
          default :
            return false;
        }
      }
    }
  }

	/// <summary>
  /// Summary description for ViewsConsts.
  /// </summary>
  public class ViewsConsts
  {
    /// <summary>
    /// Page type codes 1 to 4 and 10 to 14 identify pages. The 10-to-14 codes are the result-page
    /// types AddPage and FindPage match on.
    /// </summary>
    public const string COPYRIGHT                             = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
    public const int CONST_ASSET_PAGE                         = 1; 
    public const int CONST_ASSET_QUERY_PAGE                   = 2;
    public const int CONST_MBS_QUERY_PAGE                     = 3;
    public const int CONST_INFO_PAGE                          = 4;

    /// <summary>
    /// Zero-based tab indexes within the asset page.
    /// </summary>
    public const int CONST_ASSET_PAGE_TAB_OVERVIEW            = 0;
    public const int CONST_ASSET_PAGE_TAB_RELATED_ASSETS      = 1;
    public const int CONST_ASSET_PAGE_TAB_FUNCTIONS           = 2;
    public const int CONST_ASSET_PAGE_TAB_CLASSIFIERS         = 3;

    /// <summary>
    /// Zero-based tab indexes within the query page.
    /// </summary>
    public const int CONST_QUERY_PAGE_TAB_GENERAL             = 0;
    public const int CONST_QUERY_PAGE_TAB_CLASSIFIERS         = 1;
    public const int CONST_QUERY_PAGE_TAB_ATTACHED_ASSETS     = 2;

    /// <summary>
    /// Zero-based tab indexes within the MBS query page.
    /// </summary>
    public const int CONST_MB_QUERY_PAGE_TAB_GENERAL          = 0;
    public const int CONST_MB_QUERY_PAGE_TAB_CLASSIFIERS      = 1;
    public const int CONST_MB_QUERY_PAGE_TAB_FUNCTIONS        = 2;
    public const int CONST_MB_QUERY_PAGE_TAB_ATTACHED_ASSETS  = 3;

    public const int CONST_ASSET_SEARCH_RES_PAGE              = 10;
    public const int CONST_QUERY_RES_PAGE                     = 11;
    public const int CONST_MBS_QUERY_RES_PAGE                 = 12;
    public const int CONST_BY_QUERY_RES_PAGE                  = 13;
    public const int CONST_ASSET_BY_IC_PAGE                   = 14;

    /// <summary>
    /// Indexes of the search view's buttons.
    /// </summary>
    public const int BUT_CLEAR_INDEX                          = 0;
    public const int BUT_SEARCH_INDEX                         = 1;
    public const int BUT_RECENT_SEARCH_INDEX                  = 2;
    public const int BUT_ADHOC_INDEX                          = 3;
    
    private ViewsConsts() { }
  }
}
