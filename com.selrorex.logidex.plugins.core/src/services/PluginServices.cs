using com.ms.@internal;
using System;
using com.selrorex.common.logging;
using java.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core.services
{
	
	/// <summary>provides central registry for sevices </summary>
	public class PluginServices
	{
		/// <summary> Registers a new Service. Later on, you are able to retrieve it using
		/// {@link #getService(String id)}.
		/// 
		/// </summary>
		/// <param name="service">the service
		/// </param>
		public static void  registerService(IService service)
		{
			// The service is keyed by its ID. Registering a second service with the same ID
			// replaces the first.
			m_services.put(service.getId(), service);

			if (logger.isLoggable(Level.INFO))
				logger.info(CLASS_NAME, "registerService", "Service with ID " + service.getId() + " is registered");
		}

		/// <summary> Unregisters a service.
		/// 
		/// </summary>
		/// <param name="service">the service to unregister
		/// </param>
		public static void  unregisterService(IService service)
		{
			// Removes whatever service is stored under this service's ID, even if another instance
			// registered under it later.
			m_services.remove(service.getId());
		}

		/// <summary> Unregisters the service with the given ID.
		/// 
		/// </summary>
		public static void  unregisterService(System.String id)
		{
			m_services.remove(id);
		}

		/// <summary> Returns a service.
		/// 
		/// </summary>
		/// <param name="id">the service ID
		/// </param>
		/// <returns>the service
		/// </returns>
		public static IService getService(System.String id)
		{
			// Returns null for an unknown ID, and callers cast the result to the expected
			// interface.
			return (IService) m_services.get(id);
		}

		/// <exception cref="CloneNotSupportedException">
		/// Signals that an  attempt
		/// to clone an object has failed.
		/// </exception>
		[JavaFlags(32772)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		private static string CLASS_NAME = "com.selrorex.logidex.plugins.core.services.PluginServices";

		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

		private static HashMap m_services = new HashMap();
	}
}
