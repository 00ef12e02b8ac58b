/*
 * A WinForms page shows and edits a captured asset's name, version, description, overview text,
 * type and template. LoadInfo takes the asset and its library from a wrapper and fills the type
 * list from the library model's type definitions. It then fills the template list through
 * updateTemplates, reads the overview file into the text box, and detaches change handlers while
 * it does this. Edits mark the page dirty, and name or version edits also run ValidateMeta. Save
 * writes the overview file before copying the text fields into the asset. Type and template
 * changes go to the asset and the Editor as soon as they are made.
 */
using System;
using java.io;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.ComponentModel;

using com.selrorex.common.metadata.asset;
using com.selrorex.common.logging;
using com.selrorex.external.assetsource;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.automation.asset;
using com.selrorex.logidex.plugins.core;

using DecoratorsRegistry = com.selrorex.VSAddIn.AssetUserAddIn.Controls.DecoratorsRegistry;
using Asset = com.selrorex.automation.asset.Asset;
using IconManager = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager;



namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	/// <summary>
	/// Summary description for AE_OverviewPage.
	/// </summary>
	public class AE_OverviewPage : AE_BasePage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// Repository of foreign control libraries
		/// </summary>
		protected				
		DecoratorsRegistry		m_DecoratorsRegistry = new DecoratorsRegistry();
		
		/// <summary>
		/// These guys cant have their visiblity set to private in the designer
		/// </summary>
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.TextBox labelOverView;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.TextBox labelDesc;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.TextBox labelVersion;
		protected System.Windows.Forms.TextBox labelName;
		protected System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.ComboBox cmbTemplate;
		protected System.Windows.Forms.Label label1;

		/// <summary>
		/// The asset being edited, set by LoadInfo; Save, RefreshMetadata, GetInfo and the combo
		/// handlers all read it, so LoadInfo must run before them.
		/// </summary>
		protected CapturedAsset		m_Asset = null;
		/// <summary>
		/// Supplies the library model (type definitions and templates) and the current user name
		/// that is compared with the lock holder.
		/// </summary>
		protected ILibraryDispatcher	m_library = null;
		protected FrameworkObj		m_framework;

		/// <summary>
		/// Holds the overview text. LoadInfo reads it only if it exists, and Save overwrites it and
		/// stores it on the asset as PROP_OVERVIEW_FILE.
		/// </summary>
		protected File	m_fileOverview = null;
		/// <summary>
		/// Maps each type name shown in cmbType to its AssetTypeDefinition, so updateTemplates can
		/// turn the selected string back into a definition; LoadInfo builds a new map each time it
		/// runs.
		/// </summary>
		protected java.util.HashMap m_assetTypeDefinitions = null;
		private System.Windows.Forms.ErrorProvider m_errorProvider;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblStatus;

		// Required designer variable.
		protected System.ComponentModel.Container components = null;
		private static string CLASS_NAME = "AE_OverviewPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// constructor
		/// </summary>
		public AE_OverviewPage()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "AE_OverviewPage");
			}
			InitializeComponent();
            this.m_framework = FrameworkObj.getInstance();


			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "AE_OverviewPage");
			}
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbTemplate = new System.Windows.Forms.ComboBox();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelOverView = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.labelDesc = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblStatus);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.cmbTemplate);
			this.panel1.Controls.Add(this.cmbType);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.labelOverView);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.labelDesc);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.labelVersion);
			this.panel1.Controls.Add(this.labelName);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(600, 360);
			this.panel1.TabIndex = 3;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.Location = new System.Drawing.Point(112, 64);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(472, 16);
			this.lblStatus.TabIndex = 14;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 64);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 16);
			this.label7.TabIndex = 13;
			this.label7.Text = "Status:";
			// 
			// cmbTemplate
			// 
			this.cmbTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTemplate.Location = new System.Drawing.Point(112, 112);
			this.cmbTemplate.Name = "cmbTemplate";
			this.cmbTemplate.Size = new System.Drawing.Size(480, 21);
			this.cmbTemplate.TabIndex = 12;
			this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
			// 
			// cmbType
			// 
			this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(112, 88);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(480, 21);
			this.cmbType.TabIndex = 11;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 112);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "Template:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 9;
			this.label3.Text = "Type:";
			// 
			// labelOverView
			// 
			this.labelOverView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelOverView.BackColor = System.Drawing.SystemColors.Window;
			this.labelOverView.Location = new System.Drawing.Point(8, 248);
			this.labelOverView.Multiline = true;
			this.labelOverView.Name = "labelOverView";
			this.labelOverView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.labelOverView.Size = new System.Drawing.Size(584, 96);
			this.labelOverView.TabIndex = 8;
			this.labelOverView.Text = "";
			this.labelOverView.TextChanged += new System.EventHandler(this.labelOverView_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 224);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 7;
			this.label5.Text = "Overview:";
			// 
			// labelDesc
			// 
			this.labelDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelDesc.BackColor = System.Drawing.SystemColors.Window;
			this.labelDesc.Location = new System.Drawing.Point(8, 168);
			this.labelDesc.MaxLength = 480;
			this.labelDesc.Multiline = true;
			this.labelDesc.Name = "labelDesc";
			this.labelDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.labelDesc.Size = new System.Drawing.Size(584, 48);
			this.labelDesc.TabIndex = 6;
			this.labelDesc.Text = "";
			this.labelDesc.TextChanged += new System.EventHandler(this.labelDesc_TextChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "Description:";
			// 
			// labelVersion
			// 
			this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelVersion.BackColor = System.Drawing.SystemColors.Window;
			this.m_errorProvider.SetIconAlignment(this.labelVersion, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.labelVersion.Location = new System.Drawing.Point(112, 32);
			this.labelVersion.MaxLength = 40;
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(480, 20);
			this.labelVersion.TabIndex = 4;
			this.labelVersion.Text = "";
			this.labelVersion.TextChanged += new System.EventHandler(this.labelVersion_TextChanged);
			// 
			// labelName
			// 
			this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelName.BackColor = System.Drawing.SystemColors.Window;
			this.m_errorProvider.SetIconAlignment(this.labelName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.labelName.Location = new System.Drawing.Point(112, 8);
			this.labelName.MaxLength = 320;
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(480, 20);
			this.labelName.TabIndex = 3;
			this.labelName.Text = "";
			this.labelName.TextChanged += new System.EventHandler(this.labelName_TextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Version:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Name:";
			// 
			// m_errorProvider
			// 
			this.m_errorProvider.DataMember = null;
			// 
			// AE_OverviewPage
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(300, 360);
			this.Controls.Add(this.panel1);
			this.Name = "AE_OverviewPage";
			this.Size = new System.Drawing.Size(600, 360);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Returns the asset object taken from the wrapper; text edits reach it only through Save.
        /// </summary>
        public override object GetInfo()
        {
            return this.m_Asset;
        }

		public override string Caption
		{
			get 	
			{
				return "Overview"; 
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return base.ReadOnly; 
			}
			// Text boxes are made read-only, while the combos are disabled instead, since a
			// ComboBox has no ReadOnly property; the status label is not affected.
			set
			{
				base.ReadOnly = value;
			
				this.labelOverView.ReadOnly = this.ReadOnly;
				this.labelDesc.ReadOnly = this.ReadOnly;
				this.labelVersion.ReadOnly = this.ReadOnly;
				this.labelName.ReadOnly = this.ReadOnly;				
				this.cmbType.Enabled = !this.ReadOnly;
                this.cmbTemplate.Enabled = !this.ReadOnly;
			}
		}


        public override void LoadInfo(Object InfoObject)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "LoadInfo");
            }
			try
			{
                // Handlers are detached so that filling the controls below does not mark the page
                // dirty, run ValidateMeta or change the asset's type or template; they are
                // attached again at the end of the try block.
                this.cmbTemplate.SelectedIndexChanged -= new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
                this.cmbType.SelectedIndexChanged -= new System.EventHandler(this.cmbType_SelectedIndexChanged);

				this.labelOverView.TextChanged -= new System.EventHandler(this.labelOverView_TextChanged);
				this.labelDesc.TextChanged -= new System.EventHandler(this.labelDesc_TextChanged);
				this.labelVersion.TextChanged -= new System.EventHandler(this.labelVersion_TextChanged);
				this.labelName.TextChanged -= new System.EventHandler(this.labelName_TextChanged);

				this.m_assetTypeDefinitions = new java.util.HashMap();

				// InfoObject must be a CapturedAssetWrapper; any other type throws
				// InvalidCastException, which the catch below logs.
				CapturedAssetWrapper wrapper = (CapturedAssetWrapper)InfoObject;
				m_Asset = wrapper.getCapturedAsset();					
				m_library = (ILibraryDispatcher)wrapper.getLibrary();
    				

				java.util.ArrayList assetTypes = (java.util.ArrayList)m_library.getLibraryModel().getAssetTypeDefinitions();
				java.util.Iterator iterTypes = assetTypes.iterator();

				string AssetType = m_Asset.getType();

				while (iterTypes.hasNext())
				{
					AssetTypeDefinition TypeDefinition = (AssetTypeDefinition)iterTypes.next();
					// The DRM type definition is never offered in the type list or stored in the
					// map.
					if (!AssetTypeDefinition.DRM_TYPE.Equals(TypeDefinition.getName()))
					{
						string TypeName = TypeDefinition.getName();
						this.cmbType.Items.Add(TypeName);
						this.m_assetTypeDefinitions.put(TypeName, TypeDefinition);

						// Selects the entry just added, so with types A, B, C and asset type B the
						// index becomes 1; if no name matches, nothing is selected and
						// updateTemplates leaves the template list empty.
						if (TypeName.Equals(AssetType))
						{
							this.cmbType.SelectedIndex = this.cmbType.Items.Count-1;
						}

					}
				}	
				
				// Builds the template list for the type selected above and applies the chosen
				// template through applyTemplate.
				this.updateTemplates();
				
				this.m_fileOverview = wrapper.getOverviewFile();
				if ((this.m_fileOverview != null) && m_fileOverview.exists())
				{
					// The whole file is read at once into a char buffer whose size is the file
					// length.
					System.IO.StreamReader stream  = new System.IO.StreamReader(m_fileOverview.getAbsolutePath());
					int overViewFileLen = (int)m_fileOverview.length();
					char[] buf = new char[overViewFileLen];
					stream.Read(buf, 0, overViewFileLen);		
					stream.Close();
				
					this.labelOverView.Text = new String(buf);
				}
				
				// A multiline TextBox breaks lines only on CRLF, so a bare "\n" is widened: "a\nb"
				// becomes "a\r\nb", while an existing "\r\n" is matched whole and left as it is.
				System.Text.RegularExpressions.Regex lineFeed = new System.Text.RegularExpressions.Regex(@"\r?\n",System.Text.RegularExpressions.RegexOptions.Multiline);
				string unformattedAssetDesc = this.m_Asset.getDescription();
				string formattedAssetDesc = lineFeed.Replace(unformattedAssetDesc, "\r\n");


				this.labelDesc.Text = formattedAssetDesc;
				this.labelName.Text = this.m_Asset.getName();
				this.labelVersion.Text = this.m_Asset.getVersion();
	
				if (this.ReadOnly)
				{
					// prune the asset so we dont have a bloated visual object.  This has exposed an issue with the
					// DRM plugin and firing proper property changed events for add and removal of universes.
					((Asset)m_Asset).getAssetMetadata().prune();
				}

				
				// A lock held by someone else takes precedence over the status. The user
				// comparison ignores case, so the current user's own lock shows the status
				// instead. If neither branch applies, the label keeps its earlier text.
				if ((m_Asset.getLockedBy() != null) && (String.Compare(m_Asset.getLockedBy(), m_library.getUser(), true) != 0))
				{
					this.lblStatus.Text = "Locked by " + m_Asset.getLockedBy();
				}
				else if ((m_Asset.getStatus() != null))
				{
					this.lblStatus.Text = m_Asset.getStatus();
				}

                this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
                this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);

				this.labelOverView.TextChanged += new System.EventHandler(this.labelOverView_TextChanged);
				this.labelDesc.TextChanged += new System.EventHandler(this.labelDesc_TextChanged);
				this.labelVersion.TextChanged += new System.EventHandler(this.labelVersion_TextChanged);
				this.labelName.TextChanged += new System.EventHandler(this.labelName_TextChanged);
			}
			catch (System.Exception exp)
			{
				logger.severe(CLASS_NAME, "LoadInfo", exp.ToString());
			}
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "LoadInfo");
            }
		}
		/// <summary>
		/// Repeats LoadInfo's lock and status logic so the label can be updated without reloading
		/// the page.
		/// </summary>
		public override void RefreshMetadata()
		{
			if ((this.m_Asset.getLockedBy() != null) && (String.Compare(this.m_Asset.getLockedBy(), this.m_library.getUser(), true) != 0))
			{
				this.lblStatus.Text = "Locked by " + this.m_Asset.getLockedBy();
			}
			else if ((this.m_Asset.getStatus() != null))
			{
				this.lblStatus.Text = this.m_Asset.getStatus();
			}
		
		}

		/// <summary>
		/// Does nothing unless the page is dirty. Type and template are not written here because
		/// the combo handlers already pushed them to the asset.
		/// </summary>
		public override void Save()
		{
			if (this.Dirty)
			{
				FileWriter outStream;
				outStream = null;

				try
				{
					// The overview file is written before the asset properties are set. A failed
					// write is logged and passed on to the editor, which tells the user and keeps
					// the page dirty; the asset fields below are then left as they were.
					outStream = new FileWriter(this.m_fileOverview);
					outStream.write(this.labelOverView.Text);
					outStream.close();
				}
				catch(System.Exception ex)
				{
					logger.severe(CLASS_NAME, "labelOverView_Leave", ex.ToString());
					throw;
				}

				// Dirty is cleared only after the file write and all four asset setters have run.
				this.m_Asset.setProperty(CapturedAsset.PROP_OVERVIEW_FILE, this.m_fileOverview);

				this.m_Asset.setDescription(this.labelDesc.Text);
				this.m_Asset.setName(this.labelName.Text);
				this.m_Asset.setVersion(this.labelVersion.Text);
				this.Dirty = false;
			}
		}

		/// <summary>
		/// Both checks always run so that each box gets its own error icon, and an empty error
		/// string clears the icon. A name of only spaces fails on the trim test before
		/// isValidAssetName is consulted.
		/// </summary>
		public override bool ValidateMeta()
		{
			this.m_isValid = true;

			if ((this.labelName.Text.Trim().Length == 0) || (!AssetMetadata.isValidAssetName(this.labelName.Text)))
			{
				this.m_isValid = false;
				this.m_errorProvider.SetError(this.labelName, "Invalid asset name");
			}
			else 
			{
				this.m_errorProvider.SetError(this.labelName, "");
			}
			if ((this.labelVersion.Text.Trim().Length == 0) || (!AssetMetadata.isValidAssetVersion(this.labelVersion.Text)))
			{
				this.m_isValid = false;
				this.m_errorProvider.SetError(this.labelVersion, "Invalid asset version");
			}
			else 
			{
				this.m_errorProvider.SetError(this.labelVersion, "");
			}

			// -1 means no tab image; the page title is redrawn only when the image actually
			// changes, but Editor.CheckPages runs on every call.
			int imageNum = this.m_isValid ? -1 : IconManager.getImageNum("warning");
			if (this.ImageIndex != imageNum)
			{
				this.ImageIndex = imageNum;  
				TabContainer.updatePageTitle(this);
			}
			
			this.Editor.CheckPages();

			return this.m_isValid;
		}

		public override void BecameVisible()
		{
			bool scrollSet = this.AutoScroll;
		}

		/// <summary>
		/// Name and version edits are validated as they are typed; description and overview edits
		/// only mark the page dirty.
		/// </summary>
		private void labelName_TextChanged(object sender, System.EventArgs e)
		{
            this.InternalSetDirty(true);
			this.ValidateMeta();
		}

		private void labelVersion_TextChanged(object sender, System.EventArgs e)
		{
            this.InternalSetDirty(true);
			this.ValidateMeta();
		}

		private void labelDesc_TextChanged(object sender, System.EventArgs e)
		{
            this.InternalSetDirty(true);
		}

		private void labelOverView_TextChanged(object sender, System.EventArgs e)
		{
            this.InternalSetDirty(true);
		}

		/// <summary>
		/// The template is applied to the asset before the page is marked dirty.
		/// </summary>
		private void cmbTemplate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.applyTemplate();
            this.InternalSetDirty(true);
		}

		/// <summary>
		/// Acts only when the selection differs from the asset's current template name. It searches
		/// the library's templates by name, and if several share that name the last one wins; if
		/// none matches, nothing happens. Exceptions are logged and not rethrown, so a combo change
		/// never fails.
		/// </summary>
		private void applyTemplate()
		{
			try
			{
                string OldTemplateName = this.m_Asset.getTemplateName();
                string TemplateName = (String)this.cmbTemplate.SelectedItem;

                if (!OldTemplateName.Equals(TemplateName))
                {
                    m_library.getLibraryModel().isAssetTypeDefinitionsRetrieved();
                    java.util.ArrayList templates = (java.util.ArrayList)this.m_library.getLibraryModel().getAssetTemplates();

                    CompositeConstraintTemplate NewTemplate = null;

                    java.util.Iterator iter = templates.iterator();
                    while (iter.hasNext())
                    {
                        CompositeConstraintTemplate template = (CompositeConstraintTemplate)iter.next();
                        if (template.getName().Equals(TemplateName))
                        {
                            NewTemplate = template;
                        }
                    }

                    if (NewTemplate != null)
                    {
                        // The Editor applies the template and then refreshes metadata, which lets
                        // the other pages reflect the new template.
                        this.Editor.ApplyTemplate(NewTemplate);
                        this.Editor.RefreshMetadata();
                    }

                }
			}
			catch (System.Exception exp)
			{
				logger.severe(CLASS_NAME, "applyTemplate", exp.ToString());
			}
		}

        /// <summary>
        /// The combo's current selection wins over the asset's template name, so changing type
        /// keeps the same template when the new type offers it. For example, with T1 selected, a
        /// type offering T0 and T1 selects index 1, while a type offering T2 and T3 falls back to
        /// index 0, T2.
        /// </summary>
        private void updateTemplates()
        {
            string TemplateName = this.m_Asset.getTemplateName();

            // Detached so that the SelectedIndex changes below do not each call applyTemplate and
            // mark the page dirty; applyTemplate is called once, explicitly, after the list is
            // rebuilt.
            this.cmbTemplate.SelectedIndexChanged -= new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);

            if (this.cmbTemplate.SelectedIndex != -1)
            {
                TemplateName = (String)this.cmbTemplate.SelectedItem;
            }

            this.cmbTemplate.Items.Clear();
            this.cmbTemplate.SelectedIndex = -1;

            if (this.cmbType.SelectedItem != null)
            {
                AssetTypeDefinition TypeDef = (AssetTypeDefinition)this.m_assetTypeDefinitions.get((string)this.cmbType.SelectedItem);

                java.util.ArrayList templateNames = TypeDef.getConstraintTemplateNames();

                java.util.Iterator iterTemplates = templateNames.iterator();

                int index = 0;
                while (iterTemplates.hasNext())
                {
                    string TemplName = (string)iterTemplates.next();
                    this.cmbTemplate.Items.Add(TemplName);
                    if (TemplName.Equals(TemplateName))
                    {
                        this.cmbTemplate.SelectedIndex = index;
                    }
                    index++;
                }

                // When the wanted template is not offered by this type, the first one is chosen. A
                // type with no templates leaves nothing selected.
                if ((this.cmbTemplate.SelectedIndex == -1) && (this.cmbTemplate.Items.Count > 0))
                {
                    this.cmbTemplate.SelectedIndex = 0;
                }

                this.applyTemplate();
                this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// The asset's metadata type is set first, so updateTemplates and applyTemplate work
        /// against the new type; any failure is logged and the page is not marked dirty.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_Asset.getAssetMetadata().setAssetType((string)this.cmbType.SelectedItem);
                this.updateTemplates();
                this.InternalSetDirty(true);

            }
            catch (System.Exception exp)
            {
                logger.severe(CLASS_NAME, "cmbType_SelectedIndexChanged", exp.ToString());
            }
        }
	}

}
