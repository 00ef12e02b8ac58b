/*
 * Indexes every loaded manifest by ID and every extension category by extension name, and answers
 * the IAddInsRegistry queries from these two tables.
 */
using System.Collections;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	internal class AddInsRegistry : IAddInsRegistry
	{
		private static string CLASS_NAME="AddInsRegistry";
		public const string COPYRIGHT="Copyright (c) 2004 SelroRex, Inc. All Rights Reserved.";

		private static Logger logger=Logger.getLogger(CLASS_NAME);
		private Hashtable m_extensionCategories=new Hashtable();
		private Hashtable m_addinRegistries=new Hashtable();

		public AddInsRegistry()
		{
		}

		public IExtensionCategory GetExtensionCategory(string extensionName)
		{
			return (IExtensionCategory)m_extensionCategories[extensionName];
		}

		public ICollection GetExtensionCategories()
		{
			return m_extensionCategories.Values;
		}

		public IAddInRegistry GetAddInRegistry(string addinId)
		{
			return (IAddInRegistry)m_addinRegistries[addinId];
		}

		public ICollection GetAddInRegistries()
		{
			return m_addinRegistries.Values;
		}

		/// <summary>
		/// Returns null for an unknown name, not an empty collection. Otherwise it returns every
		/// configuration element of every extension in that category.
		/// </summary>
		public ICollection GetConfigurationElementsFor(string extensionName)
		{
			IExtensionCategory extensionCategory =GetExtensionCategory(extensionName);
			if (extensionCategory!=null) 
			{
				return extensionCategory.GetConfigurationElements();
			}
			return null;
		}

		/// <summary>
		/// Hashtable.Add throws on a name that is already present, so callers look the category up
		/// first.
		/// </summary>
		public void AddExtensionCategory(IExtensionCategory extensionCategory)
		{
			m_extensionCategories.Add(extensionCategory.ExtensionName,extensionCategory);
		}

		/// <summary>
		/// The first registry with a given ID wins; later ones are logged and dropped, not stored.
		/// </summary>
		public void AddAddInRegistry(IAddInRegistry addinRegistry)
		{
			if (!m_addinRegistries.ContainsKey(addinRegistry.ID)) {
				m_addinRegistries.Add(addinRegistry.ID,addinRegistry);
			}
			else 
			{
				logger.severe(CLASS_NAME,"AddAddInRegistry","Registry with such ID already exists");
			}
		}
	}
}
