using System;
using com.ms.vjsharp.cor;
using java.io;
namespace com.selrorex.external.notification
{
	/// <summary>
	/// Class EventFilter. </summary>
	[JavaInterfaces("1;java/io/Serializable;")]
	public class EventFilter: Serializable
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2001, 2002";
		/// <summary>
		/// Every filter field is an array or string that may be null; the no-argument constructor
		/// leaves all of them null.
		/// </summary>
		public System.String[] iv_eventTypes;

		public System.String[] iv_assetIds;

		public System.String[] iv_orgGroupNames;

		public System.String[] iv_userIds;

		public System.String[] iv_severities;

		public System.String[] iv_components;

		public System.String[] iv_categories;

		public System.String iv_stereotypeName;

		/// <summary>
		/// Constructor.
		/// @param eventTypes 
		/// @param assetIds 
		/// @param orgGroupNames 
		/// @param severities 
		/// @param components 
		/// @param categories 
		/// </summary>
		public EventFilter(System.String[] eventTypes, System.String[] assetIds, System.String[] orgGroupNames, System.String[] userIds, System.String[] severities, System.String[] components, System.String[] categories, System.String stereotypeName)
		{
			// The arrays are kept by reference, not copied, so a caller changing its array
			// afterwards also changes this filter.
			iv_eventTypes = eventTypes;
			iv_assetIds = assetIds;
			iv_orgGroupNames = orgGroupNames;
			iv_userIds = userIds;
			iv_severities = severities;
			iv_components = components;
			iv_categories = categories;
			iv_stereotypeName = stereotypeName;
		}

		/// <summary>
		/// Constructor. </summary>
		public EventFilter()
		{
			// Each field is set to null explicitly here, even though null is already its default
			// value.
			iv_eventTypes = null;
			iv_assetIds = null;
			iv_orgGroupNames = null;
			iv_userIds = null;
			iv_severities = null;
			iv_components = null;
			iv_categories = null;
			iv_stereotypeName = null;
		}

		/// <summary>
		/// Gets the assetIds.
		/// @return Returns a String[] </summary>
		public virtual System.String[] getAssetIds()
		{
			// Getters hand back the stored array itself, so a caller can change the filter's
			// contents through it.
			return iv_assetIds;
		}

		/// <summary>
		/// Gets the eventTypes.
		/// @return Returns a String[] </summary>
		public virtual System.String[] getEventTypes()
		{
			return iv_eventTypes;
		}

		/// <summary>
		/// Gets the orgGroups.
		/// @return Returns a String[] </summary>
		public virtual System.String[] getOrgGroupNames()
		{
			return iv_orgGroupNames;
		}

		/// <summary>
		/// Gets the severities.
		/// @return Returns a String[] </summary>
		public virtual System.String[] getSeverities()
		{
			return iv_severities;
		}

		/// <summary>
		/// Gets the components.
		/// @return Returns a String[] </summary>
		public virtual System.String[] getComponents()
		{
			return iv_components;
		}

		/// <summary>
		/// Gets the categories.
		/// @return Returns a String[] </summary>
		public virtual System.String[] getCategories()
		{
			return iv_categories;
		}

		/// <summary>
		/// Gets the stereotypeName.
		/// @return Returns a String </summary>
		public virtual System.String getStereotypeName()
		{
			return iv_stereotypeName;
		}

		/// <summary>
		/// Gets the userIds.
		/// @return Returns a String[] </summary>
		public virtual System.String[] getUserIds()
		{
			return iv_userIds;
		}



		/// <summary>
		/// Sets the assetIds.
		/// @param assetIds The assetIds to set </summary>
		public virtual void  setAssetIds(System.String[] assetIds)
		{
			// Setters store the array reference as given; null is accepted and nothing is checked.
			iv_assetIds = assetIds;
		}

		/// <summary>
		/// Sets the eventTypes.
		/// @param eventTypes The eventTypes to set </summary>
		public virtual void  setEventTypes(System.String[] eventTypes)
		{
			iv_eventTypes = eventTypes;
		}

		/// <summary>
		/// Sets the orgGroupNames.
		/// @param orgGroupNames The orgGroupNames to set </summary>
		public virtual void  setOrgGroupNames(System.String[] orgGroupNames)
		{
			iv_orgGroupNames = orgGroupNames;
		}

		/// <summary>
		/// Sets the severities.
		/// @param severities The severities to set </summary>
		public virtual void  setSeverities(System.String[] severities)
		{
			iv_severities = severities;
		}

		/// <summary>
		/// Sets the components.
		/// @return Returns void </summary>
		public virtual void  setComponents(System.String[] components)
		{
			iv_components = components;
		}

		/// <summary>
		/// Sets the categories.
		/// @return Returns void </summary>
		public virtual void  setCategories(System.String[] categories)
		{
			iv_categories = categories;
		}

		/// <summary>
		/// Sets the stereotypeName.
		/// @return Returns void </summary>
		public virtual void  setStereotypeName(System.String stereotypeName)
		{
			iv_stereotypeName = stereotypeName;
		}

		/// <summary>
		/// Sets the userIds.
		/// @param userIds The userIds to set </summary>
		public virtual void  setUserIds(System.String[] userIds)
		{
			iv_userIds = userIds;
		}
	}

	/// <summary>
	/// Class EventPropertyDefinition. </summary>
	[JavaInterfaces("1;java/io/Serializable;")]
	public class EventPropertyDefinition: Serializable
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2001, 2002";
		/// <summary>
		/// iv_propertyName. </summary>
		[JavaFlags(4)]
		public System.String iv_propertyName;

		/// <summary>
		/// iv_propertyDescription. </summary>
		[JavaFlags(4)]
		public System.String iv_propertyDescription;

		/// <summary>
		/// Constructor. </summary>
		/// <param name="propertyName"> </param>
		/// <param name="propertyDescription"> </param>
		public EventPropertyDefinition(System.String propertyName, System.String propertyDescription)
		{
			// The fields are reset before the arguments are assigned; assigning them first would
			// let the reset overwrite them.
			EventPropertyDefinition this_Renamed = this;
			this_Renamed.InitializeFields();
			iv_propertyName = propertyName;
			iv_propertyDescription = propertyDescription;
		}

		/// <summary>
		/// Getter method for the propertyName. </summary>
		public virtual System.String getPropertyName()
		{
			return iv_propertyName;
		}

		/// <summary>
		/// Getter method for the propertyDescription. </summary>
		public virtual System.String getPropertyDescription()
		{
			return iv_propertyDescription;
		}

		/// <summary>
		/// Method Object.equals. </summary>
		/// <param name="arg0"> </param>
		public override bool Equals(System.Object arg0)
		{
			if (!(arg0 is EventPropertyDefinition))
				return (false);
			EventPropertyDefinition propDef = (EventPropertyDefinition) arg0;
			// Equality compares both name and description through Helper.equal, and any object
			// that is not an EventPropertyDefinition is never equal.
			return (com.selrorex.common.Helper.equal(iv_propertyName, propDef.getPropertyName()) && com.selrorex.common.Helper.equal(iv_propertyDescription, propDef.getPropertyDescription()));
		}

		/// <summary>
		/// Method Object.hashCode. </summary>
		public override System.Int32 GetHashCode()
		{
			// The hash uses the name alone, which fits Equals because two equal definitions always
			// have equal names.
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_propertyName);
		}

		/// <summary>
		/// Method Object.toString. </summary>
		public override System.String ToString()
		{
			return "property name = " + getPropertyName() + "\nproperty description = " + getPropertyDescription();
		}

		[JavaFlags(32770)]
		private void InitializeFields()
		{
			iv_propertyName = null;
			iv_propertyDescription = null;
		}
	}

	/// <summary>
	/// Class NotificationConstants. </summary>
	public class NotificationConstants
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2002";
		/// <summary>
		/// These values are property keys and listener type names; code looking them up by their
		/// text breaks if a value is changed.
		/// </summary>
		public static System.String LISTENER_CLASS_PROPERTY_NAME = "NotificationListenerClassProp";
		[JavaFlags(25)]
		public static System.String UNSPECIFIED = "unspecified";
		[JavaFlags(25)]
		public static System.String LISTENERTYPE_AUDITTRAIL = "audittrail";
		[JavaFlags(25)]
		public static System.String LISTENERTYPE_UDDI = "uddi";
		[JavaFlags(25)]
		public static System.String LISTENERTYPE_QUERYSUBSCRIPTION = "querysubscription";
		[JavaFlags(25)]
		public static System.String LISTENERTYPE_EXTERNAL = "external";

		/// <summary>
		/// SOAP Property Values. </summary>
		public static System.String SOAPLISTENER_CLASS_PROPERTY = "com.selrorex.external.notification.SOAPNotificationListener";
		/// <summary>
		/// These are the property keys for the listener class named in SOAPLISTENER_CLASS_PROPERTY.
		/// </summary>
		public static System.String SOAPLISTENER_ACCESSPOINTURL_PROPERTY_NAME = "AccessPointURLProp";
		public static System.String SOAPLISTENER_USERID_PROPERTY_NAME = "UserIDProp";
		public static System.String SOAPLISTENER_PASSWORD_PROPERTY_NAME = "PasswordProp";
		/// <summary>
		/// Properties Filepath. </summary>
		public static System.String NOTIFICATION_PROPERTIES = "properties/Notification.properties";

		/// <summary>
		/// Default Adapter Properties. </summary>
		public static System.String NOTIFICATIONLISTENER_ADAPTER_CLASS_PROPERTY = "NotificationListenerAdapterClassProp";
		/// <summary>
		/// This adapter class is the one used when NOTIFICATIONLISTENER_ADAPTER_CLASS_PROPERTY is
		/// not set.
		/// </summary>
		public static System.String NOTIFICATIONLISTENER_DEFAULT_ADAPTER_CLASS = "GenericNotificationListenerAdapter";
	}

	/// <summary>
	/// Class NotificationListenerClientAccess. </summary>
	public class NotificationListenerClientAccess
	{
		[JavaFlags(25)]
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2001, 2002";
		/// <summary>
		/// A shared static slot; it holds null until some code assigns it.
		/// </summary>
		[JavaFlags(12)]
		public static INotificationListener cv_INotificationListener;
	}
}
