/*
 * Represents one extension element of a manifest: its name, an optional assembly path and a
 * ConfigurationElement for each child node.
 */
using System.Xml;
using System.Collections;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	internal class Extension : IExtension
	{
		public const string COPYRIGHT="Copyright (c) 2004 SelroRex, Inc. All Rights Reserved.";
		private static string CLASS_NAME="Extension";

		private IAddInRegistry  m_AddInRegistry;
		private string m_extensionName;
		private string m_assemblyPath=null;
		private ArrayList m_arrConfigurationElements=new ArrayList();

		private static Logger logger=Logger.getLogger(CLASS_NAME);
		
		public Extension()
		{
		}

		public IAddInRegistry Parent
		{
			get {return m_AddInRegistry;}
			set {m_AddInRegistry=value;}
		}

		public string AssemblyPath
		{
			get {return m_assemblyPath;}
		}

		/// <summary>
		/// Returns the internal list itself, not a copy.
		/// </summary>
		public ICollection GetConfigurationElements()
		{
			return m_arrConfigurationElements;
		}


		#region IExtension Members

		public string ExtensionName
		{
			get { return m_extensionName;}
		}


		/// <summary>
		/// The id attribute is required and becomes the extension name. The assembly-path value is
		/// kept as written and resolved later by ConfigurationElement. ChildNodes includes every
		/// kind of child node, so comments and text each get a ConfigurationElement too.
		/// </summary>
		public void Deserialize(XmlNode xmlRoot)
		{
			if (logger.isLoggable(Level.FINER)) {
				logger.entering(CLASS_NAME,"Deserialize");
			}
			
			XmlNode idAttr=xmlRoot.Attributes.GetNamedItem(ManifestConsts.ATTR_ID);
			m_extensionName=idAttr.Value;

			XmlNode assemblyPathNode=xmlRoot.Attributes.GetNamedItem(ManifestConsts.ATTR_ASSEMBLY_PATH);
			if (assemblyPathNode!=null)
			{
				m_assemblyPath=assemblyPathNode.Value;
			}

			foreach (XmlNode node in xmlRoot.ChildNodes) 
			{
				ConfigurationElement configurationElement=new ConfigurationElement();
				// Set first, because the element's Deserialize reads the manifest path through
				// this extension's parent.
				configurationElement.SetParentExtension(this);
				configurationElement.Deserialize(node);

				m_arrConfigurationElements.Add(configurationElement);
			}
			if (logger.isLoggable(Level.FINER)) {
				logger.exiting(CLASS_NAME,"Deserialize");
			}
			
		}

		#endregion
	}
}
