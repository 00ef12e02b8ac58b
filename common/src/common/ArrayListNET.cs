/*
 * Extends java.util.ArrayList so it can also be enumerated as a .NET IEnumerable, handing out an
 * ArrayListEnumeratorNET over itself. Add and addAll route every element through add, one at a
 * time.
 */
namespace com.selrorex.common
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("2;System/Collections/IEnumerable;java/io/Serializable;")]
	public class ArrayListNET : java.util.ArrayList, System.Collections.IEnumerable, java.io.Serializable
	{
		private ArrayListEnumeratorNET mEnumerator;
		
		public ArrayListNET()
		{
			ArrayListNET thisObject = this;
			thisObject.initFields();
		}
		
		public ArrayListNET(int size)
			: base((Int32) size)
		{
			ArrayListNET thisObject = this;
			thisObject.initFields();
		}
		
		/// <summary>
		/// Sizes the storage with ten slots of headroom beyond the source collection before copying
		/// it in.
		/// </summary>
		public ArrayListNET(java.util.Collection c) : base((Int32) (c.size() + 10))
		{
			ArrayListNET thisObject = this;
			thisObject.initFields();
			addAll(c);
		}
		
		/// <summary>
		/// Each call creates a fresh enumerator positioned before the first element; mEnumerator
		/// holds only the latest one.
		/// </summary>
		public override System.Collections.IEnumerator GetEnumerator()
		{
			mEnumerator = new ArrayListEnumeratorNET(this);
			return mEnumerator;
		}
		
		public override void  Add(System.Object o)
		{
			add(o);
		}
		
		public override bool addAll(java.util.Collection c)
		{
			modCount++;
			int count = c.size();
			ensureCapacity(size() + count);
			java.util.Iterator it = c.iterator();
			// Reads exactly count elements, using the size taken before iteration, and returns
			// true whenever the source was non-empty.
			for (int i = 0; i < count; i++)
			{
				add(it.next());
			}
			return (count!=0?1:0)!=0;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void  initFields()
		{
			this.mEnumerator = null;
		}
	}
}
