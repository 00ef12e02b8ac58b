/*
 * Collapsible panel sections. DrawUtil derives lighter and darker shades from one background
 * colour and shortens text with an ellipsis. LLSection draws a header row (toggle, optional
 * checkbox, bold header text) above a single client control, with a border while it is expanded.
 * Changes to border, checkbox or client go through LayoutControls, which places the header
 * controls and then the client, and GetHeight reports the height a parent should give the section.
 * LLSectionCollection keeps sections in order and raises events for every add, remove and clear.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLSectionsBox
{
    /// <summary>
    /// Holds a base background colour and the shades derived from it; all of them are set together
    /// by DefineBackColor, so they always match one base colour.
    /// </summary>
    public class DrawUtil
    {
        Color _backIDE;
        Color _backColor;
        Color _backDark;
        Color _backDarkDark;
        Color _backLight;
        Color _backLightLight;

        /// <summary>
        /// Shades are computed once here from SystemColors.Control; they change only through a
        /// later DefineBackColor call.
        /// </summary>
        public DrawUtil()
        {
            this.DefineBackColor(SystemColors.Control);
        }
        public Color getBackIDEColor()
        {
            return _backIDE;
        }

        public Color getBackColor()
        {
            return _backColor;
        }

        public Color getBackDark()
        {
            return _backDark;
        }

        public Color getBackDarkDark()
        {
            return _backDarkDark;
        }

        public Color getBackLight()
        {
            return _backLight;
        }

        public Color getBackLightLight()
        {
            return _backLightLight;
        }

        public void DefineBackColor(Color newColor)
        {
            _backColor = newColor;
            _backLight = ControlPaint.Light(newColor);
            _backLightLight = ControlPaint.LightLight(newColor);
            _backDark = ControlPaint.Dark(newColor);
            _backDarkDark = ControlPaint.DarkDark(newColor);
            // Two exact RGB values map to fixed lighter colours; the comparison ignores alpha.
            if ((newColor.R == 212) && (newColor.G == 208) && (newColor.B == 200))
            {
                _backIDE = Color.FromArgb(247, 243, 233);
            }
            else if ((newColor.R == 236) && (newColor.G == 233) && (newColor.B == 216))
            {
                _backIDE = Color.FromArgb(255, 251, 233);
            }
            else
            {
                // Every other colour moves each channel halfway toward 255 with integer division,
                // e.g. R = 100 gives 255 - 155 / 2 = 255 - 77 = 178.
                int r = 255 - (255 - newColor.R) / 2;
                int g = 255 - (255 - newColor.G) / 2;
                int b = 255 - (255 - newColor.B) / 2;
                _backIDE = Color.FromArgb(r, g, b);
            }
        }

        /// <summary>
        /// Drops trailing characters one at a time until the measured text is no wider than width
        /// plus the ellipsis width, then appends "...". Example: with width 100 and an ellipsis 12
        /// px wide, characters are removed until the text measures at most 112. Empty text comes
        /// back unchanged, without an ellipsis.
        /// </summary>
        public static string ShrinkText(string text, int width, Graphics g, Font font)
        {
            int n = text.Length;
            if (n < 1)
            {
                return text;
            }
            
            const string ELLIPSIS = "...";

            int inc = (int)g.MeasureString(ELLIPSIS, font).Width;
            while ((int) g.MeasureString(text, font).Width > (width + inc))
            {
                // Keeps at least one character so Substring never produces an empty string; that
                // single character plus the ellipsis can still be wider than width.
                if (n == 1)
                {
                    break;
                }
                n--;
                text = text.Substring(0, n);
            }
            return text + "...";
        }
    }

    /// <summary>
    /// A UserControl whose header holds the toggle, the optional checkbox and the header text, with
    /// one client control below. Collapsing hides the client and raises CollapsedChanged.
    /// </summary>
    public class LLSection : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// VERTICAL_GAP is added below the header. TEXT_RIGHT_MARGIN both limits the header text
        /// and narrows the client on resize.
        /// </summary>
        private const int VERTICAL_GAP = 3;
        private const int TEXT_LEFT_MARGIN = 2;
        private const int TEXT_RIGHT_MARGIN = 10;
        private const int TEXT_TOP_MARGIN = 2;
        private const int TEXT_BOTTOM_MARGIN = 2;

        private const int LEFT_MARGIN = 2;
        /// <summary>
        /// Null until SetClient or the client constructor supplies one; layout, height and toggle
        /// code all skip the client while it is null.
        /// </summary>
        private System.Windows.Forms.Control m_client = null;
        private bool m_addSeparator = false;

        private bool m_addCheckbox = false;
        private System.Windows.Forms.CheckBox m_checkBox;
        protected System.Windows.Forms.Control m_separator;

        private bool m_collapsable = true;
        private LLToggleControl m_toggle;

        private string m_headerText;
        private string m_hoverText;

        private DrawUtil m_drawUtil = null;

        private int m_visibleWidth = 0;

        /// <summary>
        /// Event implementation for checked state changes.
        /// </summary>

        public event LLSectionsBox.CheckedChangedHandler CheckedChanged;

        /// <summary>
        /// Carries the new collapsed state to CollapsedChanged handlers; this is a separate type
        /// from LLToggleControl.CollapseArgs.
        /// </summary>
        public class CollapseArgs : System.EventArgs
        {
            bool m_isCollapsed = false;

            public CollapseArgs(bool isCollapsed)
            {
                m_isCollapsed = isCollapsed;
            }

            public bool isCollapsed()
            {
                return m_isCollapsed;
            }
        }

        public delegate void CollapseHandler(object sender, CollapseArgs args);

        public event CollapseHandler CollapsedChanged;

        private System.Windows.Forms.BorderStyle m_borderStyle = BorderStyle.FixedSingle;

        private static string CLASS_NAME = "LLSection";

        /// <summary>
        /// The checkbox is created before the toggle, so setAddCheckbox runs LayoutControls while
        /// m_toggle is still null; the null check in LayoutHeader is what lets that call succeed.
        /// </summary>
        public LLSection()
        {
            SuspendLayout();
            InitializeComponent();
            m_drawUtil = new DrawUtil();

            // Optionally add separator and checkbox
            m_borderStyle = BorderStyle.FixedSingle;
            m_checkBox = new System.Windows.Forms.CheckBox();
            m_checkBox.Width = 16;
            m_checkBox.Height = 16;
            m_checkBox.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            this.setAddCheckbox(false);
            Controls.Add(m_checkBox);

            m_toggle = new LLToggleControl();
            m_toggle.CollapsedChanged += new LLToggleControl.CollapseHandler(this.doToggle);
            // setCollapsable does not lay out, so the toggle is positioned and shown by the next
            // LayoutControls call.
            setCollapsable(true);
            Controls.Add(m_toggle);
        }

        /// <summary>
        /// Sets the client control shown below the header.
        /// </summary>
        /// <param name="client"></param>
        public void SetClient(System.Windows.Forms.Control client)
        {
            // A client set earlier stays in Controls; only the field is replaced, and later layout
            // moves only the new client.
            this.m_client = client;
            this.Controls.Add(client);
            // Places the client below the header and inside the border.
            LayoutControls();
        }

        /// <summary>
        /// Same setup as the default constructor, then the client is attached and laid out.
        /// </summary>
        public LLSection(System.Windows.Forms.Control client)
        {
            SuspendLayout();
            InitializeComponent();
            m_drawUtil = new DrawUtil();

            // Optionally add separator and checkbox
            m_borderStyle = BorderStyle.FixedSingle;
            m_checkBox = new System.Windows.Forms.CheckBox();
            m_checkBox.Width = 16;
            m_checkBox.Height = 16;
            m_checkBox.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            this.setAddCheckbox(false);
            Controls.Add(m_checkBox);

            m_toggle = new LLToggleControl();
            m_toggle.CollapsedChanged += new LLToggleControl.CollapseHandler(this.doToggle);
            setCollapsable(true);
            Controls.Add(m_toggle);

            this.m_client = client;
            this.Controls.Add(client);
            LayoutControls();
        }

        private void InitializeComponent()
        {
            // 
            // LLSection
            // 
            this.Name = "LLSection";
            this.Resize += new System.EventHandler(this.LLSection_Resize);
        }


        /// <summary>
        /// Allow access to toggle control.
        /// </summary>
        public LLToggleControl ToggleControl
        {
            get
            {
                return m_toggle;
            }
        }

        /// <summary>
        /// The larger of the toggle height and the fixed text height with its margins, plus the
        /// gap. Example: a 16 px toggle gives max(16, 13 + 2 + 2 = 17) + 3 = 20.
        /// </summary>
        private int GetHeaderHeight()
        {
            int textHeight = 13;

            int headerHeight = Math.Max(m_toggle.Height,
                                        textHeight + TEXT_TOP_MARGIN + TEXT_BOTTOM_MARGIN);

            // add space for the separator
            headerHeight += VERTICAL_GAP;
            return headerHeight;
        }

        /// <summary>
        /// Find the preferred height of the section
        /// based on the toggle and client heights
        /// </summary>
        /// <returns></returns>
        public int GetHeight()
        {
            // Example: a 100 px client with FixedSingle gives 100 + 2 + 20 = 122 when expanded,
            // and 20 when collapsed, since the border is counted only with the client part.
            int clientHeight = 0;
            int headerHeight = 0;

            // first get the client height
            if (m_client != null)
            {
                System.Drawing.Size clientSize = m_client.Size;
                if (clientHeight == 0)
                {
                    clientHeight = clientSize.Height;
                }
            }
            clientHeight += getBorderVOffset() * 2;

            headerHeight = GetHeaderHeight();

            int retVal = 0;
            // A collapsed toggle counts only when the section is collapsable; otherwise the full
            // height is returned.
            if (m_collapsable && m_toggle.Collapsed)
            {
                retVal = headerHeight;
            }
            else
            {
                retVal = clientHeight + headerHeight;
            }

            return retVal;
        }

        public int VisibleWidth
        {
            set
            {
                m_visibleWidth = value;
                Invalidate();
            }
        }

        private void doToggle(object sender, LLToggleControl.CollapseArgs e)
        {
            // Reads the state from the toggle itself rather than from the event arguments. The
            // section's own size is not changed here; a parent that wants to shrink it has to
            // handle CollapsedChanged and use GetHeight.
            bool isCollapsed = m_toggle.Collapsed;

            if (m_client != null)
            {
                m_client.Visible = (!isCollapsed);
            }

            if (isCollapsed)
            {
                if (CollapsedChanged != null)
                {
                    this.CollapsedChanged(this, new CollapseArgs(true));
                }
            }
            else
            {
                if (CollapsedChanged != null)
                {
                    this.CollapsedChanged(this, new CollapseArgs(false));
                }
            }
        }

        /// <summary>
        /// Returns the header text.
        /// </summary>

        public string getHeaderText()
        {
            return m_headerText;
        }

        /// <summary>
        /// Sets the header text, replacing line breaks with spaces.
        /// </summary>

        public void setHeaderText(string headerText)
        {
            // headerText must not be null. Because line breaks become spaces, the string indexer
            // of LLSectionCollection has to be searched with spaces as well.
            m_headerText = headerText.Replace('\n', ' ');
        }

        //
        // Methods for optional separator.
        //

        /// <summary>
        /// bool method to determine if the separator is enabled.
        /// </summary>

        public bool isAddSeparator()
        {
            return m_addSeparator;
        }

        /// <summary>
        /// Conditionally enable/disable display of the separator.
        /// </summary>

        public void setAddSeparator(bool addSeparator)
        {
            m_addSeparator = addSeparator;
            LayoutControls();
        }

        //
        // Methods for optional toggle control.
        //

        /// <summary>
        /// bool method to determine if the section can be collapsed.
        /// </summary>

        public bool getCollapsable()
        {
            return m_collapsable;
        }

        /// <summary>
        /// Enable/disable section collapsability.
        /// </summary>

        public void setCollapsable(bool collapsable)
        {
            // Only stores the flag; toggle visibility and the height rule in GetHeight change on
            // the next LayoutControls or GetHeight call.
            m_collapsable = collapsable;
        }


        /// <summary>
        /// Toggle the collapsible state of the section.
        /// </summary>
        public void setCollapsed(bool collapsed)
        {
            m_toggle.Collapsed = collapsed;
        }

        /// <summary>
        /// bool method to determine if the section is collapsed.
        /// </summary>

        public bool isCollapsed()
        {
            return m_toggle.Collapsed;
        }

        //
        // For the addCheckbox.
        //

        public bool isAddCheckbox()
        {
            return this.m_addCheckbox;
        }

        public void setAddCheckbox(bool addCheckbox)
        {
            // Relayout moves the checkbox into the header or hides it.
            this.m_addCheckbox = addCheckbox;
            LayoutControls();
        }

        public void setCheckboxEnabled(bool isEnabled)
        {
            m_checkBox.Enabled = isEnabled;
        }
        public void setCheckboxChecked(bool isChecked)
        {
            m_checkBox.Checked = isChecked;
        }

        /// <summary>
        /// Raised for user clicks and for setCheckboxChecked alike, because CheckBox fires
        /// CheckedChanged whenever Checked actually changes.
        /// </summary>
        public void OnCheckedChanged(object sender, System.EventArgs args)
        {
            if (CheckedChanged != null)
            {
                this.CheckedChanged(this, new LLSectionsBox.CheckedChangedArgs(m_checkBox.Checked));
            }
        }

        public bool isCheckboxChecked()
        {
            return m_checkBox.Checked;
        }

        /// <summary>
        /// Positions the toggle and the checkbox in the header.
        /// </summary>
        private void LayoutHeader()
        {
            // The toggle sits at (2, 2) and is hidden when the section is not collapsable.
            if (m_toggle != null)
            {
                if (this.m_collapsable)
                {
                    m_toggle.Location = new System.Drawing.Point(LEFT_MARGIN, LEFT_MARGIN);
                }

                m_toggle.Visible = this.m_collapsable;
            }

            if (m_checkBox != null)
            {
                // The checkbox x of 20 is fixed, so it does not move left when the toggle is
                // hidden. When the checkbox is turned off it is parked at (0, 0) and hidden.
                if (this.m_addCheckbox)
                {
                    m_checkBox.Location = new System.Drawing.Point(20, LEFT_MARGIN);
                }
                else
                {
                    m_checkBox.Location = new System.Drawing.Point(0, 0);
                }
                m_checkBox.Visible = this.m_addCheckbox;
            }
        }

        /// <summary>
        /// BorderStyle property
        /// </summary>
        /// 
        
        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get
            {
                return this.m_borderStyle;
            }
            set
            {
                this.m_borderStyle = value;

                LayoutControls();
            }
        }

        /// <summary>
        /// Sets the hover text for this LLSection.
        /// </summary>

        public void setHoverText(string m_hoverText)
        {
            this.m_hoverText = m_hoverText;

            LayoutControls();
        }

        /// <summary>
        /// Returns the hoverText for this LLSection.
        /// </summary>

        public string getHoverText()
        {
            return m_hoverText;
        }

        // Function to draw controls
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Any exception while painting is caught and written to debug output, so a failed
            // paint does not escape the message loop; the border may then be missing.
            try
            {
                base.OnPaint(e);
                System.Drawing.Graphics g = e.Graphics;
                PaintIt(g);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Exception after OnPaint, repainting won't happen properly");
            }
        }


        private void PaintIt(System.Drawing.Graphics g)
        {
            System.Drawing.Brush fg = new System.Drawing.SolidBrush(ForeColor);
            Brush backLight = new SolidBrush(m_drawUtil.getBackLight());
            Brush backDark = new SolidBrush(m_drawUtil.getBackDark());
            Pen penLight = new Pen(backLight, 1);
            Pen penDark = new Pen(backDark, 1);

            // Only paint the text if we have some, offset from the checkbox or the toggle, whichever is larger
            if (m_headerText != null)
            {
                // Text starts after each header control that is shown. Example: a 16 px toggle and
                // the 16 px checkbox give 2 + 18 + 18 = 38.
                int textX = 2;
                if (m_collapsable)
                {
                    textX += m_toggle.Width + 2;
                }
                if (m_addCheckbox)
                {
                    textX += m_checkBox.Width + 2;
                }

                int visibleWidth = Width - TEXT_RIGHT_MARGIN;

                // A bold 8.25 pt font is created and disposed on every paint, so the control's own
                // Font does not affect the header.
                Font font = new Font("Microsoft Sans Serif", 8.25F,
                        ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold)),
                        ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)),
                        ((System.Byte)(204)));

                int textWidth = (int)g.MeasureString(m_headerText, font).Width;
                string m_text = m_headerText;
                // Shortens only when the text does not fit. Example: Width 200 gives visibleWidth
                // 190, and with textX 38 the text is shrunk once it measures over 152.
                if (textWidth > visibleWidth - textX)
                {
                    m_text = DrawUtil.ShrinkText(m_headerText, visibleWidth - textX, g, font);
                }
                g.DrawString(m_text, font, fg, textX, 2);
                font.Dispose();
            }

            // The border is drawn only while the client is shown, matching GetHeight, which counts
            // border pixels only for an expanded section.
            if ((m_collapsable == false) || (isCollapsed() == false))
            {
                if (m_borderStyle != BorderStyle.None)
                {
                    int x = 0;
                    int right = (int)Width;
                    int y = 0;
                    int bottom = (int)Height;

                    // Draw the outline
                    if (m_borderStyle == BorderStyle.FixedSingle)
                    {
                        // Width and height are reduced by one because DrawRectangle covers width +
                        // 1 pixels, so the right and bottom lines stay inside the control.
                        g.DrawRectangle(System.Drawing.Pens.Black, x, y, right - 1, bottom - 1);
                    }
                    else if (m_borderStyle == BorderStyle.Fixed3D)
                    {
                        // Two-pixel sunken frame: dark then darkest lines on the top and left
                        // edges, lightest then light lines on the bottom and right edges.
                        Brush highLight = new SolidBrush(m_drawUtil.getBackLightLight());
                        Brush lowLight = new SolidBrush(m_drawUtil.getBackDarkDark());
                        Pen penHigh = new Pen(highLight, 1);
                        Pen penLow = new Pen(lowLight, 1);

                        // draw upper left
                        g.DrawLine(penDark, x, y, right - 2, y);
                        g.DrawLine(penDark, x, y, x, bottom - 2);
                        g.DrawLine(penLow, x + 1, y + 1, right - 3, y + 1);
                        g.DrawLine(penLow, x + 1, y + 1, x + 1, bottom - 3);

                        // draw lower right
                        g.DrawLine(penHigh, x, bottom - 1, right - 1, bottom - 1);
                        g.DrawLine(penHigh, right - 1, bottom - 1, right - 1, y);
                        g.DrawLine(penLight, x + 1, bottom - 2, right - 2, bottom - 2);
                        g.DrawLine(penLight, right - 2, bottom - 2, right - 2, y);
                        penHigh.Dispose();
                        penLow.Dispose();
                        lowLight.Dispose();
                        highLight.Dispose();
                    }
                }
            }

            // release the resources.
            fg.Dispose();
            backLight.Dispose();
            backDark.Dispose();
            penLight.Dispose();
            penDark.Dispose();
        }

        private int getBorderHOffset()
        {
            // Border thickness in pixels: 0 for None, 1 for FixedSingle, 2 for any other style.
            int retVal = 0;
            if (m_borderStyle == BorderStyle.None)
            {
                retVal = 0;
            }
            else if (m_borderStyle == BorderStyle.FixedSingle)
            {
                retVal = 1;
            }
            else
            {
                retVal = 2;
            }
            return retVal;
        }

        private int getBorderVOffset()
        {
            // Same thickness as the horizontal offset. GetHeight adds it twice, for top and
            // bottom, and LayoutControls adds it once above the client.
            int retVal = 0;
            if (m_borderStyle == BorderStyle.None)
            {
                retVal = 0;
            }
            else if (m_borderStyle == BorderStyle.FixedSingle)
            {
                retVal = 1;
            }
            else
            {
                retVal = 2;
            }
            return retVal;
        }

        /// <summary>
        /// Example with FixedSingle and a 20 px header: the client is placed at left 1, top 21.
        /// </summary>
        public void LayoutControls()
        {
            this.LayoutHeader();

            if (m_client != null)
            {
                m_client.Top = GetHeaderHeight() + getBorderVOffset();
                m_client.Left = getBorderHOffset();
            }
        }

        private void LLSection_Resize(object sender, System.EventArgs e)
        {
            if (m_client != null)
            {
                // Only the width follows the section, 10 px narrower. The client's height is left
                // alone because GetHeight reads it.
                m_client.Width = Width - TEXT_RIGHT_MARGIN;
            }
        }
    }

    /// <summary>
    /// LLSectionCollection
    /// </summary>
    public class LLSectionCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Event implementation for cleared collection change.
        /// </summary>

        public event CollectionClear Cleared;

        /// <summary>
        /// Event implementation for clearing collection change.
        /// </summary>

        public event CollectionClear Clearing;

        /// <summary>
        /// Event implementation for deleted collection change.
        /// </summary>

        public event CollectionChange Deleted;

        /// <summary>
        /// Event implementation for added collection change.
        /// </summary>

        public event CollectionChange Added;

        /// <summary>
        /// Internal storage class.
        /// </summary>

        private ArrayList m_sections;

        /// <summary>
        /// LLSectionCollection class constructor.
        /// </summary>

        public LLSectionCollection()
        {
            m_sections = new ArrayList();
        }

        /// <summary>
        /// Add method.
        /// </summary>
        /// <param name="section">
        /// LLSection to be added to collection.</param>

        public void Add(LLSection section)
        {
            // Added fires after insertion with the new last index.
            m_sections.Add(section);
            OnAdded(m_sections.Count - 1, section);
        }

        /// <summary>
        /// Method. AddRange
        /// </summary>
        /// <param name="values">
        /// LLSection to be added to collection.</param>

        public void AddRange(LLSection[] values)
        {
            // Each section raises its own Added event in array order.
            foreach (LLSection section in values)
            {
                Add(section);
            }
        }

        /// <summary>
        /// Method. Remove
        /// </summary>
        /// <param name="section">
        /// LLSection to be removed.</param>

        public void Remove(LLSection section)
        {
            // The index is taken before removal so Deleted reports the old position. For a section
            // not in the list nothing is removed, but Deleted still fires with index -1.
            int index = m_sections.IndexOf(section);

            m_sections.Remove(section);
            OnDeleted(index, section);
        }

        /// <summary>
        /// Method. Remove
        /// </summary>
        /// <param name="index">
        /// Index to be removed.</param>

        public void Remove(int index)
        {
            // An index out of range throws from ArrayList before any event fires.
            LLSection section = (LLSection)m_sections[index];

            m_sections.RemoveAt(index);
            OnDeleted(index, section);
        }

        /// <summary>
        /// Method. Clear
        /// </summary>

        public void Clear()
        {
            // Clearing fires while the sections are still present so handlers can walk them;
            // Cleared fires after the list is empty.
            OnCollectionClearing();
            m_sections.Clear();
            OnCollectionClear();
        }

        /// <summary>
        /// Property. Count
        /// </summary>

        public int Count
        {
            get
            {
                return m_sections.Count;
            }
        }

        /// <summary>
        /// Method. Insert
        /// </summary>
        /// <param name="index">Index to insert.</param>
        /// <param name="section">Section to insert.</param>

        public void Insert(int index, LLSection section)
        {
            // Index may range from 0 to Count; Added reports the index the section was inserted
            // at.
            m_sections.Insert(index, section);
            OnAdded(index, section);
        }

        /// <summary>
        /// Property. Index
        /// </summary>
        /// <param name="index">Index of the section.</param>
        /// <return>LLSection.</return>

        public LLSection this[int index]
        {
            get
            {
                return m_sections[index] as LLSection;
            }
        }

        public LLSection this[string text]
        {
            get
            {
                // Returns the first section whose header text equals text, or null when none
                // matches. A null text matches a section whose header text was never set.
                foreach (LLSection section in m_sections)
                {
                    if (section.getHeaderText() == text)
                    {
                        return section;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Method. IndexOf, The method returns the index of a section
        /// </summary>
        /// <param name="section">The section to find the index for.</param>
        /// <return>The index of the first instance.</return>

        public int IndexOf(LLSection section)
        {
            return m_sections.IndexOf(section);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the underlying list, so adding or removing sections during a foreach
            // throws InvalidOperationException.
            return m_sections.GetEnumerator();
        }

        ///
        /// Member methods to handle event firing.
        ///

        /// <summary>
        /// Method. OnAdded
        /// </summary>
        /// <param name="index">Index of added section.</param>
        /// <param name="section">Added section.</param>

        private void OnAdded(int index, LLSection section)
        {
            // Handlers run synchronously on the calling thread, after the list has already
            // changed.
            if (Added != null)
            {
                Added(index, section);
            }
        }

        /// <summary>
        /// Method. OnDeleted
        /// </summary>
        /// <param name="index">Index of deleted section.</param>
        /// <param name="section">Removed section.</param>

        private void OnDeleted(int index, LLSection section)
        {
            if (Deleted != null)
            {
                Deleted(index, section);
            }
        }

        /// <summary>
        /// Method. OnCollectionClearing
        /// </summary>

        private void OnCollectionClearing()
        {
            if (Clearing != null)
            {
                Clearing();
            }
        }

        /// <summary>
        /// Method. OnCollectionClear
        /// </summary>

        private void OnCollectionClear()
        {
            if (Cleared != null)
            {
                Cleared();
            }
        }
    }
    /// <summary>
    /// index is the position the section was added at or removed from, and -1 for a removal of a
    /// section that was not in the collection.
    /// </summary>
    public delegate void CollectionChange(int index, LLSection section);
    public delegate void CollectionClear();
}
