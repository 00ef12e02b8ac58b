/*
 * Keeps the buttons of an LLToolBar in ordered, named groups, where a group's own separator marks
 * where it begins when other buttons come before it. ContainerToolbar holds the groups twice: in
 * subsMap, keyed by ID, and in subsList, in display order. Each nested SubToolbar keeps its own
 * button list and inserts into the shared toolbar.Buttons at a flat index computed from the
 * lengths of the groups before it. After an insertion, later groups re-check their separators
 * through updateGroupMarker. ContainerToolbarTest is a form that drives these calls from text,
 * number and list controls.
 */
using System;
using com.selrorex.common.logging ;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	public class ContainerToolbar
	{
		LLToolBar toolbar;
		/// <summary>
		/// Maps group ID to SubToolbar; Hashtable gives null for an unknown ID, which each lookup
		/// below answers by returning without change.
		/// </summary>
		System.Collections.Hashtable subsMap = new System.Collections.Hashtable();
		/// <summary>
		/// Groups in display order; a group's flat position on the toolbar follows from this order.
		/// </summary>
		System.Collections.ArrayList subsList  = new System.Collections.ArrayList();


		public ContainerToolbar(LLToolBar toolbar)
		{
			this.toolbar = toolbar;
		}



		public LLToolBar ToolBar
		{
			get
			{
				return toolbar;
			}

		}
		//
		// Completely remove all buttons groups and buttons
		//

		public void Clear()
		{
			foreach(SubToolbar st in subsList)
			{
				st.RemoveAll();
			}
			subsMap.Clear();
			subsList.Clear();
			// Clears the whole toolbar, so buttons placed there outside any group are removed too.
			toolbar.Buttons.Clear();

		}

		//
		//  Appends a new group (position is at the end of the group list), returns group index
		//
		public int AppendGroup(string Group_ID)
		{
			SubToolbar st  = null;
			
			try
			{
				// If subsMap.Add throws, as for a repeated ID, the exception is ignored and st,
				// already built, is still appended to subsList.
				st =  new SubToolbar(Group_ID,this);
				subsMap.Add(Group_ID,st);
			}
			catch(Exception)
			{
	
			}			
			// ArrayList.Add returns the new last index.
			return subsList.Add(st);
		}

		// Insert new group into "i" place in the group list, returns group index
		public int InsertGroup(int i,string Group_ID)
		{
			try
			{
				SubToolbar st = new SubToolbar(Group_ID,this);
				subsMap.Add(Group_ID,st);
				// An index at or past the end appends; e.g. i = 5 with 2 groups returns 2.
				if (i >= subsList.Count) 
					return subsList.Add(st);
				subsList.Insert(i,st);
				return i;
			}
			catch
			{
				// A repeated ID makes subsMap.Add throw, so nothing reaches subsList and 0 is
				// returned.
				return 0;
			}
		}


		// remove group and all its buttons.
		public void RemoveGroup(string Group_ID)
		{
			SubToolbar st = (SubToolbar) subsMap[Group_ID];
			if (st == null) return;
			// Takes the group's buttons and separator off the toolbar before it leaves the map and
			// list.
			st.RemoveAll();
			subsMap.Remove(Group_ID);
			int pos = subsList.IndexOf(st);
			if (pos != subsList.Count-1)
			{
				int len = st.GetLength(false); 
				if (len > 0) 
				{
					for(int i = pos+1; i < subsList.Count; i++)
					{
						SubToolbar next = (SubToolbar) subsList[i];
						next.updateGroupMarker();
					}
				}
			}
			subsList.Remove(st);
		
		}

		/// <summary>
		/// Appends button to the end of the group.
		/// </summary>
		/// <param name="Group_ID">group ID</param>
		/// <param name="bt">LLToolBarButton</param>
		public void AppendToGroup(string Group_ID,LLToolBarButton bt)
		{
			SubToolbar sts = (SubToolbar) subsMap[Group_ID];
			if (sts == null) return;

			// Inserting at the group's current length places bt after its last button.
			InsertToGroup(sts.GetLength(false),Group_ID, bt);
  
			int pos = subsList.IndexOf(sts);
			if (pos != subsList.Count-1)
			{
				int len = sts.GetLength(false); 
				if (len > 0) 
				{
					for(int i = pos+1; i < subsList.Count; i++)
					{
						SubToolbar next = (SubToolbar) subsList[i];
						next.updateGroupMarker();
					}
				}
			}

		}
		/// <summary>
		/// Inserts Button to selected position with group.
		/// </summary>
		/// <param name="i">position where button will be inserted</param>
		/// <param name="Group_ID">id of group where button will be added</param>
		/// <param name="bt">LLToolBarButton</param>
		public void InsertToGroup(int i, string Group_ID,LLToolBarButton bt)
		{
			SubToolbar sts = (SubToolbar) subsMap[Group_ID];
			if (sts == null) return;
			sts.Insert(i,bt);
			int pos = subsList.IndexOf(sts);

			// When this group is not last and has buttons, each later group re-checks its
			// separator, since its start may have moved. Example: A empty and B holding [b1,b2] at
			// 0 and 1; inserting a into A gives [a,b1,b2], B now starts at 1 with no marker, so
			// updateGroupMarker makes it [a,|,b1,b2].
			if (pos != subsList.Count-1)
			{
				int len = sts.GetLength(false); 
				if (len > 0) 
				{
					for(int j = pos+1; j < subsList.Count; j++)
					{
						SubToolbar next = (SubToolbar) subsList[j];
						next.updateGroupMarker();
					}
				}
			}
		}

		public void RemoveFromGroup(string Group_ID,LLToolBarButton bt)
		{
			SubToolbar st = (SubToolbar) subsMap[Group_ID];
			if (st == null) return;
			// No later group's separator is re-checked here.
			st.Remove(bt);
		}

		public void RemoveFromGroup(string Group_ID,int index)
		{
			SubToolbar st = (SubToolbar) subsMap[Group_ID];
			if (st == null) return;
			st.RemoveAt(index);
		}

		private int GetSubToolbarStartPosition(SubToolbar st)
		{
			// The start is the summed GetLength(true) of earlier non-empty groups; e.g. A [a1,a2]
			// plus B [|,b1] puts the next group at 4. A group not in subsList gets -1, the loop is
			// skipped and 0 is returned.
			int pos = subsList.IndexOf(st);
			int startpos = 0;

			for(int i = 0; i < pos;i++)
			{
				SubToolbar tlb = (SubToolbar) subsList[i];
				if (!tlb.Empty)  startpos+=tlb.GetLength(true);
			}
			return startpos;
		
		}

		/// <summary>
		/// One group: its buttons in group order plus its own separator instance, found on the
		/// shared toolbar by reference through IndexOf.
		/// </summary>
		private class SubToolbar
		{
			private string groupID;
			private LLToolBar GUItoolbar;
			private ContainerToolbar ContToolbar;
			private LLToolBarButton separator = new LLToolBarButton(LLToolBarButtonStyle.Separator);
			private System.Collections.ArrayList buttons = new System.Collections.ArrayList();

			public SubToolbar(string groupID,ContainerToolbar toolbar)
			{
				this.groupID= groupID;
				ContToolbar = toolbar;
				GUItoolbar = ContToolbar.ToolBar;
			}

			public bool Empty
			{
				get
				{
					return buttons.Count == 0;
				}
			}

			
			public int GetStartIndex
			{
				get
				{
					// -1 while the separator is not on the toolbar.
					return GUItoolbar.Buttons.IndexOf(separator);
				}
			}
			public void Add(LLToolBarButton bt)
			{
				Insert(buttons.Count,bt);
			}
			


			public void Insert(int i, LLToolBarButton bt)
			{
				
				int pos = ContToolbar.GetSubToolbarStartPosition(this) ;

				// The first button of a group that does not start at 0 brings the separator in at
				// pos; a group at the very start gets none.
				if (buttons.Count == 0 && pos != 0) GUItoolbar.Buttons.Insert(pos,separator);

				// Indexes past the end become an append.
				if (i>=buttons.Count) i = buttons.Count;
				buttons.Insert(i,bt);
				// Step past the separator when present. Example: A holds [a1,a2], B empty,
				// B.Insert(0,b1): pos = 2, separator goes to 2, i becomes 1, b1 goes to 3, giving
				// [a1,a2,|,b1].
				i += (GUItoolbar.Buttons.IndexOf(separator) > -1  ? 1: 0);
				GUItoolbar.Buttons.Insert(pos + i,bt);
			}

			public void Remove(LLToolBarButton bt)
			{
				GUItoolbar.Buttons.Remove(bt);			
				buttons.Remove(bt);
				// An emptied group drops its separator.
				if (buttons.Count == 0) GUItoolbar.Buttons.Remove(separator);
			}

			public void RemoveAt(int i)
			{
				// Indexes past the end are ignored.
				if (i >= buttons.Count) return;
				int pos = ContToolbar.GetSubToolbarStartPosition(this);
				// Flat index is group start plus i plus one when the separator is present.
				int index = i + pos + (GUItoolbar.Buttons.IndexOf(separator) > -1  ? 1: 0);
				GUItoolbar.Buttons.RemoveAt(index);
				buttons.RemoveAt(i);
				if (buttons.Count == 0) GUItoolbar.Buttons.Remove(separator);			
			}
		    public void updateGroupMarker()
			{
				int startpos = ContToolbar.GetSubToolbarStartPosition(this) ;
				int markerpos = GUItoolbar.Buttons.IndexOf(separator);
				
				// Adds the marker when the group has buttons and others precede it but no marker
				// is there yet.
				if (markerpos < 0 && startpos > 0 && buttons.Count > 0)
					GUItoolbar.Buttons.Insert(startpos,separator);

				// Removes the marker once no buttons precede the group.
				if (markerpos >= 0 && startpos == 0 && GUItoolbar.Buttons.IndexOf(separator) >=0) 
					GUItoolbar.Buttons.Remove(separator);
			}
			public void RemoveAll()
			{
				foreach(LLToolBarButton bt in buttons)
					GUItoolbar.Buttons.Remove(bt);
				buttons.Clear();
				if (GUItoolbar.Buttons.IndexOf(separator) >=0) GUItoolbar.Buttons.Remove(separator);

			}

			public string ID
			{
				get
				{
					return this.groupID;
				}
			}

			/// <summary>
			/// If <b>WithSeparator</b> is true its add + 1 to number of buttons for group Marker
			/// </summary>
			/// <param name="WithSeparator"></param>
			/// <returns></returns>
			public int GetLength(Boolean WithSeparator)
			{
				if (!WithSeparator) return buttons.Count;
				// An empty group counts 0 even if its separator is still on the toolbar.
				if (buttons.Count == 0) return 0;
				return (buttons.Count + (GUItoolbar.Buttons.IndexOf(separator) > -1 ? 1 : 0));		
			}

			public LLToolBar ToolBar
			{
				get
				{
					return GUItoolbar;
				}

			}

		}
	}
	/// <summary>
	/// Form for trying groups and buttons by hand on a ContainerToolbar.
	/// </summary>
	public class ContainerToolbarTest : System.Windows.Forms.Form
	{
		private static string CLASS_NAME = "ContainerToolbarTest";
		private static Logger logger;

		public ContainerToolbarTest()
		{
			logger = Logger.getLogger(CLASS_NAME);
			InitializeComponent();

			// Built after InitializeComponent, which creates the toolbar it wraps.
			containerToolbar = new ContainerToolbar(toolbar); 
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

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox groupName;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.NumericUpDown groupIndex;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button button3;

		private LLToolBar toolbar;
		private System.Windows.Forms.NumericUpDown imageIndex;
		private System.Windows.Forms.ListBox groupList;
		private System.Windows.Forms.NumericUpDown butUndex;
		private System.Windows.Forms.Button button4;
		private ContainerToolbar containerToolbar;
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ContainerToolbarTest));
			this.toolbar = new LLToolBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupName = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupIndex = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.butUndex = new System.Windows.Forms.NumericUpDown();
			this.button3 = new System.Windows.Forms.Button();
			this.imageIndex = new System.Windows.Forms.NumericUpDown();
			this.groupList = new System.Windows.Forms.ListBox();
			this.button4 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupIndex)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.butUndex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageIndex)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.ButtonSize = new System.Drawing.Size(23, 22);
			this.toolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolbar.ImageList = this.imageList1;
			this.toolbar.Name = "toolbar";
			this.toolbar.Size = new System.Drawing.Size(360, 24);
			this.toolbar.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.groupBox2,
																				 this.groupBox1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(360, 309);
			this.panel1.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.groupList,
																					this.groupIndex,
																					this.button2,
																					this.button1,
																					this.groupName});
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 128);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Groups";
			// 
			// groupName
			// 
			this.groupName.Location = new System.Drawing.Point(16, 24);
			this.groupName.Name = "groupName";
			this.groupName.Size = new System.Drawing.Size(72, 20);
			this.groupName.TabIndex = 0;
			this.groupName.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(208, 96);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(112, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "Remove";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(96, 24);
			this.button2.Name = "button2";
			this.button2.TabIndex = 3;
			this.button2.Text = "Add";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// groupIndex
			// 
			this.groupIndex.Location = new System.Drawing.Point(16, 56);
			this.groupIndex.Name = "groupIndex";
			this.groupIndex.Size = new System.Drawing.Size(72, 20);
			this.groupIndex.TabIndex = 4;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.button4,
																					this.imageIndex,
																					this.button3,
																					this.butUndex});
			this.groupBox2.Location = new System.Drawing.Point(8, 176);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 120);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Buttons";
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// butUndex
			// 
			this.butUndex.Location = new System.Drawing.Point(16, 24);
			this.butUndex.Name = "butUndex";
			this.butUndex.Size = new System.Drawing.Size(72, 20);
			this.butUndex.TabIndex = 2;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(16, 88);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(80, 23);
			this.button3.TabIndex = 3;
			this.button3.Text = "Add Button";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// imageIndex
			// 
			this.imageIndex.Location = new System.Drawing.Point(16, 56);
			this.imageIndex.Name = "imageIndex";
			this.imageIndex.Size = new System.Drawing.Size(72, 20);
			this.imageIndex.TabIndex = 4;
			// 
			// groupList
			// 
			this.groupList.Items.AddRange(new object[] {
														   "default_group"});
			this.groupList.Location = new System.Drawing.Point(208, 24);
			this.groupList.Name = "groupList";
			this.groupList.Size = new System.Drawing.Size(104, 56);
			this.groupList.TabIndex = 5;
			this.groupList.SelectedIndexChanged += new System.EventHandler(this.groupList_SelectedIndexChanged);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(104, 24);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(112, 23);
			this.button4.TabIndex = 6;
			this.button4.Text = "Remove";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// ContainerToolbarTest
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 333);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.toolbar});
			this.Name = "ContainerToolbarTest";
			this.Text = "ContainerToolbarTest";
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupIndex)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.butUndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageIndex)).EndInit();
			this.ResumeLayout(false);

		}



		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			int index = containerToolbar.InsertGroup((int)groupIndex.Value,groupName.Text);
			// Uses the index InsertGroup returns so the list box follows the group order; on a
			// repeated name that index is 0.
			groupList.Items.Insert(index,groupName.Text) ; 

		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			int index = (int)imageIndex.Value;
			LLToolBarButton bt = new LLToolBarButton(); 
			bt.ImageIndex = index;

			// butUndex is the position inside the selected group; a listed name with no group
			// behind it, such as the initial default_group, leaves the toolbar unchanged.
			containerToolbar.InsertToGroup((int)butUndex.Value,(string)groupList.SelectedItem,bt);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				containerToolbar.RemoveGroup((string)groupList.SelectedItem);
				groupList.Items.RemoveAt(groupList.SelectedIndex);
			}
			catch(Exception ex)
			{
				// Failures are logged at fine level and not shown.
				logger.fine(ex.ToString());				
			}
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// With nothing selected there is no group to remove from.
			if (groupList.SelectedIndex < 0) return;
			try
			{
				containerToolbar.RemoveFromGroup((string)groupList.SelectedItem,(int)butUndex.Value);
			}
			catch(Exception ex)
			{
				logger.fine(ex.ToString());				
			}
		}

		private void groupList_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

	}
}
