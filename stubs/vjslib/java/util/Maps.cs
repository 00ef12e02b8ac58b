// Stand-in for the J# runtime (vjslib): java.util HashMap, Hashtable, Properties and HashSet over System.Collections.Generic.Dictionary.
using System.Collections.Generic;

namespace java.util
{
    // Shared base of HashMap and Hashtable here (in Java, Hashtable derives from Dictionary).
    [global::System.Serializable] public abstract class AbstractMap : Map
    {
        private static readonly object NullKey = new object();
        private readonly Dictionary<object, object> d = new Dictionary<object, object>();

        private static object wrap(object k) { return k ?? NullKey; }
        private static object unwrap(object k) { return k == NullKey ? null : k; }

        public virtual int size() { return d.Count; }
        public virtual bool isEmpty() { return d.Count == 0; }
        public virtual bool containsKey(object key) { return d.ContainsKey(wrap(key)); }
        public virtual bool containsValue(object value)
        {
            foreach (object v in d.Values) if (AbstractCollection.eq(value, v)) return true;
            return false;
        }
        public virtual object get(object key)
        {
            object v;
            return d.TryGetValue(wrap(key), out v) ? v : null;
        }
        public virtual object put(object key, object value)
        {
            object k = wrap(key), old;
            d.TryGetValue(k, out old);
            d[k] = value;
            return old;
        }
        public virtual object remove(object key)
        {
            object k = wrap(key), old;
            if (d.TryGetValue(k, out old)) d.Remove(k);
            return old;
        }
        public virtual void putAll(Map t)
        {
            for (Iterator it = t.keySet().iterator(); it.hasNext();)
            {
                object k = it.next();
                put(k, t.get(k));
            }
        }
        public virtual void clear() { d.Clear(); }

        internal object[] keyArray()
        {
            object[] r = new object[d.Count];
            int i = 0;
            foreach (object k in d.Keys) r[i++] = unwrap(k);
            return r;
        }
        internal object[] valueArray() { return new List<object>(d.Values).ToArray(); }

        public virtual Set keySet() { return new KeySet(this); }
        public virtual Collection values() { return new Values(this); }

        public override bool Equals(object o)
        {
            if (o == this) return true;
            Map m = o as Map;
            if (m == null || m.size() != size()) return false;
            foreach (KeyValuePair<object, object> e in d)
            {
                object k = unwrap(e.Key);
                if (!m.containsKey(k) || !AbstractCollection.eq(e.Value, m.get(k))) return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            int h = 0;
            foreach (KeyValuePair<object, object> e in d)
                h = unchecked(h + (AbstractCollection.hash(unwrap(e.Key)) ^ AbstractCollection.hash(e.Value)));
            return h;
        }
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("{");
            foreach (KeyValuePair<object, object> e in d)
            {
                if (sb.Length > 1) sb.Append(", ");
                sb.Append(AbstractCollection.str(unwrap(e.Key))).Append('=').Append(e.Value == this ? "(this Map)" : AbstractCollection.str(e.Value));
            }
            return sb.Append('}').ToString();
        }

        private sealed class KeySet : AbstractSet
        {
            private readonly AbstractMap m;
            internal KeySet(AbstractMap m) { this.m = m; }
            public override int size() { return m.size(); }
            public override bool contains(object o) { return m.containsKey(o); }
            /// <summary>
            /// Unlike the live, fail-fast key iterator of java.util.HashMap, this one walks a copy
            /// of the keys taken here, so changes to the map after this call are neither seen nor
            /// reported; remove still deletes that key from the map.
            /// </summary>
            public override Iterator iterator()
            {
                object[] keys = m.keyArray();
                return new SnapshotIterator(keys, i => m.remove(keys[i]));
            }
            public override bool remove(object o)
            {
                if (!m.containsKey(o)) return false;
                m.remove(o);
                return true;
            }
            public override void clear() { m.clear(); }
        }

        private sealed class Values : AbstractCollection
        {
            private readonly AbstractMap m;
            internal Values(AbstractMap m) { this.m = m; }
            public override int size() { return m.size(); }
            public override bool contains(object o) { return m.containsValue(o); }
            public override Iterator iterator()
            {
                object[] keys = m.keyArray();
                return new SnapshotIterator(System.Array.ConvertAll(keys, m.get), i => m.remove(keys[i]));
            }
            public override void clear() { m.clear(); }
        }
    }

    [global::System.Serializable] public class HashMap : AbstractMap
    {
        public HashMap() { }
        /// <summary>
        /// The capacity is ignored, so a negative value is accepted, whereas java.util.HashMap
        /// throws IllegalArgumentException for it.
        /// </summary>
        public HashMap(int initialCapacity) { }

    }

    // Rejects null keys and values, as Java's Hashtable does.
    [global::System.Serializable] public class Hashtable : AbstractMap
    {
        /// <summary>
        /// Unlike java.util.Hashtable, whose methods synchronize and where remove and containsValue
        /// reject null with NullPointerException, only put, get and containsKey check for null
        /// here, and nothing locks.
        /// </summary>
        public Hashtable() { }
        public Hashtable(int initialCapacity) { }

        public override object put(object key, object value)
        {
            if (key == null || value == null) throw new java.lang.NullPointerException();
            return base.put(key, value);
        }
        public override object get(object key)
        {
            if (key == null) throw new java.lang.NullPointerException();
            return base.get(key);
        }
        public override bool containsKey(object key)
        {
            if (key == null) throw new java.lang.NullPointerException();
            return base.containsKey(key);
        }
        public virtual Enumeration keys() { return new SnapshotIterator(keyArray(), null); }
        public virtual Enumeration elements() { return new SnapshotIterator(valueArray(), null); }
    }

    [global::System.Serializable] public class HashSet : AbstractSet
    {
        private readonly HashMap m = new HashMap();

        public HashSet() { }
        /// <summary>
        /// The capacity is ignored, so a negative value is accepted, whereas java.util.HashSet
        /// throws IllegalArgumentException for it.
        /// </summary>
        public HashSet(int initialCapacity) { }

        public override int size() { return m.size(); }
        public override bool contains(object o) { return m.containsKey(o); }
        public override bool add(object o)
        {
            if (m.containsKey(o)) return false;
            m.put(o, this);
            return true;
        }
        public override bool remove(object o)
        {
            if (!m.containsKey(o)) return false;
            m.remove(o);
            return true;
        }
        public override void clear() { m.clear(); }
        public override Iterator iterator() { return m.keySet().iterator(); }
    }
}
