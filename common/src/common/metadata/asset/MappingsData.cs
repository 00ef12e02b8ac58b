using com.selrorex.common.logging;
using System;
using System.Collections;

namespace com.selrorex.common.metadata.asset
{
	
	/// <summary> A high-level Java API used to manage the mappings for a Summary asset.
	/// 
	/// This will validate the input summary file against the schema.
	/// 
	/// </summary>
	public class MappingsData
	{
		public static System.String COPYRIGHT = CopyrightInfo.COPYRIGHT_STRING_FULL;
		
		/// <summary>
		/// Used as the class name in every entering/exiting call and to fetch the shared logger.
		/// </summary>
		private static System.String thisClassName = typeof(MappingsData).FullName;
		
		/// <summary>
		/// Static and filled in lazily by the first constructor, so every method here assumes some
		/// constructor has already run.
		/// </summary>
		private static Logger logger = null;
		
		/* file separator; system-specific */
		public static System.String fs = Helper.getFileSeparator();
		
		/// <summary>
		/// Relative path handed to XMLHelper.getValidatingBuilder; it is resolved by that helper,
		/// not against the working directory here.
		/// </summary>
		private static System.String schemaFileName = "schema/mappings/mappings.xsd";
		
		/* Root document for this DOM tree. */
		private org.jdom.Document iv_doc;
		
		/* Root element, <mappings> of this DOM tree.  Needed to add mapping via addMapping(). */
		private org.jdom.Element iv_root;
		
		/* Name of the top element of a mappings document. */
		private static System.String TOP_ELEMENT = "mappings";

        /// <summary>
        /// Parallel to the mapping elements under iv_root; each add or remove must touch both, or
        /// getMappings and the written XML drift apart.
        /// </summary>
        private System.Collections.Generic.List<Mapping> lnkMapping;
		
		/* Flags on/off whether this object produces verbose output.
		<p>
		True to enable to verbose mode, i.e., causes items that do not pass
		validation to be written to System.out; false to disable;
		default is false. */
		private bool verbose;
		
		
		/// <summary> Create a Mappings object.
		/// This should be followed up with addMapping() calls to add mapping entities.
		/// </summary>
		public MappingsData()
		{
			// Must run before anything else so lnkMapping exists before setup or addMapping use
			// it.
			InitBlock();
			if (logger == null)
				logger = Logger.getLogger(thisClassName);
			System.String methodName = "MappingsData()";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			// Root name must stay "mappings" to match the TOP_ELEMENT check that setup applies to
			// loaded documents.
			iv_doc = new org.jdom.Document(new org.jdom.Element("mappings"));
			iv_root = iv_doc.getRootElement();
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Constructor.
		/// Creates a <code>Mappings</code> from the input string
		/// that contains XML.
		/// Will validate the input against the mappings schema.
		/// <br>
		/// Availability:  since v2.0
		/// </summary>
		/// <param name="mappingsReader">a reader on the Mappings XML file.
		/// 
		/// </param>
		/// <throws>  LLException if an error occurs while creating the Mappings </throws>
		public MappingsData(System.IO.TextReader mappingsReader)
		{
			InitBlock();
			if (logger == null)
				logger = Logger.getLogger(thisClassName);
			System.String methodName = "MappingsData(Reader)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			try
			{
				// Schema errors surface as JDOMException and are rewrapped below with the
				// constructor name as prefix.
				iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(mappingsReader);
			}
			catch (org.jdom.JDOMException e)
			{
				throw new LLException(methodName + ": " + e.Message, e);
			}
			// Runs only after a successful build; a failed build never leaves a half-initialized
			// object because the constructor throws.
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Constructor.
		/// Creates a <code>Mappings</code> from the contents of the input file name.
		/// Will validate the file against the mappings schema.
		/// <br>
		/// </summary>
		/// <param name="mappingFile">a Mappings XML file.
		/// 
		/// </param>
		/// <throws>  LLException if an error occurs while creating the Mappings </throws>
		public MappingsData(System.IO.FileInfo mappingFile)
		{
			InitBlock();
			if (logger == null)
				logger = Logger.getLogger(thisClassName);
			System.String methodName = "MappingsData(File)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			try
			{
				iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(mappingFile);
			}
			catch (org.jdom.JDOMException e)
			{
				throw new LLException(methodName + ": " + e.Message, e);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Constructor.
		/// Creates a <code>Mappings</code> from the contents of the input stream.
		/// Will validate the stream against the mappings schema.
		/// <br>
		/// </summary>
		/// <param name="mappingsStream">an InputStream on the Mappings XML file.
		/// 
		/// </param>
		/// <throws>  LLException if an error occurs while creating the Mappings </throws>
		public MappingsData(System.IO.Stream mappingsStream)
		{
			InitBlock();
			if (logger == null)
				logger = Logger.getLogger(thisClassName);
			System.String methodName = "MappingsData(InputStream)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			try
			{
				iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(mappingsStream);
			}
			catch (org.jdom.JDOMException e)
			{
				throw new LLException(methodName + ": " + e.Message, e);
			}
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Constructor.
		/// Create a <code>Mappings</code> from the contents of the input stream.
		/// Optionally, will validates the stream against the mappings schema, depending
		/// on the validate parameter.
		/// <br>
		/// </summary>
		/// <param name="mappingsStream">an InputStream on the Mappings XML file.
		/// </param>
		/// <param name="validate">true if the <code>Mappings</code> externals should
		/// be validated against the mappings schema.
		/// 
		/// </param>
		/// <throws>  LLException if an error occurs while creating the Mappings </throws>
		public MappingsData(System.IO.Stream mappingsStream, bool validate)
		{
			InitBlock();
			if (logger == null)
				logger = Logger.getLogger(thisClassName);
			// Logged under the same name as the one-argument stream constructor, so log lines
			// cannot tell the two apart.
			System.String methodName = "MappingsData(InputStream)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			try
			{
				if (validate)
				{
					iv_doc = XMLHelper.getValidatingBuilder(schemaFileName).build(mappingsStream);
				}
				else
				{
					// Non-validating build: malformed XML still fails, but schema violations pass
					// through to setup and loadMappings.
					org.jdom.input.SAXBuilder builder = new org.jdom.input.SAXBuilder(false);
					iv_doc = builder.build(mappingsStream);
				}
			}
			catch (org.jdom.JDOMException e)
			{
				throw new LLException(methodName + ": " + e.Message, e);
			}
			// Without validation, bad mapping elements are only logged and skipped in loadMappings
			// rather than rejected.
			setup(iv_doc);
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//--------------------------------------------------------------------------
		
		/* ------------------- Specific Methods ------------------- */
		
		/// <summary> Adds a Mapping mapping to this Mappings object.
		/// The mapping input values are checked for validity against the
		/// current schema.
		/// If there are any errors in an attribute value, the mapping is not added
		/// and null is returned.
		/// 
		/// </summary>
		/// <param name="refModel">Reference Model name associated with input arguments are
		/// </param>
		/// <param name="refModelInterfaceName">Reference Model Interface name of the function referenced by the mapping
		/// </param>
		/// <param name="refModelFunctionName">Contextual name of the Reference Model function
		/// </param>
		/// <param name="refModelQualifiedFunctionName">Qualified name of the Reference Model function
		/// </param>
		/// <param name="assetQualifiedFunctionName">Qualified Name of the Asset function
		/// </param>
		/// <param name="assetInterfaceName">Name of the Interface where the Asset function belongs
		/// </param>
		/// <param name="assetSignature">the function's signature
		/// </param>
		/// <param name="affinity">how far the Asset covers the
		/// functionality of the Reference Model function
		/// </param>
		/// <param name="notes">Text describing how Asset covers the
		/// functionality of the Reference Model function
		/// </param>
		/// <param name="additional">if true, the Asset function provides additional functionality
		/// beyond what is stipulated by the RM function
		/// </param>
		/// <param name="partial">if true, mapping is only for part of the RM function.
		/// 
		/// </param>
		/// <returns> the Mapping object that has been added
		/// </returns>
		public virtual Mapping addMapping(System.String refModel, System.String refModelInterfaceName, System.String refModelFunctionName, System.String refModelQualifiedFunctionName, System.String assetQualifiedFunctionName, System.String assetInterfaceName, System.String assetSignature, int affinity, System.String notes, bool additional, bool partial)
		{
			System.String methodName = "addMapping(String,...String,int,String,boolean,boolean)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, "addMapping(" + refModel + ", " + refModelInterfaceName + ", " + refModelFunctionName + ", " + refModelQualifiedFunctionName + ", " + assetQualifiedFunctionName + ", " + assetInterfaceName + ", " + assetSignature + ")");
			try
			{
				// The Mapping constructor does the value checks; an LLException here means nothing
				// is added to either the list or the tree.
				Mapping mapping = new Mapping(refModel, refModelInterfaceName, refModelFunctionName, refModelQualifiedFunctionName, assetQualifiedFunctionName, assetInterfaceName, assetSignature, affinity, notes, additional, partial);
				// List and element tree are updated together so both views stay in step.
				lnkMapping.Add(mapping);
				iv_root.addContent(mapping.getElement());
				if (logger.isLoggable(Level.FINER))
					logger.exiting(thisClassName, methodName);
				return mapping;
			}
			catch (LLException e)
			{
				if (logger.isLoggable(Level.SEVERE))
				{
					logger.severe(e.Message);
					logger.exiting(thisClassName, methodName);
				}
				// Failure is reported only as a null return plus a SEVERE log; callers must check
				// for null.
				return null;
			}
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Adds a mapping to this Mappings object.
		/// The mapping input values are checked for validity against the
		/// current schema.
		/// If there are any errors in an attribute value, the mapping is not added
		/// and null is returned.
		/// </summary>
		/// <param name="refModel">Reference Model name associated with input arguments are
		/// </param>
		/// <param name="refModelInterfaceName">Reference Model Interface name of the function referenced by the mapping
		/// </param>
		/// <param name="refModelFunctionName">Contextual name of the Reference Model function
		/// </param>
		/// <param name="refModelQualifiedFunctionName">Qualified name of the Reference Model function
		/// </param>
		/// <param name="assetFunction">the Asset function being mapped
		/// </param>
		/// <param name="affinity">how far the Asset covers the
		/// functionality of the Reference Model function
		/// </param>
		/// <param name="notes">Text describing how Asset covers the
		/// functionality of the Reference Model function
		/// </param>
		/// <param name="additional">if true, the Asset function provides additional functionality
		/// beyond what is stipulated by the RM function
		/// </param>
		/// <param name="partial">if true, mapping is only for part of the RM function.
		/// 
		/// </param>
		/// <returns> the Mapping object that has been added
		/// </returns>
		public virtual Mapping addMapping(System.String refModel, System.String refModelInterfaceName, System.String refModelFunctionName, System.String refModelQualifiedFunctionName, Function assetFunction, int affinity, System.String notes, bool additional, bool partial)
		{
			System.String methodName = "addMapping(String,...String,Function, ...)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			// Throws if assetFunction is null, before any mapping is built.
			Mapping mapping = addMapping(refModel, refModelInterfaceName, refModelFunctionName, refModelQualifiedFunctionName, assetFunction.getQualifiedName(), assetFunction.getInterfaceName(), assetFunction.getSignature(), affinity, notes, additional, partial);
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
			return mapping;
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Removes the mapping of the Asset function to the Reference Model function given.
		/// Removes from the internal data structures, and the element node representation of the mapping
		/// in this Mappings object.
		/// Nothing is removed when no mapping matches the input arguments.
		/// <br>
		/// </summary>
		/// <param name="assetFunction">Function object representing the Asset function being modeled.
		/// </param>
		/// <param name="refModel">a String with the Reference Model name
		/// </param>
		/// <param name="icIntefaceName">a String with the Reference Model Interface name
		/// </param>
		/// <param name="icName">a String with the Reference Model name
		/// </param>
		/// <param name="icFunctionName">a String with Reference Model function name
		/// </param>
		public virtual void  removeMapping(Function assetFunction, System.String refModel, System.String icIntefaceName, System.String icName, System.String icFunctionName)
		{
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, "removeMapping(" + icFunctionName + ")");
			
			// Only the first mapping that matches every argument is removed.
			for (int i = 0; i < lnkMapping.Count; i++)
			{
                Mapping currMapping = lnkMapping[i];
				if (Helper.equal(currMapping.getAssetQualifiedFunctionName(), assetFunction.getQualifiedName()) && Helper.equal(currMapping.getAssetInterfaceName(), assetFunction.getInterfaceName()) && Helper.equal(currMapping.getAssetSignature(), assetFunction.getSignature())
					&& Helper.equal(currMapping.getDRMName(), refModel) && Helper.equal(currMapping.getICInterfaceName(), icIntefaceName) && Helper.equal(currMapping.getICName(), icName) && Helper.equal(currMapping.getICFunctionName(), icFunctionName))
				{
					lnkMapping.Remove(currMapping);
					iv_root.removeContent(currMapping.getElement());
					return ;
				}
			}
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Removes the mapping object from this Mappings object.
		/// Removes from the internal data structures, and the element node representation of the mapping
		/// in this Mappings object.
		/// The input arguments are not validated.
		/// <br>
		/// </summary>
		/// <param name="mapping">the Mapping to remove
		/// </param>
		public virtual void  removeMapping(Mapping mapping)
		{
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, "removeMapping(" + mapping + ")");
			// Removes the element even when the mapping is not in lnkMapping; IndexOf uses Mapping
			// equality.
			iv_root.removeContent(mapping.getElement());
			int index = lnkMapping.IndexOf(mapping);
			if (index != - 1)
				lnkMapping.RemoveAt(index);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Removes all mappings from this Mappings object that
		/// are associated with a particular Reference Model.
		/// Removes from the internal data structures, and the element node representation of the mapping
		/// in this Mappings object.
		/// The input arguments are not validated.
		/// <br>
		/// </summary>
		/// <param name="refModelName">a String with the Reference Model name
		/// </param>
		public virtual void  removeReferenceModelMappings(System.String refModelName)
		{
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, "removeMapping(" + refModelName + ")");
			// Takes a snapshot array first so removing from lnkMapping does not disturb the loop.
			Mapping[] mappings = getReferenceModelMappings(refModelName);
			for (int i = 0; i < mappings.Length; i++)
			{
				lnkMapping.Remove(mappings[i]);
				iv_root.removeContent(mappings[i].getElement());
			}
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Get the mappings that are associated with a particular Reference Model.
		/// <br>
		/// </summary>
		/// <param name="refModelName">a String with the Reference Model name
		/// 
		/// </param>
		/// <returns> an array of Mapping objects that are associated with the input Reference Model name
		/// </returns>
		public virtual Mapping[] getReferenceModelMappings(System.String refModelName)
		{
            ArrayList temp = new ArrayList();
            System.Collections.Generic.IEnumerator<Mapping> iter = lnkMapping.GetEnumerator();
            Mapping curMapping;
            while (iter.MoveNext())
            {
                curMapping = iter.Current;
                // Exact, case-sensitive match; a mapping whose getDRMName returns null throws
                // here.
                if (curMapping.getDRMName().Equals(refModelName))
                {
                    temp.Add(curMapping);
                }
            }
            // Returns an empty array, never null, when nothing matches.
            return (Mapping[])temp.ToArray(typeof(Mapping));
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets all the Mapping objects contained within this Mappings object.
		/// <br>
		/// </summary>
		/// <returns> an array of Mapping objects
		/// </returns>
		public virtual Mapping[] getMappings()
		{
			// A copy of the list, so callers can change the array without affecting this object.
			Mapping[] mappings = new Mapping[lnkMapping.Count];
			for (int ind = 0; ind < lnkMapping.Count; ind++)
			{
				Mapping mapping = (Mapping) lnkMapping[ind];
				mappings[ind] = mapping;
			}
			return mappings;
		}
		
		//-------------------------------------------------------------------------
		
		/// <summary> Write the Mappings and mapping sets out as XML to the input stream.
		/// Uses the default indenting spaces.
		/// </summary>
		/// <param name="out">The output stream to which this Mappings XML text should be written.
		/// 
		/// </param>
		public virtual void  write(System.IO.Stream out_Renamed)
		{
			System.String methodName = "write(OutputStream)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			
			try
			{
				// I/O errors go only to standard error and are not rethrown, so a failed write is
				// silent to the caller.
				XMLHelper.getOutputter().output(iv_doc, out_Renamed);
			}
			catch (System.IO.IOException ioe)
			{
				System.Console.Error.WriteLine(methodName + ", IOException: " + ioe);
			}
			
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//-------------------------------------------------------------------------
		
		/// <summary> Write the Mappings and mapping sets out as XML to a file
		/// within the input directory
		/// Uses the default indenting spaces.
		/// </summary>
		/// <param name="destinationDir">a File of the destination directory
		/// 
		/// </param>
		/// <throws>  java.io.IOException if a write error occurs </throws>
		public virtual void  write(System.IO.FileInfo destinationDir)
		{
			System.String methodName = "write(File)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			
			// The file name is always mappings.xml; an existing file is overwritten by
			// FileMode.Create.
			System.IO.FileInfo mappingFile = new System.IO.FileInfo(destinationDir + fs + "mappings.xml");
			// This stream is closed once the document has been written.
			using (System.IO.FileStream out_Renamed = new System.IO.FileStream(mappingFile.FullName, System.IO.FileMode.Create))
				write(out_Renamed);
			
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//-------------------------------------------------------------------------
		
		/* ------------------ Utility Methods. --------------------- */
		
		/// <summary> Returns the string representation of the entire Mappings object for use
		/// in Mappings XML file.
		/// </summary>
		/// <returns> the Mappings and related mappings XML as a string
		/// </returns>
		public  override System.String ToString()
		{
			try
			{
				System.IO.StringWriter out_Renamed = new System.IO.StringWriter();
				XMLHelper.getOutputter().output(iv_doc, out_Renamed);
				return out_Renamed.ToString();
			}
			catch (System.IO.IOException ioe)
			{
				if (logger.isLoggable(Level.SEVERE))
					logger.severe(ioe.Message);
			}
			// Reached only after an IOException; callers may get null instead of XML.
			return null;
		}
		
		//-------------------------------------------------------------------------
		// PRIVATE METHODS
		
		private void  setup(org.jdom.Document xmlDoc)
		{
			System.String methodName = "setup(Document)";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			
			iv_root = xmlDoc.getRootElement();
			
			// Case-insensitive, so "Mappings" or "MAPPINGS" are accepted as the root name.
			if (!iv_root.getName().ToUpper().Equals("mappings".ToUpper()))
			{
				throw new LLException(methodName + ": Error in artifact.  " + "The top element must be " + "mappings" + ".");
			}
			
			loadMappings();
			
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//---------------------------------------------------------------------
		
		/// <summary> Loads all the Mapping entities found in the Mappings file.
		/// <br>
		/// </summary>
		private void  loadMappings()
		{
			System.String methodName = "loadMappings()";
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, methodName);
			// Every child of the root is treated as a mapping element, whatever its name.
			java.util.Iterator iter = iv_root.getChildren().iterator();
			while (iter.hasNext())
			{
				org.jdom.Element mappingElem = (org.jdom.Element) iter.next();
				try
				{
                    // A child that fails to parse is logged and skipped; the rest still load, so
                    // one bad entry does not abort the file.
                    lnkMapping.Add(new Mapping(mappingElem));
				}
				catch (LLException e)
				{
					if (logger.isLoggable(Level.SEVERE))
						logger.severe(e.Message + "  Mapping will NOT be processed.");
				}
			}
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, methodName);
		}
		
		//----------------------------------------------------------
		
		public virtual void addMapping(Mapping mapping)
		{
			// Adds to both the list and iv_root, so write and ToString output include it.
			lnkMapping.Add(mapping);
			iv_root.addContent(mapping.getElement());
		}

        void InitBlock()
        {
            iv_doc = null;
            iv_root = null;
            lnkMapping = new System.Collections.Generic.List<Mapping>();
            verbose = false;
        }
    } // class MappingsData
} // package
