using System;
using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Protocol handler registry.
	/// </summary>
	public class ProtocolHandlerRegistry  
	{
		public const String COPYRIGHT = "Copyright (c) 2004 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// List that contains protocol handlers.
		/// </summary>
		ArrayList  m_protocolHandlers = new ArrayList(); 

		#region getter / setters

		/// <summary>
		/// Adds protocol handler.
		/// </summary>
		public void AddProtocolHandler(IProtocolHandler handler)
		{
			m_protocolHandlers.add(handler);
		}

		/// <summary>
		/// Removes all handlers from the registry.
		/// </summary>
		public void ClearProtocolHandlers()
		{
			m_protocolHandlers.clear();
		}
		/// <summary>
		/// Returns collection of protocol handlers.
		/// </summary>
		public Collection GetProtocolHandlers()
		{
			return m_protocolHandlers;
		}

		/// <summary>
		/// Returns protocol handler 
		/// </summary>
		public IProtocolHandler GetProtocolHandler(string protocol)
		{
			// A linear scan returns the first handler registered for the protocol, matched
			// case-sensitively. It returns null when none matches.
			for (int i = 0; i<m_protocolHandlers.size(); i++)
			{
				IProtocolHandler handler = (IProtocolHandler)m_protocolHandlers.get(i);
				if (handler.GetProtocol().Equals(protocol)) return handler;
			}
			return null;
		}

		#endregion
	}
}
