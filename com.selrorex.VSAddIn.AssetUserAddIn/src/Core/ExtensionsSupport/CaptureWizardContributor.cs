using System;
using System.Xml;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport

{
    /// <summary>
    /// Capture wizard Contributor representation.
    /// </summary>
    public class CaptureWizardContributor : ICaptureWizardContributor
    {
        /// <summary>Copyright statement.</summary>
        public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		
		///<summary>class name</summary>
		static private String CLASS_NAME = "CaptureWizardContributor";
		
		///<summary>Logger object used for logging</summary>
		static private Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// Class name representing contributor.
		/// </summary>
		String m_className;

		/// <summary>
		/// Configuration element for discribing contributor.
		/// </summary>
		com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement m_configurationElement;

		/// <summary>
		/// The list of resources that need capturing.
		/// </summary>
		ArrayList  m_resourcesToCapture = new ArrayList(); 
        
		/// <summary>
		/// Constractor.
		/// </summary>
		/// <param name="element">Configuration element describing the contributor.</param>
		public CaptureWizardContributor(com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement element)
		{
			// The element is kept so GetConfigurationElement and ToString can reach it later;
			// ToString reads its Value.
			m_configurationElement = element;

			XmlNode node = element.XML;
			XmlAttributeCollection attrs = node.Attributes; 
			// Each child resourceToCapture element adds its inner text, in document order;
			// duplicates are kept, and none gives an empty list.
			XmlNodeList resourceToCaptures = node.SelectNodes("resourceToCapture");
			foreach (XmlNode resourceToCapture in resourceToCaptures)
			{
				m_resourcesToCapture.add(resourceToCapture.InnerText);
			}
			// A missing class attribute makes GetNamedItem return null, so this throws and the
			// whole contributor is rejected.
			m_className = attrs.GetNamedItem("class").Value;
 
		}

		#region ICaptureWizardContributor members

		/// <summary>
		/// Returns class name of the Contributor.
		/// </summary>
		public String GetClass()
		{
			return m_className;
		}

		/// <summary>
		/// Get the resource that need to capture.
		/// </summary>
		public ArrayList GetResourcesToCapture()
		{
			// The live list is returned, so callers that change it change this contributor.
			return m_resourcesToCapture;
		}

		/// <summary>
		/// The method that checks if the wizard Contributor supports given resource.
		/// </summary>
		public bool isResourceToCaptureSupported(String className)
		{
			if(logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"isResourceToCaptureSupported",new object[]{className});
			}
			// The loop does not stop at the first match; the answer is the same, it only scans the
			// whole list.
			bool result = false;
			for(Iterator i = m_resourcesToCapture.iterator();i.hasNext();)
			{
				String resourceClassName = (String)i.next();
                // Comparison is ordinal and case-sensitive; a null className throws here unless
                // the list is empty.
                if(className.Equals(resourceClassName)) result = true;
			}
			if(logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME,"isResourceToCaptureSupported",result);
			}
			return result;
		}

        
		/// <summary>
		/// Returns configuration element that represents this contributor.
		/// </summary>
		public com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement GetConfigurationElement()
		{
			return m_configurationElement;
		}

		/// <summary>
		/// Returns string representation of the contributor.
		/// </summary>
		/// <returns>"value = 'theValue'"</returns>
		public override string ToString()
		{
			return  "value = '" + m_configurationElement.Value + "'";
		}
		#endregion
	}
}
