/*
 * Orders NoteWrapper objects by their note's date, earliest first.
 */
using com.selrorex.logidex.plugins.core;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	class NotesComparator: java.util.Comparator
	{
		public NotesComparator()
		{}

		public int compare(object o1, object o2)
		{
			NoteWrapper note1 = (NoteWrapper)o1;
			NoteWrapper note2 = (NoteWrapper)o2;
			long date1 = note1.getNote().getDate();
			long date2 = note2.getNote().getDate();
			// Compares the values directly because subtracting two long dates and narrowing the
			// result to int could overflow and flip the sign.
			return date1 < date2 ? -1 : (date1 > date2 ? 1 : 0);
		}
	}
}
