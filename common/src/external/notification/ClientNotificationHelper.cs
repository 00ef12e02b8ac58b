/*
 * Builds a notification event of a named type for one library, fills in whichever optional details
 * were supplied, and passes it to the library API so its listeners are notified.
 */
using System;

namespace com.selrorex.external.notification
{

	using com.selrorex.external.library;

	public class ClientNotificationHelper
	{
		public static System.String COPYRIGHT = com.selrorex.common.DevConstants.IBM_COPYRIGHT_NOTICE;

		public static void  createEvent(ILibraryAPI libraryAPI, System.String libraryId, System.String eventType, System.String assetId, System.String orgGroupName, System.String userId, java.util.Properties properties)
		{
			EventDefinition eventDefinition = EventDefinition.getEventDefinition(eventType);
			Event notificationEvent = eventDefinition.createEvent(libraryId);
			// Each optional argument overrides the event only when it is non-null; a null argument
			// leaves the value that the definition's createEvent gave the event.
			if (assetId != null)
			{
				notificationEvent.setAssetId(assetId);
			}
			if (orgGroupName != null)
			{
				notificationEvent.setOrgGroupName(orgGroupName);
			}
			if (userId != null)
			{
				notificationEvent.setUserId(userId);
			}
			if (properties != null)
			{
				notificationEvent.setProperties(properties);
			}
			libraryAPI.notifyListeners(notificationEvent);
		}

		public ClientNotificationHelper()
		{
		}
	}
}
