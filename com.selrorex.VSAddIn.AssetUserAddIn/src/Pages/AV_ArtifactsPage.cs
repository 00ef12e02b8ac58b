/*
 * Shows the artifacts of one published asset as rows in a details list view on a tab page, and
 * lets the user open, view or download the selected artifact from a context menu, toolbar buttons
 * or a double-click. LoadInfo stores the asset and calls FillArtifacts, which registers category
 * images with the editor registry and then adds one row per artifact, putting the AssetArtifact in
 * the row's Tag so every handler reads the selection back from SelectedItems[0].Tag.
 * GetImageForArtifact picks a base icon from the editor registry and passes it through the nested
 * decorator descriptor, which adds private and version-control overlays on a 24x16 bitmap. The
 * download and view buttons are added to the container toolbar in BecameVisible and removed in
 * BecameInvisible. Their enabled state follows the selection, the artifact's public visibility and
 * whether the asset is attached. A successful download can lead to a subscription prompt, and
 * opening a URL artifact reports an access event to the library.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Net;

using Crownwood.Magic.Menus;

using com.selrorex.external.library;
using com.selrorex.external.notification;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;


using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages{
	public class AV_ArtifactsPage : BaseTabPage
	{
        static string CLASS_NAME = "AV_ArtifactsPage";
        static Logger logger = Logger.getLogger(CLASS_NAME);

        /// <summary>
        /// Carries one artifact, its asset and the base icon to the decorators registry;
        /// createImage builds the composite icon from them, and GetHashCode depends on the base
        /// image and the artifact's public flag.
        /// </summary>
        private class ArtifactDecoratorDescriptor : IDecoratorDescriptor 
        {
            private AssetArtifact artifact;
            private PublishedAssetWrapper m_asset;
            private Image baseImage;

            /// <summary>
            /// Overlay images are static, so they are looked up in the main image list once and
            /// shared by every descriptor.
            /// </summary>
            private static Image privateDec = IconManager.GetMainImageList().Images[IconManager.getImageNum("private_artifact.gif")];

            private static Image vssLock = IconManager.GetMainImageList().Images[IconManager.getImageNum("vss_lock.gif")];
            /// <summary>
            /// Compared with the start of the trimmed reference; the comparison is case-sensitive,
            /// so only references with this exact lowercase prefix get the lock overlay.
            /// </summary>
            private static string VSS_PROTOCOL = "vss";

            public ArtifactDecoratorDescriptor(AssetArtifact artifact, PublishedAssetWrapper asset, Image baseImage) 
            {
                this.artifact = artifact;
                this.baseImage = baseImage;
                m_asset = asset;
            }

            #region IDecoratorDescriptor Members

            /// <summary>
            /// Each call returns a new bitmap. For a 16x16 base icon, the icon is drawn at x = 24 -
            /// 16 = 8, which leaves the left 8 pixels free for the lock overlay.
            /// </summary>
            public Image createImage() 
            {
                Bitmap bitmap = new Bitmap(24, 16);

                Graphics graph = Graphics.FromImage(bitmap);
                // In Visual Studio the left edge image is transparent.
                // If we draw the pic on the left edge, we have same image,
                // but almost invisible.
                graph.DrawImage(baseImage, (24 - baseImage.Size.Width), 0, 
                    baseImage.Size.Width, baseImage.Size.Height);

                // Private overlay, 9x10 at x = 15 and y = height - 10, so y = 6 for a 16-high
                // icon, placing it in the bottom-right corner. It is drawn only in the case where
                // the menu and buttons are also disabled: the artifact is not public and the asset
                // is not attached.
                if (!artifact.getPubliclyVisible() && !m_asset.isAssetAttached()) 
                {
                    graph.DrawImage(privateDec, 15, baseImage.Size.Height - 10, 9, 10);
                }
                // A null reference skips the overlay before Trim is called; leading spaces in the
                // reference do not stop the prefix match.
                if (artifact.getArtifactType().Equals(AssetArtifact.VSS_PROJECT) &&
                    artifact.getReference() != null && 
                    artifact.getReference().Trim().StartsWith(VSS_PROTOCOL)) 
                {
                    graph.DrawImage(vssLock,0, 4, 16, 16);
                }
                return bitmap;
            }

            #endregion

            /// <summary>
            /// A public artifact and a private artifact with the same base image get different hash
            /// values, because the private overlay's hash is OR-ed in.
            /// </summary>
            public override int GetHashCode() 
            {
                if (artifact.getPubliclyVisible()) 
                {
                    return baseImage.GetHashCode();
                }
                return baseImage.GetHashCode() | privateDec.GetHashCode();
            }
        }



        private System.Windows.Forms.ListView listViewArtifacts;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        /// <summary>
        /// Owns the image list that becomes the list view's SmallImageList, so row ImageIndex
        /// values come from this registry and not from the editor registry.
        /// </summary>
        private DecoratorsRegistry decoratorsRegistry = new DecoratorsRegistry();
        private FrameworkObj m_framework;
        /// <summary>
        /// Maps keys such as ".pdf" or "CATEGORY_&lt;id&gt;" to indices in its own image list; set
        /// in the constructor.
        /// </summary>
        private EditorRegistry m_editorReg = null;
        private ListViewItemComparer artifactsComparer;
        private System.Windows.Forms.CheckBox cbHiddenArtifacts;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// Placeholder label bound to the list view; it is created before InitializeComponent and
        /// attached once the list view exists.
        /// </summary>
        private LLNoItemsLabel artifactsNoItemsLabel;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Null until LoadInfo runs; the fill, validate and action methods all dereference it, so
        /// they expect LoadInfo to have been called first.
        /// </summary>
        PublishedAssetWrapper m_asset = null;


        /// <summary>
        /// Both buttons are created once and added again to the container toolbar on every
        /// BecameVisible.
        /// </summary>
        LLToolBarButton		m_btDownload = new LLToolBarButton();
        LLToolBarButton		m_btView = new LLToolBarButton();
		private ArtifactCategoryRegistry m_categoryRegistry = null;

        /// <summary>
        /// Order matters: InitializeComponent creates listViewArtifacts, so attaching the label,
        /// setting the image list and setting the sorter must follow it.
        /// </summary>
        public AV_ArtifactsPage()
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"AssetPropertiesTabCtrl");		

			artifactsNoItemsLabel = new LLNoItemsLabel();
			// Must match the 24x16 bitmaps produced by ArtifactDecoratorDescriptor.createImage.
			decoratorsRegistry.ImageList.ImageSize = new System.Drawing.Size(24, 16);

			InitializeComponent();			

			m_framework = FrameworkObj.getInstance();
			
			m_categoryRegistry = m_framework.ExtensionsRegistry.GetArtifactCategoryRegistry();
			artifactsNoItemsLabel.InfoText = "No Artifacts";
			artifactsNoItemsLabel.AttachToListView(listViewArtifacts);
			artifactsNoItemsLabel.Visible = false;

			Controls.Add(artifactsNoItemsLabel);

			//
			//Make sure that some FRAMEWORK assemblies have been loaded.
			//
			System.Reflection.Assembly.Load("SatelliteDll");
			m_editorReg = EditorRegistry.getInstance();

			// Indices returned by GetImageForArtifact come from decoratorsRegistry.GetImageIndex,
			// so they are only valid against this list.
			listViewArtifacts.SmallImageList = decoratorsRegistry.ImageList;

			artifactsComparer = new ListViewItemComparer();
			// The comparer's column is changed on each column click, and then Sort is called
			// again.
			listViewArtifacts.ListViewItemSorter = artifactsComparer;

			m_btDownload.ImageIndex = IconManager.getImageNum("download_artifact.gif");
			m_btDownload.ToolTipText = Captions.GetString("TOOLTIP_DOWNLOAD_ARTIFACT");

			m_btView.ImageIndex = IconManager.getImageNum("view_artifact.gif");
			m_btView.ToolTipText = "Open with system editor";

			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"AssetPropertiesTabCtrl");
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewArtifacts = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.cbHiddenArtifacts = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// listViewArtifacts
			// 
			this.listViewArtifacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.listViewArtifacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader8,
																								 this.columnHeader6,
																								 this.columnHeader1,
																								 this.columnHeader7});
			this.listViewArtifacts.FullRowSelect = true;
			this.listViewArtifacts.GridLines = true;
			this.listViewArtifacts.HideSelection = false;
			this.listViewArtifacts.Location = new System.Drawing.Point(6, 36);
			this.listViewArtifacts.MultiSelect = false;
			this.listViewArtifacts.Name = "listViewArtifacts";
			this.listViewArtifacts.Size = new System.Drawing.Size(588, 320);
			this.listViewArtifacts.TabIndex = 1;
			this.listViewArtifacts.View = System.Windows.Forms.View.Details;
			this.listViewArtifacts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewArtifacts_MouseDown);
			this.listViewArtifacts.DoubleClick += new System.EventHandler(this.listViewArtifacts_DoubleClick);
			this.listViewArtifacts.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewArtifacts_ColumnClick);
			this.listViewArtifacts.SelectedIndexChanged += new System.EventHandler(this.listViewArtifacts_SelectedIndexChanged);
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "";
			this.columnHeader8.Width = 28;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Name";
			this.columnHeader6.Width = 150;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Reference";
			this.columnHeader1.Width = 200;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Description";
			this.columnHeader7.Width = 200;
			// 
			// cbHiddenArtifacts
			// 
			this.cbHiddenArtifacts.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbHiddenArtifacts.Location = new System.Drawing.Point(6, 6);
			this.cbHiddenArtifacts.Name = "cbHiddenArtifacts";
			this.cbHiddenArtifacts.Size = new System.Drawing.Size(588, 16);
			this.cbHiddenArtifacts.TabIndex = 2;
			this.cbHiddenArtifacts.Text = "View All";
			this.cbHiddenArtifacts.CheckedChanged += new System.EventHandler(this.cbHiddenArtifacts_CheckedChanged);
			// 
			// AV_ArtifactsPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cbHiddenArtifacts,
																		  this.listViewArtifacts});
			this.DockPadding.All = 6;
			this.Name = "AV_ArtifactsPage";
			this.Size = new System.Drawing.Size(600, 360);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns an index into the decorators registry's image list. For FILE and VSS_PROJECT, a
		/// registered category uses the key "CATEGORY_" + category; otherwise the key is "." plus
		/// the reference's extension. For example, "report.pdf" gives ".pdf" and "readme" gives
		/// ".txt". URL artifacts always use ".txt". FillArtifacts calls this only for these three
		/// types; for any other type logo would stay -1.
		/// </summary>
		private int GetImageForArtifact(AssetArtifact artifact)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"GetImageForArtifact");

			int logo = -1;
			if(artifact.getArtifactType().Equals(AssetArtifact.FILE) ||
				artifact.getArtifactType().Equals(AssetArtifact.VSS_PROJECT)) 
			{
                string category = artifact.getCategory();

                IArtifactCategory pConverterCategory = m_categoryRegistry.GetCategory(category);
                string pConverterCategoryID = m_categoryRegistry.GetDefaultCategory().ID;

                if (pConverterCategory != null)
                {
                    // The key must match one that FillArtifacts registered from the category
                    // registry, which is why FillArtifacts registers the categories before
                    // building rows.
                    logo = m_editorReg.getImageDescriptor("CATEGORY_" + category);                
                }
                else
                {
                    logo = m_editorReg.getImageDescriptor("." + getFileExt(artifact.getReference()));
                }
			} else if (artifact.getArtifactType() == AssetArtifact.URL) 
			{
				logo = m_editorReg.getImageDescriptor(".txt");
			}

            // The editor-registry index is used only to fetch the base image; after decoration it
            // is replaced by the decorators registry's index.
            ArtifactDecoratorDescriptor descriptor = 
                new ArtifactDecoratorDescriptor(artifact, m_asset, 
                    m_editorReg.getImageList().Images[logo]);
            Image finalImage = decoratorsRegistry.GetImageDecorator(descriptor);
            logo = decoratorsRegistry.GetImageIndex(finalImage);

			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"GetImageForArtifact");

			return logo;
		}

		#region Interface IBasicTabCtrl methods implementation
		public override object GetInfo()
		{
			return m_asset;		
		}

		/// <summary>
		/// Casting throws if InfoObject is not a PublishedAssetWrapper. The rows are rebuilt with
		/// the current View All setting.
		/// </summary>
		public override void LoadInfo(object InfoObject)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"LoadInfo", new object[]{InfoObject});	

			m_asset = (PublishedAssetWrapper)InfoObject;

			FillArtifacts(cbHiddenArtifacts.Checked);

			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"LoadInfo");		
		}

        /// <summary>
        /// Checks the buttons against the current selection first. If the license status name
        /// equals REGISTERED, it marks every non-public artifact of the asset public on the
        /// artifact objects themselves, then reloads so the rows and icons are rebuilt without
        /// private overlays. With no license, no artifact changes, but the list is still reloaded.
        /// </summary>
        public void UpdateAquisitionStatus()
        {
            ValidateViewButtonState();
            ValidateDownloadButtonState();

            AssetLicense assetLicense = m_asset.getAssetLicense();
            bool licensed = false;
            if (assetLicense != null) 
            {
                AssetLicenseStatus licenseStatus = assetLicense.getStatus();
                licensed = licenseStatus.getName().Equals(AssetLicenseStatus.REGISTERED);
            } else 
            {
                licensed = false;
            }

            AssetArtifact[] artifacts = m_asset.getPublishedAsset().getArtifacts();
            foreach (AssetArtifact artifact in artifacts)
            {
                if (!artifact.getPubliclyVisible()) 
                {
                    // licensed is true here, so this always sets the artifact public.
                    if (licensed) 
                    {
                        artifact.setPubliclyVisible(licensed);
                    }
                }
            }
            LoadInfo(m_asset);
        }

		#endregion Interface methods implementation

		#region Private Methods
		/// <summary>
		/// Returns the text after the last dot: "a.b.zip" gives "zip", "readme" gives "txt", and
		/// "name." gives an empty string. fileName must not be null.
		/// </summary>
		private String getFileExt(String fileName)
		{
			int index = fileName.LastIndexOf('.');
			if ((index != -1) && (index != fileName.Length)) 
			{
				return fileName.Substring(index + 1);
			}
			return "txt";
		}

		#endregion
		
        public override string Caption
        {
            get { return "Artifacts"; }
        }

        /// <summary>
		/// This function displays a msgbox that asks if 
		/// the user wants to subscribe to the asset. 
		/// If the USER replys positively the asset 
		/// is registered for notification.
		/// </summary>
		private void subscribeOnDownload ( PublishedAssetWrapper publishedAssetWrapper ) 
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"subscribeOnDownload");	

			if(logger.isLoggable(Level.FINER))
				logger.finer(CLASS_NAME,"subscribeOnDownload","isSubscribed: " + publishedAssetWrapper.getPublishedAsset().isSubscribed());
						

			LOGIDEXOPTIONPAGELib.OptionPagePropertiesClass settings = new 
				LOGIDEXOPTIONPAGELib.OptionPagePropertiesClass();
			if (!publishedAssetWrapper.getLibrary().isAnonymous() && 
				!publishedAssetWrapper.getPublishedAsset().isSubscribed()) 
			{
				System.Boolean isAutoSubscribe = settings.AutoSubscribe;
				System.Boolean isSubscribed = false;
				System.Boolean isPromt = !settings.NoSubscribeDialog;
                if (logger.isLoggable(Level.INFO))
                    logger.info(CLASS_NAME, "subscribeOnDownload", "isAutoSubscribe: " + isAutoSubscribe);
                if (logger.isLoggable(Level.INFO))
                    logger.info(CLASS_NAME, "subscribeOnDownload", "isPromt: " + isPromt);
				if (isAutoSubscribe) 
				{
					isSubscribed = true;
				} else if (isPromt) 
				{
					SubscribeToAssetDialog subscribeDialog = new
						SubscribeToAssetDialog(publishedAssetWrapper.getPublishedAsset().getName ());
					if (subscribeDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) 
					{
						isSubscribed = true;
					}

				}
				// Registration happens first, then the local flag is set, then the viewer is
				// refreshed. A failure in any step stops the later ones and shows an error dialog,
				// but a registration that already succeeded is not undone.
				if (isSubscribed)
				{
					try 
					{
						publishedAssetWrapper.getLibrary().registerForNotification(new String[]{publishedAssetWrapper.getURN()});
						publishedAssetWrapper.getPublishedAsset().setSubscribed(true);

                        // TabContainer must be an AssetViewer; if the cast fails, the general
                        // catch below reports it like any other subscription error.
                        AssetViewer viewer = (AssetViewer)TabContainer;
                        viewer.UpdateSubscriptionStatus();

                    }
                    catch (WebException ce)
                    {
                        logger.severe(ce.ToString());
                        LibOperExceptionDialog dlgConnectionError = new LibOperExceptionDialog("Connection Error", 
                        LibraryMessages.GetString("CONNECTION_ERROR_MSG"), null);
						dlgConnectionError.ShowDialog(this);
                    }
                    catch (LibraryException ex) 
					{
                        logger.severe(ex.chainedException.ToString());
						LibOperExceptionDialog dialog = new LibOperExceptionDialog("Error", 
							"Error ocurred while attempting to subscribe", 
							ex.chainedException.ToString());
						dialog.ShowDialog(this);
					} 
					catch (Exception ex) 
					{
                        logger.severe(ex.ToString());
						LibOperExceptionDialog dialog = new LibOperExceptionDialog("Error", 
							"Error ocurred while attempting to subscribe", 
							ex.ToString());
						dialog.ShowDialog(this);
					}
				}
			}
			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"subscribeOnDownload");		
		}

		/// <summary>
		/// With no selected row, SelectedItems[0] throws and the error is only logged. The
		/// subscription prompt appears only when the download wizard reports success.
		/// </summary>
		private void listViewArtifacts_Download(object sender, EventArgs e)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"listViewArtifacts_Download");		

			try
			{
				AssetArtifact artf = (AssetArtifact)listViewArtifacts.SelectedItems[0].Tag;
				
				AssetArtifactWrapper artfWrapper = new AssetArtifactWrapper(artf, 
					m_asset.getPublishedAsset().getAssetId(), m_asset.getLibrary());
				RunDownloadWizardOperation downloadWizard = new RunDownloadWizardOperation(artfWrapper, 
					m_asset.getPublishedAsset().getName(), 
					m_asset.getPublishedAsset().getAssetId());

				if (downloadWizard.RunWizard()) 
				{
					subscribeOnDownload(m_asset);
				}
			}
			catch(Exception ex)
			{
				if(logger.isLoggable(Level.SEVERE))
					logger.severe(CLASS_NAME,"listViewArtifacts_Download() Catch()",ex.ToString());
			}
			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"listViewArtifacts_Download");		
		}

		/// <summary>
		/// FILE artifacts are downloaded to a temp file named after their reference and opened with
		/// the shell's file association; ErrorDialog lets Windows report a missing association.
		/// Other types have their reference text written to a temp "bydesc.txt" file, which is then
		/// opened. Any failure is only logged.
		/// </summary>
		private void listViewArtifacts_downloadAndLaunch(object sender, EventArgs e)
		{
			try
			{
				if(logger.isLoggable(Level.FINER))
					logger.entering(CLASS_NAME,"listViewArtifacts_downloadAndLaunch");		

				AssetArtifact artifact = (AssetArtifact)listViewArtifacts.SelectedItems[0].Tag;
				if (artifact.getArtifactType() == AssetArtifact.FILE) 
				{
					string fileName = 
						ApplicationTempFolder.GetInstance().GetTempFileFullName(artifact.getReference (), true);
					if(logger.isLoggable(Level.FINER))
						logger.finer(fileName);

					m_asset.getLibrary().downloadArtifact(
						m_asset.getPublishedAsset().getAssetId(), artifact.getId(),	fileName);

					if(logger.isLoggable(Level.FINER))
						logger.finer("downloaded.");

					ProcessStartInfo startInfo = new ProcessStartInfo();
					startInfo.UseShellExecute = true;
					startInfo.ErrorDialog = true;
					startInfo.FileName = fileName;
					Process.Start ( startInfo );
				}
				else 
				{
					string destination = artifact.getReference();
					
					if(logger.isLoggable(Level.FINER))
						logger.finer(CLASS_NAME,"downloadByDescArtifact",
							"AssetArtifact: " + artifact.getName() + "; id: " + artifact.getId() + " ;Reference: " + destination);

					string fileName = 
						ApplicationTempFolder.GetInstance().GetTempFileFullName("bydesc.txt", false);
					if(logger.isLoggable(Level.FINER))
						logger.finer("fileName ='" + fileName + "'");

					// FileMode.Create replaces whatever an earlier call wrote to the same file.
					FileStream fStream = new FileStream(fileName, FileMode.Create);
					StreamWriter strWriter = new StreamWriter(fStream);
					strWriter.Write(destination);

					strWriter.Close();
					fStream.Close();
					if(logger.isLoggable(Level.FINER))
						logger.finer("information written to file , before Process.Start");
					Process.Start ( fileName );
				}
				// Only URL artifacts report an access event on this path; downloaded files do not.
				if (artifact.getArtifactType().Equals(AssetArtifact.URL)) 
				{
					SendArtifactAccessedEvent(artifact.getId());
				}

				if(logger.isLoggable(Level.FINER))
					logger.exiting(CLASS_NAME,"listViewArtifacts_downloadAndLaunch");		
			}
			catch(Exception ex)
			{									
				if(logger.isLoggable(Level.SEVERE))
					logger.severe(ex.ToString());
			}
		}

		/// <summary>
		/// Opens the reference in IExplore.exe as one quoted argument. The access event is sent
		/// only after Process.Start returns, so a launch that fails is logged and sends no event.
		/// </summary>
		private void listViewArtifacts_downloadByRef(object sender, EventArgs e)
		{
			try{			
				if(logger.isLoggable(Level.FINER))
					logger.entering(CLASS_NAME,"listViewArtifacts_downloadByRef");		

				AssetArtifact artifact = (AssetArtifact)listViewArtifacts.SelectedItems[0].Tag;
				string url = artifact.getReference();
				if(logger.isLoggable(Level.FINER))
					logger.finer(url);
                Process.Start("IExplore.exe", QuoteArgument(url));
				SendArtifactAccessedEvent(artifact.getId());

				if(logger.isLoggable(Level.FINER))
					logger.exiting(CLASS_NAME,"listViewArtifacts_downloadByRef");		
			}
			catch(Exception ex)
			{									
				if(logger.isLoggable(Level.SEVERE))
					logger.severe(ex.ToString());
			}
		}

		/// <summary>
		/// Wraps a value as one command-line argument. Quotes become %22, and trailing backslashes
		/// are doubled so they do not escape the closing quote. For example, a"b\ becomes
		/// "a%22b\\". Null gives "".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			string escaped = (value == null ? String.Empty : value).Replace("\"", "%22");
			int trailing = escaped.Length - escaped.TrimEnd('\\').Length;
			return "\"" + escaped + new string('\\', trailing) + "\"";
		}

		/// <summary>
		/// Returns null when the artifact is private and the asset is not attached, and the caller
		/// then shows nothing. Otherwise it returns a menu with only the commands that Utility
		/// allows, which may be none.
		/// </summary>
		private PopupMenu getContextMenu(AssetArtifact art)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"getContextMenu");

			PopupMenu cmenu = null;
			if (art.getPubliclyVisible() || m_asset.isAssetAttached()) 	
			{
				cmenu = new  PopupMenu();
				if (Core.Utility.IsOpenInIEEnabled(art)) 
				{
					MenuCommand menuOpenURL = new MenuCommand("Open URL In Browser", 
						IconManager.GetMainImageList(), 
						IconManager.getImageNum("view_artifact.gif"), 
						new EventHandler(listViewArtifacts_downloadByRef));
					cmenu.MenuCommands.Add(menuOpenURL);
				}
				if (Core.Utility.IsViewEnabled(art)) 
				{
					MenuCommand menuViewArtifact = new MenuCommand("Open With System Editor", 
						IconManager.GetMainImageList(), 
						IconManager.getImageNum("view_artifact.gif"), 
						new EventHandler(listViewArtifacts_downloadAndLaunch));
					cmenu.MenuCommands.Add(menuViewArtifact);
				}
				if (Core.Utility.IsDownloadEnabled(art)) 
				{
					MenuCommand menuDownload = new MenuCommand("Download...", 
						IconManager.GetMainImageList(), 
						IconManager.getImageNum("download_artifact.gif"), 
						new EventHandler(listViewArtifacts_Download));
					cmenu.MenuCommands.Add(menuDownload);
				}
			}

			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"getContextMenu");

			return cmenu;
		}
	
		/// <summary>
		/// A right-click selects the row under the cursor before building the menu, so the menu
		/// handlers, which read SelectedItems[0], act on the clicked row. MultiSelect is off, so
		/// clearing the first selected row clears the whole selection.
		/// </summary>
		private void listViewArtifacts_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"listViewArtifacts_MouseDown");		

			try 
			{
				if(e.Button == MouseButtons.Right) 
				{
					ListViewItem item = listViewArtifacts.GetItemAt(e.X, e.Y);
					if (item != null) 
					{
						Point p = new Point(e.X, e.Y);
						if (listViewArtifacts.SelectedItems.Count>0) 
						{
							listViewArtifacts.SelectedItems[0].Selected = false;
						}
						item.Selected = true;

						PopupMenu popupMenu = getContextMenu((AssetArtifact)item.Tag);
						if (popupMenu != null) 
						{ 
							// Menu coordinates are screen-based, so the click point is converted
							// from list-view coordinates.
							popupMenu.TrackPopup(listViewArtifacts.PointToScreen(p));
						}
					}
				}
			}
			catch (Exception ex) 
			{
				if(logger.isLoggable(Level.INFO)) 
				{
					logger.info(CLASS_NAME + " listViewArtifacts_MouseDown Catch");
					logger.info(ex.ToString());
				}
			}
			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"listViewArtifacts_MouseDown");		
		}

		private void listViewArtifacts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"listViewArtifacts_SelectedIndexChanged");		

			ValidateViewButtonState();
			ValidateDownloadButtonState();

			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"listViewArtifacts_SelectedIndexChanged");		
		}

        private void listViewArtifacts_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME,"listViewArtifacts_ColumnClick");		

			// Sorting order depends on ListViewItemComparer; only its column is set here.
			artifactsComparer.SetColumn(e.Column);
			listViewArtifacts.Sort();

			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME,"listViewArtifacts_ColumnClick");		
		}

		/// <summary>
		/// Adds the "art" group to the shared container toolbar and listens for its clicks;
		/// BecameInvisible removes both, so a page that is not showing does not respond to toolbar
		/// clicks.
		/// </summary>
		public override void BecameVisible() 
		{
			m_Bar.GetContainerToolBar().AppendGroup("art");
			m_Bar.GetContainerToolBar().AppendToGroup("art", m_btDownload);
			m_Bar.GetContainerToolBar().AppendToGroup("art", m_btView);

            m_btDownload.Enabled = listViewArtifacts.SelectedItems.Count > 0;
			ValidateViewButtonState();
			ValidateDownloadButtonState();
			m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventHandler(OnButtonClick);

			base.BecameVisible();
		}

		public override void BecameInvisible() 
		{
			// Removing a newly created delegate works because delegates compare equal when their
			// target and method match.
			m_Bar.GetContainerToolBar().ToolBar.ButtonClick -= new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventHandler(OnButtonClick);
			m_Bar.GetContainerToolBar().RemoveGroup("art");
		}

		/// <summary>
		/// The container toolbar raises one event for all of its buttons, so the clicked button is
		/// matched by reference against this page's two buttons.
		/// </summary>
		private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e) 
		{
			if(((object)e.Button).Equals(m_btDownload))
			{
				listViewArtifacts_Download(sender, e);
			}
			if(((object)e.Button).Equals(m_btView))
			{
				listViewArtifacts_downloadAndLaunch(null, null);
			}
		}

		/// <summary>
		/// Enabled only when a row is selected, its tag is an artifact, the artifact is public or
		/// the asset is attached, and Utility allows download. This is the same gating that
		/// getContextMenu uses.
		/// </summary>
		private void ValidateDownloadButtonState() 
		{
			bool dnEnabled = false;
			if (listViewArtifacts.SelectedItems.Count != 0) 
			{
				AssetArtifact artifact = (AssetArtifact)listViewArtifacts.SelectedItems[0].Tag;
				if (artifact != null) 
				{
					if (artifact.getPubliclyVisible() || 
                        m_asset.isAssetAttached()) 
					{
						dnEnabled = Core.Utility.IsDownloadEnabled(artifact);
					}
				} else 
				{
					if(logger.isLoggable(Level.SEVERE))
						logger.severe(CLASS_NAME,"ValidateDownloadButtonState","artifact==null");
				}
			}
			m_btDownload.Enabled = dnEnabled;
		}

		/// <summary>
		/// Same rules as the download check, but using IsViewEnabled.
		/// </summary>
		private void ValidateViewButtonState() 
		{
			bool viewEnabled = false;
			if (listViewArtifacts.SelectedItems.Count != 0) 
			{
				AssetArtifact artifact = (AssetArtifact)listViewArtifacts.SelectedItems[0].Tag;
				if (artifact != null) 
				{
					if (artifact.getPubliclyVisible() || 
						m_asset.isAssetAttached()) 
					{
						viewEnabled = Core.Utility.IsViewEnabled(artifact);
					}
				} else 
				{
					if(logger.isLoggable(Level.SEVERE))
						logger.severe(CLASS_NAME,"ValidateViewButtonState","artifact==null");
				}
			}
			m_btView.Enabled = viewEnabled;
		}
		/// <summary>
		/// Acts only when exactly one row is selected. It tries, in order, opening the URL in the
		/// browser, then opening with the system editor. Only if the artifact is gated off, or
		/// neither action applies, does it fall back to downloading, and only when the download
		/// button is currently enabled.
		/// </summary>
		private void listViewArtifacts_DoubleClick(object sender, EventArgs e) 
		{
			if (listViewArtifacts.SelectedItems.Count != 1) 
			{
				return;
			}
			AssetArtifact artifact = (AssetArtifact)listViewArtifacts.SelectedItems[0].Tag;
			if (artifact.getPubliclyVisible() || 
				m_asset.isAssetAttached()) 
			{
				if (Core.Utility.IsOpenInIEEnabled(artifact)) 
				{
					listViewArtifacts_downloadByRef(null, null);
					return;
				} else if (Core.Utility.IsViewEnabled(artifact)) 
				{
					listViewArtifacts_downloadAndLaunch(null, null);
					return;
				}
			}
			if (m_btDownload.Enabled) 
			{
				listViewArtifacts_Download(sender, e);
			}
		}
		/// <summary>
		/// Rebuilds every row, using isPrimaryVisible to filter unless View All is checked.
		/// </summary>
		private void cbHiddenArtifacts_CheckedChanged(object sender, System.EventArgs e)
		{
			FillArtifacts(cbHiddenArtifacts.Checked);
		}

		/// <summary>
		/// Sends an artifact-accessed event containing the library id, asset id, project name,
		/// account name and the artifact id property. A failure is logged with its message only and
		/// never reaches the user.
		/// </summary>
		private void SendArtifactAccessedEvent(string artifactId) 
		{
			java.util.Properties prop = new java.util.Properties();
			prop.put(EventDefinition.ARTIFACTID_PROPERTY, artifactId);
			ILibraryDispatcher library = m_asset.getLibrary();
			try 
			{
				ClientNotificationHelper.createEvent(
					library.getILibraryAPI(),
					library.getLibraryIdentifier().getLibraryId(),
					EventDefinition.ARTIFACT_ACCESSED_EVENT,
					m_asset.getId(),
					library.getLibraryProject().getName(),
					library.getProjectUser().getAccountName(),
					prop);
			} 
			catch (Exception ex) 
			{
				if(logger.isLoggable(Level.SEVERE))
					logger.severe(CLASS_NAME, "SendArtifactAccessedEvent", 
						ex.Message);
			}
		}

		/// <summary>
		/// Clears all rows, and with them the selection, then registers an image for every category
		/// under "CATEGORY_" + ID on each call. It then adds one row per non-null artifact;
		/// artifacts with isPrimaryVisible false are skipped unless showHidden is set.
		/// </summary>
		private void FillArtifacts(bool showHidden) {
			listViewArtifacts.Items.Clear();

            java.util.Iterator categoryIterator = m_categoryRegistry.GetAllCategories().iterator();

            while (categoryIterator.hasNext())
            {
                IArtifactCategory pConverterCategory = 
                    (IArtifactCategory) categoryIterator.next();

                Image categoryImage = IconManager.GetMainImageList().Images[
                        IconManager.getImageNum(pConverterCategory.Image)];

				// GetImageForArtifact builds the same key from artifact.getCategory(), so an
				// artifact's category string must equal the category ID for its icon to be found.
				string key = "CATEGORY_" + pConverterCategory.ID;
				m_editorReg.addImageDescriptor(key, categoryImage);
			}

			if (logger.isLoggable(Level.FINER))
				logger.finer(CLASS_NAME,"FillArtifacts","before getArtifacts");

			ListViewItem item;
			PublishedAsset pubAsset = m_asset.getPublishedAsset();
			if (pubAsset == null && logger.isLoggable(Level.SEVERE))
				logger.severe(CLASS_NAME,"FillArtifacts","PublishedAsset is null");
			AssetArtifact[] arts = pubAsset.getArtifacts();
			if(logger.isLoggable(Level.FINER))
				logger.finer(CLASS_NAME,"LoadInfo", "returned artifacts", new object[]{arts});					

			foreach (AssetArtifact art in arts)	
			{
				if (art != null) 
				{
					if (!showHidden && !art.isPrimaryVisible()) 
					{
						continue;
					}
					String tmpStr = art.getName();
					tmpStr += " type: " + art.getArtifactType();
					tmpStr += " reference: " + art.getReference();
					if(logger.isLoggable(Level.FINER))
						logger.finer(tmpStr);
                    
					// The first column has empty text and shows only the icon; the subitems fill
					// Name, Reference and Description, in the same order as the four headers.
					item = listViewArtifacts.Items.Add("");
                    item.SubItems.Add(art.getName());
					item.SubItems.Add(art.getReference());
					item.SubItems.Add(art.getDescription());
					// Only these three types get an icon, because GetImageForArtifact handles no
					// other types.
					if(art.getArtifactType().Equals(AssetArtifact.FILE) ||
						art.getArtifactType().Equals(AssetArtifact.VSS_PROJECT) || 
						art.getArtifactType().Equals(AssetArtifact.URL))
					{
						String ext = getFileExt(art.getReference());
						int index = m_editorReg.getImageDescriptor("."+ext);
						int image = GetImageForArtifact(art);
						item.ImageIndex = image;			
					}			
					// Every handler depends on this Tag to get the artifact back from the selected
					// row.
					item.Tag = art;
				} 
				else 
				{
					if(logger.isLoggable(Level.SEVERE))
						logger.severe(CLASS_NAME,"FillArtifacts","Artifact is null");
				}
			}
	
        }

    }
}
