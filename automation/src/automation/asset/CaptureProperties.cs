/*
 * Keeps a JDOM "properties" element and a name-to-property Hashtable in step. Each entry wraps one
 * "property" child element holding name and value attributes. Loading from XML fills the table
 * from the element's children. setProperty appends a new child and a table entry together, or
 * updates an existing child's value attribute in place. Lookups go through the table only, so the
 * element and the table must be changed together.
 */
using java.util;
using org.jdom;
using com.selrorex.common.logging;

namespace com.selrorex.automation.asset
{
	public class CaptureProperties 
	{
		public static string COPYRIGHT = "Copyright (c) 1999, 2006 SelroRex, Inc. All Rights Reserved.";
		private static string thisClassName = "com.selrorex.automation.asset.CaptureProperties";
		private static Logger logger;

		private const string TOP_ELEMENT = "properties";

		/// <summary>
		/// This map is public, but entries added here directly get no matching child element and so
		/// are not written out with the XML.
		/// </summary>
		public Hashtable mapCaptureProperties = new Hashtable();
		private Element element;

		public CaptureProperties()
		{
			if (logger == null) logger = Logger.getLogger(thisClassName);
			element = new Element(TOP_ELEMENT);
		}

		public CaptureProperties(Element capturePropertiesXML)
		{
			if (logger == null) logger = Logger.getLogger(thisClassName);
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, "CaptureProperties(capturePropertiesXML)");  
			this.element = capturePropertiesXML;
			loadProperties();
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, "CaptureProperties(capturePropertiesXML)");       
		}

		public virtual string getProperty(string name)
		{
			string methodName = "getProperty";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName + "(" + name + ")");
			CaptureProperty prop = null;
			string value = null;
			// A missing name gives null from the table, so the method returns null.
			object obj = mapCaptureProperties.get(name);
			if (obj != null)
			{
				prop = (CaptureProperty) obj;
				value = prop.GetValue();
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName + " retVal = " + value + ")"); 
			return value;
		}
	

		public virtual string getProperty(string name, string defaultValue)
		{
			// The default is used only when the name is absent; a property that is present returns
			// its own attribute value instead.
			string value = defaultValue;
			object obj = mapCaptureProperties.get(name);
			CaptureProperty prop = null;
			if (obj != null)
			{
				prop = (CaptureProperty) obj;
				value = prop.GetValue();
			}
			return value;	
		}

		public virtual Enumeration getPropertyNames()
		{
			// Keys come from the Hashtable, so the order does not follow the element's child
			// order.
			Enumeration en = mapCaptureProperties.keys();
			return en;
		}

		public virtual void setProperty(string name, string value)
		{
			string methodName = "setProperty";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName + "(" + name + ", " + value + ")");
			object obj = mapCaptureProperties.get(name);
			// A new name gets both a child element and a table entry; an existing name only has
			// its value attribute rewritten, so no duplicate child is created.
			if (obj == null)
			{
				CaptureProperty prop = new CaptureProperty(name, value);
				element.addContent(prop.getElement());
				mapCaptureProperties.put(name, prop);
			}
			else
			{
				CaptureProperty prop = (CaptureProperty) obj;
				prop.SetValue(value);
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);       
		}

		public virtual bool containsProperty(string name)
		{
			return mapCaptureProperties.containsKey(name);
		}

		private void loadProperties()
		{
			string methodName = "loadProperties()";
			if (logger.isLoggable(Level.FINER)) logger.entering(thisClassName, methodName);       
			List properties = element.getChildren();
			Iterator iter = properties.iterator();
			while(iter.hasNext())
			{
				Element el = (Element) iter.next();
				CaptureProperty prop = new CaptureProperty(el);
				// If two children share a name, the later one replaces the earlier in the table,
				// but both elements stay in the XML.
				mapCaptureProperties.put(prop.GetName(), prop);
			}
			if (logger.isLoggable(Level.FINER)) logger.exiting(thisClassName, methodName);       
		}

		public virtual Element getElement()
		{
			return this.element;
		}

		/// <summary>
		/// Wraps one "property" element; its name and value are read from the element each time
		/// they are requested and are never cached.
		/// </summary>
		private class CaptureProperty
		{
			private readonly string TOP_ELEMENT = "property";
			private readonly string ATTR_NAME = "name";
			private readonly string ATTR_VALUE = "value";

			private Element element;

			public CaptureProperty(string name, string value)
			{
				element = new Element(TOP_ELEMENT);
				element.setAttribute(new org.jdom.Attribute(ATTR_NAME, name));
				element.setAttribute(new org.jdom.Attribute(ATTR_VALUE, value));
			}

			public CaptureProperty(Element capturePropertiesXML)
			{
				element = capturePropertiesXML;
			}

			public virtual string GetName()
			{
				return element.getAttributeValue(ATTR_NAME);
			}

			public virtual string GetValue()
			{
				return element.getAttributeValue(ATTR_VALUE);
			}

			public virtual void SetValue(string value)
			{
				org.jdom.Attribute attrValue = element.getAttribute(ATTR_VALUE);
				// This updates the existing value attribute, so that attribute must already be
				// present on the element.
				attrValue.setValue(value);
			}

			public virtual Element getElement()
			{
				return element;
			}
		}
	}
}
