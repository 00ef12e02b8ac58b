/*
 * Holds a capture-wizard artifact's class name, id, priority and configuration element, all set in
 * the constructor and read back through the ICaptureWizardArtifact getters.
 */
using System;
using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Summary description for CaptureWizardArtifact.
	/// </summary>
	public class CaptureWizardArtifact : ICaptureWizardArtifact
	{
		public CaptureWizardArtifact(string className,string id,int priority,
			IConfigurationElement configurationElement)
		{
			this.m_class = className;
			this.m_id = id;
			this.m_priority = priority;
			this.m_configurationElement = configurationElement;
		}

		public IConfigurationElement GetConfigurationElement() 
		{
			return m_configurationElement;
		}

		public string GetClass()
		{

			return m_class;
		}
			
		public int GetPriority()
		{
			return m_priority;
		}

		public string GetID()
		{
			return m_id;
		}

		/// <summary>
		/// A string representation of the instance
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The parts are joined with no separators, e.g. class 'A', id 'b' and priority 3 give
			// class = 'A'id = 'b'proiority = '3'.
			return "class = '" + this.m_class + "'"
				+ "id = '" + this.m_id + "'"
				+ "proiority = '" + this.m_priority + "'"; 
		}


		private string m_class;
		private string m_id;
		/// <summary>
		/// The constructor always overwrites this initial Int32.MaxValue.
		/// </summary>
		private int m_priority = Int32.MaxValue;
		private IConfigurationElement m_configurationElement = null;


	}
}
