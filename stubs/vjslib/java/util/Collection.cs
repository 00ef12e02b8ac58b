// Stand-in for the J# runtime (vjslib): the java.util collection interfaces and abstract bases, with Java's equals/hashCode/toString.

namespace java.util
{
    public interface Iterator
    {
        bool hasNext();
        object next();
        void remove();
    }

    public interface ListIterator : Iterator
    {
        bool hasPrevious();
        object previous();
        int nextIndex();
        int previousIndex();
        void set(object o);
        void add(object o);
    }

    public interface Enumeration
    {
        bool hasMoreElements();
        object nextElement();
    }

    public interface Comparator
    {
        int compare(object o1, object o2);
    }

    public interface EventListener { }

    public interface Collection
    {
        int size();
        bool isEmpty();
        bool contains(object o);
        Iterator iterator();
        object[] toArray();
        object[] toArray(object[] a);
        bool add(object o);
        bool remove(object o);
        bool containsAll(Collection c);
        bool addAll(Collection c);
        bool removeAll(Collection c);
        bool retainAll(Collection c);
        void clear();
    }

    public interface List : Collection
    {
        bool addAll(int index, Collection c);
        object get(int index);
        object set(int index, object element);
        void add(int index, object element);
        object remove(int index);
        int indexOf(object o);
        int lastIndexOf(object o);
        ListIterator listIterator();
        ListIterator listIterator(int index);
        List subList(int fromIndex, int toIndex);
    }

    public interface Set : Collection { }

    /// <summary>
    /// Unlike java.util.Map, this interface has no entrySet, so code walks keySet and calls get for
    /// each key, as AbstractMap.putAll does.
    /// </summary>
    public interface Map
    {
        int size();
        bool isEmpty();
        bool containsKey(object key);
        bool containsValue(object value);
        object get(object key);
        object put(object key, object value);
        object remove(object key);
        void putAll(Map t);
        void clear();
        Set keySet();
        Collection values();
    }

    [global::System.Serializable] public abstract class AbstractCollection : Collection, System.Collections.IEnumerable
    {
        public abstract Iterator iterator();
        public abstract int size();

        public virtual bool isEmpty() { return size() == 0; }
        public virtual bool contains(object o)
        {
            for (Iterator it = iterator(); it.hasNext();) if (eq(o, it.next())) return true;
            return false;
        }
        public virtual object[] toArray() { return toArray(new object[0]); }
        public virtual object[] toArray(object[] a)
        {
            int n = size();
            if (a.Length < n) a = (object[])System.Array.CreateInstance(a.GetType().GetElementType(), n);
            int i = 0;
            for (Iterator it = iterator(); it.hasNext();) a[i++] = it.next();
            if (a.Length > n) a[n] = null;
            return a;
        }
        public virtual bool add(object o) { throw new java.lang.UnsupportedOperationException(); }
        public virtual bool remove(object o)
        {
            for (Iterator it = iterator(); it.hasNext();)
                if (eq(o, it.next())) { it.remove(); return true; }
            return false;
        }
        public virtual bool containsAll(Collection c)
        {
            for (Iterator it = c.iterator(); it.hasNext();) if (!contains(it.next())) return false;
            return true;
        }
        public virtual bool addAll(Collection c)
        {
            bool changed = false;
            for (Iterator it = c.iterator(); it.hasNext();) changed |= add(it.next());
            return changed;
        }
        public virtual bool removeAll(Collection c) { return removeIf(c, true); }
        public virtual bool retainAll(Collection c) { return removeIf(c, false); }
        private bool removeIf(Collection c, bool inC)
        {
            bool changed = false;
            for (Iterator it = iterator(); it.hasNext();)
                if (c.contains(it.next()) == inC) { it.remove(); changed = true; }
            return changed;
        }
        public virtual void clear()
        {
            for (Iterator it = iterator(); it.hasNext();) { it.next(); it.remove(); }
        }

        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            for (Iterator it = iterator(); it.hasNext();) yield return it.next();
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("[");
            for (Iterator it = iterator(); it.hasNext();)
            {
                object o = it.next();
                sb.Append(o == this ? "(this Collection)" : str(o));
                if (it.hasNext()) sb.Append(", ");
            }
            return sb.Append(']').ToString();
        }

        internal static bool eq(object a, object b) { return a == null ? b == null : a.Equals(b); }
        internal static int hash(object o) { return o == null ? 0 : o.GetHashCode(); }
        internal static string str(object o) { return o == null ? "null" : o.ToString(); }
    }

    [global::System.Serializable] public abstract class AbstractList : AbstractCollection, List
    {
        protected int modCount;

        public abstract object get(int index);
        public virtual object set(int index, object element) { throw new java.lang.UnsupportedOperationException(); }
        public virtual void add(int index, object element) { throw new java.lang.UnsupportedOperationException(); }
        public virtual object remove(int index) { throw new java.lang.UnsupportedOperationException(); }

        public override bool add(object o) { add(size(), o); return true; }
        public override Iterator iterator() { return new Itr(this, 0); }
        public virtual ListIterator listIterator() { return new Itr(this, 0); }
        public virtual ListIterator listIterator(int index) { return new Itr(this, index); }
        public virtual int indexOf(object o)
        {
            for (int i = 0, n = size(); i < n; i++) if (eq(o, get(i))) return i;
            return -1;
        }
        public virtual int lastIndexOf(object o)
        {
            for (int i = size() - 1; i >= 0; i--) if (eq(o, get(i))) return i;
            return -1;
        }
        public override void clear() { for (int i = size() - 1; i >= 0; i--) remove(i); }
        public virtual bool addAll(int index, Collection c)
        {
            for (Iterator it = c.iterator(); it.hasNext();) add(index++, it.next());
            return c.size() != 0;
        }
        public virtual List subList(int fromIndex, int toIndex)
        {
            if (fromIndex < 0 || toIndex > size() || fromIndex > toIndex) throw new java.lang.IndexOutOfBoundsException(fromIndex + ".." + toIndex);
            return new SubList(this, fromIndex, toIndex - fromIndex);
        }

        public override bool Equals(object o)
        {
            if (o == this) return true;
            List l = o as List;
            if (l == null || l.size() != size()) return false;
            Iterator a = iterator(), b = l.iterator();
            while (a.hasNext()) if (!eq(a.next(), b.next())) return false;
            return true;
        }
        public override int GetHashCode()
        {
            int h = 1;
            for (Iterator it = iterator(); it.hasNext();) h = unchecked(31 * h + hash(it.next()));
            return h;
        }

        internal static void check(int index, int size)
        {
            if (index < 0 || index >= size) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + size);
        }

        /// <summary>
        /// Unlike the iterator of java.util.AbstractList, this one never compares modCount, so a
        /// structural change to the list during iteration throws no
        /// ConcurrentModificationException; the cursor simply reads whatever index comes next.
        /// </summary>
        private sealed class Itr : ListIterator
        {
            private readonly AbstractList list;
            private int cursor, lastRet = -1;
            internal Itr(AbstractList list, int index) { this.list = list; cursor = index; }

            public bool hasNext() { return cursor < list.size(); }
            public object next()
            {
                if (cursor >= list.size()) throw new NoSuchElementException();
                object o = list.get(cursor);
                lastRet = cursor++;
                return o;
            }
            public bool hasPrevious() { return cursor > 0; }
            public object previous()
            {
                if (cursor <= 0) throw new NoSuchElementException();
                object o = list.get(cursor - 1);
                lastRet = --cursor;
                return o;
            }
            public int nextIndex() { return cursor; }
            public int previousIndex() { return cursor - 1; }
            public void remove()
            {
                if (lastRet < 0) throw new java.lang.IllegalStateException();
                list.remove(lastRet);
                if (lastRet < cursor) cursor--;
                lastRet = -1;
            }
            public void set(object o)
            {
                if (lastRet < 0) throw new java.lang.IllegalStateException();
                list.set(lastRet, o);
            }
            public void add(object o) { list.add(cursor++, o); lastRet = -1; }
        }

        /// <summary>
        /// Unlike the sublist of java.util.AbstractList, this view never checks whether the backing
        /// list changed size through other paths, so it throws no ConcurrentModificationException
        /// and keeps its own count, which stale changes leave out of step.
        /// </summary>
        private sealed class SubList : AbstractList
        {
            private readonly AbstractList list;
            private readonly int offset;
            private int count;
            internal SubList(AbstractList list, int offset, int count) { this.list = list; this.offset = offset; this.count = count; }

            public override int size() { return count; }
            public override object get(int index) { check(index, count); return list.get(offset + index); }
            public override object set(int index, object element) { check(index, count); return list.set(offset + index, element); }
            public override void add(int index, object element)
            {
                if (index < 0 || index > count) throw new java.lang.IndexOutOfBoundsException("Index: " + index);
                list.add(offset + index, element);
                count++;
            }
            public override object remove(int index) { check(index, count); count--; return list.remove(offset + index); }
        }
    }

    [global::System.Serializable] public abstract class AbstractSet : AbstractCollection, Set
    {
        public override bool Equals(object o)
        {
            if (o == this) return true;
            Set s = o as Set;
            return s != null && s.size() == size() && containsAll(s);
        }
        public override int GetHashCode()
        {
            int h = 0;
            for (Iterator it = iterator(); it.hasNext();) h = unchecked(h + hash(it.next()));
            return h;
        }
    }

    // Iterator and Enumeration over a snapshot of elements; remove hands on to the owner.
    internal sealed class SnapshotIterator : Iterator, Enumeration
    {
        private readonly object[] items;
        private readonly System.Action<int> remover;
        private int cursor = 0;
        private bool canRemove;
        internal SnapshotIterator(object[] items, System.Action<int> remover) { this.items = items; this.remover = remover; }

        public bool hasNext() { return cursor < items.Length; }
        public object next()
        {
            if (cursor >= items.Length) throw new NoSuchElementException();
            canRemove = true;
            return items[cursor++];
        }
        public void remove()
        {
            if (remover == null) throw new java.lang.UnsupportedOperationException();
            if (!canRemove) throw new java.lang.IllegalStateException();
            canRemove = false;
            remover(cursor - 1);
        }
        public bool hasMoreElements() { return hasNext(); }
        public object nextElement() { return next(); }
    }
}
