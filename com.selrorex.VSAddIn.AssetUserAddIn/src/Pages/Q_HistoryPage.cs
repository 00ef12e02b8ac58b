/*
 * A tab page that lists a query's notes as collapsible sections, newest on top, and lets the user
 * add notes with a toolbar button. LoadInfo sorts the notes by date and adds each one as a
 * collapsed, read-only section. The add button creates an empty, editable note; its author is the
 * library's project user. Save copies every editable note that has non-blank text into the query
 * and locks its section. BecameVisible attaches the toolbar group and the click handler, and
 * BecameInvisible removes them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLSectionsBox;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	public class Q_HistoryPage : BaseTabPage
	{
		/// <summary>
		/// The same group name is used to append and to remove this page's toolbar group.
		/// </summary>
		public static readonly string HISTORY_GROUP = "MAPPING_EDITOR_GROUP";

		private static string CLASS_NAME = "Q_HistoryPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private LLSectionsBox m_SectionsBox;
		private LLToolBarButton m_btAdd = new LLToolBarButton();
		private AssetQueryWrapper Query = null;
		NotesComparator notesComparator = new NotesComparator();
		/// <summary>
		/// Holds the holders of editable notes added since the last Save; Save empties it.
		/// </summary>
		private ArrayList m_noteHoldersToSave = new ArrayList();

		public Q_HistoryPage()
		{
			InitializeComponent();
			m_btAdd.ImageIndex = IconManager.getImageNum("add.gif"); 
			m_btAdd.ToolTipText = "Add Note"; 
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_SectionsBox = new LLSectionsBox();
			this.SuspendLayout();
			// 
			// m_SectionsBox
			// 
			this.m_SectionsBox.AutoScroll = true;
			this.m_SectionsBox.AutoScrollMargin = new System.Drawing.Size(0, 5);
			this.m_SectionsBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SectionsBox.DockPadding.All = 6;
			this.m_SectionsBox.Name = "m_SectionsBox";
			this.m_SectionsBox.TabIndex = 0;
			// 
			// Q_HistoryPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_SectionsBox});
			this.Name = "Q_HistoryPage";
			this.ResumeLayout(false);

		}
		#endregion

		public override void BecameVisible()
		{
			if(logger.isLoggable(Level.FINER)) { logger.entering( CLASS_NAME, "BecameVisible" ); };

			try
			{
				m_Bar.GetContainerToolBar().AppendGroup(HISTORY_GROUP);
				// The add button appears only when the page is not read-only, but the click
				// handler is attached either way.
				if (!ReadOnly) { m_Bar.GetContainerToolBar().AppendToGroup(HISTORY_GROUP,m_btAdd);	}
				// BecameInvisible removes this handler, so visibility calls must alternate, or
				// clicks would be handled more than once.
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler(this.OnButtonClick);

				base.BecameVisible(); 
			}
			catch(Exception ex)
			{	
				logger.severe(CLASS_NAME,"BecameVisible", ex.ToString()); 
			}

			if(logger.isLoggable(Level.FINER)) { logger.exiting( CLASS_NAME, "BecameVisible"); };
		}
		private void AddNoteSection(NoteWrapper noteWrapper, bool Readonly, bool collapsed)
		{
			Note note = noteWrapper.getNote();
			NoteMutableHolder noteMutableHold = new NoteMutableHolder(noteWrapper);
			LLSection llSection = new LLSection();					

			llSection.BorderStyle = BorderStyle.None;

			java.util.Date date = new java.util.Date(note.getDate());
			string dateFormated = java.text.DateFormat.getDateTimeInstance().format(date);

			llSection.setHeaderText(note.getAuthorFullName() + ": " + dateFormated);
	
			llSection.SetClient(noteMutableHold);
			llSection.setCollapsed(collapsed);
			noteMutableHold.setReadOnly(Readonly);

			// Inserting at index 0 puts newer sections above older ones. After the ascending sort,
			// notes dated 1, 2, 3 appear as 3, 2, 1.
			m_SectionsBox.InsertSection(0,llSection);
			m_SectionsBox.Collapsed(null,null);

			// Only editable notes are tracked. Adding one marks the page dirty even while its text
			// is still empty.
			if (!Readonly) { m_noteHoldersToSave.Add(noteMutableHold); InternalSetDirty(true);}
		}

		public override void BecameInvisible()
		{
			if(logger.isLoggable(Level.FINER)) { logger.entering( CLASS_NAME, "BecameInvisible" ); };

			try
			{
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick -= new LLToolBarButtonClickEventHandler(this.OnButtonClick);
				m_Bar.GetContainerToolBar().RemoveGroup(HISTORY_GROUP);
			}
			catch(Exception ex)
			{	
				logger.severe(CLASS_NAME,"BecameInvisible", ex.ToString()); 
			}

			if(logger.isLoggable(Level.FINER)) { logger.exiting( CLASS_NAME, "BecameInvisible"); };
		}

		public override void LoadInfo(object InfoObject) 
		{			
			Query = (AssetQueryWrapper)InfoObject;
		
			java.util.ArrayList notes = Query.getNotes();

			java.util.Collections.sort(notes, notesComparator);
				
			// Old sections are removed first so a reload does not show them twice.
			m_SectionsBox.Controls.Clear();
			for(int i = 0; i < notes.size(); i++) 
			{				
				NoteWrapper iNote = (NoteWrapper)notes.get(i);
				iNote.setNew(false);
				AddNoteSection(iNote,true,true);
			}			
		}
		
		public override string Caption 
		{
			get { return "History"; }
		}

		public override object GetInfo() 
		{
			return this.Query;
		}

		public override void Save() 
		{
			java.util.ArrayList notesToSave = getNotesToSave();

			for( int i=0; i<notesToSave.size(); ++i )
			{
				Query.addNote( (NoteWrapper) notesToSave.get(i) );
			}

			
			foreach( NoteMutableHolder mHolder in m_noteHoldersToSave)
			{
				Note note = mHolder.getNoteWrapper().getNote();
				
				// A note whose text trims to nothing, such as "  ", stays editable and is dropped
				// from tracking, so a later Save does not pick it up.
				if( note.getText().Trim().Length != 0 )
					mHolder.setReadOnly(true);
			}			
			m_noteHoldersToSave.Clear();
		}

		private java.util.ArrayList getNotesToSave() 
		{	
			java.util.ArrayList notes = new java.util.ArrayList();			
			foreach( NoteMutableHolder mHolder in m_noteHoldersToSave)
			{
				Note note = mHolder.getNoteWrapper().getNote();
				
				if( note.getText().Trim().Length > 0 )	notes.add(mHolder.getNoteWrapper());
		
			}
			return notes;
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
			if (parentPage != null) { parentPage.Dirty = flag; }
		}


		private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
		{	
			try
			{
				if (e.Button.Equals(m_btAdd)) 
				{					
					// A new note starts with empty text and the current time in milliseconds, so
					// it sorts last when the page reloads.
					Note note = new Note();
					note.setText("");
		
					ProjectUser user = ((DefaultAssetQueryIdentifierWrapper)Query).getLibrary().getProjectUser();
				
					note.setAuthorURN(user.getURN());
					note.setAuthorFullName(user.getFirstName() + " " + user.getLastName());					
					note.setDate(java.lang.System.currentTimeMillis());					
					
					NoteWrapper noteWrapper = new NoteWrapper(note);
					noteWrapper.setNew(true);
					AddNoteSection(noteWrapper,false,false);					
				}
			}
			catch(Exception ex)	{	logger.severe(CLASS_NAME,"OnButtonClick", ex.ToString()); }
		}
	}
}
