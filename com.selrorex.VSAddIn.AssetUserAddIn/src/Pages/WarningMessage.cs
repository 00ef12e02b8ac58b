namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	/// <summary>
	/// Caption and list of items shown when a page's metadata is not valid.
	/// </summary>
	public class WarningMessage
	{
		private string m_caption = "";
		/// <summary>
		/// Starts as an empty list, so a new message shows only its caption until Items is set. The
		/// setter replaces the list; it does not copy it.
		/// </summary>
		private System.Collections.ArrayList m_list = new System.Collections.ArrayList();

		public WarningMessage()
		{
		}

		public string Caption
		{
			get 
			{
				return m_caption;
			}
			set 
			{
				m_caption = value;
			}
		}

		public System.Collections.ArrayList Items
		{
			get 
			{
				return m_list;
			}
			set 
			{
				m_list = value;
			}
		}
	}
}
