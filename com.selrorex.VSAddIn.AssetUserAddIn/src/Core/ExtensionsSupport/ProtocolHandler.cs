using System;
using java.util;
using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport

{
    /// <summary>
    /// Protocol handler representation.
    /// </summary>
    public class ProtocolHandler : IProtocolHandler
    {
		/// <summary>
		/// Class name representing protocol.
		/// </summary>
		String m_class;

		/// <summary>
		/// Protocol name.
		/// </summary>
		String m_protocol;

		/// <summary>
		/// Protocol description.
		/// </summary>
		String m_description;

		/// <summary>
		/// Configuration element for discribing protocol handler.
		/// </summary>
		com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement m_configurationElement = null; 
        
		/*
		 * Constractor.
		 */
		public ProtocolHandler(String className, String protocol, String description, com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement configurationElement)
		{
			m_class = className;
			m_protocol = protocol;
			m_description = description;
			m_configurationElement = configurationElement;
		}

		#region IProtocolHandler members

		/// <summary>
		/// Returns configuration element that represents this protocol handler.
		/// </summary>
		public com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement GetConfigurationElement()
		{
			return m_configurationElement;
		}

		/// <summary>
		/// Returns name of the class.
		/// </summary>
		public String GetClass()
		{
			return m_class;
		}

		/// <summary>
		/// Returns protocol name.
		/// </summary>
		public String GetProtocol()
		{
			return m_protocol;
		}

		/// <summary>
		/// Returns protocol description.
		/// </summary>
		public String GetDescription()
		{
			return m_description;
		}

		/// <summary>
		/// Returns string representation of the protocol handler.
		/// </summary>
		/// <returns>"protocol = 'p'class = 'c'description = 'd'"</returns>
		public override string ToString()
		{
			// There are no separators between the fields, for example protocol = 'ftp'class =
			// 'X'description = 'Y'.
			return  "protocol = '" +m_protocol+"'"+
					"class = '" +m_class+"'"+
					"description = '" +m_description+"'";
		}
		#endregion
	}
}
