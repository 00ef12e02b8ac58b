namespace com.selrorex.tools.utilities
{
	/// <summary>Items in the order added, each once.</summary>
	public class ListManager
	{
		private java.util.ArrayList items = new java.util.ArrayList();
		
		public ListManager()
		{
		}
		
		/// <summary>Adds the item unless it is null or already listed.</summary>
		public virtual void  add(System.String item)
		{
			if (item != null && !items.contains(item))
				items.add(item);
		}
		
		public virtual void  remove(System.String item)
		{
			items.remove(item);
		}
		
		/// <summary>The list itself, not a copy.</summary>
		public virtual java.util.List getListManagerItems()
		{
			return items;
		}
	}
}
