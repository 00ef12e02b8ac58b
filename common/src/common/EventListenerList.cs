using System.Runtime.CompilerServices;
using java.util;

namespace com.selrorex.common
{
    /**
     * <p>
     * This class maintains a list of EventListeners. It is denormalized to improve
     * performance.
     * </p>
     * 
     * <p>
     * if a Serializable listener is added to the list, the listener will also be
     * made serializable.
     * </p>
     * 
     * @version 3.0
     */
    public class EventListenerList : java.io.Serializable
    {
        /// <summary>
        /// A shared empty array marks "no listeners"; add and remove compare against it by
        /// reference.
        /// </summary>
        private static readonly object[] NULL_ARRAY = new object[0];

        /** The list of ListenerType - Listener pairs */
        [System.NonSerialized]
        public object[] listenerList = NULL_ARRAY;

        /**
         * Serialization support. Since the list is known to contain either nulls or
         * Serializable listener, it is enough to test the first of every pair.
         */
        private void writeObject(java.io.ObjectOutputStream s)
        {
            // Save a copy of listenerList in case it is changed while we are
            // writing
            object[] lList = listenerList;

            // Only listeners that are Serializable are written, as a pair of class name then
            // listener, followed by a null marker that readObject stops on.
            s.defaultWriteObject();

            // Save the non-null event listeners:
            for (int i = 0; i < lList.Length; i += 2)
            {
                java.lang.Class t = (java.lang.Class)lList[i];
                EventListener l = (EventListener)lList[i + 1];
                if ((l != null) && (l is java.io.Serializable))
                {
                    s.writeObject(t.getName());
                    s.writeObject(l);
                }
            }

            s.writeObject(null);
        }

        private void readObject(java.io.ObjectInputStream s)
        {
            listenerList = NULL_ARRAY;
            s.defaultReadObject();
            object listenerTypeOrNull;

            while (null != (listenerTypeOrNull = s.readObject()))
            {
                EventListener l = (EventListener)s.readObject();
                // Goes through add, so each type is checked again and the list is rebuilt in its
                // saved order.
                add(java.lang.Class.forName((string)listenerTypeOrNull), l);
            }
        }

        public virtual object[] getListenerList()
        {
            return listenerList;
        }

        public virtual EventListener[] getListeners(java.lang.Class t)
        {
            // Read once so that a concurrent add or remove cannot change the array in the middle
            // of the walk. The count and the copy still come from two separate reads, so they can
            // disagree under concurrent change.
            object[] lList = listenerList;
            int n = getListenerCount(t);
            EventListener[] result = (EventListener[])java.lang.reflect.Array.newInstance(t, n);
            int j = 0;
            // Walks from the end, so the result lists the most recently added listener first.
            for (int i = lList.Length - 2; i >= 0; i -= 2)
            {
                // Types are compared by reference; listeners registered under a subtype or
                // supertype are not included.
                if (lList[i] == (object)t)
                    result[j++] = (EventListener)lList[i + 1];
            }
            return result;

        }

        /// <summary>
        /// Counts pairs across all types.
        /// </summary>
        public virtual int getListenerCount()
        {
            return listenerList.Length / 2;
        }

        public virtual int getListenerCount(java.lang.Class t)
        {
            int count = 0;
            object[] lList = listenerList;
            for (int i = 0; i < lList.Length; i += 2)
            {
                if ((object)t == (object)(java.lang.Class)lList[i])
                    count++;
            }
            return count;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void add(java.lang.Class t, EventListener l)
        {
            if (l == null)
            {
                // In an ideal world, we would do an assertion here
                // to help developers know they are probably doing
                // something wrong
                return;
            }
            if (!t.isInstance(l))
            {
                throw new java.lang.IllegalArgumentException("Listener " + l
                        + " is not of type " + t);
            }
            // The first listener replaces the shared empty array with a new one, so that array is
            // never written to.
            if (listenerList == NULL_ARRAY)
            {
                // if this is the first listener added,
                // initialize the lists
                listenerList = new object[] { t, l };
            }
            else
            {
                // Otherwise copy the array and add the new listener
                int i = listenerList.Length;
                // The array grows by one pair for each add, and the new array is assigned only
                // after it is filled. Duplicates are allowed.
                object[] tmp = new object[i + 2];
                java.lang.System.arraycopy(listenerList, 0, tmp, 0, i);

                tmp[i] = t;
                tmp[i + 1] = l;

                listenerList = tmp;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void remove(java.lang.Class t, EventListener l)
        {
            if (l == null)
            {
                // In an ideal world, we would do an assertion here
                // to help developers know they are probably doing
                // something wrong
                return;
            }
            if (!t.isInstance(l))
            {
                throw new java.lang.IllegalArgumentException("Listener " + l
                        + " is not of type " + t);
            }

            // Is l on the list?
            int index = -1;
            // Searches from the end, so only the most recently added matching pair is removed.
            for (int i = listenerList.Length - 2; i >= 0; i -= 2)
            {
                if ((listenerList[i] == (object)t) && (listenerList[i + 1].Equals(l)))
                {
                    index = i;
                    break;
                }
            }

            // If so, remove it
            if (index != -1)
            {
                object[] tmp = new object[listenerList.Length - 2];
                // Copy the list up to index
                java.lang.System.arraycopy(listenerList, 0, tmp, 0, index);
                // Copy from two past the index, up to
                // the end of tmp (which is two elements
                // shorter than the old list)
                if (index < tmp.Length)
                {
                    // The tail is copied only when the removed pair was not the last one.
                    java.lang.System.arraycopy(listenerList, index + 2, tmp, index,
                            tmp.Length - index);
                }
                // set the listener array to the new array or
                // the shared empty array
                listenerList = tmp.Length == 0 ? NULL_ARRAY : tmp;
            }
        }
    }
}
