using System;
using org.jdom;
using com.selrorex.common.metadata;

namespace com.selrorex.common
{
	/// <summary>
	/// The LLProperties class contains a static method to read properties files.
	/// </summary>
	public class LLProperties
	{
		/// <summary>
		/// This method receives a <code>Reader</code> object that contains a valid
        /// properties XML document. The <code>Reader</code> is parsed and the properties
		/// are stored in a <code>Properties</code> object, which is then returned.
		/// </summary>
		/// <param name="propertiesReader">A <code>Reader</code> object which contains a valid
		/// properties XML document.</param>
		/// <returns>A <code>Properties</code> object, containing the name/value pairings specified
		/// in the XML document.</returns>
		public static java.util.Properties getProperties(java.io.Reader propertiesReader)
		{
			java.util.Properties propertiesMapping = new java.util.Properties();

			Document doc = null;
			Metadata meta = null;
			
			try
			{
				// The input is checked against SCHEMA: a root properties element holding zero or
				// more property elements, each with required name and value attributes.
				meta = new Metadata(new SchemaInfo(new java.io.StringReader(SCHEMA), "properties"), 
									propertiesReader, 
									ParseInfo.createWithNoOptionals());
				doc = meta.getInstanceDoc();
				meta.prune();;
			}
			catch(MetadataSchemaConflictException e)
			{
				// Schema errors keep only the message text; the original exception is not chained,
				// unlike the IOException case below.
				throw new LLException("Errors occurred while parsing properties document: " + e.getMessage());
			}
			catch(java.io.IOException e)
			{
				throw new LLException("IOException caught while parsing properties document", e);
			}


			// Get reference to root element.
			org.jdom.Element rootElement = doc.getRootElement();
			
			// Iterate thru elements, getting properties from <property> elements.
			java.util.List propertyElements = rootElement.getChildren("property");
			// A document with no property elements yields an empty Properties object.
			if (null != propertyElements && !propertyElements.isEmpty())
			{
				java.util.Iterator iter = propertyElements.iterator();
				while (iter.hasNext())
				{
					org.jdom.Element element = (org.jdom.Element)iter.next();
					if (null != element)
					{
						String name = element.getAttributeValue("name");
						String value = element.getAttributeValue("value");
						// A repeated name overwrites the earlier value, so the last one wins.
						// Properties is a Hashtable and rejects null keys and values.
						propertiesMapping.put(name,value);
					}
				}
			}

			return propertiesMapping;
		}//end getProperties

		public static readonly System.String COPYRIGHT = com.ms.vjsharp.lang.StringImpl.valueOf((char)169) + " Example Software Inc. 1990-2003\nALL RIGHTS RESERVED.";

		/// <summary>
		/// getProperties uses the literal names, so changing these constants alone does not change
		/// what is parsed.
		/// </summary>
		public static readonly System.String TOP_ELEMENT_NAME = "properties";
		public static readonly System.String PROPERTY_ELEMENT_NAME = "property";
		public static readonly System.String NAME_ATTRIBUTE_NAME = "name";
		public static readonly System.String VALUE_ATTRIBUTE_NAME = "value";

		// XML Validation:
		//   <!ELEMENT properties (property)*>
		//   <!ELEMENT property EMPTY>
		//   <!ATTLIST property name CDATA #REQUIRED>
		//   <!ATTLIST property value CDATA #REQUIRED>
		public static readonly System.String SCHEMA =
			"\n<schema>" +
			"\t<element name=\"properties\">" +
			"\t\t<children>" +
			"\t\t\t<child name=\"property\" occurs=\"minOccurs=0\"/>" +
			"\t\t</children>" +
			"\t\t<tags>" +
			"\t\t\t<open>&lt;properties&gt;</open>" +
			"\t\t\t<close>&lt;/properties&gt;</close>" +
			"\t\t</tags>" +
			"\t</element>" +
			"\t<element name=\"property\">" +
			"\t\t<tags>" +
			"\t\t\t<open>&lt;property&gt;</open>" +
			"\t\t\t<close>&lt;/property&gt;</close>" +
			"\t\t</tags>" +
			"\t\t<attributes>" +
			"\t\t\t<attribute name=\"name\" occurs=\"minOccurs=1\"/>" +
			"\t\t\t<attribute name=\"value\" occurs=\"minOccurs=1\"/>" +
			"\t\t</attributes>" +
			"\t</element>" +
			"</schema>";
	}//end LLProperties
}
