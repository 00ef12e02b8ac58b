/*
 * Sends notification events to a remote SOAP service: the constructor creates the client stub,
 * setProperties sets its timeout and endpoint, and handleEvent encodes each event and passes it to
 * that stub.
 */
using System;
using com.selrorex.common;
using java.util;
using com.selrorex.assetsource;
using com.selrorex.external.notification;
using com.selrorex.library.stubs.NotificationListener;

namespace com.selrorex.library.client
{
	public class NotificationListenerSOAPAdapter : Adapter
	{
		public NotificationListenerClient m_NotificationListener = null;

		public static String COPYRIGHT = "Copyright (c) 2002 SelroRex, Inc. All Rights Reserved.";

		public NotificationListenerSOAPAdapter() {
			m_NotificationListener = new NotificationListenerClient();
		}

		public void setProperties(java.util.Properties properties)
		{
			m_NotificationListener.Timeout=600000;//10 minute timeout
			String url = properties.getProperty(AssetSourceInternalConstants.URL_PROPERTY);
			// Without a URL property the stub's endpoint is left unchanged.
			if (url != null)
			{
				// A URL ending in .asmx is used as given; otherwise a missing slash is added and
				// the service path appended, so a base ending in "app" becomes
				// "app/services/NotificationListener.asmx".
				if (!url.EndsWith(".asmx"))
				{
					if (!url.EndsWith("/"))
						url += "/";
					url+="services/NotificationListener.asmx";
				}
				m_NotificationListener.Url=url;
			}
		}

		public void handleEvent(com.selrorex.external.notification.Event aEvent)
		{
			//handles the relevant encoding and decoding in the underlying stubs
			m_NotificationListener.handleEvent(NotificationListenerWrapper.EncodeEvent(aEvent));
		}
	}
}
