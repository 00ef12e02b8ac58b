/*
 * Hosts a sequence of wizard pages inside a user control that must sit directly on a Form, because
 * the parent is cast to Form to set its accept and cancel buttons and to close it. Pages are added
 * to an ArrayList and to the central panel. When the control loads, the first page is activated:
 * SetPageActive shows that page, hides the rest, calls its OnActivate and recomputes the buttons
 * from IsValid and CanFinish. Next and Finish go ahead only when the current page's OnSave returns
 * true, while Back saves and moves regardless. Finish then calls OnFinish and closes the form with
 * the stored dialog result, and Cancel closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.common.logging;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
  /// <summary>
  /// Summary description for AbstractWizard.
  /// </summary>
  public class AbstractWizard : System.Windows.Forms.UserControl, IWizard
  {
    /*
      * Constants specific to this class.
	 */
    public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

	#region Class private data members.
    /// <summary>
    /// Set by LoadInfo and passed to every page present at that moment; pages added afterwards do
    /// not receive it.
    /// </summary>
    private object		  infoObject		   = null;
	private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button butHelp;
    private System.Windows.Forms.Button butBack;
    private System.Windows.Forms.Button butFinish;
    private System.Windows.Forms.Button butCancel;
	private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.Button butNext;
    private System.Windows.Forms.Label wizardSubCaption;
    private System.Windows.Forms.Label wizardCaption;
	private System.ComponentModel.Container components		 = null;
	/// <summary>
	/// Pages in display order; each entry must implement IWizardPage and also be a Control, since
	/// the code makes both casts.
	/// </summary>
	private ArrayList			pages				   = null;
	/// <summary>
	/// Index of the shown page; it stays -1 until SetPageActive first runs, which happens on Load
	/// only if at least one page was added.
	/// </summary>
	private int					curPage				   = -1;
    /// <summary>
    /// Result given to the parent form when Finish succeeds; OK unless setDialogResult changed it.
    /// </summary>
    private System.Windows.Forms.DialogResult result;
    private FrameworkObj framework;
    
    /// <summary>
    /// Per-wizard key/value store used through addProperty and getProperty.
    /// </summary>
    private Hashtable htProperties = new Hashtable();
    #endregion Class private data members.

	public AbstractWizard()
	{
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      pages = new ArrayList();
      result = System.Windows.Forms.DialogResult.OK;
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}

      base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
      this.panelTop = new System.Windows.Forms.Panel();
      this.wizardSubCaption = new System.Windows.Forms.Label();
      this.wizardCaption = new System.Windows.Forms.Label();
      this.panelBottom = new System.Windows.Forms.Panel();
      this.butHelp = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.butBack = new System.Windows.Forms.Button();
      this.butFinish = new System.Windows.Forms.Button();
      this.butNext = new System.Windows.Forms.Button();
      this.panelMain = new System.Windows.Forms.Panel();
      this.panelTop.SuspendLayout();
      this.panelBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                            this.wizardSubCaption,
                                                                            this.wizardCaption});
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(464, 56);
      this.panelTop.TabIndex = 33;
      this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTop_Paint);
      // 
      // wizardSubCaption
      // 
      this.wizardSubCaption.BackColor = System.Drawing.Color.Transparent;
      this.wizardSubCaption.Location = new System.Drawing.Point(24, 16);
      this.wizardSubCaption.Name = "wizardSubCaption";
      this.wizardSubCaption.Size = new System.Drawing.Size(384, 32);
      this.wizardSubCaption.TabIndex = 35;
      this.wizardSubCaption.Text = "This wizard creates New Query with the properties you specify.";
      // 
      // wizardCaption
      // 
      this.wizardCaption.BackColor = System.Drawing.Color.Transparent;
      this.wizardCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.wizardCaption.Location = new System.Drawing.Point(8, 0);
      this.wizardCaption.Name = "wizardCaption";
      this.wizardCaption.Size = new System.Drawing.Size(384, 28);
      this.wizardCaption.TabIndex = 34;
      this.wizardCaption.Text = "Welcome to the New Query Wizard";
      // 
      // panelBottom
      // 
      this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                              this.butHelp,
                                                                              this.butCancel,
                                                                              this.butBack,
                                                                              this.butFinish,
                                                                              this.butNext});
      this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelBottom.Location = new System.Drawing.Point(0, 400);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(464, 40);
      this.panelBottom.TabIndex = 42;
      this.panelBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBottom_Paint);
      // 
      // butHelp
      // 
      this.butHelp.Location = new System.Drawing.Point(8, 8);
      this.butHelp.Name = "butHelp";
      this.butHelp.Size = new System.Drawing.Size(84, 25);
      this.butHelp.TabIndex = 101;
      this.butHelp.Text = "&Help";
      // 
      // butCancel
      // 
      this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.butCancel.Location = new System.Drawing.Point(368, 8);
      this.butCancel.Name = "butCancel";
      this.butCancel.Size = new System.Drawing.Size(84, 25);
      this.butCancel.TabIndex = 105;
      this.butCancel.Text = "Cancel";
      this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
      // 
      // butBack
      // 
      this.butBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.butBack.Location = new System.Drawing.Point(104, 8);
      this.butBack.Name = "butBack";
      this.butBack.Size = new System.Drawing.Size(84, 25);
      this.butBack.TabIndex = 102;
      this.butBack.Text = "< Back";
      this.butBack.Click += new System.EventHandler(this.butBack_Click);
      // 
      // butFinish
      // 
      this.butFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.butFinish.Location = new System.Drawing.Point(280, 8);
      this.butFinish.Name = "butFinish";
      this.butFinish.Size = new System.Drawing.Size(85, 25);
      this.butFinish.TabIndex = 104;
      this.butFinish.Text = "Finish";
      this.butFinish.Click += new System.EventHandler(this.butFinish_Click);
      // 
      // butNext
      // 
      this.butNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.butNext.Location = new System.Drawing.Point(192, 8);
      this.butNext.Name = "butNext";
      this.butNext.Size = new System.Drawing.Size(84, 25);
      this.butNext.TabIndex = 103;
      this.butNext.Text = "Next >";
      this.butNext.Click += new System.EventHandler(this.butNext_Click);
      // 
      // panelMain
      // 
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(0, 56);
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new System.Drawing.Size(464, 344);
      this.panelMain.TabIndex = 41;
      // 
      // AbstractWizard
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.panelMain,
                                                                  this.panelBottom,
                                                                  this.panelTop});
      this.Name = "AbstractWizard";
      this.Size = new System.Drawing.Size(464, 440);
      this.Load += new System.EventHandler(this.AbstractWizard_Load);
      this.panelTop.ResumeLayout(false);
      this.panelBottom.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    #region Implementation of IWizard
    /// <summary>
    /// Does what the Next button does: the current page's OnSave must return true before the next
    /// page is activated, and on the last page nothing happens.
    /// </summary>
    public void ShowNextPage()
    {
      if( curPage == pages.Count - 1 ) 
      {
        return;
      }

      IWizardPage thePage = (IWizardPage) pages[curPage];
      if (thePage.OnSave()) {
          SetPageActive( curPage+1 );
      }
    }
    /// <summary>
    /// Does what the Back button does and also stops at the first page; the OnSave result is
    /// ignored, so an invalid page does not block going back.
    /// </summary>
    public void ShowPreviousPage()
    {
      if( curPage == 0 ) 
      {
        return;
      }

      IWizardPage thePage = (IWizardPage) pages[curPage];
      thePage.OnSave();
      SetPageActive( curPage-1 );
    }

    public void setWizardCaption( string caption )
    {
      this.wizardCaption.Text = caption;
    }

    public void setWizardSubCaption( string subCaption )
    {
        // Restores the normal text colour, undoing the red set by setWizardErrorMessage.
        this.wizardSubCaption.ForeColor = SystemColors.ControlText;
        this.wizardSubCaption.Text = subCaption;
    }

    public void setWizardErrorMessage(string subCaption)
    {
        // Errors reuse the sub caption label in red until setWizardSubCaption resets the colour.
        this.wizardSubCaption.ForeColor = Color.Red;
        this.wizardSubCaption.Text = subCaption;
    }
    
    //
    // Load the info object to this wizard as well for all the pages in the
    // wizard to operate on.
    //
    public void LoadInfo( object infoObject )
    {
      this.infoObject = infoObject;
      
      // loop thru the pages and set the info
      for (int count = 0; count < pages.Count; count++) {
        // setWizard is called before LoadInfo, so the page already knows its wizard while it loads
        // its data.
        IWizardPage page = (IWizardPage)pages[count];
        page.setWizard(this);
        page.LoadInfo(infoObject);
      }

      // Requires the control to sit directly on a Form; Cancel becomes the form's Escape button
      // only if Next is enabled at this point.
      Form form = (Form)this.Parent;
      if (butNext.Enabled) {
          form.CancelButton = this.butCancel;
      }
    }

    public int AddPage( IWizardPage wizPage )
    {
      // ArrayList.Add returns the new entry's index, e.g. 0 for the first page, which is the
      // number RemovePage and SetPageActive expect.
      int pageNum = pages.Add( wizPage );

      // add this page to the main panel
      panelMain.Controls.Add( (Control)wizPage );

      return pageNum;
    }

    public int getPageCount()
    {
      return pages.Count;
    }

    public void RemovePage( int pageNum )
    {
      // Indexes past the end are ignored, and curPage is not adjusted after a removal.
      if( pageNum >= pages.Count )
        return;

      // Make sure that this tab page object is present.
      IWizardPage wizPage = (IWizardPage) pages[pageNum];

      // Remove this page from the collection and the control.
      panelMain.Controls.Remove( (Control)wizPage );
      pages.RemoveAt( pageNum );
    }
    #endregion Implementation of IWizard
	
    #region Private methods and data members.

    private static String CLASS_NAME = "AbstractWizard";
    private static Logger logger = Logger.getLogger(CLASS_NAME);

    /// <summary>
    /// Activates the first page once the control loads, so pages added before Load are shown; with
    /// no pages, curPage stays -1.
    /// </summary>
    private void AbstractWizard_Load(object sender, EventArgs e)
    {
      if(pages.Count != 0)
        SetPageActive( 0 );
    }

    private void setButtonVisibility( bool bBack, bool bNext, bool bFinish )
    {
      butBack.Visible   = bBack;
      butNext.Visible   = bNext;
      butFinish.Visible = bFinish;
    }

    public void setHelpButtonState(bool isEnabled, bool isVisible)
    {
        butHelp.Enabled = isEnabled;
        butHelp.Visible = isVisible;
    }

    private void setButtonEnablement( bool bBack, bool bNext, bool bFinish )
    {
      butBack.Enabled   = bBack;
      butNext.Enabled   = bNext;
      butFinish.Enabled = bFinish;

      // Enter triggers Finish when Finish is enabled and Next otherwise, even when Next is
      // disabled.
      Form form = (Form)this.Parent;
      if(butFinish.Enabled)
        form.AcceptButton = butFinish;
      else
        form.AcceptButton = butNext;
    }

    /// <summary>
    /// Lets a page whose validity changed re-evaluate the buttons for the current page.
    /// </summary>
    public void RefreshButtonState()
    {
      RefreshButtonState( curPage );
    }

    private void RefreshButtonState( int pageNum )
    {
      bool bBack   = false;
      bool bNext   = false;
      bool bFinish = false;

      // Back is enabled on every page except the first.
      if( pageNum != 0 )
        bBack = true;

      IWizardPage thePage = (IWizardPage)pages[pageNum];
     
      // Check for last page
      if(pageNum == (pages.Count-1))
      {
        // Last page
        if(thePage.IsValid()) 
        {
          bFinish = true;
        }
      }
      else
      {
        // not last page
        if(thePage.IsValid()) 
        {
          bNext = true;

          // Check to see if the Finish button needs to be enabled
          if(thePage.CanFinish()) 
          {
            bFinish = true;
          }
        }
      }
      setButtonEnablement( bBack, bNext, bFinish );
    }

    public void SetPageActive( int pageNum )
    {
      IWizardPage page = (IWizardPage)pages[pageNum];

      // Make this page visible.
      page.setVisibility(true);

      // Make sure any other pages are not visible.
      for(int i=0,totalPages=pages.Count;i<totalPages;i++) 
      {
        if(i != pageNum) 
        {
          IWizardPage tempPage = (IWizardPage)pages[i];
          tempPage.setVisibility(false);
        }
      }

      ((Control)page).Dock = DockStyle.Fill;

      // Call the page's OnActive method.
      page.OnActivate();

      // Refresh the state of the buttons based on the new page.
      RefreshButtonState( pageNum );
      // curPage is updated only after OnActivate and the button refresh, so code running inside
      // OnActivate still sees the previous index.
      curPage = pageNum;
    }
    #endregion Private methods and data members.

    #region UI events

    private void butFinish_Click(object sender, System.EventArgs e)
    {
        IWizardPage thePage = (IWizardPage)pages[curPage];
        // The page must save and then accept OnFinish; if either returns false, the form stays
        // open on this page.
        if (thePage.OnSave())
        {
            if (thePage.OnFinish())
            {
                Form f = (Form)this.Parent;
                f.DialogResult = result;
                f.Close();
            }
        }
    }

    private void butBack_Click(object sender, System.EventArgs e)
    {
      IWizardPage thePage = (IWizardPage)pages[curPage];
      thePage.OnSave(); // Any validation is ignored
      SetPageActive( curPage-1 );
    }

    private void butNext_Click(object sender, System.EventArgs e)
    {
      IWizardPage thePage = (IWizardPage)pages[curPage];
      if (thePage.OnSave()) {
        SetPageActive( curPage+1 );
      } 
    }
    public System.Windows.Forms.DialogResult getDialogResult()
    {
        return this.result;
    }
    public void setDialogResult(System.Windows.Forms.DialogResult dialogRes)
    {
        result = dialogRes;
    }

    #endregion UI events

    private void butCancel_Click(object sender, System.EventArgs e)
    {
      Form form = (Form)this.Parent;
      // Closes the parent form without calling OnSave on any page.
      form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      form.Close();
    }
    public FrameworkObj getFramework() {
        return this.framework;
    }

    public void setFramework(FrameworkObj framework) {
        this.framework = framework;
    }

    public void addProperty(String key, Object val)
    {
        // Hashtable.Add throws on an existing key, so the old entry is removed first and a
        // repeated key replaces the value.
        if (htProperties.ContainsKey(key))
            htProperties.Remove(key);
        htProperties.Add(key, val);
    }

    public Object getProperty(String key)
    {
        // Returns null for a key that was never added.
        return htProperties[key];
    }

    private void panelBottom_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // Paints with its own Graphics object, disposed at the end, instead of the one supplied in
        // the event arguments.
        System.Drawing.Graphics g = this.panelBottom.CreateGraphics();
        g.FillRectangle(new SolidBrush(this.panelBottom.BackColor), this.panelBottom.Bounds);
        // Two one-pixel lines, dark at y 0 and light at y 1, inset 5 pixels at each end, form an
        // etched separator above the buttons.
        g.DrawLine(new Pen(SystemColors.ControlDark, 1), 5, 0, this.panelBottom.Size.Width - 5, 0);
        g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), 5, 1, this.panelBottom.Size.Width - 5, 1);
        g.Dispose();
    }

    private void panelTop_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        System.Drawing.Graphics g = e.Graphics;
        int width = this.panelTop.Size.Width;
        int height = this.panelTop.Size.Height;
        // The gradient covers the rightmost 150 pixels, running from the panel colour to the
        // tooltip background colour; at the default width of 464 it spans x 314 to 464.
        System.Drawing.Drawing2D.LinearGradientBrush brush =
            new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(width - 150, 0, 150, height),
            this.panelTop.BackColor,
            System.Drawing.SystemColors.Info,
            System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

        g.FillRectangle(brush, new System.Drawing.Rectangle(width - 150, 0, 150, height));
        // Etched line along the bottom: dark at height-2 and light at height-1, which is rows 54
        // and 55 for the 56-pixel panel.
        g.DrawLine(new Pen(SystemColors.ControlDark, 1), 0, height-2, width, height-2);
        g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), 0, height-1, width, height-1);
    }
  } // AbstractWizard
} // namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
