using System;
using java.util;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Catch wizard Contributor registry.
	/// </summary>
	public class CaptureWizardContributorRegistry
	{
		/// <summary>Copyright statement.</summary>
		public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		///<summary>class name</summary>
		static private String CLASS_NAME = "CaptureWizardContributorRegistry";
		
		///<summary>Logger object used for logging</summary>
		static private Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// The list of registered contributors.
		/// </summary>
		ArrayList m_contributors = new ArrayList();

		/// <summary>
		/// Constructor
		/// </summary>
		public CaptureWizardContributorRegistry()
		{
		}

		#region getters / setters

		/// <summary>
		/// Adds capture wizard contributor to registry.
		/// </summary>
		public void AddContributor(ICaptureWizardContributor contr)
		{
			// No duplicate check; adding one contributor twice lists it twice.
			m_contributors.add(contr);
		}
		/// <summary>
		/// Clears registry.
		/// </summary>
		public void ClearContributors()
		{
			m_contributors.clear();
		}
		/// <summary>
		/// Returns all registerd contributors.
		/// </summary>
		public Collection GetAllContributors()
		{
			// The live list is returned, so ClearContributors empties a collection a caller
			// already holds.
			return m_contributors;
		}
		#endregion
	}
}
