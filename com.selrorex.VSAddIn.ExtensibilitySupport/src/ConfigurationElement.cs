/*
 * Wraps one child node of an extension element and can create an object from a class named in one
 * of its attributes. The assembly holding that class comes from the node's own assembly-path
 * attribute or, failing that, from the parent extension's, resolved against the manifest's folder.
 * SetParentExtension must run before Deserialize, because Deserialize climbs to the manifest path
 * through the parent extension and its registry.
 */
using System.Xml;
using System.IO;
using System.Reflection;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	internal class ConfigurationElement : IConfigurationElement
	{
		public const string COPYRIGHT="Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";
		private static string CLASS_NAME="ConfigurationElement";
		private static Logger logger=Logger.getLogger(CLASS_NAME);


		private XmlNode m_XMLNode;
		private Extension m_Extension;

		private string m_assemblyPath=null;

		public ConfigurationElement()
		{
		}

		#region IConfigurationElement Members

		public IExtension Parent
		{
			get { return m_Extension;}
		}

		public void SetParentExtension(Extension extension)
		{
			m_Extension=extension;
		}

		public void Deserialize(XmlNode xmlRoot)
		{
			if (logger.isLoggable(Level.FINER)) {
				logger.entering(CLASS_NAME,"Deserialize");
			}
			
			// Attributes is null for nodes that are not elements, such as text or comments, and
			// those nodes also arrive here. A relative value is joined to the manifest's folder:
			// manifest C:\a\Addin.xml with lib\x.dll gives C:\a\lib\x.dll. Path.Combine returns a
			// rooted value unchanged.
			XmlNode assemblyPathNode=xmlRoot.Attributes==null ? null : xmlRoot.Attributes.GetNamedItem("assembly-path");
			if (assemblyPathNode!=null)
			{
				string addinManifest=Parent.Parent.ManifestPath;
				m_assemblyPath=Path.Combine(Path.GetDirectoryName(addinManifest),assemblyPathNode.Value);				
			}
			
			m_XMLNode=xmlRoot;

			if (logger.isLoggable(Level.FINER)) {
				logger.exiting(CLASS_NAME,"Deserialize");
			}
		}

		/// <summary>
		/// The named attribute holds a type name, and that type is created with its parameterless
		/// constructor from the resolved assembly. Each failure checked here is logged and yields
		/// null instead of throwing.
		/// </summary>
		public object createExecutableExtension(string propertyName)
		{
			XmlNode attrNode=m_XMLNode.Attributes.GetNamedItem(propertyName);
			
			object returnValue=null;
			if (attrNode==null)
			{
				logger.severe(CLASS_NAME,"createExecutableExtension","attribute not found, attribute name ='"+propertyName+"' xml='"+m_XMLNode.Value+"'");
			}
			else
			{
				string assemblyName=GetAssemblyPath();
				if (assemblyName==null) 
				{   
					logger.severe(CLASS_NAME,"createExecutableExtension","assembly name is not provided, xml='"+m_XMLNode.Value+"'");
				}
				else if (!File.Exists(assemblyName))
				{
					logger.severe(CLASS_NAME,"createExecutableExtension","assembly does not exist on disk , assemblyname = '"+assemblyName+"', xml='"+m_XMLNode.Value+"'");
				}
				else
				{
					Assembly assembly=Assembly.LoadFrom(assemblyName);
					if (logger.isLoggable(Level.INFO))
					{
						logger.info(CLASS_NAME,"createExecutableExtension"," Assembly created :'"+assembly.ToString()+"'");
					}

					string executionClass=attrNode.Value;
					// The true argument makes the type-name lookup case-insensitive; a name that
					// is not found gives null.
					returnValue=assembly.CreateInstance(executionClass,true);

					if (returnValue==null) 
					{
						if (logger.isLoggable(Level.INFO))
						{
							logger.info(CLASS_NAME,"createExecutableExtension"," failed to load class:'"+executionClass.ToString()+"'");
						}
					}
					else
					{
						if (logger.isLoggable(Level.FINER))
						{
							logger.finer(CLASS_NAME,"createExecutableExtension"," loaded class:'"+executionClass.ToString()+"'");
						}
					}
				}
				
			}
			return returnValue;
		}

		public string GetClassName(string propertyName)
		{
			
			return null;
		}

		/// <summary>
		/// The element's own path, set by Deserialize, takes precedence. Otherwise the extension's
		/// path is made absolute against the manifest folder if it is relative, and then cached.
		/// When neither path exists, the result stays null.
		/// </summary>
		private string GetAssemblyPath()
		{
			if (m_assemblyPath==null) 
			{
				m_assemblyPath=m_Extension.AssemblyPath;
				if (m_assemblyPath!=null && !Path.IsPathRooted(m_assemblyPath)) 
				{
					string addinManifest=Parent.Parent.ManifestPath;
					m_assemblyPath=Path.Combine(Path.GetDirectoryName(addinManifest),m_assemblyPath);
			}}
			return m_assemblyPath;
		}

		public XmlNode XML
		{
			get {return m_XMLNode;}
		}
		public string Value
		{
			get {return m_XMLNode.Value;}
		}
        #endregion
    }
}
