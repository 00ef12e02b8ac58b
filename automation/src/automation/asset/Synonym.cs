/*
 * Wraps one synonym XML element that maps an alias to a target, with enabled and override flags
 * stored as the text "true" or "false". Every getter and setter reads or writes the element's
 * attributes directly, so changes made through an instance land in whatever document holds that
 * element, such as the one SynonymsData writes out. The element either comes from parsed XML,
 * taken as it is, or is built fresh by the two-string constructor with all four attributes set.
 * One logger is shared by all instances and is created by whichever constructor runs first.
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
	using java.awt;
	using java.io;
	using java.util;
	using org.jdom;
	using org.jdom.input;
	using org.jdom.output;
	
	public class Synonym
	{
        public static System.String COPYRIGHT = "Copyright (c) 2007 by Example Vendor Inc.  All Rights Reserved.";
		//Fields
		private static System.String thisClassName = typeof(Synonym).FullName;
		/// <summary>
		/// Shared by all instances and null until the first constructor runs. The setters use it
		/// without a null check, which holds because an instance only exists after a constructor
		/// has set it.
		/// </summary>
		private static Logger logger = null;
		/// <summary>
		/// All state of the synonym lives in this element's attributes.
		/// </summary>
		private org.jdom.Element element = null;
		
		private const System.String TOP_ELEMENT = "synonym";
		
		private const System.String ATTR_ALIAS_NAME = "alias";
		
		private const System.String ATTR_TARGET = "target";
		
		private const System.String ATTR_OVERRIDE = "override";
		
		private const System.String ATTR_ENABLED = "enabled";
		
		private System.String target = null;
		
		private System.String alias = null;
		
		private bool enabled = false;
		
		private bool @override = false;
		
		
		public virtual org.jdom.Element getElement()
		{
			return element;
		}
		//Constructors
		public Synonym(org.jdom.Element synonymXML)
		{
			if (logger == null)
			{
				logger = Logger.getLogger(thisClassName);
			}
			// The reference is kept, not copied, and nothing checks that the element carries the
			// four attributes the accessors expect.
			element = synonymXML;
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.finer("Synonym(Element synonymXML)");
			}
		}
		public Synonym(System.String @alias, System.String target)
		{
			if (logger == null)
			{
				logger = Logger.getLogger(thisClassName);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, "Synonym(" + @alias + "," + target + ")");
			}
			element = new org.jdom.Element(TOP_ELEMENT);
			element.setAttribute(new org.jdom.Attribute(ATTR_ALIAS_NAME, @alias));
			element.setAttribute(new org.jdom.Attribute(ATTR_TARGET, target));
			// New synonyms start enabled with override on, and both flags are stored as text.
			element.setAttribute(new org.jdom.Attribute(ATTR_ENABLED, "true"));
			element.setAttribute(new org.jdom.Attribute(ATTR_OVERRIDE, "true"));
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, "Synonym(Element synonymXML)");
			}
		}
		//Properties methods

        public virtual bool isEnabled()
        {
            // Only the exact lowercase text "true" counts as enabled, so "TRUE" or "yes" read as
            // false. The attribute must be present, because its value is compared without a null
            // check.
            if (element.getAttributeValue("enabled").Equals("true"))
            {
                return true;
            }
            return false;
        }

        public virtual void setEnabled(bool enabled)
        {
            System.String method = "setEnabled";
            // Edits the existing attribute in place, so this relies on the attribute already being
            // on the element, as it is for elements built by the two-string constructor.
            org.jdom.Attribute at = element.getAttribute("enabled");
            if (enabled)
            {
                at.setValue("true");
            }
            else
            {
                at.setValue("false");
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                logger.info("[" + method.ToUpper() + "]: " + method + "(" + (enabled ? "true" : "false") + ")");
            }
        }
        public virtual bool isOverride()
        {
            if (element.getAttributeValue("override").Equals("true"))
            {
                return true;
            }
            return false;
        }
        public virtual void setOverride(bool @override)
        {
            System.String method = "setOverride";
            org.jdom.Attribute at = element.getAttribute("override");
            if (@override)
            {
                at.setValue("true");
            }
            else
            {
                at.setValue("false");
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                logger.info("[" + method.ToUpper() + "]: " + method + "(" + (@override ? "true" : "false") + ")");
            }
        }

        public virtual System.String getTarget()
        {
            return element.getAttributeValue("target");
        }
        public virtual void setTarget(System.String target)
        {
            System.String method = "setTarget";
            org.jdom.Attribute at = element.getAttribute("target");
            at.setValue(target);
            if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                logger.info("[" + method.ToUpper() + "]: " + method + "(" + target + ")");
            }
        }
        public virtual System.String getAlias()
        {
            return element.getAttributeValue("alias");
        }
        public virtual void setAlias(System.String @alias)
        {
            System.String method = "setAlias";
            org.jdom.Attribute at = element.getAttribute("alias");
            at.setValue(@alias);
            if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                logger.info("[" + method.ToUpper() + "]: " + method + "(" + @alias + ")");
            }
        }
	}
}
