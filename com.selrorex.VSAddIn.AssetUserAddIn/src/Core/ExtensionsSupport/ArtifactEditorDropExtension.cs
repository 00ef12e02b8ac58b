/*
 * Holds one drop extension's id, class name, exclusivity flag, supported formats and configuration
 * element, all set in the constructor and read through the IDropExtension getters.
 */
using java.util;
using com.selrorex.VSAddIn.ExtensibilitySupport;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Summary description for ArtifactEditorDropExtension.
	/// </summary>
	public class ArtifactEditorDropExtension : IDropExtension 
	{
		public string GetID()
		{
			return m_id;
		}

		public string GetClass()
		{
			return m_class;
		}

		public bool GetIsExclusive()
		{
			return m_isExclusive;
		}

		public Collection GetSupportedFormats()
		{
			return m_supportedFormats;
		}

		public IConfigurationElement GetConfigurationElement()
		{
			return m_configurationElement;
		}

		public ArtifactEditorDropExtension(string id,string className, bool isExclusive, Collection supportedFormats, IConfigurationElement configurationElement)
		{
			// Arguments are stored as passed, so GetSupportedFormats returns the same collection
			// object the caller supplied.
			m_id = id;
			m_class = className;
			m_isExclusive = isExclusive;
			m_supportedFormats = supportedFormats;
			m_configurationElement = configurationElement;
		}

		public override string ToString() 
		{
			// Shows only the configuration element's Value and dereferences the element, so a null
			// element makes this throw.
			return "value = '" + m_configurationElement.Value + "'";
		}

		private string m_id;
		private string m_class;
		private bool m_isExclusive;
		private Collection m_supportedFormats = null;
		private IConfigurationElement m_configurationElement = null;
	}
}
