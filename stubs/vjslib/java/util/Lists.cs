// Stand-in for the J# runtime (vjslib): java.util ArrayList, Vector, LinkedList and Collections over System.Collections.Generic.List.
using System.Collections.Generic;

namespace java.util
{
    [global::System.Serializable] public class ArrayList : AbstractList
    {
        private List<object> a;

        public ArrayList() { a = new List<object>(); }
        public ArrayList(int initialCapacity)
        {
            if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
            a = new List<object>(initialCapacity);
        }
        public ArrayList(Collection c) { a = new List<object>(c.toArray()); }

        public override int size() { return a.Count; }
        public override object get(int index) { check(index, a.Count); return a[index]; }
        public override object set(int index, object element) { check(index, a.Count); object o = a[index]; a[index] = element; return o; }
        public override bool add(object o) { modCount++; a.Add(o); return true; }
        public override void add(int index, object element)
        {
            if (index < 0 || index > a.Count) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + a.Count);
            modCount++;
            a.Insert(index, element);
        }
        public override object remove(int index) { check(index, a.Count); modCount++; object o = a[index]; a.RemoveAt(index); return o; }
        public override void clear() { modCount++; a.Clear(); }
        public override int indexOf(object o) { return a.FindIndex(x => eq(o, x)); }
        public override int lastIndexOf(object o) { return a.FindLastIndex(x => eq(o, x)); }
        public override bool contains(object o) { return indexOf(o) >= 0; }
        public virtual void ensureCapacity(int minCapacity) { if (a.Capacity < minCapacity) a.Capacity = minCapacity; }

        // For System.Collections users such as XmlSerializer.
        public virtual void Add(object o) { add(o); }
    }

    /// <summary>
    /// Unlike java.util.Vector, none of these methods synchronize, so a Vector shared between
    /// threads needs outside locking here.
    /// </summary>
    [global::System.Serializable] public class Vector : AbstractList
    {
        private List<object> a;

        public Vector() { a = new List<object>(); }
        public Vector(int initialCapacity)
        {
            if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
            a = new List<object>(initialCapacity);
        }

        public override int size() { return a.Count; }
        public override object get(int index) { check(index, a.Count); return a[index]; }
        public override object set(int index, object element) { check(index, a.Count); object o = a[index]; a[index] = element; return o; }
        public override bool add(object o) { modCount++; a.Add(o); return true; }
        public override void add(int index, object element)
        {
            if (index < 0 || index > a.Count) throw new java.lang.ArrayIndexOutOfBoundsException(index + " > " + a.Count);
            modCount++;
            a.Insert(index, element);
        }
        public override object remove(int index) { check(index, a.Count); modCount++; object o = a[index]; a.RemoveAt(index); return o; }
        public override void clear() { modCount++; a.Clear(); }
        public override int indexOf(object o) { return a.FindIndex(x => eq(o, x)); }
        public override int lastIndexOf(object o) { return a.FindLastIndex(x => eq(o, x)); }
        public override bool contains(object o) { return indexOf(o) >= 0; }

        public virtual void addElement(object o) { add(o); }
        public virtual object elementAt(int index)
        {
            if (index < 0 || index >= a.Count) throw new java.lang.ArrayIndexOutOfBoundsException(index + " >= " + a.Count);
            return a[index];
        }
        public virtual void insertElementAt(object o, int index) { add(index, o); }
        public virtual bool removeElement(object o)
        {
            int i = indexOf(o);
            if (i < 0) return false;
            remove(i);
            return true;
        }
        public virtual object firstElement()
        {
            if (a.Count == 0) throw new NoSuchElementException();
            return a[0];
        }
        /// <summary>
        /// Unlike java.util.Vector, whose enumeration reads the live vector, this enumeration
        /// copies the elements first, so later adds and removes never show in it.
        /// </summary>
        public virtual Enumeration elements() { return new SnapshotIterator(a.ToArray(), null); }

        public new virtual object MemberwiseClone()
        {
            Vector c = (Vector)base.MemberwiseClone();
            c.a = new List<object>(a);
            c.modCount = 0;
            return c;
        }
    }

    /// <summary>
    /// Backed by a List&lt;object&gt; rather than linked nodes, so addFirst and other inserts near
    /// the front shift every later element, where java.util.LinkedList takes constant time at
    /// either end.
    /// </summary>
    [global::System.Serializable] public class LinkedList : AbstractList
    {
        private readonly List<object> a = new List<object>();

        public LinkedList() { }

        public override int size() { return a.Count; }
        public override object get(int index) { check(index, a.Count); return a[index]; }
        public override object set(int index, object element) { check(index, a.Count); object o = a[index]; a[index] = element; return o; }
        public override void add(int index, object element)
        {
            if (index < 0 || index > a.Count) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + a.Count);
            modCount++;
            a.Insert(index, element);
        }
        public override object remove(int index) { check(index, a.Count); modCount++; object o = a[index]; a.RemoveAt(index); return o; }

        public virtual void addFirst(object o) { add(0, o); }
        public virtual object removeLast()
        {
            if (a.Count == 0) throw new NoSuchElementException();
            return remove(a.Count - 1);
        }
    }

    public static class Collections
    {
        // Stable, as Java's merge sort.
        public static void sort(List list, Comparator c)
        {
            object[] items = list.toArray();
            var keyed = new List<KeyValuePair<int, object>>(items.Length);
            for (int i = 0; i < items.Length; i++) keyed.Add(new KeyValuePair<int, object>(i, items[i]));
            keyed.Sort((x, y) =>
            {
                int r = c.compare(x.Value, y.Value);
                return r != 0 ? r : x.Key.CompareTo(y.Key);
            });
            ListIterator it = list.listIterator();
            foreach (var kv in keyed) { it.next(); it.set(kv.Value); }
        }

        public static Map synchronizedMap(Map m) { return new SynchronizedMap(m); }

        private sealed class SynchronizedMap : Map
        {
            private readonly Map m;
            internal SynchronizedMap(Map m) { this.m = m; }
            public int size() { lock (this) return m.size(); }
            public bool isEmpty() { lock (this) return m.isEmpty(); }
            public bool containsKey(object key) { lock (this) return m.containsKey(key); }
            public bool containsValue(object value) { lock (this) return m.containsValue(value); }
            public object get(object key) { lock (this) return m.get(key); }
            public object put(object key, object value) { lock (this) return m.put(key, value); }
            public object remove(object key) { lock (this) return m.remove(key); }
            public void putAll(Map t) { lock (this) m.putAll(t); }
            public void clear() { lock (this) m.clear(); }
            /// <summary>
            /// Unlike java.util.Collections, which wraps keySet and values in views that lock the
            /// same object, these return the inner map's views unlocked.
            /// </summary>
            public Set keySet() { lock (this) return m.keySet(); }
            public Collection values() { lock (this) return m.values(); }
            public override bool Equals(object o) { lock (this) return m.Equals(o); }
            public override int GetHashCode() { lock (this) return m.GetHashCode(); }
            public override string ToString() { lock (this) return m.ToString(); }
        }
    }
}
