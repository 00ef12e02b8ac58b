using com.selrorex.common.logging;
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
    public partial class CommonUtilsNET : CommonUtils
    {
        public new static readonly string COPYRIGHT = "Copyright 2003 Example Software, Inc. All Rights Reserved.";
        private static Logger logger = Logger.getLogger("com.selrorex.common.CommonUtilsNET");

        /**
         * Encodes a string for insertion in a URL or Query Manager query.
         * 
         * @param src
         * @return
         */
        public override string encodeURL(string src)
        {
            // Encodes with System.Web rules, where a space becomes "+", so decodeURL or another
            // form-style decoder must be used to reverse it.
            return System.Web.HttpUtility.UrlEncode(src);
        }

        /**
         * Decodes a string that has been encoded for insertion in a URL or Query
         * Manager query.
         * 
         * @param src
         * @return
         */
        public override string decodeURL(string src)
        {
            return System.Web.HttpUtility.UrlDecode(src);
        }

        /**
         * Convert a <code>Vector</code> to an <code>ArrayList</code>.
         * 
         * @param vector
         * @return The arraylist
         */
        public override ArrayList toArrayList(Vector vector)
        {
            ArrayList arrayList = new ArrayList();
            Helper.listPutAll(vector, (List)arrayList);

            return arrayList;
        }

        /**
         * Convert an <code>Array</code> to a <code>List</code>.
         * 
         * @param array
         * @return The array list
         */
        public override List toList(object[] array)
        {
            ArrayList arrayList = new ArrayList();
            Helper.listPutAll(array, (List)arrayList);

            return arrayList;
        }

        public override void addAll(Vector vectorToAddTo, Collection collectionToAddFrom)
        {
            // The cast to object[] depends on toArray returning an object array, which
            // Collection.toArray does.
            Helper.vectorPutAll((object[])collectionToAddFrom.toArray(), vectorToAddTo);
        }

        public override void addAll(ArrayList arrayListToAddTo,
                Collection collectionToAddFrom)
        {
            Iterator it = collectionToAddFrom.iterator();
            while (it.hasNext())
            {
                arrayListToAddTo.add(it.next());
            }
        }

        public override void hashSetAddAll(HashSet setToAddTo, Collection collectionToAddFrom)
        {
            Iterator it = collectionToAddFrom.iterator();
            while (it.hasNext())
            {
                setToAddTo.add(it.next());
            }
        }

        /// <summary>
        /// logger is never assigned in this class, so this constructor can only run if logger has
        /// been given a value.
        /// </summary>
        public CommonUtilsNET()
        {
            logger.entering("CommonUtilsNET", "CommonUtilsNET");
            logger.exiting("CommonUtilsNET", "CommonUtilsNET");
        }

        /// <summary>
        /// The thread is started before it is returned, so the caller cannot configure it (for
        /// example as a daemon) before the runnable begins.
        /// </summary>
        public override java.lang.Thread spawnThread(java.lang.Runnable runnable)
        {
            java.lang.Thread t = new java.lang.Thread(runnable);
            t.start();
            return t;
        }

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
        public override string dumpException(java.lang.Throwable ex)
        {

            ByteArrayOutputStream bo = new ByteArrayOutputStream();
            PrintStream pstr = new PrintStream(bo);
            ex.printStackTrace(pstr);

            java.lang.Throwable chainEx;
            int i = 1;
            // Follows the LLException chain until a link has no chained exception or is not an
            // LLException. i numbers the depth in the output: the first chained exception prints
            // as "Depth 1".
            for (java.lang.Throwable e = ex; e is LLException; i++)
            {
                chainEx = ((LLException)e).getChainedException();
                if (chainEx == null)
                {
                    break;
                }

                pstr.print("Depth " + i + " Chained exception:");
                chainEx.printStackTrace(pstr);
                e = chainEx;
            }

            // Converts the buffer with the platform's default encoding.
            return bo.ToString();
        }

        public override string[] getKeyArray(Properties properties)
        {
            // Relies on Properties being a Hashtable; only entries in this table are counted, not
            // inherited defaults. A non-string key or value makes the cast below throw.
            int arraySize = ((Hashtable)properties).size();
            string[] keyArray = new string[arraySize];

            Enumeration keys = ((Hashtable)properties).keys();
            for (int i = 0; i < arraySize; i++)
            {
                keyArray[i] = (string)keys.nextElement();
            }

            return keyArray;
        }

        public override string[] getValueArray(Properties properties)
        {
            int arraySize = ((Hashtable)properties).size();
            string[] valueArray = new string[arraySize];

            Enumeration values = ((Hashtable)properties).elements();
            for (int i = 0; i < arraySize; i++)
            {
                valueArray[i] = (string)values.nextElement();
            }

            return valueArray;
        }
    }
}
