using System;


using org.jdom;
using org.jdom.output;
using org.jdom.input;

using com.selrorex.common.logging;

/**
* Represents a function and its attributes.
* @version 1.0
*/
namespace com.selrorex.common.metadata.asset
{
	/// <summary>
	/// Wraps one "function" XML element and keeps it as the single source of truth: every getter
	/// and setter reads or writes that element's attributes directly, so changes show up when the
	/// owning document is written.
	/// </summary>
	public class Function
	{
		static public System.String COPYRIGHT = "(c) 2001, Sample Vendor Corp.  All rights reserved.";

		// Constants
		private static String thisClassName = "com.selrorex.common.metadata.asset.Function";
		private static Logger logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);

		private static String TOP_ELEMENT = "function";
		private static String ATTR_QUAL_NAME = "qualifiedName";
		private static String ATTR_DESC = "description";
		private static String ATTR_INTERFACE = "interfaceName";
		private static String ATTR_SIG = "signature";
		private static String ELM_ALT_NAME = "alternateName";
		private static String ATTR_ALT_NAME = "name";

		static public System.String PACKAGE_DELIMINATOR = ".";

		// Our internal representation of the XML document.
		private org.jdom.Element element;
		private java.util.HashSet alternateNames;

		/// <summary>
		/// All four values are required; a null for any of them logs at SEVERE and throws
		/// LLException, and no element is built.
		/// </summary>
		public Function(String name, String interfaceName, String description, String signature)
		{
			// Initialize instance variables
			initializeFunction();
			String thisMethodName = "Function(String, String, String, String)";


			// The logger is also set where it is declared, so the element constructor can use it.
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}

			if ((name == null) || (interfaceName == null) ||
					(description == null) || (signature == null))
			{
				String msg = "Attempted to construct a Function object with a null attribute.  Function will be ignored  (name=" + name + ", interfaceName=" + interfaceName +
						", description=" + description + ", signature=" + signature + ").";


				if (logger.isLoggable(Level.SEVERE))
				{
					logger.severe(msg);
				}
				throw new LLException(thisMethodName + ": " + msg);
			}
			// Build XML Function element with attributes
			element = new org.jdom.Element("function");
			// The attribute names are repeated as literals here; they must stay equal to the ATTR_
			// constants, or the getters will return null for objects built by this constructor.
			element.setAttribute(new org.jdom.Attribute("qualifiedName", name));
			element.setAttribute(new org.jdom.Attribute("description", description));
			element.setAttribute(new org.jdom.Attribute("interfaceName", interfaceName));
			element.setAttribute(new org.jdom.Attribute("signature", signature));

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}

		/// <summary>
		/// Builds Function object from an XML Function element.
		/// </summary>
		/// <param name="functionXML"> an XML Function element.
		/// @since 1.0 </param>
		public Function(org.jdom.Element functionXML)
		{
			// Initialize instance variables
			initializeFunction();
			String thisMethodName = "Function(Element functionXML)";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			// The element name comparison is exact and case sensitive, unlike the root check in
			// FunctionsData, which ignores case.
			if (!functionXML.getName().Equals("function"))
			{
				String msg = "Error in Function. The top element must be " + TOP_ELEMENT + ". " + "Found "+ functionXML.getName() + ". Function will be ignored.";


				throw new LLException(thisMethodName + ": " + msg);
			}
			// The given element is kept, not copied, so later setters change the caller's document
			// tree in place.
			this.element = functionXML;
			/* Call subelements and initialize alternateNames hashset. */

			java.util.List alternateNamesNodes = functionXML.getChildren(ELM_ALT_NAME);
			// The set holds the alternateName elements themselves, not their name strings, so two
			// elements with the same name text are both kept.
			for (int i=0; i<alternateNamesNodes.size(); i++)
			{
				alternateNames.add(alternateNamesNodes.get(i));
			}
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}


		//***************
		// Setters/getters
		//***************

		/// <summary>
		/// Fully qualified function name
		/// </summary>
		public virtual System.String getQualifiedName()
		{
			return element.getAttributeValue(ATTR_QUAL_NAME);
		}

		/// <summary>
		/// Fully qualified function name
		/// </summary>
		public virtual void setQualifiedName(System.String qualifiedName)
		{
			String thisMethodName = "setQualifiedName";

			// This assumes the attribute already exists. On an element read without a
			// qualifiedName attribute, getAttribute returns null and setValue fails.
			org.jdom.Attribute qualifiedNameAttr = element.getAttribute(ATTR_QUAL_NAME);
			qualifiedNameAttr.setValue(qualifiedName);

			if (logger.isLoggable(Level.INFO))
			{
				logger.info("[" + thisMethodName.ToUpper() + "]: " + thisMethodName + "(" + qualifiedName + ")");
			}
		}

		/// <summary>
		/// Function name
		/// </summary>
		public virtual System.String getName()
		{
			String qualifiedName = element.getAttributeValue(ATTR_QUAL_NAME);
			// This takes the part after the last delimiter. For example, "a.b.Calc" gives "Calc",
			// and a name with no dot is returned whole. The call fails if the qualifiedName
			// attribute is missing.
			int lastDot = qualifiedName.LastIndexOf(PACKAGE_DELIMINATOR, StringComparison.Ordinal);


			if (lastDot == -1)
			{
				return qualifiedName;
			}
			return qualifiedName.Substring((lastDot + PACKAGE_DELIMINATOR.Length));
		}

		/// <summary>
		/// Function description
		/// </summary>
		public virtual System.String getDescription()
		{
			return element.getAttributeValue(ATTR_DESC);
		}
		// description setter

		public virtual void setDescription(System.String description)
		{
			String thisMethodName = "setDescription";

			org.jdom.Attribute descriptionAttr = element.getAttribute(ATTR_DESC);
			descriptionAttr.setValue(description);

			if (logger.isLoggable(Level.INFO))
			{
				logger.info("[" + thisMethodName.ToUpper() + "]: " + thisMethodName + "(" + description + ")");
			}
		}

		/// <summary>
		/// Interface name
		/// </summary>
		public virtual System.String getInterfaceName()
		{
			return element.getAttributeValue(ATTR_INTERFACE);
		}

		/// <summary>
		/// Interface name
		/// </summary>
		public virtual void setInterfaceName(System.String interfaceName)
		{
			String thisMethodName = "setInterfaceName";

			org.jdom.Attribute interfaceNameAttr = element.getAttribute(ATTR_INTERFACE);
			interfaceNameAttr.setValue(interfaceName);

			if (logger.isLoggable(Level.INFO))
			{
				logger.info("[" + thisMethodName.ToUpper() + "]: " + thisMethodName + "(" + interfaceName + ")");
			}
		}

		/// <summary>
		/// Function signature
		/// </summary>
		public virtual System.String getSignature()
		{
			return element.getAttributeValue(ATTR_SIG);
		}

		/// <summary>
		/// Function signature
		/// </summary>
		public virtual void setSignature(System.String signature)
		{
			String thisMethodName = "setSignature";

			org.jdom.Attribute signatureAttr = element.getAttribute(ATTR_SIG);
			signatureAttr.setValue(signature);

			if (logger.isLoggable(Level.INFO))
			{
				logger.info("[" + thisMethodName.ToUpper() + "]: " + thisMethodName + "(" + signature + ")");
			}
		}

		/// <summary>
		/// Adds an alternateName to the Function object.
		/// </summary>
		/// <param name="alternateName">
		/// @since 1.0 </param>
		public virtual void addAlternateName(System.String alternateName)
		{
			String thisMethodName = "addAlternateName";

			// The child is attached to the element before its name attribute is set. The name is
			// not checked for duplicates or null, so repeated calls add repeated children.
			org.jdom.Element alternateNameElm = new org.jdom.Element(ELM_ALT_NAME);
			element.addContent(alternateNameElm);
			alternateNameElm.setAttribute(new org.jdom.Attribute(ATTR_ALT_NAME, alternateName));
			// The set and the XML children are kept in step here and in removeAllAlternateNames,
			// so getAlternateNames matches the written XML.
			alternateNames.add(alternateNameElm);

			if (logger.isLoggable(Level.INFO))
			{
				logger.info("[" + thisMethodName.ToUpper() + "]: " + getInterfaceName() + "." + getName() + " => " + thisMethodName + "(" + alternateName + ")");
			}
		}

		/// <summary>
		/// Remove all alternate names
		/// </summary>
		/// @since 1.0 </param>
		public virtual void removeAllAlternateNames()
		{
			String thisMethodName = "removeAllAlternateNames()";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			// Both the set and the XML children are cleared, so neither keeps names the other has
			// lost.
			alternateNames.clear();
			element.removeChildren(ELM_ALT_NAME);

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}
		}

		// getter for internal Function.XML

		public virtual org.jdom.Element getElement()
		{
			return element;
		}
		/// <summary>
		/// Setter for alternateNames attribute. The collection newAlternateNames
		/// is tokenized using LIST_DELIMITER.  Each alternateName token is added
		/// to the Function.
		/// </summary>
		public virtual void setAlternateNames(String newAlternateNames)
		{
			// This adds to the existing names and does not replace them; call
			// removeAllAlternateNames first for a full replace. A null argument adds nothing but
			// is still logged.
			String thisMethodName = "setAlternateNames";

			if (newAlternateNames != null)
			{
				java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(newAlternateNames, Helper.LIST_DELIMITER);
				while (tokenizer.hasMoreTokens())
				{
					String altName = tokenizer.nextToken();
					addAlternateName(altName);
				}
			}
			if (logger.isLoggable(Level.INFO))
			{
				logger.info("[" + thisMethodName.ToUpper() + "]: " + thisMethodName + "(" + newAlternateNames + ")");
			}
		}
		/// <summary>
		/// Getter for alternateNames attribute. Returns a String containing
		/// alternateName elements delimited using LIST_DELIMITER.
		/// </summary>
		/// <returns> a String containing the alternate names delimited using the
		/// string constant LIST_DELIMITER.
		/// @since 1.0 </returns>
		public virtual System.String getAlternateNames()
		{
			String thisMethodName = "getAlternateNames()";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(thisClassName, thisMethodName);
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			java.util.Iterator itr = alternateNames.iterator();

			// Every name is preceded by a delimiter, and one more delimiter is added at the end.
			// Two names give D a D b D, and an empty set gives a single D. HashSet order is not
			// defined, so the order of the names can vary.
			while (itr.hasNext())
			{
				sb.Append(Helper.LIST_DELIMITER);
				org.jdom.Element elm = (org.jdom.Element)itr.next();
				String currAlternateName = elm.getAttributeValue(ATTR_ALT_NAME);
				sb.Append(currAlternateName);
				logger.finest(thisClassName + "." + thisMethodName + ", " + currAlternateName);
			}
			sb.Append(Helper.LIST_DELIMITER);

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(thisClassName, thisMethodName);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns a String representation of a Function.
		/// </summary>
		/// @overridden ToString in class Object
		/// <returns> a String representation of a Function.
		/// @since 1.0 </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();

			buf.Append("\nName: ");
			buf.Append(this.getName());
			buf.Append("\nSignature: ");
			buf.Append(this.getSignature());
			buf.Append("\nInterfaceName: ");
			buf.Append(this.getInterfaceName());
			buf.Append("\nDescription: ");
			buf.Append(this.getDescription());
			buf.Append("\nAlternateNames: ");
			buf.Append(this.getAlternateNames());
			return buf.ToString();
		}

		// Additional Declarations
		// initialization method
		private void initializeFunction()
		{
			// Each constructor calls this first, so alternateNames is never null even when
			// construction then throws.
			element = null;
			alternateNames = new java.util.HashSet();
		}
	}
}
