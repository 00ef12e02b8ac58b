/*
 * Shows a sorted, checkable list of classifier candidates and lets the user tick any number of
 * them to add. Each candidate is wrapped so that the list displays its schema type name. Selecting
 * a row, which is separate from ticking it, shows that name and a help text. The help text comes
 * from a classifier created briefly on the asset metadata and then removed. Once the dialog closes
 * with OK, the caller reads the ticked candidates through GetCandidates.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using ComSelrorexCommonMetadata = com.selrorex.common.metadata;
using ComSelrorexCommonMetadataAsset = com.selrorex.common.metadata.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	//  A dialog that allows the user to add one or more classifiers to a MaxAsset.
	public class AddClassifierDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckedListBox m_chlCandidates;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button m_btOK;
		private System.Windows.Forms.Button m_btCancel;
		private System.Windows.Forms.Label m_lblClassName;
		private System.Windows.Forms.Label m_lblClassDesc;
		/// <summary>
		/// Asset metadata used only to build the temporary classifier whose help text is shown for
		/// the selected row.
		/// </summary>
		private ComSelrorexCommonMetadataAsset.AssetMetadata m_AssetMetadata;
		private System.Windows.Forms.Panel pnDetails;
		private System.Windows.Forms.Panel pnDetailsHolder;

		public AddClassifierDialog( ComSelrorexCommonMetadataAsset.AssetMetadata meta, ArrayList candidates )
		{
			InitializeComponent();

			m_AssetMetadata = meta;

			// A null candidates list leaves the list empty instead of throwing; every element must
			// be a Candidate or the cast fails.
			for ( int i=0; candidates != null && i<candidates.Count; i++ )
			{
				ComSelrorexCommonMetadata.Candidate c = (ComSelrorexCommonMetadata.Candidate)candidates[i];
				m_chlCandidates.Items.Add( new CandidateWrapper( c ) );
			}

			// Sorting is switched on after filling, so items are ordered by the wrapper's
			// ToString, the schema type name.
			m_chlCandidates.Sorted = true;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_chlCandidates = new System.Windows.Forms.CheckedListBox();
			this.pnDetails = new System.Windows.Forms.Panel();
			this.m_lblClassDesc = new System.Windows.Forms.Label();
			this.m_lblClassName = new System.Windows.Forms.Label();
			this.pnDetailsHolder = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_btCancel = new System.Windows.Forms.Button();
			this.m_btOK = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnDetails.SuspendLayout();
			this.pnDetailsHolder.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_chlCandidates
			// 
			this.m_chlCandidates.CheckOnClick = true;
			this.m_chlCandidates.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_chlCandidates.Location = new System.Drawing.Point(6, 6);
			this.m_chlCandidates.Name = "m_chlCandidates";
			this.m_chlCandidates.Size = new System.Drawing.Size(294, 124);
			this.m_chlCandidates.TabIndex = 1;
			this.m_chlCandidates.SelectedIndexChanged += new System.EventHandler(this.m_chlCandidates_SelectedIndexChanged);
			// 
			// pnDetails
			// 
			this.pnDetails.BackColor = System.Drawing.SystemColors.Control;
			this.pnDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.m_lblClassDesc,
																					 this.m_lblClassName});
			this.pnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnDetails.DockPadding.All = 3;
			this.pnDetails.Location = new System.Drawing.Point(1, 1);
			this.pnDetails.Name = "pnDetails";
			this.pnDetails.Size = new System.Drawing.Size(292, 53);
			this.pnDetails.TabIndex = 2;
			// 
			// m_lblClassDesc
			// 
			this.m_lblClassDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lblClassDesc.Location = new System.Drawing.Point(3, 16);
			this.m_lblClassDesc.Name = "m_lblClassDesc";
			this.m_lblClassDesc.Size = new System.Drawing.Size(286, 34);
			this.m_lblClassDesc.TabIndex = 1;
			// 
			// m_lblClassName
			// 
			this.m_lblClassName.AutoSize = true;
			this.m_lblClassName.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_lblClassName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_lblClassName.Location = new System.Drawing.Point(3, 3);
			this.m_lblClassName.Name = "m_lblClassName";
			this.m_lblClassName.Size = new System.Drawing.Size(0, 13);
			this.m_lblClassName.TabIndex = 0;
			// 
			// pnDetailsHolder
			// 
			this.pnDetailsHolder.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnDetailsHolder.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.pnDetails});
			this.pnDetailsHolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnDetailsHolder.DockPadding.All = 1;
			this.pnDetailsHolder.Location = new System.Drawing.Point(6, 133);
			this.pnDetailsHolder.Name = "pnDetailsHolder";
			this.pnDetailsHolder.Size = new System.Drawing.Size(294, 55);
			this.pnDetailsHolder.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.pnDetailsHolder,
																				 this.splitter2,
																				 this.m_chlCandidates});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.DockPadding.All = 6;
			this.panel2.Location = new System.Drawing.Point(0, 24);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(306, 194);
			this.panel2.TabIndex = 6;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(6, 130);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(294, 3);
			this.splitter2.TabIndex = 0;
			this.splitter2.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.m_btCancel,
																				 this.m_btOK});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 218);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(306, 40);
			this.panel1.TabIndex = 7;
			// 
			// m_btCancel
			// 
			this.m_btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btCancel.Location = new System.Drawing.Point(216, 8);
			this.m_btCancel.Name = "m_btCancel";
			this.m_btCancel.TabIndex = 1;
			this.m_btCancel.Text = "Cancel";
			this.m_btCancel.Click += new System.EventHandler(this.m_btCancel_Click);
			// 
			// m_btOK
			// 
			this.m_btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btOK.Location = new System.Drawing.Point(128, 8);
			this.m_btOK.Name = "m_btOK";
			this.m_btOK.TabIndex = 0;
			this.m_btOK.Text = "OK";
			this.m_btOK.Click += new System.EventHandler(this.m_btOK_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label1});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.DockPadding.Left = 6;
			this.panel3.DockPadding.Top = 2;
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(306, 24);
			this.panel3.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(6, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Classifiers:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AddClassifierDialog
			// 
			this.AcceptButton = this.m_btOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(306, 258);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel2,
																		  this.panel1,
																		  this.panel3});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddClassifierDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Classifier(s)";
			this.Load += new System.EventHandler(this.AddClassifierDialog_Load);
			this.pnDetails.ResumeLayout(false);
			this.pnDetailsHolder.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void m_chlCandidates_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CandidateWrapper cw = (CandidateWrapper)m_chlCandidates.SelectedItem;
			if ( cw != null )
			{
				m_lblClassName.Text = cw.Candidate.getSchemaTypeName();
				m_btOK.Enabled = true;

				// The classifier is created only to read its help text and is removed right away.
				// If creation returns null, the description keeps whatever text it had before.
				ComSelrorexCommonMetadataAsset.Classifier cls = m_AssetMetadata.createClassifier( cw.Candidate.getSchemaTypeName() );
				if ( cls != null ) 
				{
					m_lblClassDesc.Text = cls.getHelpText();
					m_AssetMetadata.removeClassifier( cls );
				}
			}
			else
			{
				// With no selection, both labels are cleared and OK is disabled.
				m_lblClassName.Text = "";
				m_lblClassDesc.Text = "";
				m_btOK.Enabled = false;
			}
		}

		public ArrayList GetCandidates()
		{
			ArrayList result = new ArrayList();
			// Uses the ticked items, not the highlighted one, so the result can be empty even
			// while a row is selected.
			foreach ( CandidateWrapper cw in m_chlCandidates.CheckedItems )
			{
				result.Add( cw.Candidate );				
			}
			return result;
		}


		//  A wrapper around ComSelrorexCommonMetadata.Candidate that outputs the name of the
		//  candidate as the representative string.
		private class CandidateWrapper
		{
			private ComSelrorexCommonMetadata.Candidate m_candidate;
			public CandidateWrapper( ComSelrorexCommonMetadata.Candidate candidate )
			{
				m_candidate = candidate;
			}

			public ComSelrorexCommonMetadata.Candidate Candidate
			{
				get { return m_candidate; }
			}

			public override string ToString()
			{
				return m_candidate.getSchemaTypeName();
			}
		}

		private void m_btOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void m_btCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel reports DialogResult.No rather than Cancel, so callers have to test for OK.
			DialogResult = DialogResult.No;
			this.Close();
		}

		private void AddClassifierDialog_Load(object sender, System.EventArgs e)
		{
		}
	}
}
