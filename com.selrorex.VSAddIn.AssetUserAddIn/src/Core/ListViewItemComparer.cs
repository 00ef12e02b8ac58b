namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using com.selrorex.common.logging;

	/// <summary>
	/// Compare to newitems together when a user click a column
	/// </summary>
	/// 

	internal class ListViewItemComparer : IComparer 
	{
		public  const String COPYRIGHT   = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		/// <summary>
		/// Sort-order flags exist for columns 0 to 49 only; a higher column index throws in
		/// SetColumn, SetColumnSortOrder and Compare.
		/// </summary>
		private const int MAX_COLUMNS = 50; // This is the max number of columns of the list we're interested in.

		// col is the coltumn number to sort
		// arr is a boolean arrar the size of count of columns with each boolean
		// representing the current sort order of that column. True indicates that the 
		// items are in their original order.

		private int col;
		private bool[] arr = new bool[MAX_COLUMNS];
		private Hashtable htColumns = new Hashtable();

		public ListViewItemComparer()
		{
			logger = Logger.getLogger(CLASS_NAME);
			col = 0;
			for (int x=0; x < MAX_COLUMNS; x++)
				arr[x] = true;
		}
		/// <summary>
		/// This overload leaves every flag false, so sorting starts ascending, whereas the default
		/// constructor starts descending.
		/// </summary>
		public ListViewItemComparer(int column)
		{
			logger = Logger.getLogger(CLASS_NAME);
			col=column;
		}

		public void SetColumn(int col)
		{
			this.col = col;
			// Each call flips that column's order, so clicking the same column twice returns it to
			// its first order.
			arr[col] = !arr[col];
		}
		
		public void ToInitialState()
		{
			col = 0;
			for (int x=0; x < MAX_COLUMNS; x++)
				arr[x] = true;
		}

		public int GetColumn()
		{
			return this.col;
		}

		/// <summary>
		/// A true flag means descending, matching the negation in Compare.
		/// </summary>
		public SortOrder GetColumnSortOrder()
		{
			if (arr[col])
				return SortOrder.Descending;
			else
				return SortOrder.Ascending;
		}

		public void SetColumnSortOrder(int col, SortOrder order)
		{
			arr[col] = (order == SortOrder.Ascending) ? false : true;
		}

		/// <summary>
		/// This function registers the type of a column (this will
		/// tell you how to sort it).
		/// </summary>
		/// <param name="colNum">The column we're registering</param>
		/// <param name="type">The type (string or int)</param>
		public void AddColumn(int colNum, Type type)
		{
			// Hashtable.Add throws if the same column is registered twice.
			htColumns.Add(colNum, type);
		}

		/// <summary>
		/// Compare first by type, then by the numbers
		/// </summary>
		/// <param name="x">First Item</param>
		/// <param name="y">Second Item</param>
		/// <returns>An int value indicating which item takes precedence: negative (x), 0 or positive(y)</returns>
		public int Compare(object x, object y)
		{
			int result = 0;

			// Fist check the type of the column and do a comper accordingly
			Type type = typeof(string); // Default is string
			if (htColumns.Contains(this.col))
			{
				type = (Type)htColumns[this.col];
			}

			if (type.Equals(typeof(string)))
			{
				string xx = ((ListViewItem)x).SubItems[col].Text;
				string yy = ((ListViewItem)y).SubItems[col].Text;
				result = xx.CompareTo(yy);
			}
			else if (type.Equals(typeof(int)))
			{
				// If either cell does not parse as a whole number the error is logged and the pair
				// counts as equal.
				try
				{
					int xx = Int32.Parse(((ListViewItem)x).SubItems[col].Text);
					int yy = Int32.Parse(((ListViewItem)y).SubItems[col].Text);
					result = xx.CompareTo(yy);
				}
				catch (Exception e)
				{
					logger.severe(CLASS_NAME + "Compare() failed - wrong column type");
					logger.severe(e.ToString());
				}
			}

			// Negating the result turns the ascending comparison into descending, e.g. 3 against 7
			// gives -1, which becomes 1.
			if (arr[col]) result=-result;

			return result;	
		}

		private static String CLASS_NAME = "ListViewItemComparer";
		private static Logger logger = null;

	}
}
