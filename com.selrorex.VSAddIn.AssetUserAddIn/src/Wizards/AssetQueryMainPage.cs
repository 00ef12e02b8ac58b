using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	public class AssetQueryMainPage : ScalableControl, IWizardPage
	{		
		public const String COPYRIGHT = "Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";
		
		private static string CLASS_NAME = "AssetQueryMainPage";
		private static com.selrorex.common.logging.Logger logger =
			com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

		private System.Windows.Forms.TextBox editQueryDescription;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboCopyFrom;
		private System.Windows.Forms.TextBox editQueryName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblAlertImg;
		private System.Windows.Forms.CheckBox cbAlert;
		private IWizard wizard;		
		
		private System.ComponentModel.Container components = null;
		private StandardQueryWrapper TAQWrap = null;

		public AssetQueryMainPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Anonymous libraries get no alert option, so both the icon and the checkbox are
			// hidden rather than disabled.
			if(FrameworkObj.getInstance().getActiveLibrary().isAnonymous()) 
			{
				this.lblAlertImg.Visible = this.cbAlert.Visible = false;
			} 
			else 
			{
				this.lblAlertImg.Image = IconManager.GetMainImageList().Images[IconManager.getImageNum("alert_16.gif")];
			}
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
			this.editQueryDescription = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.comboCopyFrom = new System.Windows.Forms.ComboBox();
			this.editQueryName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbAlert = new System.Windows.Forms.CheckBox();
			this.lblAlertImg = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// editQueryDescription
			// 
			this.editQueryDescription.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.editQueryDescription.Location = new System.Drawing.Point(128, 72);
			this.editQueryDescription.MaxLength = 480;
			this.editQueryDescription.Multiline = true;
			this.editQueryDescription.Name = "editQueryDescription";
			this.editQueryDescription.Size = new System.Drawing.Size(376, 110);
			this.editQueryDescription.TabIndex = 5;
			this.editQueryDescription.Text = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "Query description:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(128, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "copy from:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboCopyFrom
			// 
			this.comboCopyFrom.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.comboCopyFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCopyFrom.Location = new System.Drawing.Point(200, 42);
			this.comboCopyFrom.Name = "comboCopyFrom";
			this.comboCopyFrom.Size = new System.Drawing.Size(304, 21);
			this.comboCopyFrom.TabIndex = 2;
			this.comboCopyFrom.SelectedIndexChanged += new System.EventHandler(this.comboCopyFrom_SelectedIndexChanged);
			// 
			// editQueryName
			// 
			this.editQueryName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.editQueryName.Location = new System.Drawing.Point(128, 16);
			this.editQueryName.MaxLength = 80;
			this.editQueryName.Name = "editQueryName";
			this.editQueryName.Size = new System.Drawing.Size(376, 20);
			this.editQueryName.TabIndex = 1;
			this.editQueryName.Text = "";
			this.editQueryName.TextChanged += new System.EventHandler(this.editQueryName_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Query name:";
			// 
			// cbAlert
			// 
			this.cbAlert.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.cbAlert.Location = new System.Drawing.Point(32, 200);
			this.cbAlert.Name = "cbAlert";
			this.cbAlert.Size = new System.Drawing.Size(464, 24);
			this.cbAlert.TabIndex = 6;
			this.cbAlert.Text = "Alert me when new or updated assets that match this search are published";
			//
			// lblAlertImg
			//
			this.lblAlertImg.Location = new System.Drawing.Point(8, 200);
			this.lblAlertImg.Name = "lblAlertImg";
			this.lblAlertImg.Size = new System.Drawing.Size(16, 16);
			this.lblAlertImg.TabIndex = 7;
			//
			// AssetQueryMainPage
			//
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblAlertImg,
																		  this.cbAlert,
																		  this.label4,
																		  this.editQueryName,
																		  this.label5,
																		  this.comboCopyFrom,
																		  this.label6,
																		  this.editQueryDescription});
			this.Name = "AssetQueryMainPage";
			this.Size = new System.Drawing.Size(512, 328);
			this.ResumeLayout(false);
		}
		#endregion
		
		#region IWizardPage Implementation
		
		public void LoadInfo(Object infoObject)
		{
			ILibraryDispatcher dispatcher = FrameworkObj.getInstance().getActiveLibrary();
			
			// Populate comboBox with a list of queries to copy from
			java.util.Iterator iter = dispatcher.getLibraryModel().getStandardQueries().values().iterator();
			
			comboCopyFrom.Items.Clear();
			// The empty first entry lets the user pick "no source"; it is a string, not a
			// QueryIdentifierWrapper, so selecting it copies nothing.
			comboCopyFrom.Items.Add("");
			while (iter.hasNext()) {
				AssetQueryIdentifier identifier = (AssetQueryIdentifier) iter.next();
				comboCopyFrom.Items.Add(new QueryIdentifierWrapper(identifier));
			}			

			// Now check to see if we are creating an adhocquery/or standard query
			// Adhoc query is a special case and does not contain an AssetQueryIdentifier 
			// object
			if(infoObject.GetType().Equals(typeof(AdHocStrategy))) 
			{
				AdHocStrategy adhocquery = (AdHocStrategy) infoObject;
				StandardQuery adhoctmp = (StandardQuery)adhocquery.getAdHocQuery();
				this.TAQWrap = (StandardQueryWrapper)LibraryUtils.getAssetQueryWrapper(dispatcher, (AssetQuery)adhoctmp);
				this.comboCopyFrom.Enabled = false;
			} 
			else 
			{
				// Not an adhoc query
				this.TAQWrap = (StandardQueryWrapper) infoObject;
				
				// If the user is anonymous, then disable the copy from functionality and
				// fix the name of the query
				if(dispatcher.getProjectUser().isAnonymous())
				{										
					this.comboCopyFrom.Enabled = false;
					
					// Now change the name of the query to the required name
					this.editQueryName.TextChanged -= new EventHandler(editQueryName_TextChanged);
					this.editQueryName.Text = "Asset Query";
					this.editQueryName.TextChanged += new EventHandler(editQueryName_TextChanged);
					
					// Now set the edit box so the user cannot change the name
					this.editQueryName.ReadOnly = true; 
				}
			}
						
			// Profile classification criteria replace the query's non-functional requirements on
			// every load, even when editing an existing query; an empty list leaves them
			// untouched.
			java.util.ArrayList queryReqs = LibraryUtils.getProfileClassificationCriteria(dispatcher);
			if(this.TAQWrap != null && queryReqs.size() > 0)
			{
				this.TAQWrap.getAssetQuery().setNonFunctionalRequirements(queryReqs);
			}			
		}
		
		/// <summary>Sets the wizard form on this page</summary>
		public void setWizard(IWizard wizard)
		{
			this.wizard = wizard;
		}
		
		/// <summary>Sets the visibility of this page</summary>
		public void setVisibility(bool bVisible) 
		{
			this.Visible = bVisible;
		}
		
		/// <summary> Called when the user clicks the Next button or the Back button</summary>
		public void OnActivate()
		{
			wizard.setWizardCaption("Asset Query Base Information");
		}
		
		/// <summary>Called when the user hits finish button</summary>
		public bool OnFinish()
		{
			return true;
		}
		
		/// <summary> Called when the user hits save button, read all the
		/// controls and populate the wrapper</summary>
		public bool OnSave()
		{
			// OnSave assumes LoadInfo has already set TAQWrap; called before it, the cast line
			// throws.
			StandardQuery sq = (StandardQuery) this.TAQWrap.getAssetQuery();
			
			sq.setName(this.editQueryName.Text);
			sq.setDescription(this.editQueryDescription.Text);
			// For anonymous users the checkbox is hidden but still read; it stays false unless a
			// copied query set it.
			sq.setSubscribed(this.cbAlert.Checked);
			
			return true;
		}
		
		/// <summary> Returns true if the page is valid, false otherwise
		/// sets an error message on the wizard if invalid </summary>
		public bool IsValid()
		{
			// All we require as far as validation goes in this page is the fact that the user enters a 
			// name for the query
			if(this.editQueryName.Text.Trim() == "")
			{
				wizard.setWizardErrorMessage("Query name is missing. Please enter valid name");
				return false;
			}
			
			ILibraryDispatcher dispatcher = this.TAQWrap.getLibrary();
			// Uniqueness is checked against both asset queries and model-based queries with the
			// trimmed name, so "Foo " and "Foo" collide.
			if (dispatcher.getLibraryModel().hasAssetQueryWithName(this.editQueryName.Text.Trim()) || dispatcher.getLibraryModel().hasModelBasedQueryWithName(this.editQueryName.Text.Trim()))
			{
				wizard.setWizardErrorMessage("Query with this name already exists. Please enter valid name");
				return false;
			}
			
			wizard.setWizardSubCaption("");
			return true;
		}
		
		/// <summary>Indicates whether the user can hit finish button on this page</summary>
		public bool CanFinish()
		{
			return true;
		}
		
		#endregion
		
		#region Event Handlers

		/// <summary>
		/// Every keystroke in the name lets the wizard re-run validation and enable or disable its
		/// buttons.
		/// </summary>
		private void editQueryName_TextChanged(object sender, System.EventArgs e)
		{
			wizard.RefreshButtonState();
		}

		private void comboCopyFrom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selecting the blank entry leaves the wrapper and the fields as they were; criteria
			// copied earlier are not undone.
			if (comboCopyFrom.SelectedItem is QueryIdentifierWrapper)
			{
				QueryIdentifierWrapper wrapper = (QueryIdentifierWrapper) comboCopyFrom.SelectedItem;	
				
				 ILibraryDispatcher dispatcher = FrameworkObj.getInstance().getActiveLibrary(); 
				
				 StandardQuery query = null;
	              // A failed lookup is only logged, so query stays null and the copy is skipped
	              // silently.
	              try
	              {
					  query = (StandardQuery) ((AssetQueryWrapper) dispatcher.getStandardQuery(wrapper.QueryIdentifier)).getAssetQuery();
	              }
	              catch (Exception ex)
	              {
	              	logger.severe(CLASS_NAME, "comboCopyFrom_SelectedIndexChanged", ex.ToString());	
	              }
				 
				  if (query != null && this.TAQWrap != null)
				  {
				  	// Copy over the criteria specificiation
					this.TAQWrap.setAssetNameSpecification(query.getAssetNameSpecification());
					this.TAQWrap.setNonFunctionalRequirements(query.getNonFunctionalRequirements());
					this.TAQWrap.setDescription(query.getDescription());
			  	
					// Copy over the detail requirements
		  			this.TAQWrap.setQueryAllClassifiers(query.getQueryAllClassifiers());
		  			this.TAQWrap.setQueryArtifacts(query.getQueryArtifacts());
		  			this.TAQWrap.setQueryAssetDescriptions(query.getQueryAssetDescriptions());
		  			this.TAQWrap.setQueryAssetNames(query.getQueryAssetNames());
		  			this.TAQWrap.setQueryFunctionNames(query.getQueryFunctionNames());
		  			this.TAQWrap.setQueryFunctionDescriptions(query.getQueryFunctionDescriptions());
		  			this.TAQWrap.setQueryOverviews(query.getQueryOverviews());		  			
		  			this.TAQWrap.setSubscribed(query.isSubscribed());
		  			
		  			//Match all 
		  			((StandardQuery) this.TAQWrap.getAssetQuery()).setMatchAllTokens(query.getMatchAllTokens());
				  	
					// We'll need to reset these fields here as this is only valid if the 
					// user is copying from another query
					this.editQueryDescription.Text = query.getDescription();
					// Only the description and alert box are refreshed; the name field keeps what
					// the user typed so the copy cannot give a duplicate name.
					this.cbAlert.Checked = query.isSubscribed();			
				  }	
			}
		}
		#endregion

		/// <summary>
		/// Combo box items display through ToString, so this wrapper shows the query name while
		/// keeping the identifier for lookup.
		/// </summary>
		private class QueryIdentifierWrapper
		{
			private AssetQueryIdentifier m_assetQueryIdentifier;
            
			public QueryIdentifierWrapper(AssetQueryIdentifier assetQueryIdentifier)
			{
				m_assetQueryIdentifier = assetQueryIdentifier;
			}
			public override string ToString()
			{
				return m_assetQueryIdentifier.getName();
			}
			public AssetQueryIdentifier QueryIdentifier
			{
				get
				{
					return m_assetQueryIdentifier;
				}
			}
		}
	}
}
