namespace com.selrorex.common
{
    /**
     * <p>
     * debugging aids used or developer only use. They are not to be called by
     * released code.
     * </p>
     * 
     * @version 1.0
     */
    public class Debug
    {
        public static readonly string COPYRIGHT = "Copyright 2001 Example Software, Inc. All Rights Reserved.";

        /// <summary>
        /// Flags are off by default; code for each area can be gated by setting the matching flag.
        /// </summary>
        public static bool ACQUISITION = false;
        public static bool ADDRESS = false;
        public static bool ASSET = false;
        public static bool ASSETLICENCE = false;
        public static bool COMMON = false;
        public static bool COMPANY = false;
        public static bool CONTACT = false;
        public static bool DRM = false;
        public static bool ORGGROUP = false;
        public static bool PROFILE = false;
        public static bool SECURITY = false;
        public static bool STORAGE = false;
        public static bool TAC = false;
        public static bool TOOLS = false;
        public static bool UTIL = false;

        /**
         * Throws an LLException when the predicate is false.
         * 
         * @parm boolean predicate is the condition that should be true.
         */
        public static void assert(bool predicate)
        {
            if (!predicate)
            {
                throw new LLException("Assertion Failure");
            }
        }
    }
}
