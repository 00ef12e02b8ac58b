/*
 * A tab page that edits a query's classification criteria through an NFRSetEditor and checks
 * whether a standard query has anything to search on. LoadInfo fills the editor from the query and
 * from its library's NFR list. Every change in the editor is written straight back to the query
 * and marks the page dirty. UpdateMessageBar shows or hides a warning strip above the editor and
 * can raise OnValidationStateChange with the current state, which is null when nothing is wrong.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using java.util;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLSectionsBox;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	public class Q_ClassificationPage : BaseTabPage
	{
		private NFRSetEditor nfrSetEditor;
		/// <summary>
		/// This shared instance is returned when a standard query has no search flag set and no
		/// classifier chosen.
		/// </summary>
		static ValidationState	STATE_NO_SEARCH_SPEC		= new ValidationState( ValidationState.ERROR, "You must specify at least one search field or classification criterion." );	

		private static string CLASS_NAME = "Q_ClassificationPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);


		public delegate void ValidationStateHandler(ValidationState State);
		public event ValidationStateHandler OnValidationStateChange;

		private System.ComponentModel.Container components = null;
		private Panel pnWarningPanel;
		private System.Windows.Forms.Label lblMsgImage;
		private Label lblMesageLabel;
		/// <summary>
		/// Decides whether UpdateMessageBar raises OnValidationStateChange and whether editor
		/// changes refresh the bar.
		/// </summary>
		private bool m_needValidation	= false;
		private AssetQueryWrapper Query = null;
		private FrameworkObj framework;

		public Q_ClassificationPage()
		{
			InitializeComponent();
			framework = FrameworkObj.getInstance();
		}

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
			this.nfrSetEditor = new NFRSetEditor();
			this.pnWarningPanel = new System.Windows.Forms.Panel();
			this.lblMesageLabel = new System.Windows.Forms.Label();
			this.lblMsgImage = new System.Windows.Forms.Label();
			this.pnWarningPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// nfrSetEditor
			// 
			this.nfrSetEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nfrSetEditor.DockPadding.All = 6;
			this.nfrSetEditor.Location = new System.Drawing.Point(0, 30);
			this.nfrSetEditor.Name = "nfrSetEditor";
			this.nfrSetEditor.Size = new System.Drawing.Size(552, 280);
			this.nfrSetEditor.TabIndex = 0;
			// 
			// pnWarningPanel
			// 
			this.pnWarningPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lblMesageLabel,
																						 this.lblMsgImage});
			this.pnWarningPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnWarningPanel.Name = "pnWarningPanel";
			this.pnWarningPanel.Size = new System.Drawing.Size(552, 0);
			this.pnWarningPanel.TabIndex = 1;
			// 
			// lblMesageLabel
			// 
			this.lblMesageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMesageLabel.Location = new System.Drawing.Point(32, 0);
			this.lblMesageLabel.Name = "lblMesageLabel";
			this.lblMesageLabel.Size = new System.Drawing.Size(520, 0);
			this.lblMesageLabel.TabIndex = 1;
			this.lblMesageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMsgImage
			// 
			this.lblMsgImage.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMsgImage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMsgImage.Name = "lblMsgImage";
			this.lblMsgImage.Size = new System.Drawing.Size(32, 0);
			this.lblMsgImage.TabIndex = 0;
			// 
			// Q_ClassificationPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.nfrSetEditor,
																		  this.pnWarningPanel});
			this.Name = "Q_ClassificationPage";
			this.Size = new System.Drawing.Size(552, 280);
			this.pnWarningPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public bool NeedValidation { get { return m_needValidation; } set { m_needValidation = value; UpdateMessageBar(); } }
		public override void BecameInvisible() 
		{
			// Leaving the page writes the editor's classifiers back into the query.
			Save();
		}

		public override void BecameVisible() 
		{
			UpdateMessageBar();
		}

		public override void LoadInfo(object InfoObject) 
		{
			// The handler is detached while Init and LoadClassifiers fill the editor, so loading
			// neither saves nor marks the page dirty. Detaching it first also stops it being
			// attached twice.
			nfrSetEditor.OnChange -= new NFRSetEditor.SignalHandler(nfrSetEditor_Changed);
			this.Query = (AssetQueryWrapper) InfoObject;
			// The cast requires a DefaultAssetQueryIdentifierWrapper, because its library supplies
			// the NFRs the editor offers.
			nfrSetEditor.Init( Query.getAssetQuery(), ((DefaultAssetQueryIdentifierWrapper)Query).getLibrary().getLibraryModel().getLibraryNFRs() );

			nfrSetEditor.LoadClassifiers();

			nfrSetEditor.OnChange += new NFRSetEditor.SignalHandler(nfrSetEditor_Changed);
		}
		
		public override string Caption 
		{
			get { return "Classification Criteria"; }
		}

		public override object GetInfo() 
		{
			return this.Query;
		}
	
		public override void Save() 
		{
			this.Query.setNonFunctionalRequirements(nfrSetEditor.GetClassifiers());
		}

		public java.util.ArrayList GetClassifiers() 
		{
			return nfrSetEditor.GetClassifiers();
		}

		private ITabPage getParentPage() 
		{	
			if ( TabContainer is ITabPage ) { return (ITabPage)TabContainer; }
			return null;
		}

		private void InternalSetDirty(bool flag) 
		{
			Dirty = flag;
			ITabPage parentPage = getParentPage();
			if( parentPage != null ) parentPage.Dirty = flag;
		}
		private void nfrSetEditor_Changed() { Save(); InternalSetDirty(true); if (m_needValidation) { UpdateMessageBar(); } }

		public ValidationState GetValidationState()
		{
			// Only StandardQueryWrapper queries are checked. If all seven search flags are off and
			// there are no classifiers, the result is the error state. Turning on asset-name
			// search alone makes the result null.
			if( Query is StandardQueryWrapper && areThereNoSearchOptions() )
			{
				if( GetClassifiers() == null || GetClassifiers().size() == 0 )
					return STATE_NO_SEARCH_SPEC;

			}

			return null;
		}
	

		private bool areThereNoSearchOptions()
		{
			StandardQueryWrapper queryWrapper = (StandardQueryWrapper) Query;

			return
				!queryWrapper.getQueryAllClassifiers() &&
				!queryWrapper.getQueryArtifacts() &&
				!queryWrapper.getQueryAssetDescriptions() &&
				!queryWrapper.getQueryAssetNames() &&
				!queryWrapper.getQueryFunctionDescriptions() &&
				!queryWrapper.getQueryFunctionNames() &&
				!queryWrapper.getQueryOverviews();
		}


		public void UpdateMessageBar() 
		{
			if( Query == null ) return;

			if (!m_needValidation) { pnWarningPanel.Height = 0; }

			ValidationState State = GetValidationState();

			// The event also fires with null, so listeners must treat null as valid.
			if (m_needValidation) { if( OnValidationStateChange != null ) OnValidationStateChange(State); }

			if ( State == null || State.getStatus() == ValidationState.OK ) 
			{
				pnWarningPanel.Height = 0;
				return;
			}
			else 
			{
				// The strip is 20 pixels high and the editor moves below it. When the state is OK,
				// the method has already returned, so the labels change only when there is a
				// message to show.
				pnWarningPanel.Height = 20;
				nfrSetEditor.Location = new Point( 0, 22 );
				Invalidate(true);
			}

            lblMsgImage.Image = State.getStateImage();
			lblMesageLabel.Text = State.getMessage();
		}
	}
}
