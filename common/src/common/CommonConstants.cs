/*
 * Holds shared string and character constants for the DGM and fills in several of them when the
 * class loads. Most fields are plain literals, but the static constructor may replace
 * BINARY_EXTENSIONS and DEFAULT_TEMPLATE, and append to both SCHEMA_1_1 and BINARY_EXTENSIONS,
 * using a system property, the "common/default" resource bundle and an XML schema definition
 * resource. C# runs static field initializers before the static constructor, so the literal values
 * are set first and the constructor only replaces or extends them. The fields are public and not
 * readonly, so any code may reassign them after load.
 */
using java.io;
using java.util;
using org.apache.xerces.parsers;
using org.w3c.dom;
using org.xml.sax;

namespace com.selrorex.common
{
    /**
     * <p>
     * Provides commonly used constants for the DGM.
     * </p>
     * 
     * @version 1.0
     */
    public class CommonConstants
    {
        public static string COPYRIGHT = Copyright.one;
        public static string PLATFORM = "CSharp";

        public static string WEB_PUB_DIR = "webpublishedassets";
        public static string WEB_PUB_ZIP = "web_pub.zip";

        public static string ASSET_DGM = "DGM";
        public static string SCHEMA_1_1 = "Schema1_1";

        public static string BINARY_EXTENSIONS;
        public static string DEFAULT_TEMPLATE = "HTMLTableAlphabet";

        public static char[] INVALID_TEMPLATE_NAME_CHARS = { '^', '[', ']' };
        public static string INVALID_TEMPLATE_NAME_CHARS_STRING = "Template names must not contain the following characters: ^ [ ]";

        public static char[] INVALID_CHARS = { '^', '|' };
        public static string INVALID_CHARS_STRING = "Names must not contain the following characters: ^ |";

        public static char[] INVALID_END_BEGIN_CHARS = { ' ', '*' };
        public static string INVALID_END_BEGIN_CHARS_STRING = "Names must not begin or end with the following characters: <space>, *";

        public static string UNKNOWN_CONTENT_TYPE = "application/octet-stream";

        // vvvvvvvvvvvvvvvvvvvvvvvvvv PLATFORM SPECIFIC vvvvvvvvvvvvvvvvvvvvvvvvvvv
        public static string FILEUTILS_CLASS = "com.selrorex.common.FileUtilsNET";

        /// <summary>
        /// Read once when the class loads. If the COMMONUTILS_CLASS system property is set, it
        /// replaces the default, which is the full name of CommonUtilsNET, and CommonUtils.create
        /// instantiates whichever class this names.
        /// </summary>
        public static string COMMONUTILS_CLASS = java.lang.System.getProperty("COMMONUTILS_CLASS", java.lang.Class.FromType(typeof(CommonUtilsNET)).getName());

        private static sbyte[] bb = new sbyte[0];
        /// <summary>
        /// Holds the runtime type of an sbyte array, taken from an empty instance.
        /// </summary>
        public static System.Type BYTE_ARRAY_TYPE = bb.GetType();

        static CommonConstants()
        {
            // If the property is set, it replaces the whole default list. Extensions found in the
            // schema data are then appended after it.
            BINARY_EXTENSIONS = java.lang.System.getProperty(
                    "com.selrorex.DGM.binaryExtensions",
                    "bmp,gif,png,jpg,jpeg,pdf,swf,doc,ppt,xls");

            try
            {
                // Any exception from here on, such as a missing bundle or key or a parse error,
                // goes to the final catch. Later steps are then skipped, but values already
                // changed keep their new values. A missing DFT_SCHEMA_NAMES key, for example, also
                // stops DEFAULT_TEMPLATE from being read.
                ResourceBundle defaults = ResourceBundle
                        .getBundle("common/default");

                if (defaults != null)
                {

                    // Get the list of default schema names.
                    string dftSchemaNames = defaults
                            .getString("DFT_SCHEMA_NAMES");

                    // Process schemas, if any were given.
                    if (!dftSchemaNames.Trim().Equals(""))
                    {

                        // Set up a reader for the schema definitions resource.
                        Reader schemaReader = new InputStreamReader(java.lang.Class.FromType(typeof(CommonConstants)).getResourceAsStream("/common/schemas/schemaDef"));

                        if (schemaReader != null)
                        {

                            // Get the schema definitions.
                            DOMParser parser = new DOMParser();
                            InputSource input = new InputSource(schemaReader);
                            parser.parse(input);
                            Document schemaDefDoc = parser.getDocument();

                            // Get a list of all schemas in the file.
                            Element root = schemaDefDoc.getDocumentElement();
                            org.w3c.dom.NodeList schemaNodeList = root
                                    .getElementsByTagName("Schema");

                            // Create a HashSet to hold version 1.1 schema names.
                            HashSet schema = new HashSet();
                            // Collects the name attribute of every Schema element in the document,
                            // and the names in the bundle list are checked against this set.
                            for (int i = 0; i < schemaNodeList.getLength(); i++)
                            {
                                Element schemaElement = (Element)schemaNodeList
                                        .item(i);
                                schema.add(schemaElement.getAttribute("name"));
                            }

                            // Delimiter is a comma; use a StringTokenizer and
                            // process the list.
                            java.util.StringTokenizer st = new java.util.StringTokenizer(
                                    dftSchemaNames, ",");
                            // Tokens are not trimmed, so the list "A, B" yields " B", which
                            // matches only a schema whose name has a leading space.
                            while (st.hasMoreTokens())
                            {

                                // If a valid Version 1.1 DGM schema name, extract
                                // schema properties.
                                string schemaName = st.nextToken();
                                // For example, with DFT_SCHEMA_NAMES set to "X,Y" and only X
                                // defined in the resource, SCHEMA_1_1 becomes "Schema1_1;X".
                                if (schema.contains(schemaName))
                                {

                                    // Add schema name to constants.
                                    SCHEMA_1_1 = string.Concat(SCHEMA_1_1, ";" + schemaName);

                                    // Retrieve and add file extensions to the end
                                    // of BINARY_EXTENSIONS for each DGM datatype.
                                    org.w3c.dom.NodeList datatypeNodeList = schemaDefDoc
                                            .getElementsByTagName("Datatype");
                                    // The scan covers every Datatype element in the document and
                                    // runs once for each matched name, so with two matched names
                                    // each extension list is appended twice.
                                    for (int i = 0; i < datatypeNodeList.getLength(); i++)
                                    {
                                        Element datatype = (Element)datatypeNodeList
                                                .item(i);
                                        string fileExtensions = datatype
                                                .getAttribute("file_extensions");

                                        // A missing file_extensions attribute reads as an empty
                                        // string in the DOM, so those datatypes add nothing.
                                        if (!fileExtensions.Equals(""))
                                        {
                                            BINARY_EXTENSIONS = string.Concat(BINARY_EXTENSIONS,
                                                    "," + fileExtensions);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This runs whether or not any schemas were listed, as long as nothing above
                    // threw.
                    string defaultTemplateValue = (string)defaults
                            .getString("DFT_TEMPLATE");
                    if (defaultTemplateValue != null)
                    {
                        DEFAULT_TEMPLATE = defaultTemplateValue;
                    }
                }
            }
            catch (java.lang.Exception)
            {
                // Do nothing. Fall back to hard-coded defaults.
            }
        }

        // ^^^^^^^^^^^^^^^^^^^^^^^^^ PLATFORM SPECIFIC ^^^^^^^^^^^^^^^^^^^^^^^^^^
        public static string DEFAULT_AUTHENTICATOR_CLASS = "com.selrorex.security.DGMAuthenticator";
        public static string UDDI_REGISTRY_CLASS = "com.selrorex.UDDI.registry.jaxr.JAXRUDDIRegistry";
    }
}
