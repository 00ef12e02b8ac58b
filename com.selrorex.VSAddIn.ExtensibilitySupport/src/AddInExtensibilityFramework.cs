/*
 * Finds add-in manifest files, parses each into an AddInRegistry and indexes the results in the
 * one AddInsRegistry this object creates and owns. LoadManifests(string) lists the main manifest
 * path first, then every Addin.xml found under the configured extensions folder, and parses them
 * in that order. Each manifest's extensions are also filed into an ExtensionCategory keyed by
 * extension name, so extensions of the same name from different add-ins end up together. A
 * manifest that is missing or whose XML cannot be read is logged and skipped, and the remaining
 * manifests still load. Calling LoadManifests again adds to the same registry instead of replacing
 * it.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

using com.selrorex.common.logging;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	/// <summary>
	/// Summary description for AddInExtensibilityFramework.
	/// </summary>
	public class AddInExtensibilityFramework 
	{
		private static string CLASS_NAME="Framework";
		public const string COPYRIGHT="Copyright (c) 2004 SelroRex, Inc. All Rights Reserved.";
		private const string ADDIN_CONFIG_FILENAME="Addin.xml";

		private static Logger logger=Logger.getLogger(CLASS_NAME);
		private AddInsRegistry  m_addinsRegistry=null;

		public AddInExtensibilityFramework()
		{
			m_addinsRegistry=new AddInsRegistry();
		}

		public IAddInsRegistry AddInsRegistry
		{
			get{
				return m_addinsRegistry;
			}
		}

		/// <summary>
		/// serializationPath is the folder that holds the main add-in's Addin.xml. That manifest is
		/// listed first, so it is the one kept when an add-in ID is duplicated.
		/// </summary>
		public void LoadManifests(string serializationPath)
		{
			ICollection arrList= GetRegisteredAddInsManifests(serializationPath,RegistryConstants.getExtensionsPath());
			LoadManifests(arrList);
		}

		private void LoadManifests(ICollection manifestsPaths)
		{
			if (logger.isLoggable(Level.FINER)) {
				logger.entering(CLASS_NAME,"LoadManifests");
			}
			
			foreach (string manifestPath in manifestsPaths) 
			{
				try
				{
					AddInRegistry addinRegistry=ProcessManifest(manifestPath);
					// Null means the file was missing or its XML could not be read. A registry
					// that AddAddInRegistry rejects for a duplicate ID still has its extensions
					// filed into categories below.
					if (addinRegistry!=null) 
					{
						m_addinsRegistry.AddAddInRegistry(addinRegistry);
						ICollection arrExtensions=addinRegistry.GetExtensions();

						foreach (IExtension extension in arrExtensions) 
						{
							// Look up the category for this name or create it. For example, two
							// add-ins that each declare extension X share one category that holds
							// both extensions.
							ExtensionCategory extCategory=(ExtensionCategory)m_addinsRegistry.GetExtensionCategory(extension.ExtensionName);
							if (extCategory==null)
							{
								extCategory=new ExtensionCategory(extension.ExtensionName);
								m_addinsRegistry.AddExtensionCategory(extCategory);
							}
							extCategory.AddExtension(extension);
						}
					}
				}
				catch (Exception e)
				{
					// An exception here skips only this manifest, and the loop moves on to the
					// next path.
					logger.severe(CLASS_NAME,"LoadManifests","Exception during loading manifest '"+manifestPath+"'" +e.ToString());
				}
			}
			
			if (logger.isLoggable(Level.FINER)) {
				logger.exiting(CLASS_NAME,"LoadManifests");
			}
		}

		private ICollection GetRegisteredAddInsManifests(string mainAddInPath,string extensionsPath)
		{
			if (logger.isLoggable(Level.FINER)) {
				logger.entering(CLASS_NAME,"GetRegisteredAddInsManifests",new object[] {mainAddInPath,extensionsPath});
			}
			
			ArrayList arrManifests=new ArrayList();
			// Added without checking that the file exists; ProcessManifest logs a missing file and
			// returns null.
			arrManifests.Add(Path.Combine(mainAddInPath,ADDIN_CONFIG_FILENAME));
			ICollection arrList=GetManifestsPaths(extensionsPath,ADDIN_CONFIG_FILENAME);
			foreach (string path in arrList) 
			{
				arrManifests.Add(path);
			}

			if (logger.isLoggable(Level.FINER)) {
				logger.exiting(CLASS_NAME,"GetRegisteredAddInsManifests");
			}
			
			return arrManifests;
		}

		/// <summary>
		/// Walks the tree depth-first, so matching files in a directory come before those in its
		/// subdirectories. A directory that does not exist yields an empty list, which also ends
		/// the recursion.
		/// </summary>
		private ICollection GetManifestsPaths(string AddInRegistryPath,string addinConfigFileName)
		{
			ArrayList arrList=new ArrayList();
			if (!Directory.Exists(AddInRegistryPath)) {
				return arrList;
			}
			string[] arrFiles=Directory.GetFiles(AddInRegistryPath,addinConfigFileName);
			if (arrFiles!=null)
				arrList.AddRange(arrFiles);
			

			string[] arrDirs=Directory.GetDirectories(AddInRegistryPath);
			if (arrDirs!=null) 
			{
				foreach (string dir in arrDirs) 
				{
					ICollection arrManifests=GetManifestsPaths(dir,addinConfigFileName);
					arrList.AddRange(arrManifests);
				}
			}
			return arrList;
		}

		private AddInRegistry ProcessManifest(string serializationPath)
		{
			if (logger.isLoggable(Level.FINER)) {
				logger.entering(CLASS_NAME,"ProcessManifest",new object[] {serializationPath});
			}
			
			AddInRegistry addinRegistry=null;
			try
			{
				if (File.Exists(serializationPath))
				{
					Stream stream=File.Open(serializationPath,FileMode.Open,FileAccess.Read,FileShare.Read);
			
					XmlDocument xmlTaskList=new XmlDocument();
					// With no resolver, the parser does not fetch external DTDs or entities that
					// the manifest refers to.
					xmlTaskList.XmlResolver=null;
					xmlTaskList.Load( stream);
					XmlNode xmlRoot=xmlTaskList.DocumentElement;

					addinRegistry=new AddInRegistry();
					// Must come before Deserialize, because configuration elements reach this path
					// through their parent chain to resolve relative assembly paths.
					addinRegistry.ManifestPath=serializationPath;
					addinRegistry.Deserialize(xmlRoot);

					stream.Close();
				}
				else
				{
					logger.severe(CLASS_NAME,"ProcessManifest","Manifest File does not exists");
				}
			}
			catch (Exception ex)
			{
				// If Deserialize throws, the partly filled registry created above is still
				// returned; only a failure before that point yields null.
				logger.severe(CLASS_NAME,"ProcessManifest",ex.ToString());
			}

			if (logger.isLoggable(Level.FINER)) {
				logger.exiting(CLASS_NAME,"ProcessManifest");
			}
			
			return addinRegistry;
		}
	}
}
