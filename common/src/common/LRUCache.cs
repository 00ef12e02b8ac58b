using System;

namespace com.selrorex.common
{
	/// <summary>
	/// A cache of objects that maintains the objects in a LRU ordering.
	/// </summary>
	public class LRUCache:Cache
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  InitBlock()
		{
			iv_objectCache = new java.util.HashMap();
			// The map holds the objects. The list holds the keys, newest put first, and decides
			// which key is evicted.
			iv_objectKeyQueue = new java.util.LinkedList();
		}

		/// <summary>
		/// Creates an LRUCache specifying a maximum cache size for the cache.
		/// </summary>
		/// <param name="maxCacheSize">the maximum cache size for the cache</param>
		public LRUCache(int maxCacheSize):base()
		{
			InitBlock();
			logger.entering("LRUCache", "LRUCache(int)");
			
			// The isLoggable guard skips building the message string when FINER is off.
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
                logger.finer(new System.Text.StringBuilder().Append("maxCacheSize = ").Append(maxCacheSize).ToString());
			}
			iv_maxCacheSize = maxCacheSize;
			logger.exiting("LRUCache", "LRUCache(int)");
		}
		
		/// <summary>
		/// Clears this cache.
		/// </summary>
		public override void  clear()
		{
			logger.entering("LRUCache", "clear()");
			
			/* no preconditions */
			
			iv_objectCache.clear();
			// Both structures are cleared together so the key list and the map stay in step.
			iv_objectKeyQueue.clear();
			
			/* no postconditions */

			logger.exiting("LRUCache", "clear()");
		}
		
		/// <summary>
		/// Gets the current number of objects stored in this cache.
		/// </summary>
		/// <returns>the current number of objects stored in this cache</returns>
		public override int getCurrentCacheSize()
		{
			// Counts map entries, not queued keys.
			return iv_objectCache.size();
		}
		
		/// <summary>
		/// Puts an object in the cache.
		/// </summary>
		/// <param name="key">the key in the cache by which to access the object</param>
		/// <param name="object">the object to store in the cache</param>
		public override void  put(System.String key, System.Object @object)
		{
			logger.entering("LRUCache", "put(String key, Object object)");
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINEST))
			{
                logger.finest(new System.Text.StringBuilder().Append("key = ").Append(key).ToString());
			}
			
			/* no preconditions */
			
			if (iv_objectKeyQueue.size() == iv_maxCacheSize)
			{
				// When full, the last key in the list, the one put longest ago, is evicted before
				// the new key is added. For example, with max 3 and [c, b, a], put d removes a,
				// leaving [d, c, b].
				System.String leastRecentlyUsed = (System.String) iv_objectKeyQueue.removeLast();
				iv_objectCache.remove(leastRecentlyUsed);
				
				if (logger.isLoggable(com.selrorex.common.logging.Level.FINEST))
				{
					logger.finest("" + "cache is full, removing least recently used object with key = " + leastRecentlyUsed);
				}
			}
			// New keys go to the front, so the back holds the oldest put.
			iv_objectKeyQueue.addFirst(key);
			iv_objectCache.put(key, @object);
			
			/* no postconditions */
			
			logger.exiting("LRUCache", "put(String key, Object object)");
		}
		
		/// <summary>
		/// Gets the object stored under the key, or null; its key becomes the most recently used.
		/// </summary>
		public override System.Object get(System.String key)
		{
			System.Object @object = iv_objectCache.get(key);
			if (@object != null && iv_objectKeyQueue.remove(key))
				iv_objectKeyQueue.addFirst(key);
			return @object;
		}
		
		public override void  remove(System.String key)
		{
			iv_objectKeyQueue.remove(key);
			iv_objectCache.remove(key);
		}
		
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.common.LRUCache");
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int iv_maxCacheSize;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.HashMap iv_objectCache;
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.LinkedList iv_objectKeyQueue;
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		static LRUCache()
		{
            COPYRIGHT = com.ms.vjsharp.lang.StringImpl.valueOf((char)169) + " Example Software Inc. 1990-2003\nALL RIGHTS RESERVED.";
		}
	}
}
