using System;
using System.IO;

using System.Collections;

using org.jdom;
using org.jdom.output;
using org.jdom.input;

using com.selrorex.common.logging;


namespace com.selrorex.common.metadata.asset
{
	/// <summary>
	/// Holds a parsed "functions" document together with a parallel list of Function wrappers; each
	/// wrapper shares its element with the document tree.
	/// </summary>
	public class FunctionsData
	{
		static public System.String COPYRIGHT = "(c) 2001, Sample Vendor Corp.  All rights reserved.";

		// Our internal represenation of an XML document
		private org.jdom.Document iv_doc;
		private org.jdom.Element iv_root;

		// Constants
		private static String TOP_ELEMENT = "functions";

		// Instance variables

		private bool verbose = false;

		// Constants
		static public System.String FUNCTIONS_ARG = "-functions";
		static public System.String SYNONYMS_ARG = "-synonyms";
		static public System.String PROPERTIES_ARG = "-properties";
		static public System.String TEST_CMD = "-test";
		private int iv_returnCode = 0;

		// logging info
		private static String thisClassName = "com.selrorex.common.metadata.asset.FunctionsData";
		private static Logger logger;

		// holds the OS specific file separator character
		public static String fs = System.IO.Path.DirectorySeparatorChar.ToString();

		// Fields
		private static String schemaFileName = "functions.xsd";

		// lnkFunction holds the Function objects.
		private java.util.ArrayList lnkFunction;
		// constructor

		/// <summary>
		/// Constructor that reads functionsdata from a resource.
		/// </summary>
		/// <param name="functionsStream">  InputStream  functions artifact
		/// @since 1.0 </param>
		public FunctionsData(java.io.InputStream functionsStream)
		{
			// Initialize instance variables
			initializeFunctionsData();
			String thisMethodName = "FunctionsData(InputStream)";


			// Every constructor sets the static logger before use because Function and the helper
			// methods rely on it being non-null.
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			try
			{
				// The schema-validating parser is used; a parse or validation error becomes an
				// LLException that keeps the original as its cause.
				iv_doc = com.selrorex.common.XMLHelper.getValidatingBuilder(schemaFileName).build(functionsStream);
			}
			catch (org.jdom.JDOMException jde)
			{
				throw new LLException(thisMethodName + ": " + jde.getMessage(), jde);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}


		public FunctionsData(java.io.InputStream functionsStream, bool validate)
		{
			// Initialize instance variables
			initializeFunctionsData();

			String thisMethodName = "FunctionsData(InputStream)";


			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			try
			{
				if (validate)
				{
					iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(functionsStream);
				}
				else
				{
					// With validate false, the document is only checked for being well formed and
					// the schema is skipped. Root and function checks still apply in setup.
					org.jdom.input.SAXBuilder builder = new SAXBuilder(false);
					iv_doc = builder.build(functionsStream);
				}
			}
			catch (org.jdom.JDOMException jde)
			{
				throw new LLException(thisMethodName, jde);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}

		/// <summary>
		/// Constructor that reads functionsdata from a File.
		/// </summary>
		/// <param name="functionsFile">  File
		/// @since 1.0 </param>
		public FunctionsData(java.io.File functionsFile)
		{
			// Initialize instance variables
			initializeFunctionsData();
			String thisMethodName = "FunctionsData(File)";


			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			try
			{
				iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(functionsFile);
			}
			catch (org.jdom.JDOMException jde)
			{
				throw new LLException(thisMethodName, jde);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}

		/// <summary>
		/// Constructor that reads functionsdata from a Reader.
		/// </summary>
		/// <param name="functionsReader">  Reader
		/// @since 1.0 </param>
		public FunctionsData(java.io.Reader functionsReader)
		{
			// Initialize instance variables
			initializeFunctionsData();
			String thisMethodName = "FunctionsData(Reader)";


			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			try
			{
				iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(functionsReader);
			}
			catch (org.jdom.JDOMException jde)
			{
				throw new LLException(thisMethodName, jde);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}

		// constructor used when I/O could not be found or could not be
		// processed

		/// <summary>
		/// Constructor that builds a FunctionsData object from scratch.
		/// </summary>
		/// @since 1.0 </param>
		public FunctionsData()
		{
			// Initialize instance variables
			initializeFunctionsData();
			String thisMethodName = "FunctionsData()";


			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			// An empty document with just the root, so later addFunction calls have an iv_root to
			// attach to.
			iv_doc = new org.jdom.Document(new org.jdom.Element(TOP_ELEMENT));
			iv_root = iv_doc.getRootElement();

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}
		/// <summary>
		/// Setup the Functions Artifact given the XML Document.
		/// </summary>
		/// <param name="xmlDoc"> an XML Document conforming to functions.dtd
		/// @since 1.0 </param>
		private void setup(org.jdom.Document xmlDoc)
		{
			String thisMethodName = "setup(Document)";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			iv_root = iv_doc.getRootElement();
			// The root name check ignores case, so "FUNCTIONS" is accepted. A wrong root throws
			// before any functions are loaded.
			if (!iv_root.getName().ToUpper().Equals(TOP_ELEMENT.ToUpper()))
			{
				String msg = "Error in artifact.  The top element must be " + TOP_ELEMENT + ".";


				throw new LLException(thisMethodName + ": " + msg);
			}
			loadFunctions();
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}

		/// <summary></summary>
		/// <param name="xmlDoc"> </param>
		/// <returns> </returns>
		private org.jdom.Document readXML(java.io.InputStream xmlDoc)
		{
			String thisMethodName = "readXML(InputStream)";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			// A parse failure here is taken to mean an empty stream, and an empty catalogue
			// replaces it. An IOException on close only logs, and the parsed document is kept.
			org.jdom.input.SAXBuilder builder = new SAXBuilder(true);
			try
			{
				iv_doc = builder.build(xmlDoc);
				xmlDoc.close();
			}
			catch (org.jdom.JDOMException)
			{
				if (logger.isLoggable(Level.FINER))
				{
					logger.finer(thisClassName + thisMethodName + ", InputStream is empty.");
				}
				iv_doc = new org.jdom.Document(new org.jdom.Element(TOP_ELEMENT));
			}
			catch (java.io.IOException)
			{
				if (logger.isLoggable(Level.INFO))
				{
					logger.info("Functions Artifact InputStream could not be closed.");
				}
			}
			iv_root = iv_doc.getRootElement();
			if (!iv_root.getName().ToUpper().Equals(TOP_ELEMENT.ToUpper()))
			{
				String msg = "Error in artifact.  The top element must be " + TOP_ELEMENT + ".";


				throw new LLException(thisMethodName + ": " + msg);
			}
			loadFunctions();
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
			return iv_doc;
		}

		/// <summary>
		/// Loads an ArrayList with Function objects.
		/// </summary>
		/// @since 1.0 </param>
		public virtual void loadFunctions()
		{
			String thisMethodName = "loadFunctions()";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}


			java.util.List children = iv_root.getChildren();
			// Every child of the root is tried as a function. Children that are not named
			// "function" are logged at SEVERE and skipped, but they stay in the document. So the
			// list can have fewer entries than the root has children.
			for (java.util.Iterator itr = children.iterator(); itr.hasNext();)
			{
				org.jdom.Element XMLFunction = (org.jdom.Element)itr.next();
				try
				{
					lnkFunction.add(new Function(XMLFunction));
				}
				catch (LLException llexception)
				{

					if (logger.isLoggable(Level.SEVERE))
					{
						logger.severe(llexception.getMessage());
					}
				}
			}

			if (logger.isLoggable(Level.FINER))
			{
			logger.exiting(thisClassName, thisMethodName);
			}
		}

		/// <summary>
		/// Creates a Function object and adds it to the internal ArrayList.
		/// </summary>
		/// <returns> a Function object corresponding to the function added to the
		/// XMLDocument.
		/// @since 1.0 </returns>
		public virtual Function addFunction(String name, String interfaceName, String description, String signature)
		{
			String thisMethodName = "addFunction(String, String, String, String)";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			// A null argument is logged and turned into a null return rather than an exception, so
			// callers must check the result.
			try
			{
				Function newFunction = new Function(name, interfaceName, description, signature);
				addFunction(newFunction);

				if (logger.isLoggable(Level.FINER))
				{
					logger.exiting(thisClassName, thisMethodName);
				}
				return newFunction;
			}
			catch (LLException lle)
			{
				if (logger.isLoggable(Level.SEVERE))
				{
					logger.severe(lle.getMessage());
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a Function to the Functions ArrayList.
		/// </summary>
		/// <param name="newFunction"> a Function object
		/// @since 1.0 </param>
		private void addFunction(Function newFunction)
		{
			String thisMethodName = "addFunction(Function)";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			// The list and the XML root are updated together. A Function built from an element
			// already under another parent could not be attached a second time.
			lnkFunction.add(newFunction);

			// Add the component to the subelement list
			iv_root.addContent(newFunction.getElement());

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}
		/// <summary>
		/// Returns a collection of funtions.
		/// </summary>
		/// <returns> an array containing the Functions in this FunctionsData object.
		/// @since 1.0 </returns>
		public virtual Function[] getFunctions()
		{
			int numberOfFunctions = lnkFunction.size();

			Function[] returnValue = new Function[numberOfFunctions];

			for (int j = 0; j < lnkFunction.size(); j++)
			{
				Function f = (Function)lnkFunction.get(j);
				returnValue[j] = f;
			}

			return returnValue;
		}

		/// <summary>
		/// Returns the first function with the specified interface name.
		/// </summary>
		/// <returns> the Function object that corresponds to the Function with the
		/// specified interface name.
		/// @since 1.0 </returns>
		public virtual Function getFunction(String interfaceName)
		{
			// Matches on interface name, not qualified name, and returns the first match in
			// document order. The comparison throws if a stored function has no interfaceName
			// attribute.
			for (int i = 0; i < lnkFunction.size(); i++)
			{
				Function tempFunction = (Function)lnkFunction.get(i);
				if (tempFunction.getInterfaceName().Equals(interfaceName))
				{
					return tempFunction;
				}
			}
			return null;
		}

		/// <summary>
		/// Deletes a Function from the functions ArrayList.
		/// </summary>
		/// <param name="interfaceName"> the interface name of the Function to be removed.
		/// @since 1.0 </param>
		private void deleteFunction(String interfaceName)
		{
			String thisMethodName = "deleteFunction(interfaceName)";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			for (int i = 0; i < lnkFunction.size(); i++)
			{
				Function currFunction = (Function)lnkFunction.get(i);
				if (currFunction.getInterfaceName().Equals(interfaceName))
				{
					// Only the list entry is removed; the function's element stays under iv_root
					// and will still be written out.
					lnkFunction.remove((object)currFunction);
					if (logger.isLoggable(Level.FINER))
					{
						logger.exiting(thisClassName, thisMethodName);
					}
					return;
				}
			}
		}

		/// <summary>
		/// Writes FunctionsData as a functions.xml file to a directory.
		/// </summary>
		/// <param name="destinationDir"> the directory in which to write the artifact file.
		/// @since 1.0 </param>
		public virtual void write(java.io.File destinationDir)
		{
			String thisMethodName = "write(File)";
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			// Always writes a file named functions.xml and overwrites any file already there. The
			// stream is closed even if writing fails.
			java.io.File path = new java.io.File(destinationDir + fs + "functions.xml");
			java.io.FileOutputStream outStream = new java.io.FileOutputStream(path);
			try
			{
				write(outStream);
			}
			finally
			{
				outStream.close();
			}

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}

		// See XMLHelper.write(InputStream) for write functionality

		/// <summary>
		/// Writes FunctionsData artifact to an output stream.
		/// </summary>
		/// <param name="out">  the OutputStream in which to write the artifact representation.
		/// @since 1.0 </param>
		public virtual void write(java.io.OutputStream @out)
		{
			String thisMethodName = "write(OutputStream)";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			try
			{
				// A write IOException goes to standard error and is then rethrown, so callers
				// can tell that the output is incomplete.
				XMLHelper.getOutputter().output(iv_doc, @out);
			}
			catch (java.io.IOException ioe)
			{
				System.Console.Error.WriteLine(thisMethodName + ", IOException: " + ioe);
				throw;
			}

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}
		/// <summary>
		/// Returns a String representation of FunctionsData artifact.
		/// </summary>
		/// @overridden toString in class Object
		/// <returns> a String representation of FunctionsData artifact.
		/// @since 1.0 </returns>
		public override System.String ToString()
		{
			try
			{
				java.io.StringWriter sw = new java.io.StringWriter();
				XMLHelper.getOutputter().output(iv_doc, sw);
				return sw.ToString();
			}
			catch (java.io.IOException ioe)
			{
				if (logger.isLoggable(Level.SEVERE))
				{
					logger.severe(ioe.getMessage());
				}
			}
			return null;
		}

		// Some getters/setters

		/// <summary>
		/// Returns the function collection.
		/// </summary>
		/// <returns> the ArrayList containing Function objects.  Remember to cast when
		/// interfacing.
		/// @@since 1.0 </returns>
		public virtual java.util.ArrayList getFunctionCollection()
		{
			// This is the live list, not a copy; adding to it directly bypasses the XML document.
			return lnkFunction;
		}

		// initialization method
		private void initializeFunctionsData()
		{
			iv_doc = null;
			iv_root = null;
			verbose = false;
			iv_returnCode = 0;
			lnkFunction = new java.util.ArrayList();
		}
	}
}
