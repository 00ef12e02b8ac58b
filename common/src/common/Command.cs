namespace com.selrorex.common
{
    /**
     * <p>
     * Abstract class defining a command that can be executed by the command
     * interface.
     * </p>
     * 
     * @version 1.0
     */
    public abstract class Command
    {
        public static readonly string COPYRIGHT = "Copyright 2001 Example Software, Inc. All Rights Reserved.";

        /**
         * All Command implementations need to implement this method
         * 
         * @return an Object
         */
        public abstract object execute(string[] parms, java.io.Reader fileParm);

        /**
         * General execute method to create and execute a command object.
         * 
         * @param className -
         *            the name of the command class. If no class of that name is
         *            found, com.selrorex. and then com.selrorex.command.
         *            are prepended to the parameter.
         * @param parms -
         *            an array of strings with the parameters.
         * @return the result of the command, or a message if the command class
         *         was not found.
         * @throws java.lang.Exception
         *             the actual exception from the command or other exception.
         */
        public static object execute(string className, string[] parms,
                java.io.Reader fileParm)
        {
            // Tried in order: the name as given, then with "com.selrorex." prepended, then with
            // "com.selrorex.command." prepended; the first class found wins.
            java.lang.Class theClass = null;
            try
            {
                theClass = java.lang.Class.forName(className);

            }
            catch (java.lang.ClassNotFoundException)
            {
                try
                {
                    theClass = java.lang.Class.forName("com.selrorex."
                            + className);
                }
                catch (java.lang.ClassNotFoundException)
                {
                    try
                    {
                        theClass = java.lang.Class
                                .forName("com.selrorex.command." + className);
                    }
                    catch (java.lang.ClassNotFoundException)
                    {
                        // A missing class is reported as the returned string rather than thrown,
                        // so callers must check the result type to tell failure from a command
                        // result.
                        return "Command class " + className
                                + " was not found";
                    }
                }
            }
            // The class needs a public no-argument constructor and must extend Command; otherwise
            // newInstance or the cast throws and the exception reaches the caller.
            Command thisInstance = (Command)theClass.newInstance();
            return thisInstance.execute(parms, fileParm);
        }
    }
}
