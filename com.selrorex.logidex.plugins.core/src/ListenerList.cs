/*
 * Growable array of listeners, compared by reference, that skips duplicates and hands out snapshot
 * arrays for iteration. The array is allocated on the first add and released when the list becomes
 * empty.
 */
namespace com.selrorex.logidex.plugins.core
{
    public class ListenerList
    {
        private int capacity;
        private int count;

        private object[] listeners = null;

        private static readonly object[] EmptyArray = new object[0];

        public ListenerList() : this(3)
        {
        }

        public ListenerList(int capacity)
        {
            this.capacity = capacity;
        }

        /// <summary>
        /// The first add, including the first after clear or after removing the last listener,
        /// allocates a fresh array of the configured capacity.
        /// </summary>
        public virtual void add(object listener)
        {
            if (count == 0)
                listeners = new object[capacity];
            else
            {
                for (int i = 0; i < count; i++)
                    if (listeners[i] == listener)
                        return;
                // A full array grows to count*2+1 slots, so the default 3 becomes 7 and then 15.
                if (count == listeners.Length)
                    java.lang.System.arraycopy(listeners, 0,
                            listeners = new object[count * 2 + 1], 0, count);
            }
            listeners[count++] = listener;
        }

        public virtual void clear()
        {
            count = 0;
            listeners = null;
        }

        /// <summary>
        /// Returns a new array of exactly count entries, or the shared empty array, so callers can
        /// iterate while listeners are added or removed.
        /// </summary>
        public virtual object[] getListeners()
        {
            if (count == 0)
                return EmptyArray;
            object[] result = new object[count];
            java.lang.System.arraycopy(listeners, 0, result, 0, count);
            return result;
        }

        public virtual bool isEmpty()
        {
            return count == 0;
        }

        public virtual void remove(object listener)
        {
            for (int i = 0; i < count; i++)
                if (listeners[i] == listener)
                {
                    if (count == 1)
                    {
                        listeners = null;
                        count = 0;
                    }
                    else
                    {
                        // Shifts later entries left by one and nulls the freed last slot; for
                        // example, removing index 1 of 4 copies indices 2–3 to 1–2 and clears
                        // index 3.
                        java.lang.System.arraycopy(listeners, i + 1,
                                listeners, i, --count - i);
                        listeners[count] = null;
                    }
                    return;
                }
        }

        public virtual int size()
        {
            return count;
        }
    }
}
