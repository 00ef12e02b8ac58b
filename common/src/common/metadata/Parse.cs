using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.UI.HtmlControls;
using com.selrorex.common.logging;
using com.selrorex.common.metadata;

using org.jdom;
using org.jdom.input;
using org.jdom.output;
using org.xml.sax;

namespace com.selrorex.common.metadata
{
	public class Parse
	{
		public static String COPYRIGHT = "Copyright (C) Example Software, Inc. 2002, ALL RIGHTS RESERVED";
		
		public static bool DEBUG = false;
		
		public static Namespace XSI_NAMESPACE_OBSOLETE = Namespace.getNamespace( "xsi", "http://www.w3.org/2001/XMLSchema-instance" );
		public static Namespace LLI_INFO_NAMESPACE = Namespace.getNamespace( "lli", "http://metadata-vendor.example/metadata/" );
		
		/// <summary>
		/// At most five fraction digits in the pattern; parsing still reads the whole number, and
		/// the validity checks below test only that the entire string was consumed.
		/// </summary>
		public static java.text.DecimalFormat DECIMAL_FORMAT = new java.text.DecimalFormat( "#####0.#####" );
		/// <summary>
		/// These format objects are shared statics; SimpleDateFormat and DecimalFormat are not
		/// thread-safe, so concurrent callers share parse state.
		/// </summary>
		public static java.text.SimpleDateFormat DATE_FORMAT = new java.text.SimpleDateFormat( "yyyy-MM-dd" );
		/// <summary>
		/// "hh" is the 1 to 12 hour field and the pattern has no AM/PM marker.
		/// </summary>
		public static java.text.SimpleDateFormat DATE_TIME_FORMAT = new java.text.SimpleDateFormat( "yyyy-MM-dd'T'hh:mm:ss" );

		public static String DESCRIPTOR_NOTM = "N/A";
		public static String TEMPLATE_HIDE_DESCRIPTOR_ATTRIBUTE_TAG = "hidden";
		public static String TEMPLATE_REMOVE_DESCRIPTOR_TAG = "descriptor-remove";
		public static String TEMPLATE_REDEFINE_DESCRIPTOR_TAG = "descriptor";
		public static String TEMPLATE_ADD_DESCRIPTOR_TAG = "descriptor-add";
		public static String TEMPLATE_REDEFINE_ARTIFACT_TAG = "artifact";
		public static String TEMPLATE_REMOVE_ARTIFACT_TAG = "artifact-remove";
		public static String TEMPLATE_MIN_OCCURS_TAG = "minOccurs";
		public static String TEMPLATE_MAX_OCCURS_TAG = "maxOccurs";
		public static String TEMPLATE_HELP_TEXT_TAG = "helpText";
		public static String TEMPLATE_ADD_VALUE_TAG = "value-add";
		public static String TEMPLATE_REMOVE_VALUE_TAG = "value-remove";
		public static String TEMPLATE_DEFAULT_VALUE_TAG = "default";
		public static String TEMPLATE_DEFAULT_TYPE_TAG = "default-type";
		public static String TEMPLATE_DEFAULT_REFERENCE_TAG = "default-ref";

		// These variables are here to provide a consistent point of reference to the schemata and templates that Metadata uses.
		public static String LLI_DESCRIPTOR_PATH = "";
		public static String OTHER_DESCRIPTOR_PATH = "";
		public static String LLI_DESCRIPTOR_GROUP_NAME = "Standard";
		public static String OTHER_DESCRIPTOR_GROUP_NAME = "Other";
		public static String ARTIFACT_PATH = "";
		public static String ARTIFACT_NAME = "lli-general.xsd";
		
		public static String LLI_VALID_DESCRIPTOR_TYPES = "";
		public static String LLI_VALID_DESCRIPTOR_TYPES_PATH = "";
		
		public static String NO_NAMESPACE_SCHEMA_LOCATION = "noNamespaceSchemaLocation";

		public static String NON_LLI_SCHEMA_NAME = "other-tree.xsi";
		
		private static Logger logger = Logger.getLogger( typeof(Parse).FullName );
		public static SAXBuilder builder = initBuilder();
		private static SAXBuilder initBuilder()
		{
			// The Xerces SAX parser class is named explicitly, and the factory makes the builder
			// create the metadata Element and Attribute types that the rest of this class casts
			// to.
			SAXBuilder builder = new SAXBuilder( "org.apache.xerces.parsers.SAXParser" );
			builder.setFactory( new MetadataJDOMFactory() );

			return builder;
		}

		private static int PRUNE_NO = 0;
		private static int PRUNE_YES = 1;
		private static int PRUNE_MAYBE = 2;

		public static void debug( bool debug )
		{
			DEBUG = debug;
		}
		
		/// <summary>
		/// Builds a metadata document from a reader.
		/// </summary>
		/// <param name="_in">Reader document text</param>
		/// <param name="validate">Whether or not to validate</param>
		/// <returns></returns>
		public static Document buildDoc( java.io.Reader _in, bool validate ) // throws MetadataSchemaConflictException
		{
			Document doc = null;
			
			try
			{
				// The shared static builder is reconfigured on each call, so the validation flag
				// carries over to later users of the builder.
				builder.setValidation( validate );
				doc = builder.build( _in );
			}
			catch ( JDOMException e )
			{
				// Only JDOMException is converted; other exceptions from the reader pass through
				// unchanged.
				throw new MetadataSchemaConflictException( "Unexpected exception caught while parsing XML document: " + e.getMessage() );
			}
			
			return doc;
		}
		
		public static Document buildDocFromSchemaInfo( SchemaInfo schemaInfo, ParseInfo parseInfo ) // throws MetadataSchemaConflictException
		{
			String rootName = schemaInfo.getTopElementName();
			// The leading slash is stripped so the element name is a plain local name; buildTree
			// adds the path separator itself.
			if ( rootName.StartsWith( "/" ) )
			{
				rootName = rootName.Substring( 1 );
			}
			
			Element root = buildTree( schemaInfo, "", rootName, schemaInfo.getTopSchemaTypeName(), parseInfo, "" );
			// Statuses are set only after the whole tree is built, so every child and attribute
			// exists when initStatus runs.
			root.initStatus();
			
			if ( DEBUG )	dumpTree( root, "" );

			return new Document( root );
		}
		
		public static void dumpTree( Element tree, String indent )
		{
			System.Console.Out.WriteLine( indent + "Element: " + tree.getName() );
			ElementInfo elementInfo = tree.getElementInfo();
			if( elementInfo == null )
			{
				System.Console.Out.WriteLine( indent + "  Type: NULL" );
			}
			else
			{
				System.Console.Out.WriteLine( indent + "  Type: (" + elementInfo + "), mandatory='" + ( tree.isMandatory() ? "true" : "false" ) + "', status='" + tree.getStatus() + "'" );
			}
			java.util.Iterator iterator = tree.getAttributes().iterator();
			while( iterator.hasNext() )
			{
				Attribute attrib = (Attribute) iterator.next();
				System.Console.Out.WriteLine( indent + "   Attribute: " + attrib + ", status='" + attrib.getStatus() + "'" );			
			}
			iterator = tree.getChildren().iterator();
			while( iterator.hasNext() )
			{
				dumpTree( (Element) iterator.next(), indent + "    " );
			}
		}
		
		/// <summary>
		/// Determine which attributes, especially those in the lli namespace, are to be marked up with type descriptors.
		/// </summary>
		/// <param name="instanceDoc">Metadata document, which possesses an XSI namespace</param>
		/// <param name="schemaInfo">Descriptor information about the assests that make up the instance schema(ta)</param>
		public static void annotateDoc( Document instanceDoc, SchemaInfo schemaInfo, ParseInfo parseInfo ) // throws MetadataSchemaConflictException
		{
			Element root = (Element) instanceDoc.getRootElement();
			if( root == null )
			{
				return;
			}
			
			Namespace targetNamespace = schemaInfo.getTargetNamespace();

			if( logger.isLoggable( Level.FINEST ) )
			{
				String rootName = root.getName();
				logger.finest(   "Parse.annotateDoc: setting namespace of top element '" + rootName + "' to '" + targetNamespace );
			}
			
			// The root's namespace is set before annotation, and annotateElement sets it again for
			// every element, so the whole tree ends up in the schema's target namespace.
			root.setNamespace( targetNamespace );	
			
			annotateElement( root, schemaInfo, parseInfo );
			
			// Init statuses
			root.initStatus();
		}
		
		/// <summary>
		/// Removes all elements with an UNSPECIFIED status
		/// </summary>
		/// <param name="instanceDoc">Metadata document</param>
		public static void prune( Document instanceDoc )
		{
			Element root = (Element) instanceDoc.getRootElement();
			pruneElement( root );
		}
		
		public static void pruneElementAttributes( Element e )
		{
			java.util.List attList = e.getAttributes();
			Object[] attArray = attList.toArray();
		
			for ( int i = 0; i < attArray.Length; i++ )
			{
				Attribute attribute = (Attribute) attArray[ i ];
				String value = attribute.getValue();
				// we only want to remove xsi attributes and attributes that are empty (not mandatory)
				if ( ( !attribute.isMandatory() && ( value == null || value.Length == 0 ) ) 
					|| Helper.equal( attribute.getNamespace(), XSI_NAMESPACE_OBSOLETE ) )
				{
					// The attribute is removed from the live list by index, while the loop walks a
					// snapshot array, so removals don't upset the iteration.
					int j = attList.indexOf( attribute );
					attList.remove( j );
				}
			}
		}		
		
		/// <summary>
		/// associate the proper descriptor information with each element appearing in the instance document
		/// set target namespace appropriately
		/// work down tree because all children will be covered by processing root
		/// </summary>
		private static void annotateElement( Element e, SchemaInfo schemaInfo, ParseInfo parseInfo ) // throws MetadataSchemaConflictException
		{
			ElementInfo elementInfo = schemaInfo.getElementInfo( e );
			// The error lists the element's full path and its attributes, since the attribute
			// values are often what picks the type description.
			if( elementInfo == null )
			{
				System.Text.StringBuilder message = new System.Text.StringBuilder();
				
				message.Append( "Type description for element '" );
				message.Append( e.getFullPathName() );
				message.Append( "'" );
				
				java.util.Iterator attributeIterator = e.getAttributes().iterator();
				if( attributeIterator.hasNext() )
				{
					message.Append( " (" );					
				}
				while( attributeIterator.hasNext() )
				{
					Attribute attribute = (Attribute) attributeIterator.next();
					message.Append( attribute.getQualifiedName() );
					message.Append( "='" );
					message.Append( attribute.getValue() );
					message.Append( "'" );
					if( attributeIterator.hasNext() )
					{
						message.Append( ", " );
					}
					else
					{
						message.Append( ")" );
					}
				}
				
				message.Append( " not defined in schema or template(s)" );

				throw new MetadataSchemaConflictException( message.ToString() );
			}
			
			e.setElementInfo( elementInfo );
			e.setNamespace( schemaInfo.getTargetNamespace() );
			
			if( elementInfo.getMinOccurs() > 0 )
			{
				e.setMandatory( true );
			}
			
			schemaInfo.annotateAttributes( e );

			// Annotate child elements
			java.util.Iterator iterator = e.getChildren().iterator();
			java.util.HashMap ourCounter = new java.util.HashMap();
			while( iterator.hasNext() )
			{
				Element element = (Element) iterator.next();
				// The child is annotated before its ElementInfo is read below, because
				// annotateElement is what sets it; it throws if no type description is found.
				annotateElement( element, schemaInfo, parseInfo );

				// Only make "extra" child elements mandatory if its minOccurs exceeds the number for this particular child so far encountered
				ElementInfo ourElementInfo = element.getElementInfo();

        System.String elemSTN = element.getSchemaTypeName();
        
        // Children are counted per schema type name, so siblings of different types sharing an
        // element name are tallied separately; the first child of a type gets count 1.
        Counter ourSTNTotal = (Counter) ourCounter.get(elemSTN);
				if( ourSTNTotal == null )
				{
					ourSTNTotal = new Counter( 1 );
				}
				else
				{
					ourSTNTotal.increment();
				}
        ourCounter.put(elemSTN, ourSTNTotal);

				// With minOccurs 2, the first and second children of that type become mandatory
				// and the third does not, since 2 >= 3 fails.
				if( ourElementInfo.getMinOccurs() >= ourSTNTotal.getValue() )
				{
					element.setMandatory( true );
				}
				else
				{
					element.setMandatory( false );
				}
			}
			
			// Missing children are added only after the existing ones are counted and marked, and
			// only under a mandatory element, so optional subtrees are not filled in.
			if( parseInfo.getAddMandatorys() && e.isMandatory() )
			{
				schemaInfo.addMissingChildElements( e, parseInfo );
			}
		}
		
		public static void pruneElement( Element e )
		{
			java.util.Iterator iterator = e.getChildren().iterator();
			while( iterator.hasNext() )
			{
				Element childE = (Element) iterator.next();
				// Children are pruned before their own status is checked, so the tree is cleaned
				// depth-first and whole UNSPECIFIED subtrees go in one removal.
				pruneElement( childE );		
				if( childE.getStatus().equals( Status.UNSPECIFIED ) )
				{
					// Removal goes through the iterator, which is the only way to remove from the
					// list while iterating it.
					iterator.remove();		
				}
			}
			
			// Attributes are pruned after the children, on every element that survives.
			pruneElementAttributes( e );
		}
		
		/// <summary>
		/// Follows the same rules as pruneElementAttributes: xsi attributes are always prunable,
		/// mandatory or non-empty ones never. PRUNE_MAYBE is never returned, and initialValue is
		/// read but does not affect the result.
		/// </summary>
		private static int prunableAttribute( Attribute a )
		{
			int prunable = PRUNE_NO;
			String initialValue = a.getInitialValue();
			String value = a.getValue();
			
			if( Helper.equal( a.getNamespace(), XSI_NAMESPACE_OBSOLETE ) )
			{
				prunable = PRUNE_YES;
			}
			else if( a.isMandatory() )
			{
				prunable = PRUNE_NO;
			}
			else if( ((value != null) && (value.Length > 0 )) )
			{
				prunable = PRUNE_NO;
			}
			else
			{
				prunable = PRUNE_YES;
			}

			return prunable;
		}
		
		/// <summary>
		/// Generate a doc tree that conforms to a given schema, in a particular namespace.
		/// </summary>
		/// <param name="schemaInfo">Provides type and linkagre information about the schema that's being populated</param>
		/// <param name="elementPath">Path of this element when parsed as text</param>
		/// <param name="elementName">Simple local name of this element whose tree element is to be built</param>
		/// <param name="schemaTypeName">Type name within the schema corresponding to this element</param>
		/// <param name="parseInfo">Whether or not to generate a tree that contains all optional types, if they are not already explicity present</param>
		/// <param name="indent">Indent level for debugging purposes</param>
		public static Element buildTree( SchemaInfo schemaInfo, String elementPath, String elementName, String schemaTypeName
			, ParseInfo parseInfo, String indent ) // throws MetadataSchemaConflictException
		{
			if( indent == null )
			{
				indent = "";
			}
			
			if( DEBUG )
			{
				System.Console.Out.WriteLine( indent + "Building tree for element '" + elementName + "'" );
			}	
				
			Element tree;
			
			Namespace instanceNS = schemaInfo.getTargetNamespace();
			if( instanceNS != null )
			{
				tree = new Element( elementName, instanceNS);
			}
			else
			{
				tree = new Element( elementName );
			}
			
			// The lookup key is the parent path plus "/" plus the name, so the root, built with an
			// empty path, is looked up as "/rootName".
			ElementInfo elementInfo = schemaInfo.getElementInfo( elementPath + "/" + elementName, schemaTypeName );
			
			tree.setElementInfo( elementInfo );
			
			addAttributes( tree, indent );

			addChildElements( schemaInfo, tree, parseInfo, indent );

			return tree;
		}
		

		public static void addAttributes( Element element, String indent )
		{
			java.util.Enumeration attributeEnumeration = element.getElementInfo().getAllAttributeInfo().elements();
			while( attributeEnumeration.hasMoreElements() )
			{
				AttributeInfo attributeInfo = (AttributeInfo) attributeEnumeration.nextElement();

				// Skip attributes in the LLI namespace; they prohibit processing of documents
				Namespace aNS = attributeInfo.getNamespace();
				// Attributes in the lli namespace are never copied into built trees.
				if( !Helper.equal( aNS, LLI_INFO_NAMESPACE ) )
				{
					String attributeName = attributeInfo.getName();
					String attributeType = attributeInfo.getType();
					if( attributeType == null )
					{
						// A missing type is reported as "string" only in the debug output; the
						// Attribute is built from attributeInfo and the initial value.
						attributeType = "string";
					}
					
					String attributeInitialValue = attributeInfo.getInitialValue();

					if( DEBUG )
					{
						System.Console.Out.WriteLine( indent + " has attribute '" + attributeName 
							+ "', type '" + attributeType + "', value '" + attributeInitialValue + "'");
					}				
					element.setAttribute( new Attribute( attributeName, attributeInitialValue, attributeInfo ) );					
				}
				else
				{
					if( DEBUG )
					{
						System.Console.Out.WriteLine( indent + " ignoring attribute '" + aNS.getPrefix() + ":" + attributeInfo.getName() 
							+ "', type '" + attributeInfo.getType() + "', value '" + attributeInfo.getInitialValue() + "'");
					}
				}	
			}
		}
		/// <summary>
		/// add child elements, honoring minOccurs values found in the child candidates
		/// </summary>
		/// <param name="schemaInfo">Descriptor information about the schemata in question</param>
		/// <param name="parent">Element to which children are to be added</param>
		/// <param name="parseInfo">Whether to add optional children that are not already present in the element being constructed</param>
		/// <param name="indent">Indent level for debugging purposes</param>
		public static void addChildElements( SchemaInfo schemaInfo, Element parent, ParseInfo parseInfo, String indent ) // throws MetadataSchemaConflictException
		{
			// Iterate through the child candidates attached to this element's ElementInfo object.
			java.util.Enumeration childCandidateEnumeration = parent.getElementInfo().getChildCandidates().elements();
			while( childCandidateEnumeration.hasMoreElements() )
			{
				Candidate childCandidate = (Candidate) childCandidateEnumeration.nextElement();
				int minOccurs = childCandidate.getMinOccurs();

				if( minOccurs > 0 || parseInfo.getAddOptionals() )
				{
					ParseInfo parseInfoCopy = parseInfo.copy();
					// Optionals are passed down only under a child whose minOccurs is above zero.
					// An optional child is still built, but its own optional descendants are left
					// out, which stops the skeleton from expanding every optional branch.
					parseInfoCopy.setAddOptionals( parseInfo.getAddOptionals() && minOccurs > 0 );
					
					Element childElement = buildTree( schemaInfo, parent.getFullPathName(), childCandidate.getName(), childCandidate.getSchemaTypeName(), parseInfoCopy, indent + "----" );

					if( childElement != null ) 
					{
						// Hidden children are dropped unless addHiddens is set; the check happens
						// after building, so the subtree is built either way.
						if( parseInfo.getAddHiddens() || !childElement.isHidden()  )
						{
							// Mandatory here comes from the candidate's minOccurs in this parent,
							// not from the child's own ElementInfo.
							childElement.setMandatory( ( minOccurs > 0 ) );
              
							parent.addContent( childElement );
		
							// Make 'minOccurs' exact copies of this child element 
							for( int i = 1; i < minOccurs; ++i )
							{
								// JDOM's MemberwiseClone is clone(): a deep copy with no parent,
								// so each copy gets its own attributes and subtree.
								parent.addContent( (Element) childElement.MemberwiseClone() );
							}
						}
					}
				}	
			}
		}
		
		/// <summary>
		/// find the first element below or equal to given node whose name matches name
		/// depth first search; note recursion
		/// </summary>
		private static Element findElement( Element node, String name )
		{
			if( node == null )
			{
				return null;
			}
			
			// The check is on the local name only, so elements in different namespaces match
			// alike; the search is depth first, so it returns the first match in document order.
			if( node.getName().Equals( name ) ) 
			{ 
				return( node ); 
			}
			
			java.util.Iterator iterator = node.getChildren().iterator();
			Element result = null;
			
			while( iterator.hasNext() )
			{
				result = findElement( (Element)iterator.next(), name );
				if( result != null ) 
				{ 
					return( result );
				}
			}
			
			return( result );
		}

		/// <summary>
		/// Print a Metadata document to a IO stream.
		/// </summary>
		/// <param name="doc">The Document to print, is in the DOM tree format</param>
		/// <param name="_out">A Writer to print the document to</param>
		public static void toXml( Document doc, java.io.Writer _out ) //throws java.io.IOException
		{
			XMLOutputter outp = new XMLOutputter();
			outp.setNewlines( true );
			outp.setIndent( true );
			// Text is trimmed on output, so whitespace in element content is not kept; use
			// toXmlNoFormat to keep it.
			outp.setTextTrim( true );
			outp.output( doc, _out );
		}
		
		/// <summary>
		/// Print a Metadata document to a IO stream, preserving black spaces in the file without reformatting.
		/// </summary>
		/// <param name="doc">The Document to print, is in the DOM tree format</param>
		/// <param name="_out">A Writer to print the document to</param>
		public static void toXmlNoFormat( Document doc, java.io.Writer _out ) //throws java.io.IOException
		{
			XMLOutputter outp = new XMLOutputter();
			outp.output( doc, _out );
		}
		
    /// <summary>
    /// Determine whether or not a string is a decimal and is in the valid format.
    /// </summary>
    /// <param name="value">Content string to be interpreted</param>
    /// <returns>Whether or not value is a valid decimal</returns>
		public static bool isValidDecimal( String value )
		{
			bool response = true;
			java.text.ParsePosition position = new java.text.ParsePosition( 0 );
			java.lang.Number result = DECIMAL_FORMAT.parse( value, position );
			// A parse that stops early fails, so "12abc" is rejected even though "12" parses. A
			// null value throws instead of returning false.
			if( ( result == null ) || ( position.getIndex() != value.Length ) )
			{
				response = false;
			}
			
			return response;
		}
		
    /// <summary>
    /// Determine whether or not a string is a date and is in the valid format.
    /// </summary>
    /// <param name="value">Content string to be interpreted</param>
    /// <returns>Whether or not value is a valid date</returns>
		public static bool isValidDate( String value )
		{
			bool response = true;
			java.text.ParsePosition position = new java.text.ParsePosition( 0 );
			java.util.Date result = DATE_FORMAT.parse( value, position );
			// The whole string must match "yyyy-MM-dd"; trailing text such as a time part fails
			// the check.
			if( ( result == null ) || ( position.getIndex() != value.Length ) )
			{
				response = false;
			}
			
			return response;
		}
		
    /// <summary>
    /// Determine whether or not a string is a date and time and is in the valid format.
    /// </summary>
    /// <param name="value">Content string to be interpreted</param>
    /// <returns>Whether or not value is a valid date and time</returns>
		public static bool isValidDateTime( String value )
		{
			bool response = true;
			java.text.ParsePosition position = new java.text.ParsePosition( 0 );
			java.util.Date result = DATE_TIME_FORMAT.parse( value, position );
			// The whole string must match the date and time pattern with a literal T; a trailing
			// zone or fraction fails.
			if( ( result == null ) || ( position.getIndex() != value.Length ) )
			{
				response = false;
			}
			
			return response;
		}
		
		/// <summary>
    /// Populate the attributes and children of a given SchemaInfo instance as dictated by template files.
    /// </summary>
    /// <remarks>
    /// <para>This method is the workhorse of the package as it constitutes all changes to a SchemaInfo instance after it has been constructed by a parser.</para>
    /// 
    /// <para>There are three ways of processing a template file: "select all," e.g., make the same changes to all Descriptors and Artifacts; "simple selection," e.g., select a 
    /// set of artifacts and make one change to all; and "general selecton," e.g., make different changes to different descriptors.</para>
    /// 
    /// <para>This method will also handle the generalization of simple selection as long as each element is uniquely defined by a "name" attribute.</para>
    /// </remarks>
    /// <param name="schemaInfo">Place where record of all of artifacts, descriptors, attributes, etc. are internally stored</param>
    /// <param name="templateFileReaderArray">
    /// An array of every document that contains changes to be made to the environment established in schemaInfo.
    /// This method takes multiple readers so one can parse up to enhancement document onto of the given schema.
    /// </param>
    /// <param name="errorWriter">Place to send any messages while parsing and building the trees</param>
		public static void applyTemplatesToSchemaInfo( SchemaInfo schemaInfo, java.io.Reader[] templateFileReaderArray, java.io.Writer errorWriter ) // throws IOException, MetadataSchemaConflictException
		{
			AssetTemplate.applyTemplatesToSchemaInfo( schemaInfo, templateFileReaderArray, errorWriter );
		}
	}

	/// <summary>
  /// A simple mutable integer counter.
  /// </summary>
  /// <remarks>
  /// <para>The programmer might want to count how many of a certain element he has processed, but he wants a descriptor that is less permanent than a scratch variable.  This serves that purpose.</para>
  /// </remarks>
	public class Counter
	{
		/// <summary>
		/// Public and not synchronized; callers can change it directly.
		/// </summary>
		public int value;
		
    /// <param name="initialValue">The value of this counter before any increments</param>
		public Counter( int initialValue )
		{
			value = initialValue;
		}
		
    /// <summary>
    /// Add one to this counter.
    /// </summary>
    /// <returns>
    /// The incremented value of this counter.
    /// </returns>
    public virtual int increment() 
    {
      ++value;
      
      return( value );
    }
    
    /// <summary>
    /// Add any integer to this counter.
    /// </summary>
    /// <param name="number">A positive integer value to add to the wrapped primitive <c>value</c></param>
    /// <returns>The incremented value of this counter</returns>
		public virtual int plus(int number)
		{
			// Nothing checks the sign, so a negative number lowers the count.
			value += number;

			return value;
		}
    
    /// <summary>
    /// Get the value of this counter
    /// </summary>
    /// <returns>This counter's wrapped value</returns>
    public virtual int getValue()
    {
      return( value );
    }
	}
	
	/// <summary>
	/// Descriptor for parsing
	/// </summary>
  /// <remarks>
  /// There are some options that influence the behavior of metadata document building and schemainfo mapping.  One may decide to add elements with
	/// <c>minOccurs=0</c> (addOptionals) or elements bearing the <c>hidden="true"</c> attribute (addHiddens).  Or one may decide to not add the
	/// mandatory rather prerequisite elements with <c>minOccurs=1</c>.  This class with its static methods emobies these options and provides a convenient 
	/// construction syntax.
	/// </remarks>
	public class ParseInfo
		: java.io.Serializable
	{
		public static String COPYRIGHT = "Copyright (C) Example Software, Inc. 2002, ALL RIGHTS RESERVED";
		
		/// <summary>
		/// Keep this value fixed so serialized instances stay compatible.
		/// </summary>
		private const long serialVersionUID = - 7568613403191262925L;

		public bool addOptionals;
		public bool addHiddens;
		public bool addMandatorys;

		/// <summary>
		/// Safe but potentially low-performing default assignment of fields.
		/// </summary>
		public ParseInfo()
		{
			// Defaults: mandatory children are added, optional and hidden ones are not.
			// createWithNoOptionals returns exactly these.
			addOptionals		= false;
			addHiddens			= false;
			addMandatorys		= true;
		}

		/// <summary>
		/// Get parse information such that optional elements not already present in an instance are added during parsing.
		/// </summary>
		/// <returns>Descriptor of elements that are optional</returns>
		public static ParseInfo createWithOptionals()
		{
			ParseInfo response = new ParseInfo();
			response.setAddOptionals( true );
			
			return response;
		}

		/// <summary>
		/// Get parse information such that optional elements not already present in an instance are not added during parsing.
		/// </summary>
		/// <returns>Descriptor of elements that are present (mandatory AND optional)</returns>
		public static ParseInfo createWithNoOptionals()
		{
			ParseInfo response = new ParseInfo();
			
			return response;
		}
		
		/// <summary>
		/// Get parse information such that hidden elements not already present in an instance are added during parsing.
		/// </summary>
		/// <returns>Descriptor of elements that are present and previously hidden</returns>
		public static ParseInfo createWithHiddens()
		{
			ParseInfo response = new ParseInfo();
			response.setAddHiddens( true );
			
			return response;
		}
		
		/// <summary>
		/// Get parse information such that hidden and optional elements not already present in an instance are added during parsing.
		/// </summary>
		/// <returns>Descriptor of elements that present (mandatory AND optional) and previously hidden</returns>
		public static ParseInfo createWithHiddenOptionals()
		{
			ParseInfo response = new ParseInfo();
			response.setAddHiddens( true );
			response.setAddOptionals( true );
			
			return response;
		}
		
		/// <summary>
		/// Get a copy of this ParseInfo instantiation.
		/// </summary>
		/// <returns>An identical copy of this instantiation</returns>
		public virtual ParseInfo copy()
		{
			// A fresh instance is used so that changing the copy leaves the caller's options
			// alone; see addChildElements.
			ParseInfo response = new ParseInfo();
			response.setAddOptionals( this.getAddOptionals() );
			response.setAddHiddens( getAddHiddens() );
			response.setAddMandatorys( getAddMandatorys() );
			
			return response;
		}

		/// <seealso cref="ParseInfo.setAddOptionals">ParseInfo.setAddOptionals()</seealso>		
		public virtual bool getAddOptionals()
		{
			return( addOptionals );
		}

		/// <summary>
		/// Set whether optional elements not already present in an instance are added during parsing.
		/// </summary>
		/// <param name="value">Whether or not to add optional elements</param>
		/// <seealso cref="ParseInfo.createWithOptionals">createWithOptionals()</seealso>
		public virtual void setAddOptionals( bool value )
		{
			this.addOptionals = value;
		}

		/// <seealso cref="ParseInfo.setAddHiddens">setAddHiddens</seealso>
		public virtual bool getAddHiddens()
		{
			return( addHiddens );
		}
		
		/// <param name="value">Whether or not to add hidden elements</param>
		/// <seealso cref="ParseInfo.createWithHiddens">createWithHiddens()</seealso>
		public virtual void setAddHiddens( bool value )
		{
			this.addHiddens = value;
		}
		
		public virtual bool getAddMandatorys()
		{
			return( addMandatorys );
		}
		
		public virtual void setAddMandatorys( bool value )
		{
			this.addMandatorys = value;
			
			// Turning off mandatory children also turns off optionals, so addOptionals can't be
			// true while addMandatorys is false. Setting addMandatorys back to true does not
			// restore it.
			if( !addMandatorys )
			{
				setAddOptionals( false );
			}
		}
	}
	
	/// <summary>
	/// SAX filter that stops parsing at the root element of a document
	/// </summary>
  /// <remarks>
  /// This RootElementFilter requires absolutely no reading of any sort and throws a StopAtRootElementException in response to the first element that it encounters.  Often, it is useful to know what namespace is defined in the top element of a document,
	/// but it's not worth taking the time to load even the top-level element into memory.  So, a user can apply this filter to the document via a XmlReader instance and catch the StopAtRootElementException.
	/// Then the user can query this filter for the QName components and attributes of the root element.
	/// </remarks>
	public class RootElementFilter
		: org.xml.sax.helpers.XMLFilterImpl
	{
		public static String COPYRIGHT = "Copyright (C) Example Software, Inc. 2002, ALL RIGHTS RESERVED";
		
		public String uri;
		
		public String localName;
		
		public String qName;
		
		public org.xml.sax.Attributes atts;
		
		public RootElementFilter()
		{
			uri				= null;
			localName		= null;
			qName				= null;
			atts				= null;
		}
		
    /// <param name="parent">Upstream XML source</param>
    public RootElementFilter( org.xml.sax.XMLReader parent )
      : base( parent )
    {
			uri				= null;
			localName		= null;
			qName				= null;
			atts				= null;
    }

    /// <summary>
    /// Only the first element, the root, is ever seen, because the exception ends the parse. The
    /// caller must catch StopAtRootElementException and then read the fields.
    /// </summary>
    public override void startElement( String uri, String localName, String qName, org.xml.sax.Attributes atts ) // throws org.xml.sax.SAXException
    {
      // Mark the instance vars that we discovered in the top element
      this.uri			= uri;
      this.localName		= localName;
      this.qName			= qName;
      // Under SAX rules the Attributes object is only valid during this callback, so its contents
      // may not survive after the parse stops.
      this.atts			= atts;

      // Now, just stop parsing
      throw new StopAtRootElementException( "Finished parsing root element" );
    }

    public virtual String getURI()
    {
      return( uri );
    }
    
    public virtual String getLocalName()
    {
      return( localName );
    }
    
    public virtual String getQName()
    {
      return( qName );
    }
    
    public virtual org.xml.sax.Attributes getAtts()
    {
			return( atts );
    }
	}
}
