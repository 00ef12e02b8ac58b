/*
 * Holds a synonyms XML document together with a list of Synonym wrappers over its child elements,
 * and writes it back out as synonyms.xml. Three constructors parse a reader, stream or file with a
 * schema-validating builder and then run setup, which checks the root name and wraps each child
 * element. The no-argument constructor starts an empty synonyms root instead. Entries added
 * through addSynonym go into both the document and the list, so the two stay in step and the list
 * keeps document order. Each wrapper shares its element with the document, so edits made through
 * returned Synonym objects show up in later write and ToString output.
 */
namespace com.selrorex.automation.asset
{
	using com.selrorex.automation;
	using com.selrorex.automation.asset;
	using com.selrorex.common;
	using com.selrorex.common.fileio;
	using com.selrorex.common.logging;
	using com.selrorex.tools.mapping;
	using com.selrorex.tools.uml;
	using com.ms.vjsharp.lang;
	using java.io;
	using java.util;
	using org.jdom;
	using org.jdom.input;
	using org.jdom.output;
	
	public class SynonymsData:ArtifactData
	{
	    public static System.String COPYRIGHT = "Copyright (c) 2007 by Example Vendor Inc.  All Rights Reserved.";
		private static System.String thisClassName = typeof(SynonymsData).FullName;
		private static Logger logger = null;
		private static System.String schemaFileName = "synonyms.xsd";
		private org.jdom.Document iv_doc = null;
		private org.jdom.Element iv_root = null;
		
		//Fields
		private const System.String TOP_ELEMENT = "synonyms";
		public static System.String fs = java.lang.System.getProperty("file.separator");
		/// <summary>
		/// Holds the wrappers in the same order as the root's child elements. It is filled by
		/// loadSynonyms and addSynonym and is never shrunk.
		/// </summary>
		private java.util.ArrayList lnkSynonym = new java.util.ArrayList();
		
		//Constructors
		public SynonymsData(java.io.Reader synonymsReader) : base(Artifact.SYNONYMS_ID, "synonyms.xml")
		{
			if (logger == null)
			{
				logger = Logger.getLogger(thisClassName);
			}
			System.String method = "SynonymsData(Reader)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			try
			{
				// The schema name passed here is the one held by the static field.
				iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(synonymsReader);
			}
			catch (org.jdom.JDOMException e)
			{
				// Parse and validation failures surface as an AutomationException carrying the
				// method label.
				throw new AutomationException(method, e);
			}
			// Setup runs after the parse so the root check and the list loading see the finished
			// document.
			setup(iv_doc);
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
		public SynonymsData(java.io.InputStream synonymsStream) : base(Artifact.SYNONYMS_ID, "synonyms.xml")
		{
			if (logger == null)
			{
				logger = Logger.getLogger(thisClassName);
			}
			System.String method = "SynonymsData(InputStream)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			try
			{
				FileUtils utils = FileUtils.createFileUtils();
				// will get either the file or url path
				System.String schemaPath = utils.getPath(ObjectImpl.getClass(this).getResource(schemaFileName));
				// When this is null the message below names the schema that was not found.
				if (schemaPath == null)
				{
					logger.severe(thisClassName, "SynonymsData(InputStream synonymsStream)", " The " + schemaFileName + " not found in the path." + "Please make sure that the Automation install directory is in your classpath.");
					throw new AutomationException("SynonymsData", "The " + schemaFileName + " not found in the path." + "Please make sure that the Automation install directory is in your classpath.");
				}
				iv_doc = XMLHelper.getValidatingBuilder(schemaPath).build(synonymsStream);
			}
			catch (org.jdom.JDOMException e)
			{
				throw new AutomationException(method, e);
			}
			setup(iv_doc);
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
		/// <summary> Create XML document from the synonyms file</summary>
		public SynonymsData(java.io.File synonymsFile) : base(Artifact.SYNONYMS_ID, "synonyms.xml")
		{
			System.String method = "SynonymsData(File)";
			if (logger == null)
			{
				logger = Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			// create a jdom Document from the synonymsFile
			try
			{
				org.jdom.input.SAXBuilder builder = XMLHelper.getValidatingBuilder(schemaFileName);
				iv_doc = builder.build(synonymsFile);
			}
			catch (org.jdom.JDOMException e)
			{
				throw new AutomationException(method, e);
			}
			setup(iv_doc);
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
		public SynonymsData() : base(Artifact.SYNONYMS_ID, "synonyms.xml")
		{
			if (logger == null)
			{
				logger = Logger.getLogger(thisClassName);
			}
			System.String method = "SynonymsData()";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			// There is no setup call here, because the empty root has nothing to load and the list
			// already starts empty to match.
			iv_doc = new org.jdom.Document(new org.jdom.Element("synonyms"));
			iv_root = iv_doc.getRootElement();
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
		/// <summary>
		/// Builds an enabled Synonym with override on and appends it to both the document and the
		/// list. No check is made for an existing alias, so calling this twice with the same alias
		/// gives two entries.
		/// </summary>
		public virtual Synonym addSynonym(System.String synonym, System.String targetName)
		{
			System.String method = "addSynonym";
			Synonym syn = new Synonym(synonym, targetName);
			addSynonym(syn);
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info("[" + method.ToUpper() + "]: " + method + "(" + synonym + ", " + targetName + ")");
			}
			return syn;
		}
		
		private void addSynonym(Synonym syn)
		{
			System.String method = "addSynonym";
			// Both updates are needed. Without the first, the entry is missing from written XML.
			// Without the second, it is missing from getSynonyms and getAliases.
			iv_root.addContent(syn.getElement());
			lnkSynonym.add(syn);
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info("[" + method.ToUpper() + "]: " + method + "(Synonym syn)");
			}
		}
		
		private void setup(org.jdom.Document xmlDoc)
		{
			System.String method = "setup(Document)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			iv_root = xmlDoc.getRootElement();
			// The root name check ignores case, so a root named Synonyms is accepted. A wrong root
			// aborts construction before any entries are loaded.
			if (!iv_root.getName().Equals(TOP_ELEMENT, System.StringComparison.OrdinalIgnoreCase))
			{
				throw new AutomationException(method, "Error in data.  " + "The top element must be " + "synonyms" + ".");
			}
			loadSynonyms();
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
		private void loadSynonyms()
		{
			System.String method = "loadSynonyms()";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			// Every child element is wrapped whatever its name, and no attributes are checked
			// here, so a missing attribute only shows up later when an accessor reads it.
			java.util.List children = iv_root.getChildren();
			java.util.Iterator iterator = children.iterator();
			while (iterator.hasNext())
			{
				org.jdom.Element synonymElem = (org.jdom.Element) iterator.next();
				lnkSynonym.add(new Synonym(synonymElem));
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
		public override void write(java.io.File destinationDir)
		{
			System.String method = "write(File)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			// Joins the directory's path text with the platform separator, so a directory named
			// out gives out/synonyms.xml on systems that use a slash.
			java.io.File dataFile = new java.io.File(destinationDir + fs + "synonyms.xml");
			// The stream is closed once the document has been written.
			java.io.FileOutputStream fos = new java.io.FileOutputStream(dataFile);
			try
			{
				write(fos);
			}
			finally
			{
				fos.close();
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
		public override void write(java.io.OutputStream @out)
		{
			System.String method = "write(OutputStream)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			try
			{
				XMLHelper.getOutputter().output(iv_doc, @out);
			}
			catch (java.io.IOException e)
			{
				// A failed write is reported on stderr and thrown to the caller.
				java.lang.System.err.println(method + ", IOException: " + e);
				throw new AutomationException(method, e);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
		}
		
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
				if (logger.isLoggable(com.selrorex.common.logging.Level.SEVERE))
				{
					logger.severe(ioe.getMessage());
				}
			}
			// Reached only after an IOException has been logged, so callers must be ready for a
			// null result.
			return null;
		}
		
		public override System.String getFileName()
		{
			return "synonyms.xml";
		}
		
		/// <summary> Gets synonyms registered for this test
		/// </summary>
		public virtual Synonym[] getSynonyms()
		{
			System.String method = "getSynonyms()";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			// Copies the references into a new array, so reordering the array leaves the list
			// unchanged. The Synonym objects themselves are still the live wrappers over document
			// elements.
			Synonym[] synonyms = new Synonym[lnkSynonym.size()];
			for (int i = 0; i < lnkSynonym.size(); i++)
			{
				Synonym syn = (Synonym) lnkSynonym.get(i);
				synonyms[i] = syn;
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
			return synonyms;
		}
		
		public virtual java.util.Collection getAliases()
		{
			System.String method = "getAliases()";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, method);
			}
			java.util.ArrayList aliasList = new java.util.ArrayList();
			for (int i = 0; i < lnkSynonym.size(); i++)
			{
				Synonym syn = (Synonym) lnkSynonym.get(i);
				// The target is passed first and the alias second. An empty store yields an empty
				// list, not null.
				aliasList.add(new Alias(syn.getTarget(), syn.getAlias()));
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, method);
			}
			return aliasList;
		}
	}
}
