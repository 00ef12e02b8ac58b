using java.io;
using java.util;

namespace com.selrorex.common
{
    /**
     * <p>
     * Static utility methods commonly used within the DGM.
     * </p>
     * 
     * @version 1.0
     */
    public abstract class CommonUtils
    {
        public static readonly string COPYRIGHT = "Copyright 2003 Example Software, Inc. All Rights Reserved.";
        private static com.selrorex.common.logging.Logger logger;
        /// <summary>
        /// The shared instance is held here; it is never assigned in this class.
        /// </summary>
        private static CommonUtils cv_commonUtils;

        /**
         * The shared instance of the class named by CommonConstants.COMMONUTILS_CLASS.
         */
        public static CommonUtils create()
        {
            if (cv_commonUtils == null)
                cv_commonUtils = (CommonUtils) java.lang.Class.forName(CommonConstants.COMMONUTILS_CLASS).newInstance();
            return cv_commonUtils;
        }

        /// <summary>
        /// Concrete behavior is supplied by the platform subclass named by
        /// CommonConstants.COMMONUTILS_CLASS.
        /// </summary>
        public abstract string encodeURL(string src);

        public abstract string decodeURL(string src);

        public abstract ArrayList toArrayList(Vector vector);

        public abstract List toList(object[] array);

        /// <summary>
        /// Appends every element of collectionToAddFrom to the target, keeping the target's
        /// existing contents.
        /// </summary>
        public abstract void addAll(Vector vectorToAddTo,
                java.util.Collection collectionToAddFrom);

        public abstract void addAll(ArrayList arrayListToAddTo,
                java.util.Collection collectionToAddFrom);

        public abstract void hashSetAddAll(HashSet vectorToAddTo,
                java.util.Collection collectionToAddFrom);

        /**
         * Spawns a new thread to run the given <code>Runnable</code>.
         * 
         * @param runnable
         * @return A reference to the new Thread
         */
        public abstract java.lang.Thread spawnThread(java.lang.Runnable runnable);

        /**
         * Converts the exception stacktrace to a String.
         * <p>
         * This method returns the stack trace of the specified exception. Any
         * nested exceptions (contained in, or chained to the specified exception)
         * are included in the stack trace.
         * <p>
         * 
         * @param Throwable
         *            ex The Throwable object that represents the exception. May be
         *            of any type of exception, including LLException based objects.
         *            If the exception is an LLException based object, any chained
         *            exceptions that it contains will be added to the trace string.
         * 
         * @return The stack trace of the specified exception in printable form.
         * 
         * @since 3.5
         */
        public abstract string dumpException(java.lang.Throwable ex);

        /**
         * Looks up a systemID as a resource. Does not affect the current thread
         * context ClassLoader.
         * 
         * @param systemID
         * @return The InputStream for the resource. Or null
         */
        public abstract InputStream getResourceAsStream(string systemID);

        /// <summary>
        /// Implementations return keys in the table's enumeration order, which is not sorted, and
        /// the order need not match the order of getValueArray.
        /// </summary>
        public abstract string[] getKeyArray(java.util.Properties properties);

        public abstract string[] getValueArray(java.util.Properties properties);
    }
}
