namespace com.selrorex.common
{
	using System;
	
	/// <summary> Abstract base class used to represent a Cache.
	/// 
	/// </summary>
	public abstract class Cache
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		
		/// <summary> Removes all entries from the cache.
		/// 
		/// </summary>
		public abstract void  clear();
		
		/// <summary> Gets the specified entry from the cache.
		/// 
		/// </summary>
		/// <param name="key">The key identifying the entry.
		/// 
		/// </param>
		/// <returns> <code>Object</code> if key/entry pair exists; otherwise <code>null</code>.
		/// </returns>
		public abstract System.Object get(System.String key);
		
		/// <summary> Returns the current size (in bytes) of the cache.
		/// 
		/// </summary>
		/// <returns> current size (in bytes) of the cache
		/// </returns>
		public abstract int getCurrentCacheSize();
		
		/// <summary> Adds the specified entry to the cache.
		/// 
		/// </summary>
		/// <param name="key">The key identifying the entry.
		/// </param>
		/// <param name="object">The entry being added to the cache.
		/// 
		/// </param>
		public abstract void  put(System.String key, System.Object @object);
		
		/// <summary> Removes the specified entry from the cache.
		/// 
		/// </summary>
		/// <param name="key">The key identifying the entry.
		/// 
		/// </param>
		public abstract void  remove(System.String key);
		
		public Cache()
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
