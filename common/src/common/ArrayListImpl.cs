/*
 * Implements java.util.List by forwarding almost every call to one wrapped ArrayListNET, so
 * callers get a List that can also be handed out as an ArrayList that .NET code can enumerate. The
 * constructor creates the wrapped list empty, and setArrayList replaces it rather than changing
 * it. Only remove(Object) and toArray(Object[]) have their own logic; every other operation
 * returns whatever the wrapped list returns.
 */
namespace com.selrorex.common
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("2;java/util/List;java/io/Serializable;")]
	public class ArrayListImpl : java.util.List, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		
		/// <summary>
		/// The backing store for all operations; it is public, so outside code can reach and change
		/// it directly.
		/// </summary>
		public ArrayListNET iv_arrayList;
		
		public ArrayListImpl()
		{
			ArrayListImpl thisObject = this;
			thisObject.initFields();
			iv_arrayList = new ArrayListNET();
		}
		
		public virtual java.util.ArrayList getArrayList()
		{
			return iv_arrayList;
		}
		
		/// <summary>
		/// Copies the given list's elements into a fresh ArrayListNET instead of keeping the
		/// argument, so later changes to the argument are not seen here. A null argument fails when
		/// its size is read.
		/// </summary>
		public virtual void  setArrayList(java.util.ArrayList arrayList)
		{
			iv_arrayList = new ArrayListNET(arrayList);
		}
		
		public virtual void  add(int index, System.Object element)
		{
			iv_arrayList.add(index, element);
		}
		
		public virtual bool add(System.Object o)
		{
			return iv_arrayList.add(o);
		}
		
		public virtual bool addAll(java.util.Collection c)
		{
			return iv_arrayList.addAll(c);
		}
		
		public virtual bool addAll(int index, java.util.Collection c)
		{
			return iv_arrayList.addAll(index, c);
		}
		
		public virtual void  clear()
		{
			iv_arrayList.clear();
		}
		
		public virtual bool contains(System.Object o)
		{
			return iv_arrayList.contains(o);
		}
		
		public virtual bool containsAll(java.util.Collection c)
		{
			return iv_arrayList.containsAll(c);
		}
		
		public virtual System.Object get(int index)
		{
			return iv_arrayList.get(index);
		}
		
		public virtual int indexOf(System.Object o)
		{
			return iv_arrayList.indexOf(o);
		}
		
		public virtual bool isEmpty()
		{
			return iv_arrayList.isEmpty();
		}
		
		public virtual java.util.Iterator iterator()
		{
			return iv_arrayList.iterator();
		}
		
		public virtual int lastIndexOf(System.Object o)
		{
			return iv_arrayList.lastIndexOf(o);
		}
		
		public virtual java.util.ListIterator listIterator()
		{
			return iv_arrayList.listIterator();
		}
		
		public virtual java.util.ListIterator listIterator(int index)
		{
			return iv_arrayList.listIterator(index);
		}
		
		public virtual System.Object remove(int index)
		{
			return iv_arrayList.remove(index);
		}
		
		public virtual bool remove(System.Object o)
		{
			// Removes only the first element equal to o, located with indexOf, and reports whether
			// one was found. A missing element leaves the list unchanged and returns false.
			int idx = this.iv_arrayList.indexOf(o);
			if (idx < 0)
				return false;

			this.iv_arrayList.remove(idx);
			return true;
		}
		
		public virtual bool removeAll(java.util.Collection c)
		{
			return iv_arrayList.removeAll(c);
		}
		
		public virtual bool retainAll(java.util.Collection c)
		{
			return iv_arrayList.retainAll(c);
		}
		
		public virtual System.Object set(int index, System.Object element)
		{
			return iv_arrayList.set(index, element);
		}
		
		public virtual int size()
		{
			return iv_arrayList.size();
		}
		
		public virtual java.util.List subList(int fromIndex, int toIndex)
		{
			return iv_arrayList.subList(fromIndex, toIndex);
		}
		
		public virtual System.Object[] toArray()
		{
			return iv_arrayList.toArray();
		}
		
		public virtual System.Object[] toArray(System.Object[] a)
		{
			int size = iv_arrayList.size();
			// An array that is too short is replaced by a new one of the same component type,
			// sized exactly to the list.
			if (a.Length < size)
				a = (System.Object[]) java.lang.reflect.Array.newInstance(com.ms.vjsharp.lang.ObjectImpl.getClass(a).getComponentType(), size);

			int i = 0;
			java.util.Iterator it = iv_arrayList.iterator();
			while (it.hasNext())
			{
				a[i] = it.next();
				i++;
			}
			// When the array is longer than the list, the slot right after the last element is set
			// to null. For example, 3 elements copied into a 5-slot array fill slots 0-2, set slot
			// 3 to null and leave slot 4 as it was.
			if (a.Length > size)
				a[size] = null;

			return a;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void  initFields()
		{
			this.iv_arrayList = null;
		}
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
