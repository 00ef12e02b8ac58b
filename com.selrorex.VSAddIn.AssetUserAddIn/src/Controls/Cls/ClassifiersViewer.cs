/*
 * Displays the classifiers of an asset's metadata in a two-column list of name and comma-joined
 * values, and shows the selected row's title and help text in a panel below the list.
 * SetAssetMetadata fills the view. It groups classifiers by their name into ClassifierWrapper
 * objects held in m_classifiers, then makes one ListViewItem per wrapper and stores the wrapper in
 * the item's Tag. The selection handler reads that Tag back, so every row must carry a
 * ClassifierWrapper. Each call rebuilds the grouping and the list from scratch.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;

using com.selrorex.common.metadata;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls {
	public class ClassifiersViewer : System.Windows.Forms.UserControl {
		// ********************************************************************
		// Member Variables
		// ********************************************************************
		#region Private Member Variables
		private static Logger logger;
		/// <summary>
		/// Maps classifier name to ClassifierWrapper. Because rows are added by enumerating this
		/// Hashtable, the list order follows hash order, not metadata order.
		/// </summary>
		private System.Collections.Hashtable m_classifiers = new System.Collections.Hashtable();

		#endregion
		// Member Variables
		// ********************************************************************

		// ********************************************************************
		// User Interface
		// ********************************************************************
		#region "User Interface"
		private System.Windows.Forms.Panel groupBox1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Details view with a Name column and a Value(s) column. Each item's Tag holds the
		/// ClassifierWrapper it was built from.
		/// </summary>
		private System.Windows.Forms.ListView m_listClassifiers;
		/// <summary>
		/// Panel under the splitter that holds the title and description labels, which are filled
		/// from the selected row.
		/// </summary>
		private System.Windows.Forms.Panel m_pnDesc;
		private System.Windows.Forms.Label m_lblDesc;
		private System.Windows.Forms.Label m_lblTitle;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion
		// User Interface
		// ********************************************************************

		// ********************************************************************
		// Life Cycle
		// ********************************************************************
		#region initialization and disposing
		public ClassifiersViewer()
		{
			// The logger is static, so each new instance reassigns the shared field with a logger
			// for the same class name.
			logger = Logger.getLogger(CLASS_NAME);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
		private void InitializeComponent() {
			this.m_listClassifiers = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new System.Windows.Forms.Panel();
			this.m_pnDesc = new System.Windows.Forms.Panel();
			this.m_lblDesc = new System.Windows.Forms.Label();
			this.m_lblTitle = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.m_pnDesc.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_listClassifiers
			// 
			this.m_listClassifiers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_listClassifiers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeader1,
																								this.columnHeader2});
			this.m_listClassifiers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listClassifiers.FullRowSelect = true;
			this.m_listClassifiers.GridLines = true;
			this.m_listClassifiers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.m_listClassifiers.HideSelection = false;
			this.m_listClassifiers.Location = new System.Drawing.Point(1, 1);
			this.m_listClassifiers.Name = "m_listClassifiers";
			this.m_listClassifiers.Size = new System.Drawing.Size(292, 198);
			this.m_listClassifiers.TabIndex = 1;
			this.m_listClassifiers.View = System.Windows.Forms.View.Details;
			this.m_listClassifiers.SelectedIndexChanged += new System.EventHandler(this.m_listClassifiers_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 160;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Value(s)";
			this.columnHeader2.Width = 160;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.m_pnDesc});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.DockPadding.All = 1;
			this.groupBox1.Location = new System.Drawing.Point(6, 209);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(294, 43);
			this.groupBox1.TabIndex = 2;
			// 
			// m_pnDesc
			// 
			this.m_pnDesc.BackColor = System.Drawing.SystemColors.Control;
			this.m_pnDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.m_lblDesc,
																					this.m_lblTitle});
			this.m_pnDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnDesc.Location = new System.Drawing.Point(1, 1);
			this.m_pnDesc.Name = "m_pnDesc";
			this.m_pnDesc.Size = new System.Drawing.Size(292, 41);
			this.m_pnDesc.TabIndex = 0;
			// 
			// m_lblDesc
			// 
			this.m_lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lblDesc.Location = new System.Drawing.Point(0, 13);
			this.m_lblDesc.Name = "m_lblDesc";
			this.m_lblDesc.Size = new System.Drawing.Size(292, 28);
			this.m_lblDesc.TabIndex = 1;
			// 
			// m_lblTitle
			// 
			this.m_lblTitle.AutoSize = true;
			this.m_lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_lblTitle.Name = "m_lblTitle";
			this.m_lblTitle.Size = new System.Drawing.Size(0, 13);
			this.m_lblTitle.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.groupBox1,
																				 this.splitter2,
																				 this.panel3});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.DockPadding.All = 6;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(306, 258);
			this.panel2.TabIndex = 6;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(6, 206);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(294, 3);
			this.splitter2.TabIndex = 0;
			this.splitter2.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.m_listClassifiers});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.DockPadding.All = 1;
			this.panel3.Location = new System.Drawing.Point(6, 6);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(294, 200);
			this.panel3.TabIndex = 6;
			// 
			// ClassifiersViewer
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel2});
			this.Name = "ClassifiersViewer";
			this.Size = new System.Drawing.Size(306, 258);
			this.groupBox1.ResumeLayout(false);
			this.m_pnDesc.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		// Life Cycle
		// ********************************************************************

		// ********************************************************************
		// Public methods
		// ********************************************************************
		#region Public methods
		public void SetAssetMetadata(AssetMetadata meta) {
			// Any exception is logged as severe and swallowed. If it happens while grouping, the
			// labels are already cleared but the list still shows its previous items.
			try {
				// Clearing first keeps values from earlier metadata from merging into the new
				// groups.
				m_classifiers.Clear();
				m_lblDesc.Text = "";
				m_lblTitle.Text = "";
				
				java.util.Vector classifiers = meta.getAllClassifiers();
				for(int i = 0; i < classifiers.size(); ++i) {
					Classifier clr = (Classifier)classifiers.elementAt(i);
					// Classifiers with the schema type "asset-type" are left out of the view.
					if(!clr.getSchemaTypeName().Equals("asset-type")) {
						// Classifiers sharing a name collapse into one row. The display name and
						// help text come from the first one met, and later ones only add values.
						// For example, two "lang" classifiers with values C# and VB become one row
						// showing "C#, VB".
						if(m_classifiers.ContainsKey(clr.getName())) {
							ClassifierWrapper curr = (ClassifierWrapper)m_classifiers[clr.getName()];
							curr.AddValue(clr.getValue());
						} else {
							ClassifierWrapper wrap = new ClassifierWrapper(clr.getDisplayName(), clr.getHelpText());
							wrap.AddValue(clr.getValue());
							m_classifiers.Add(clr.getName(), wrap);
						}
					}
				}

				// The list is rebuilt only after grouping finishes, so each name gets exactly one
				// row.
				m_listClassifiers.Items.Clear();
				foreach(ClassifierWrapper wrap in m_classifiers.Values) {
					ListViewItem lvi = m_listClassifiers.Items.Add(wrap.Name);
					lvi.Tag = wrap;
					// The second column shows the joined values from ClassifierWrapper.ToString.
					lvi.SubItems.Add(wrap.ToString());
				}

			} catch(System.Exception e) {
				logger.severe(e.Message);
			}
		}

		#endregion
		// Public methods
		// ********************************************************************
 
		// ********************************************************************
		// Event handlers
		// ********************************************************************
		#region Event handlers
		private void m_listClassifiers_SelectedIndexChanged(object sender, System.EventArgs e) {
			// With no selection, for example after the list is cleared, both labels are blanked.
			if(m_listClassifiers.SelectedItems != null && m_listClassifiers.SelectedItems.Count > 0) {
				ListViewItem lvi = m_listClassifiers.SelectedItems[0];
				// The Tag is always a ClassifierWrapper, because SetAssetMetadata is the only code
				// shown that adds items.
				ClassifierWrapper wrap = (ClassifierWrapper)lvi.Tag;
				m_lblDesc.Text = wrap.HelpText;
				m_lblTitle.Text = wrap.Name;
			} else {
				m_lblDesc.Text = "";
				m_lblTitle.Text = "";
			}        
		}
		#endregion
		// Event handlers
		// ********************************************************************

		// ********************************************************************
		// Constants
		// ********************************************************************
		#region Constants
		private static string CLASS_NAME = "ClassifiersViewer";
		#endregion
		// Constants
		// ********************************************************************
		
		// ********************************************************************
		// Inner classes
		// ********************************************************************
		#region Inner classes
		// ********************************************************************
		// ClassifierWrapper
		private class ClassifierWrapper {
			// ********************************************************************
			// Life Cycle
			// ********************************************************************
			#region Life Cycle
			public ClassifierWrapper(string name, string helpText) {
				m_name = name;
				m_helpText = helpText;
			}
			#endregion
			// Life Cycle
			// ********************************************************************
			

			// ********************************************************************
			// Public Methods
			// ********************************************************************
			#region Public Methods

			public void AddValue(string val) {
				// Values are kept in the order added, and duplicates are not filtered.
				m_values.Add(val);
			}
			#endregion
			// Public Methods
			// ********************************************************************
			
			// ********************************************************************
			// Properties
			// ********************************************************************
			#region Properties
			public string Name {
				get {
					return m_name;
				}
			}
			public string HelpText {
				get {
					return m_helpText;
				}
			}
			#endregion
			// Properties
			// ********************************************************************
			
			// ********************************************************************
			// Object implementation
			// ********************************************************************
			#region Object implementation
			public override string ToString() {
				string toReturn = "";
				// Joins the values with ", " and puts no separator after the last one, so [A, B,
				// C] gives "A, B, C". An empty list gives an empty string.
				for(int i = 0, j = m_values.Count; i < j; ++i) {
					string val = (string)m_values[i];
					toReturn += val + (i == (j - 1) ? "" : ", ");
				}
				return toReturn;
			}
			#endregion
			// Object implementation
			// ********************************************************************

			#region Member variables
			private string m_name;
			private string m_helpText;
			/// <summary>
			/// Raw values of every classifier grouped under this name.
			/// </summary>
			private ArrayList m_values = new ArrayList();

			#endregion
		}
		#endregion
		// Inner classes
		// ********************************************************************
	}
}
