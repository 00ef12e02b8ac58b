/*
 * Wraps a JDOM "process" element that carries name, version and date attributes and a single child
 * properties element. One constructor builds a new element and its empty properties child. The
 * other wraps an element read from XML and takes its first child as the properties. The getters
 * and setters read and write the element's attributes directly, so the element is the only store
 * of these values. Any change shows up in whatever document holds the element.
 */
using java.util;
using org.jdom;
using com.selrorex.common.logging;

namespace com.selrorex.automation.asset
{
	public class CaptureProcess 
	{
		public static string COPYRIGHT = "Copyright (c) 1999, 2006 SelroRex, Inc. All Rights Reserved.";
		private static string thisClassName = "com.selrorex.automation.asset.CaptureProcess";
		private static Logger logger;

		private Element	element;

		private const string TOP_ELEMENT = "process";
		private const string ATTR_NAME = "name";
		private const string ATTR_VERSION = "version";
		private const string ATTR_DATE = "date";

		private CaptureProperties captureProperties;

		public CaptureProcess(string name, string version, Date date)
		{
			// The logger is static and created lazily by the first instance, so instance methods
			// can rely on it being set.
			if (logger == null) logger = Logger.getLogger(thisClassName);
			if (logger.isLoggable(Level.FINER))
				logger.entering(thisClassName, "Process(" + name + "," + version + "," + date.ToString() + ")");

			element = new Element(TOP_ELEMENT);
			element.setAttribute(new org.jdom.Attribute(ATTR_NAME, name));
			element.setAttribute(new org.jdom.Attribute(ATTR_VERSION, version));
			// The date is stored as milliseconds since 1970 in invariant culture, so the epoch is
			// written as "0" regardless of the current locale.
			element.setAttribute(new org.jdom.Attribute(ATTR_DATE, date.getTime().ToString(System.Globalization.CultureInfo.InvariantCulture)));
			captureProperties = new CaptureProperties();
			// The properties element is added as the process element's first child, which is the
			// position the XML constructor reads it back from.
			element.addContent(captureProperties.getElement());
			if (logger.isLoggable(Level.FINER))
				logger.exiting(thisClassName, "CaptureProcess(String,String,Date)");
		}

		public CaptureProcess(Element captureProcessXML)
		{
			if (logger == null) 
			{
				logger = Logger.getLogger(thisClassName);
			}
			element = captureProcessXML;
			// This expects at least one child, and the first child must be the properties element;
			// an element with no children fails here.
			captureProperties = new CaptureProperties((Element) element.getChildren().get(0));
			if (logger.isLoggable(Level.FINER))
				logger.finer("CaptureProcess(Element captureProcessXML)");
		}

		public virtual string getName()
		{
			return element.getAttributeValue(ATTR_NAME);
		}

		public virtual string getVersion()
		{
			return element.getAttributeValue(ATTR_VERSION);
		}

		public virtual void setVersion(string version)
		{
			string methodName = "setVersion";
			if (logger.isLoggable(Level.FINER))
				logger.finer(thisClassName, methodName, " version ='" + version + "'");
			// The existing attribute object is updated in place, so the version attribute must
			// already be present on the element.
			org.jdom.Attribute versionAttr = element.getAttribute(ATTR_VERSION);
			versionAttr.setValue(version);
		}

		public virtual Date getDate()
		{
			string dateStr = element.getAttributeValue(ATTR_DATE);	
			// The date is stored as milliseconds since 1970 (UTC); a date stored earlier as
			// Date.toString() text is still parsed back with the string constructor.
			long time;
			if (long.TryParse(dateStr, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out time))
				return new Date(time);
			return new Date(dateStr);
		}

		public virtual void setDate(Date date)
		{
			string methodName = "setDate";
			string dateStr = null;
			// A null date leaves dateStr null; otherwise it is stored in the same millisecond form
			// the constructor writes.
			if (date != null) dateStr = date.getTime().ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (logger.isLoggable(Level.INFO))
				logger.finer(thisClassName, methodName, " version ='" + dateStr + "'");
			element.setAttribute(ATTR_DATE, dateStr);
		}

		public virtual CaptureProperties getCaptureProperties()
		{
			return this.captureProperties;
		}

		public virtual Element getElement()
		{
			return element;
		}
	}
}
