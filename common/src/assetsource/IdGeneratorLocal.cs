/*
 * Generates string IDs by joining a fixed version prefix, the current time in milliseconds and the
 * hash of the caller's token followed by the local host's IP address. Calls are synchronized, so
 * one instance is never inside generateId on two threads at once.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.selrorex.assetsource
{
	
	using java.net;
	
	using com.selrorex.common;
	using com.selrorex.external.assetsource;
	
	public class IdGeneratorLocal:IIDGenerator, Adapter
	{
		public static System.String COPYRIGHT = "Copyright (c) 2003 Northwind Software, Inc. All Rights Reserved.";
		
		/// <summary>
		/// Ignores the given properties; the generator has no settings to configure.
		/// </summary>
		public virtual void  setProperties(java.util.Properties properties)
		{
			;
		}
		
		/* (non-Javadoc)
		* @see com.selrorex.external.assetsource.IIDGenerator#generateId(java.lang.String)
		*/
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual System.String generateId(System.String token)
		{
			try
			{
				System.String version = "1.0";
				
				java.net.InetAddress inetAddress;
				System.String hostAddress;
				inetAddress = java.net.InetAddress.getLocalHost();
				hostAddress = inetAddress.getHostAddress();
				System.String timeStamp = java.lang.System.currentTimeMillis().ToString();
				
				System.String id = token + hostAddress;
				
				// ensure there are no illegal characters in the ID.. such
				//   as that used for directory separator.
				System.String cleanerID = id;
				
				System.String goodId = version + "_" + timeStamp + com.ms.vjsharp.lang.StringImpl.hashCode(cleanerID);
				return goodId;
			}
			catch (java.net.UnknownHostException se)
			{
				// Raised when the local host's address cannot be resolved.
				throw new LLException("UnknownHostException exception caught while generating ID: " + se.getMessage(), se);
			}
		}
	}
}
