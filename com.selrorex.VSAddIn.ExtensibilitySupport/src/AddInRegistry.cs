/*
 * Holds one parsed manifest: the root element's ID and its extensions, keyed by extension name.
 */
using System.Collections;
using System.Xml;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	internal class AddInRegistry : IAddInRegistry
	{
		private static string CLASS_NAME="AddInRegistry";
		public const string COPYRIGHT="Copyright (c) 2004 SelroRex, Inc. All Rights Reserved.";

		private Hashtable htExtensions=new Hashtable();
		private string m_ID;

		private static Logger logger=Logger.getLogger(CLASS_NAME);
		private string m_ManifestPath;

		public AddInRegistry()
		{
		}

		public string ID
		{
			get {return m_ID;}
		}

		public IExtension GetExtension(string extensionName)
		{
			return (IExtension)htExtensions[extensionName];
		}

		public ICollection GetExtensions()
		{
			return htExtensions.Values;
		}

		/// <summary>
		/// The root must carry an id attribute, or reading its value throws. Only extension
		/// elements directly under the root are read, and a second extension with the same name
		/// makes Hashtable.Add throw.
		/// </summary>
		public void Deserialize(XmlNode xmlRoot)
		{
			XmlNode idAttr=xmlRoot.Attributes.GetNamedItem(ManifestConsts.ATTR_ID);
			m_ID=idAttr.Value;

			XmlNodeList xmlExtensions=xmlRoot.SelectNodes("./"+ManifestConsts.TAG_EXTENSION);
			foreach (XmlNode xmlExtension in xmlExtensions) 
			{
				Extension extension=new Extension();
				// Set before Deserialize, which reaches the manifest path through this parent.
				extension.Parent=this;
				extension.Deserialize(xmlExtension);
				htExtensions.Add(extension.ExtensionName,extension);
			}
		}

		public string ManifestPath
		{
			get {return m_ManifestPath;}
			set {m_ManifestPath=value;}
		}
	}
}
