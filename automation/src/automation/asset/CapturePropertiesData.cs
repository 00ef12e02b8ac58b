/*
 * Holds the capture-properties artifact as a JDOM document whose root children are process
 * elements, each wrapped by a CaptureProcess. The process wrappers are kept in a parallel list.
 * The file, stream and reader constructors parse the input with a builder that validates against
 * the schema. They then pass the document to setup, which checks the root name and builds the
 * list. addProcess and removeProcess change both the document and the list, so later lookups and
 * writes stay consistent. write serializes the whole document either to a stream or to a fixed
 * file name inside a directory.
 */
using java.io;
using java.util;
using org.jdom;
using com.selrorex.common.logging;
using com.selrorex.common;
using com.selrorex.automation;

namespace com.selrorex.automation.asset
{
	public class CapturePropertiesData : ArtifactData
	{
		public static string COPYRIGHT = "Copyright (c) 1999, 2006 SelroRex, Inc. All Rights Reserved.";
		public static string ADDIN_PROCESS_NAME = "jvapvxprv.addin";
		public static string PLUGIN_PROCESS_NAME = "jvapvxprv.plugin";
		public static string AUTOMATION_PROCESS_NAME = "jvapvxprv.automation";
		private static string thisClassName = "com.selrorex.automation.asset.CaptureProperties";

		private Document iv_doc;
		private Element iv_root;
		/// <summary>
		/// Each entry wraps an element that is also a child of iv_root; the list order follows the
		/// document order as loaded or added.
		/// </summary>
		private ArrayList lnkCaptureProcess = new ArrayList();

		private static Logger logger;

		private const string TOP_ELEMENT = "capture-properties";
		private const string SCHEMA_FILE_NAME = "CaptureProperties.xsd";
		public static string ARTIFACT_FILE_PREFIX = "data_";
		public static string ARTIFACT_FILE_SUFFIX = "_capture";
		public static string ARTIFACT_FILE_EXTENSION = ".xml";
		/// <summary>
		/// The pieces give "data_" + "_capture" + ".xml" = "data__capture.xml".
		/// </summary>
		public static string ARTIFACT_FILE_NAME = ARTIFACT_FILE_PREFIX + ARTIFACT_FILE_SUFFIX + ARTIFACT_FILE_EXTENSION;
		
		/// <summary>
		/// Starts an empty document containing only the root element, so getProcesses returns an
		/// empty array until processes are added.
		/// </summary>
		public CapturePropertiesData() : base(Artifact.CAPTURE_PROPERTIES_ID, ARTIFACT_FILE_NAME)
		{
			if (logger == null) logger = Logger.getLogger(thisClassName); 
			string methodName = "CapturePropertiesData()";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);
			iv_doc = new Document(new Element(TOP_ELEMENT));
			iv_root = iv_doc.getRootElement();
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}

		public CapturePropertiesData(File capturePropertiesFile) : base(Artifact.CAPTURE_PROPERTIES_ID, ARTIFACT_FILE_NAME)
		{
			if (logger == null) logger = Logger.getLogger(thisClassName); 
			string methodName = "CapturePropertiesData(Reader)";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);
			try
			{
				// Only JDOMException is wrapped in AutomationException; any other exception from
				// building the document propagates unchanged.
				iv_doc = XMLHelper.getValidatingBuilder(SCHEMA_FILE_NAME).build(capturePropertiesFile);
			}
			catch(JDOMException e)
			{
				throw new AutomationException(methodName, e);
			}
			// setup must run after the document is built, because it both sets iv_root and fills
			// the process list.
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}

		public CapturePropertiesData(InputStream capturePropertiesStream) : base(Artifact.CAPTURE_PROPERTIES_ID, ARTIFACT_FILE_NAME)
		{
			if (logger == null) logger = Logger.getLogger(thisClassName); 
			string methodName = "CapturePropertiesData(Reader)";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);
			try
			{
				iv_doc = XMLHelper.getValidatingBuilder(SCHEMA_FILE_NAME).build(capturePropertiesStream);
			}
			catch(JDOMException e)
			{
				throw new AutomationException(methodName, e);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}

		public CapturePropertiesData(Reader capturePropertiesReader) : base(Artifact.CAPTURE_PROPERTIES_ID, ARTIFACT_FILE_NAME)
		{
			if (logger == null) logger = Logger.getLogger(thisClassName); 
			string methodName = "CapturePropertiesData(Reader)";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);
			try
			{
				iv_doc = XMLHelper.getValidatingBuilder(SCHEMA_FILE_NAME).build(capturePropertiesReader);
			}
			catch(JDOMException e)
			{
				throw new AutomationException(methodName, e);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}

		public virtual CaptureProcess[] getProcesses()
		{
			string methodName = "getProcesses()";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);
			// The list is copied into a new array, so callers can reorder or clear the array
			// freely; the CaptureProcess objects themselves are shared.
			CaptureProcess[] arrCaptureProcesses = new CaptureProcess[lnkCaptureProcess.size()];
			for(int i= 0; i < lnkCaptureProcess.size(); i++)
			{
				CaptureProcess captureProcess = (CaptureProcess) lnkCaptureProcess.get(i);
				arrCaptureProcesses[i] = captureProcess;
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
			return arrCaptureProcesses;
		}

		/// <summary>
		/// The whole list is scanned with no early exit, so when names repeat the last match is
		/// returned; when nothing matches, the result is null.
		/// </summary>
		public virtual CaptureProcess getProcess(string name)
		{
			CaptureProcess ret = null;
			Iterator iter = lnkCaptureProcess.iterator();
			while (iter.hasNext())
			{
				CaptureProcess process = (CaptureProcess) iter.next();
				if (process.getName().Equals(name))
				{
					ret = process;
				}
			}
			return ret;
		}

		/// <summary>
		/// The date is converted to a string here only for logging; CaptureProcess itself calls
		/// getTime on it, so it must not be null.
		/// </summary>
		public virtual CaptureProcess addProcess(string name, string version, Date date)
		{
			string methodName = "addProcess";
			string dateStr = null;
			if (date != null)
				dateStr = date.ToString();
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName + "(" + name + ", " + version + ", " + dateStr + ")");
			CaptureProcess process = new CaptureProcess(name, version, date);
			addProcess(process);
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
			return process;
		}

		public virtual void removeProcess(string name)
		{
			string methodName = "removeProcess";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName + "(" + name + ")");
			// Only the first process with a matching name is removed, and the loop stops right
			// away, so the index never runs past the shortened list.
			for(int i = 0; i < lnkCaptureProcess.size(); i++)
			{						
				CaptureProcess process = (CaptureProcess) lnkCaptureProcess.get(i);	
				if (process.getName().Equals(name))
				{
					lnkCaptureProcess.remove(process);
					// The element is also detached from the root, so the next write no longer
					// includes it.
					iv_root.removeContent(process.getElement());
					break;
				}
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}

		/// <summary>
		/// Adding to both the document and the list keeps getProcess and write in agreement.
		/// </summary>
		private void addProcess(CaptureProcess process)
		{
			iv_root.addContent(process.getElement());
			lnkCaptureProcess.add(process);
		}

		private void setup(Document xmlDoc)
		{
			string methodName = "setup(Document)";	
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName); 
			iv_root = xmlDoc.getRootElement();
			// The root name check ignores case, so a root named "Capture-Properties" is also
			// accepted.
			if (!iv_root.getName().Equals(TOP_ELEMENT, System.StringComparison.OrdinalIgnoreCase))
			{
				throw new AutomationException(methodName, "Error in data.  The top element must be "  +
					TOP_ELEMENT + ".");
			}
			loadProcesses();
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}

		private void loadProcesses()
		{
			string methodName = "loadProcesses()";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);       
			// Every child of the root is treated as a process element, and each one's first child
			// is taken as its properties.
			List captureProcessesXML = iv_root.getChildren();
			Iterator iter = captureProcessesXML.iterator();
			while(iter.hasNext())
			{
				Element captureProcessXML = (Element) iter.next();
				lnkCaptureProcess.add(new CaptureProcess(captureProcessXML));
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);       
		}

		public override void write(File destinationDir)
		{
			string methodName = "write(File)";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);
			// The fixed artifact file name is appended to the destination directory, so each write
			// replaces the previous file there.
			File file = new File(destinationDir + fs + ARTIFACT_FILE_NAME);
			FileOutputStream fwriter = new FileOutputStream(file);
			try
			{
				write(fwriter);
			}
			finally
			{
				// The stream is closed even if serializing fails, and the exception still
				// propagates to the caller.
				fwriter.close();
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}
	
		public override void write(OutputStream @out)
		{
			string methodName = "write(OutputStream)";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);
			XMLHelper.getOutputter().output(iv_doc, @out);
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);
		}
	
		// I'm not sure what the toString method is supposed to do.  It's
		// just implemented to get the object in a string human-readable format
		// or string serial format.
		public override string ToString()
		{
			// If output fails with an IOException, the message is logged and null is returned
			// instead of the XML text.
			string str = null;
			try
			{
				StringWriter @out = new StringWriter();
				XMLHelper.getOutputter().output(iv_doc, @out);
				str = @out.ToString();
			}
			catch(IOException e)
			{
				if (logger.isLoggable(Level.SEVERE))
					logger.severe(e.getMessage());
			}
			return str;
		}

		public override string getFileName() 
		{
			// This gives the same constant that the write method uses for the file name.
			return ARTIFACT_FILE_NAME;
		}
	}
}
