/*
 * Defines integer codes for storage-area changes and an event that carries a source object and one
 * of those codes to subscribers. Derived classes raise the event through OnStorageState, which
 * passes the instance itself as the sender.
 */
using System;
using java.lang;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Objects
{
	/// <summary>
	/// Decribes the state of the storage area.
	/// </summary>
	public class StorageStateEvent
	{
		public const int QUERY_ADDED				= 1;
		public const int QUERY_REMOVED				= 2;
		public const int QUERY_UPDATED				= 3;
		public const int QUERY_RUN					= 4;
		public const int ASSETS_FOUND				= 5;
		public const int QUERIES_FOUND				= 6;
		public const int ASSETS_ATTACHED			= 7;
		/// <summary>
		/// The codes run from 1 to 15 with no repeats, and QUERY_RENAMED takes 15 even though it is
		/// listed among the lower values.
		/// </summary>
		public const int QUERY_RENAMED				= 15;
		public const int QUERY_STATUS_UPDATED		= 8;
        public const int LIBRARY_ADDED              = 9;
        public const int LIBRARY_REMOVED            = 10;
        public const int LIBRARY_CONNECTED          = 11;
        public const int LIBRARY_DISCONNECTED       = 12;
        public const int FILTER_UPDATED             = 13;
        public const int PROFILE_UPDATED            = 14;

        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		
        public event StorageStateEventHandler StorageMsg;

        public delegate void StorageStateEventHandler(object sender, StorageStateEventArgs args);

		public class StorageStateEventArgs : System.EventArgs
		{
			// readonly state through object references
			public readonly object Source;
			public readonly int Type;

			public StorageStateEventArgs(object source, int type)
			{
				Source = source;
				Type = type;
			}
		}//end of inner class
		protected virtual void OnStorageState(StorageStateEventArgs args)
		{
			// When there are no subscribers the event field is null, so the call is skipped rather
			// than throwing.
			if(StorageMsg != null)
			{
				StorageMsg(this, args);
			}
		}
	}
}
