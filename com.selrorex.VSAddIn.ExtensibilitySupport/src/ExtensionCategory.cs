/*
 * Groups the extensions from all loaded add-ins that share one extension name.
 */
using System.Collections;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	internal class ExtensionCategory : IExtensionCategory
	{
		private static string CLASS_NAME="ExtensionCategory";
		public const string COPYRIGHT="Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

		private string m_extensionName;
		private ArrayList m_arrExtension;
		
		private static Logger logger=Logger.getLogger(CLASS_NAME);

		public ExtensionCategory(string extensionName)
		{
			m_extensionName=extensionName;
			m_arrExtension=new ArrayList();
		}

		#region IExtensionCategory Members

		public string ExtensionName
		{
			get { return m_extensionName;}
		}

		/// <summary>
		/// Returns the live list, in the order of the AddExtension calls.
		/// </summary>
		public ICollection GetExtensions()
		{
			return m_arrExtension;
		}

		/// <summary>
		/// Builds a new list on each call by concatenating each extension's elements in the order
		/// the extensions were added. For example, extensions with 2 and 3 elements give 5.
		/// </summary>
		public ICollection GetConfigurationElements()
		{
			ArrayList arrConfigurationElements=new ArrayList();
			foreach (IExtension extension in m_arrExtension) 
			{
				arrConfigurationElements.AddRange(extension.GetConfigurationElements());
			}
			return arrConfigurationElements;
		}

		public void AddExtension(IExtension extension)
		{
			m_arrExtension.Add(extension);
		}

		#endregion

	}
}
