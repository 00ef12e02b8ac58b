/*
 * Records one application action as a serializable value: library, type, asset, org group, user,
 * severity, category, component, timestamp, and an event id that is set later through setEventId.
 * Properties are stored as two parallel string arrays, filled by setProperties through CommonUtils
 * and turned back into a Properties table by Helper.getProperties. The short constructor stamps
 * the current time and marks asset, org group and user as LL:UNSPECIFIED, while the long one takes
 * every value from the caller. Equals and GetHashCode both depend on the event id.
 */
using System;

namespace com.selrorex.external.notification
{
	/// <summary>
	/// Event instances are generated when a certain action occurs in the application.
	/// An event has extensible properties, a library id, event type, asset ID and timestamp.
	/// </summary>
	[Serializable]
	public class Event : java.io.Serializable
	{
		public static System.String COPYRIGHT = com.selrorex.common.DevConstants.IBM_COPYRIGHT_NOTICE;
		public const long serialVersionUID = 7673612245199476506L;
		public int iv_eventId;
		public System.String iv_eventType;
		public System.String[] iv_propertyKeys;
		public System.String[] iv_propertyValues;
		public System.String iv_libraryId;
		public System.String iv_assetId;
		public System.String iv_orgGroupName;
		public System.String iv_userId;
		public com.selrorex.common.LLDate iv_timestamp;
		public System.String iv_severity;
		public System.String iv_category;
		public System.String iv_component;

		public Event()
		{
		}

		/// <summary>
		/// Constructs an event instance.
		/// </summary>
		public Event(System.String libraryId, System.String eventType, System.String severity, System.String category, System.String component)
		{
			iv_libraryId = libraryId;
			iv_eventType = eventType;
			// These placeholders keep asset, org group and user non-null until a caller replaces
			// them through the setters.
			iv_assetId = "LL:UNSPECIFIED";
			iv_orgGroupName = "LL:UNSPECIFIED";
			iv_userId = "LL:UNSPECIFIED";
			iv_propertyKeys = new System.String[0];
			iv_propertyValues = new System.String[0];
			iv_timestamp = new com.selrorex.common.LLDate(new java.util.Date());
			iv_severity = severity;
			iv_category = category;
			iv_component = component;
			setProperties(null);
		}

		/// <summary>
		/// Constructs an event instance.
		/// </summary>
		public Event(System.String libraryId, System.String eventType, System.String assetId, System.String orgGroupName, System.String userId, java.util.Properties properties, java.util.Date timestamp, System.String severity, System.String category, System.String component)
		{
			iv_libraryId = libraryId;
			iv_eventType = eventType;
			iv_assetId = assetId;
			iv_orgGroupName = orgGroupName;
			iv_userId = userId;
			// The caller's Date is wrapped in an LLDate; getTimeStamp unwraps it again through
			// getDate.
			iv_timestamp = new com.selrorex.common.LLDate(timestamp);
			iv_severity = severity;
			iv_category = category;
			iv_component = component;
			setProperties(properties);
		}

		/// <summary>
		///* Accessors
		/// </summary>
		public virtual System.String getLibraryId()
		{
			return iv_libraryId;
		}

		public virtual int getEventId()
		{
			return iv_eventId;
		}

		public virtual System.String getEventType()
		{
			return iv_eventType;
		}

		public virtual java.util.Properties getProperties()
		{
			// The table is derived from the two arrays on each call; the event itself holds no
			// Properties object.
			return com.selrorex.common.Helper.getProperties(iv_propertyKeys, iv_propertyValues);
		}

		public virtual System.String getAssetId()
		{
			return iv_assetId;
		}

		public virtual System.String getOrgGroupName()
		{
			return iv_orgGroupName;
		}

		public virtual System.String getUserId()
		{
			return iv_userId;
		}

		public virtual java.util.Date getTimeStamp()
		{
			return iv_timestamp.getDate();
		}

		public virtual void  setEventId(int eventId)
		{
			iv_eventId = eventId;
		}

		public virtual System.String getSeverity()
		{
			return iv_severity;
		}

		public virtual System.String getCategory()
		{
			return iv_category;
		}

		public virtual System.String getComponent()
		{
			return iv_component;
		}


		/// <summary>
		/// ** Mutators
		/// </summary>
		public virtual void  setAssetId(System.String assetId)
		{
			iv_assetId = assetId;
		}

		public virtual void  setOrgGroupName(System.String orgGroupName)
		{
			iv_orgGroupName = orgGroupName;
		}

		public virtual void  setUserId(System.String userId)
		{
			iv_userId = userId;
		}

		/// <summary>
		///* Sets the event properties list from a properties table.
		/// </summary>
		public virtual void  setProperties(java.util.Properties properties)
		{
			// A null table produces two empty arrays rather than nulls, so later reads find arrays
			// and not nulls.
			if (properties == null)
			{
				//empty hash table
				iv_propertyKeys = new System.String[0];
				iv_propertyValues = new System.String[0];
			}
			else
			{
				com.selrorex.common.CommonUtils commonUtils = com.selrorex.common.CommonUtils.create();
				// Keys and values come from two separate calls, but both arrays are replaced
				// together because getProperties passes them as a matched pair.
				iv_propertyKeys = commonUtils.getKeyArray(properties);
				iv_propertyValues = commonUtils.getValueArray(properties);
			}
		}

		/// <summary>
		///* Returns a string representation of the object instance.
		/// </summary>
		public override System.String ToString()
		{
			// Writes one labelled line per field, then adds the timestamp and the rebuilt
			// properties using their own string forms, with the properties last under a heading of
			// their own.
			return new java.lang.StringBuffer().append("Event:\neventId: ").append(iv_eventId)
				.append("\nlibraryId: ").append(iv_libraryId)
				.append("\neventType: ").append(iv_eventType)
				.append("\ncategory: ").append(iv_category)
				.append("\ncomponent: ").append(iv_component)
				.append("\nassetId: ").append(iv_assetId)
				.append("\norgGroupName: ").append(iv_orgGroupName)
				.append("\nuserId: ").append(iv_userId)
				.append("\ntimestamp: ").append((System.Object) iv_timestamp)
				.append("\nproperties:\n").append((System.Object) getProperties()).ToString();
		}

		/// <summary>
		///Returns whether two Event instances are equivalent.  Two events are
		///considered equivalent if their ids, attributes and timestamps match,
		///and all of the property keys and corresponding values match.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// A null argument or any object that is not an Event gives false. Otherwise the id,
			// the string fields named in the condition, the timestamp and both property arrays
			// must all match through Helper.equal.
			bool retVal = false;
			if (obj is Event)
			{
				Event e = (Event) obj;
				if ((iv_eventId == e.getEventId() && com.selrorex.common.Helper.equal(iv_assetId, e.getAssetId()) && com.selrorex.common.Helper.equal(iv_libraryId, e.getLibraryId()) && com.selrorex.common.Helper.equal(iv_eventType, e.getEventType()) && com.selrorex.common.Helper.equal(iv_category, e.getCategory()) && com.selrorex.common.Helper.equal(iv_component, e.getComponent()) && com.selrorex.common.Helper.equal(iv_assetId, e.getAssetId()) && com.selrorex.common.Helper.equal(iv_orgGroupName, e.getOrgGroupName()) && com.selrorex.common.Helper.equal(iv_userId, e.getUserId()) && com.selrorex.common.Helper.equal(iv_timestamp, e.getTimeStamp()) && com.selrorex.common.Helper.equal(iv_propertyKeys, e.iv_propertyKeys) && com.selrorex.common.Helper.equal(iv_propertyValues, e.iv_propertyValues)))
				{
					retVal = true;
				}
			}
			return retVal;
		}

		public override int GetHashCode()
		{
			// Hashing on the event id alone stays consistent with Equals, because any two equal
			// events have the same id.
			return iv_eventId;
		}
	}
}
