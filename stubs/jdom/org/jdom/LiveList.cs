// Stand-in for JDOM: the live java.util.List views an Element hands out (children, content, attributes).
using System.Collections.Generic;
namespace org.jdom
{
    internal sealed class LiveList<T> : java.util.AbstractList where T : class
    {
        private readonly List<T> items;
        private readonly System.Predicate<Content> filter;
        private readonly Element owner;
        internal LiveList(List<T> items, System.Predicate<Content> filter, Element owner) { this.items = items; this.filter = filter; this.owner = owner; }

        private int Underlying(int index)
        {
            if (filter == null) return index < items.Count ? index : -1;
            for (int i = 0, n = 0; i < items.Count; i++)
                if (filter(items[i] as Content) && n++ == index) return i;
            return -1;
        }
        public override int size() { return filter == null ? items.Count : items.FindAll(x => filter(x as Content)).Count; }
        public override object get(int index)
        {
            int i = Underlying(index);
            if (index < 0 || i < 0) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + size());
            return items[i];
        }
        private T Take(object o)
        {
            T t = o as T;
            if (t == null || filter != null && !filter(t as Content)) throw new IllegalAddException("Filter won't allow the " + (o == null ? "null" : o.GetType().Name) + " to be added to the list");
            if (owner != null && t is Content) owner.Adopt(t as Content);
            if (t is Attribute)
            {
                var a = (Attribute)(object)t;
                if (a.parent != null) throw new IllegalAddException("The attribute already has an existing parent");
                if (owner.getAttribute(a.getName(), a.getNamespace()) != null) owner.removeAttribute(a.getName(), a.getNamespace());
                a.parent = owner;
            }
            return t;
        }
        private static void Release(T t)
        {
            if (t is Content) ((Content)(object)t).parent = null;
            else if (t is Attribute) ((Attribute)(object)t).parent = null;
        }
        public override void add(int index, object element)
        {
            if (index < 0 || index > size()) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + size());
            T t = Take(element);
            int at = Underlying(index);
            items.Insert(at < 0 ? items.Count : at, t);
            modCount++;
        }
        public override object set(int index, object element)
        {
            get(index);
            T t = Take(element);
            int i = Underlying(index);
            T old = items[i];
            Release(old);
            items[i] = t;
            return old;
        }
        public override object remove(int index)
        {
            object old = get(index);
            items.RemoveAt(Underlying(index));
            Release((T)old);
            modCount++;
            return old;
        }
    }
}
