/*
 * Event data carrying the index of a changed collection entry, plus handler delegates for change
 * and clear events.
 */
using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for CollectionChangeEventArgs.
	/// </summary>
	public class CollectionChangeEventArgs:EventArgs
	{
        /// <summary>
        /// The -1 initializer is always overwritten, since the only constructor assigns the index.
        /// </summary>
        int index=-1;

        public CollectionChangeEventArgs(int index)
        {
            this.index=index;
        }

        public int Index
        {
            get{return index;}
        }
	}
	public delegate void CollectionChangeEventHandler(object sender, CollectionChangeEventArgs e);
	public delegate void CollectionClearEventHandler(object sender, EventArgs e);
}
