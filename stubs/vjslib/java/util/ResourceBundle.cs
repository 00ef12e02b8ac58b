// Stand-in for the J# runtime (vjslib): java.util.ResourceBundle over a .properties file found beside the program.
namespace java.util
{
    public class MissingResourceException : java.lang.RuntimeException
    {
        public MissingResourceException(string message, string className, string key) : base(message) { }
    }

    public class ResourceBundle
    {
        private readonly Properties values = new Properties();

        /// <summary>
        /// Unlike Java, which also tries locale-specific files such as name_en_US.properties and
        /// class-based bundles, this stub loads only the base .properties file.
        /// </summary>
        public static ResourceBundle getBundle(string baseName)
        {
            string path = java.lang.ClassLoader.findFile(typeof(ResourceBundle).Assembly, baseName.Replace('.', '/') + ".properties");
            if (path == null)
                throw new MissingResourceException("Can't find bundle for base name " + baseName, baseName, "");
            ResourceBundle bundle = new ResourceBundle();
            java.io.InputStream input = new java.io.FileInputStream(path);
            try { bundle.values.load(input); } finally { input.close(); }
            return bundle;
        }

        public string getString(string key)
        {
            string value = values.getProperty(key);
            if (value == null)
                throw new MissingResourceException("Can't find resource for key " + key, GetType().FullName, key);
            return value;
        }
    }
}
