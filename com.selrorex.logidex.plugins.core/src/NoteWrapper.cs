using com.selrorex.external.library;
		
namespace com.selrorex.logidex.plugins.core
{
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// wrapper class for the "Note" class.  "Note" is the web object that holds the 
	/// data about the note, this extension holds other information needed by the client
	/// </summary>
	public class NoteWrapper
	{
		/// <summary>
		/// The wrapped note; the isNew flag is kept beside it because the note object itself does
		/// not carry it.
		/// </summary>
		private com.selrorex.external.library.Note m_note;
		/// <summary>
		/// determines if this objects refers to a new note, 
		/// checked when saving to see if this is a new note or an existing note
		/// </summary>
		private bool m_isNew;
		
		public NoteWrapper(com.selrorex.external.library.Note note) : base()
		{
			// Sets the flag to false first, so a wrapper counts as an existing note until
			// setNew(true) is called.
			InitBlock();
			m_note = note;
		}
		
		public virtual com.selrorex.external.library.Note getNote()
		{
			return m_note;
		}
		
		public virtual bool isNew()
		{
			return m_isNew;
		}
		
		public virtual void  setNew(bool flag)
		{
			m_isNew = flag;
		}
		
		private void  InitBlock()
		{
			m_isNew = false;
		}
	}
}
