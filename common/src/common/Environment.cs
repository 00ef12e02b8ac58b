using com.selrorex.common.logging;
using java.io;
using java.util;

namespace com.selrorex.common
{
    /**
     * <p>
     * utility methods for getting Environment variables and for getting the hardware
     * MAC address. For the email license implementation.
     * </p>
     * 
     * @version 1.0
     */
    public class Environment
    {
        public static readonly string COPYRIGHT = "Copyright 2001 Example Software, Inc. All Rights Reserved.";
        private static Logger logger;

        public const int OS_UNKNOWN = -1;
        public const int OS_WINDOWS_95 = 0;
        public const int OS_WINDOWS_98 = 1;
        public const int OS_WINDOWS_ME = 2;
        public const int OS_WINDOWS_NT = 3;
        public const int OS_WINDOWS_2K = 4;
        public const int OS_WINDOWS_XP = 5;
        public const int OS_LINUX = 6;
        public const int OS_SOLARIS = 7;
        public const int OS_AIX = 8;

        private static string iv_mac;

        /**
         * Returns the value of an Environment variable. Note that this method
         * performs a string trim on the value.
         * 
         * @param Name
         *            String corresponding to the Environment variable name.
         * @throws Exception
         *             if the method catches an exception.
         */
        public virtual string getEnvVariable(string Name)
        {
            string line = "";
            string value = null;
            int index = 0;
            int type = 0;
            java.lang.Process execCmd = null;
            BufferedReader rd = null;

            try
            {
                // getSystemType returns OS_WINDOWS_95 for any Windows and 1 otherwise, so every
                // Windows takes the "cmd /C set" branch.
                type = getSystemType();

                if (type == OS_WINDOWS_95)
                {
                    execCmd = java.lang.Runtime.getRuntime().exec("cmd /C set");
                }
                else
                {
                    execCmd = java.lang.Runtime.getRuntime().exec("env");
                }

                rd = new BufferedReader(new InputStreamReader(execCmd
                        .getInputStream()));

                while ((line = rd.readLine()) != null)
                {
                    if (line != null)
                    {
                        // A first, ordinal substring search that only filters lines; the exact
                        // name check happens after splitting on "=".
                        if ((index = line.IndexOf(Name, System.StringComparison.Ordinal)) != -1)
                        {
                            StringTokenizer tok = new StringTokenizer(line, "=");
                            value = tok.nextToken();

                            // Only an exact, case-sensitive name before the first "=" matches. For
                            // example, searching "PATH" skips "CLASSPATH=...". Text after a second
                            // "=" in the value is dropped.
                            if (value.Equals(Name))
                            {
                                value = tok.nextToken();
                                value = value.Trim();
                                break;
                            }
                            value = null;
                        }
                    }
                }

                rd.close();
                execCmd.destroy();
                return value;
            }

            catch (IOException ioe)
            {
                // The IOException is rethrown as a plain Exception with only its message; the
                // stack is lost, and the process and reader stay open.
                throw new java.lang.Exception(ioe.getMessage());
            }
        }

        /** for internal use only. */
        private int getSystemType()
        {
            Properties p = java.lang.System.getProperties();
            string type = p.getProperty("os.name");
            int index = 0, result;

            if ((index = type.IndexOf("Win", System.StringComparison.Ordinal)) != -1)
            {
                result = OS_WINDOWS_95;
            }
            else
            {
                // Any non-Windows OS returns 1, the same number as OS_WINDOWS_98; callers compare
                // only against OS_WINDOWS_95.
                result = 1;
            }

            return result;
        }

        /**
         * returns the detailed machine O/S type.
         * 
         * @return int representation of the type of O/S. look for OS_ constants.
         */
        public virtual int getSystemTypeExt()
        {
            Properties p = java.lang.System.getProperties();
            string OSType = p.getProperty("os.name");

            // Names must match os.name exactly; any other name, such as newer Windows releases,
            // gives OS_UNKNOWN and then no MAC lookup.
            if ("Windows 98".Equals(OSType))
            {
                return OS_WINDOWS_98;
            }

            if ("Windows 2000".Equals(OSType))
            {
                return OS_WINDOWS_2K;
            }

            if ("Windows NT".Equals(OSType))
            {
                return OS_WINDOWS_NT;
            }

            if ("Windows XP".Equals(OSType))
            {
                return OS_WINDOWS_XP;
            }
            if ("Linux".Equals(OSType))
            {
                return OS_LINUX;
            }

            if ("SunOS".Equals(OSType))
            {
                return OS_SOLARIS;
            }

            if ("AIX".Equals(OSType))
            {
                return OS_AIX;
            }

            return OS_UNKNOWN;
        }

        /**
         * gets the MAC address of the network card at the lowest index .
         * 
         * @return the MAC address, null if no matching line was found, or an
         *         empty string if one could not be read
         * @throws Exception
         *             in the case of unexpected code error.
         */
        public virtual string getMAC()
        {
            if (logger == null)
            {
                logger = Logger.getLogger("com.selrorex.common.Environment");
            }
            logger.entering("Environment", "getMAC()");

            // The first value found is cached for the life of the process; an empty result is not
            // cached, so a failed lookup is tried again.
            if (iv_mac != null)
            {
                return iv_mac;
            }

            int type = getSystemTypeExt();

            java.lang.Process execCmd = null;
            BufferedReader rd = null;

            try
            {

                // the find this string...
                string findTag = null;

                // call this command...
                string execStr = null;

                // and skip this many token on the found line. set negative if no
                // search key
                int skipTokenCount = 0;

                // skipTokenCount is the 1-based position of the whitespace token on the matching
                // line that holds the address. For example, 5 takes the fifth token.
                switch (type)
                {

                    case OS_WINDOWS_98:
                    case OS_WINDOWS_NT:
                        findTag = "Physical";
                        skipTokenCount = 9;
                        execStr = "ipconfig /all";
                        break;

                    case OS_WINDOWS_2K:
                    case OS_WINDOWS_XP:
                        findTag = "Physical";
                        skipTokenCount = 12;
                        execStr = "ipconfig /all";
                        break;

                    case OS_LINUX:
                        findTag = "eth0";
                        skipTokenCount = 5;
                        execStr = "/sbin/ifconfig -a";
                        break;

                    case OS_SOLARIS:
                        findTag = " SP "; // guess at what the nic is named
                        skipTokenCount = 5;
                        execStr = "/usr/sbin/arp -a"; // or use ifconfig, but doesnt
                                                      // show nic hardware address, ie,
                                                      // dont think its there...
                        break;

                    case OS_AIX:
                        findTag = "Hardware Address:";
                        skipTokenCount = 3;
                        execStr = "netstat -v";
                        break;
                } // switch os type

                // An unknown OS leaves findTag unset, so the method returns an empty string.
                if (findTag == null)
                {
                    if (logger.isLoggable(Level.SEVERE))
                    {
                        logger.severe("Password encryption not supported on "
                                + java.lang.System.getProperties().getProperty("os.name")
                                + ". Please report this to Logidex Support.");
                    }
                    return "";
                }

                execCmd = java.lang.Runtime.getRuntime().exec(execStr);
                rd = new BufferedReader(new InputStreamReader(execCmd
                        .getInputStream()));

                string line = null;

                while ((line = rd.readLine()) != null)
                {
                    if (line.IndexOf(findTag, System.StringComparison.Ordinal) != -1)
                    {
                        StringTokenizer tok = new StringTokenizer(line);
                        string token = null;

                        // If the line has fewer tokens than skipTokenCount, nextToken throws
                        // NoSuchElementException, which is not an IOException and so reaches the
                        // caller.
                        for (int i = 0; i < skipTokenCount; i++)
                        {
                            token = tok.nextToken();
                        }
                        iv_mac = token;

                        break;
                    }
                }

                rd.close();
                execCmd.destroy();

                logger.exiting("Environment", "getMAC()");
                // Null when no line contained findTag.
                return iv_mac;
            }

            catch (IOException)
            {
                return "";
            }
        }
    }
}
