using System;
using com.selrorex.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.external.notification
{

	/**
	* This class represents an event definition.
	* It keeps the information about an event such as
	* the component that instigated it, its category, type, and severity.
	* It can also have a list of description properties.
	*/
	public class EventDefinition : java.io.Serializable
	{
[JavaFlags(25)] 
		public static string COPYRIGHT;
[JavaFlags(25)] 
		public static string ASSETSOURCE_COMPONENT;
[JavaFlags(25)] 
		public static string LIBRARY_COMPONENT;
[JavaFlags(25)] 
		public static string ASSET_MAINTENANCE;
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION;
[JavaFlags(25)] 
		public static string ASSET_SEARCHES;
[JavaFlags(25)] 
		public static string ASSET_USAGE;
[JavaFlags(25)] 
		public static string ASSET_VIEWS;
[JavaFlags(25)] 
		public static string CLASSIFICATION_CRITERIA_SETS;
[JavaFlags(25)] 
		public static string FORUMS;
[JavaFlags(25)] 
		public static string LIBRARY_MAINTENANCE;
[JavaFlags(25)] 
		public static string MISC;
[JavaFlags(25)] 
		public static string ORGGROUPS;
[JavaFlags(25)] 
		public static string PROFILES;
[JavaFlags(25)] 
		public static string REPORTS;
[JavaFlags(25)] 
		public static string USERS;
[JavaFlags(25)] 
		public static string SEVERITY_INFORMATIONAL_PRIMARY;
[JavaFlags(25)] 
		public static string SEVERITY_INFORMATIONAL_SECONDARY;
[JavaFlags(25)] 
		public static string SEVERITY_WARNING;
[JavaFlags(25)] 
		public static string SEVERITY_SEVERE;
[JavaFlags(25)] 
		public static string ASSET_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ASSET_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ASSET_SOURCE_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ASSET_SOURCE_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ASSET_VERSION_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ASSET_VERSION_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string PUBLISH_TEMPLATE_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string EXCEPTION_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition EXCEPTION_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ARTIFACTID_PROPERTY = "ARTIFACT_ID";
[JavaFlags(25)] 
		public static EventPropertyDefinition ARTIFACT_ID_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ARTIFACTFILE_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ARTIFACT_FILE_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ARTIFACTCONTENTTYPE_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ARTIFACT_CONTENT_TYPE_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string CONSTRAINT_TEMPLATE_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition CONSTRAINT_TEMPLATE_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string CONTACT_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition CONTACT_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string OWNING_ORGGROUP_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ROLE_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ROLE_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string USER_ID_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition USER_ID_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ASSETVIEW_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ASSETVIEW_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string PROFILE_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition PROFILE_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string REFERENCE_MODEL_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition REFERENCE_MODEL_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string PROJECT_MANAGER_ID_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition PROJECT_MANAGER_ID_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string NUMBER_OF_MATCHING_ASSETS_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition NUMBER_OF_MATCHING_ASSETS_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string ASSET_SEARCH_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition ASSET_SEARCH_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string SEARCH_CRITERIA_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition SEARCH_CRITERIA_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string MATCHING_ASSET_ID_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition MATCHING_ASSET_ID_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string MATCHING_ASSET_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition MATCHING_ASSET_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string MATCHING_ASSET_VERSION_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition MATCHING_ASSET_VERSION_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string NOTE_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition NOTE_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string CLASSIFICATION_CRITERIA_SET_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition CLASSIFICATION_CRITERIA_SET_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string FORUM_POST_SUBJECT_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition FORUM_POST_SUBJECT_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string FORUM_POST_BODY_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition FORUM_POST_BODY_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string REPORT_NAME_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition REPORT_NAME_PROPERTY_DEFINITION;
[JavaFlags(25)] 
		public static string EMAIL_SUBJECT_PROPERTY;
[JavaFlags(25)] 
		public static EventPropertyDefinition EMAIL_SUBJECT_PROPERTY_DEFINITION;

            //Asset Publication Event constants
[JavaFlags(25)] 
		public static string ASSET_AUTO_PUBLISH_EVENT;
[JavaFlags(25)] 
		public static string ASSET_AUTO_PUBLISH_PUBLISH_TEMPLATE_NAME_PROPERTY;
[JavaFlags(25)] 
		public static string ASSET_MANUAL_PUBLISH_EVENT;
[JavaFlags(25)] 
		public static string ASSET_AUTO_REPUBLISH_EVENT;
[JavaFlags(25)] 
		public static string ASSET_MANUAL_REPUBLISH_EVENT;
[JavaFlags(25)] 
		public static string ASSET_AUTO_PUBLISH_FAILED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_NEW_VERSION_PUBLISHED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_NEW_VERSION_PUBLISHED_EVENT_NEW_ASSET_VERSION_ID_PROPERTY;
[JavaFlags(25)] 
		public static string ASSET_NEW_VERSION_PUBLISHED_EVENT_NEW_ASSET_VERSION_NAME_PROPERTY;
[JavaFlags(25)] 
		public static string ASSET_NEW_VERSION_PUBLISHED_EVENT_NEW_ASSET_VERSION_VERSION_PROPERTY;

            //Asset Usage Event constants
[JavaFlags(25)] 
		public static string ASSET_SUBSCRIBE_EVENT;
[JavaFlags(25)] 
		public static string ASSET_UNSUBSCRIBE_EVENT;

            //Asset View constants
[JavaFlags(25)] 
		public static string ASSET_VIEWED_EVENT;

            //Profile constants
[JavaFlags(25)] 
		public static string PROFILE_CREATED_EVENT;
[JavaFlags(25)] 
		public static string PROFILE_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string PROFILE_DELETED_EVENT;

            //Asset Maintenance Event constants
[JavaFlags(25)] 
		public static string CHANGE_OWNING_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string CHANGE_OWNING_ORGGROUP_EVENT_NEW_ORGGROUP_NAME_PROPERTY;
[JavaFlags(25)] 
		public static string EDIT_PUBLISH_INFO_EVENT;
[JavaFlags(25)] 
		public static string CONTACT_CREATED_EVENT;
[JavaFlags(25)] 
		public static string CONTACT_UPDATED_EVENT;

            //Artifact Constants
[JavaFlags(25)] 
		public static string ARTIFACT_ACCESSED_EVENT = "ARTIFACT_ACCESSED";

            //Asset Acquisition Event constants
[JavaFlags(25)] 
		public static string ASSET_MANUAL_PUBLISH_REQUESTED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_MANUAL_REPUBLISH_REQUESTED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_MANUAL_PUBLISH_REQUEST_REDIRECTED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_MANUAL_PUBLISH_REQUEST_REDIRECTED_EVENT_NEW_ORGGROUP_NAME_PROPERTY;

            //OrgGroup constants
[JavaFlags(25)] 
		public static string ORGGROUP_CREATED_EVENT;
[JavaFlags(25)] 
		public static string PROJECT_CREATED_EVENT;
[JavaFlags(25)] 
		public static string ORGGROUP_DELETED_EVENT;
[JavaFlags(25)] 
		public static string PROJECT_DELETED_EVENT;
[JavaFlags(25)] 
		public static string ORGGROUP_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string USER_ORGGROUP_ROLE_ADDED_EVENT;
[JavaFlags(25)] 
		public static string USER_ORGGROUP_ROLE_REMOVED_EVENT;
[JavaFlags(25)] 
		public static string USER_ROLE_ADDED_EVENT;
[JavaFlags(25)] 
		public static string USER_ROLE_REMOVED_EVENT;
[JavaFlags(25)] 
		public static string ASSETVIEW_ADDED_TO_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string ASSETVIEW_REMOVED_FROM_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string PROFILE_ADDED_TO_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string PROFILE_REMOVED_FROM_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string REFERENCE_MODEL_ADDED_TO_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string REFERENCE_MODEL_REMOVED_FROM_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string PUBLISH_TEMPLATE_ADDED_TO_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string PUBLISH_TEMPLATE_REMOVED_FROM_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string PROJECT_PARTICIPANT_ADDED_EVENT;
[JavaFlags(25)] 
		public static string PROJECT_PARTICIPANT_REMOVED_EVENT;
[JavaFlags(25)] 
		public static string REPORTING_USER_ADDED_EVENT;
[JavaFlags(25)] 
		public static string REPORTING_USER_REMOVED_EVENT;
[JavaFlags(25)] 
		public static string CHANGE_PARENT_ORGGROUP_EVENT;
[JavaFlags(25)] 
		public static string CHANGE_PARENT_ORGGROUP_EVENT_NEW_PARENT_ORGGROUP_NAME_PROPERTY;
[JavaFlags(25)] 
		public static string CHANGE_PARENT_ORGGROUP_EVENT_ORIGINAL_PARENT_ORGGROUP_NAME_PROPERTY;

            //User Events
[JavaFlags(25)] 
		public static string USER_CREATED_EVENT;
[JavaFlags(25)] 
		public static string USER_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string USER_ACTIVATED_EVENT;
[JavaFlags(25)] 
		public static string USER_INACTIVATED_EVENT;
[JavaFlags(25)] 
		public static string USER_LOGGED_IN_EVENT;
[JavaFlags(25)] 
		public static string USER_LOGGED_OUT_EVENT;
[JavaFlags(25)] 
		public static string ASSETVIEW_CREATED_EVENT;
[JavaFlags(25)] 
		public static string ASSETVIEW_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string ASSETVIEW_DELETED_EVENT;

            //Asset Searches
[JavaFlags(25)] 
		public static string ASSET_ADDED_TO_ASSETVIEW_EVENT;
[JavaFlags(25)] 
		public static string ASSET_REMOVED_FROM_ASSETVIEW_EVENT;
[JavaFlags(25)] 
		public static string STANDARD_ASSET_SEARCH_CREATED_EVENT;
[JavaFlags(25)] 
		public static string REFERENCE_MODEL_SEARCH_CREATED_EVENT;
[JavaFlags(25)] 
		public static string STANDARD_ASSET_SEARCH_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string REFERENCE_MODEL_SEARCH_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string STANDARD_ASSET_SEARCH_DELETED_EVENT;
[JavaFlags(25)] 
		public static string REFERENCE_MODEL_SEARCH_DELETED_EVENT;
[JavaFlags(25)] 
		public static string STANDARD_ASSET_SEARCH_RAN_EVENT;
[JavaFlags(25)] 
		public static string REFERENCE_MODEL_SEARCH_RAN_EVENT;
[JavaFlags(25)] 
		public static string ASSET_ATTACHED_TO_SEARCH_EVENT;
[JavaFlags(25)] 
		public static string ASSET_REMOVED_FROM_SEARCH_EVENT;
[JavaFlags(25)] 
		public static string SEARCH_REGISTERED_FOR_ALERTS_EVENT;
[JavaFlags(25)] 
		public static string SEARCH_DEREGISTERED_FOR_ALERTS_EVENT;
[JavaFlags(25)] 
		public static string ASSET_MATCHED_REGISTERED_SEARCH_EVENT;
[JavaFlags(25)] 
		public static string NOTE_ADDED_TO_SEARCH_EVENT;

            //Classification Criteria Set constants
[JavaFlags(25)] 
		public static string CLASSIFICATION_CRITERIA_SET_CREATED_EVENT;
[JavaFlags(25)] 
		public static string CLASSIFICATION_CRITERIA_SET_DELETED_EVENT;
[JavaFlags(25)] 
		public static string CLASSIFICATION_CRITERIA_SET_UPDATED_EVENT;

            //Forum Constants
[JavaFlags(25)] 
		public static string ASSET_FORUM_TOPIC_CREATED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_FORUM_TOPIC_DELETED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_FORUM_REPLY_CREATED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_FORUM_REPLY_DELETED_EVENT;
[JavaFlags(25)] 
		public static string LIBRARY_FORUM_TOPIC_CREATED_EVENT;
[JavaFlags(25)] 
		public static string LIBRARY_FORUM_TOPIC_DELETED_EVENT;
[JavaFlags(25)] 
		public static string LIBRARY_FORUM_REPLY_CREATED_EVENT;
[JavaFlags(25)] 
		public static string LIBRARY_FORUM_REPLY_DELETED_EVENT;

            //Report Constants
[JavaFlags(25)] 
		public static string REPORT_CREATED_EVENT;
[JavaFlags(25)] 
		public static string REPORT_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string REPORT_DELETED_EVENT;

            //Publish Template constants
[JavaFlags(25)] 
		public static string PUBLISH_TEMPLATE_CREATED_EVENT;
[JavaFlags(25)] 
		public static string PUBLISH_TEMPLATE_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string PUBLISH_TEMPLATE_DELETED_EVENT;
[JavaFlags(25)] 
		public static string PASSWORD_RESET_EVENT;
[JavaFlags(25)] 
		public static string FEEDBACK_EMAIL_SENT_EVENT;
[JavaFlags(25)] 
		public static string LIBRARY_CONFIGURATION_UPDATED_EVENT;

            //Asset Acquisition Event Constants
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION_REQUESTED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION_PM_APPROVED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION_PM_REJECTED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION_PM_UNAPPROVED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION_OWNER_APPROVED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION_OWNER_REJECTED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_ACQUISITION_OWNER_UNAPPROVED_EVENT;

            //Asset Registration Constants
[JavaFlags(25)] 
		public static string ASSET_REGISTERED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_DEREGISTERED_EVENT;

            //Asset Maintenance Constants
[JavaFlags(25)] 
		public static string ASSET_SUBMITTED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_DELETED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_CREATED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_LOCKED_EVENT;
[JavaFlags(25)] 
		public static string ASSET_UNLOCKED_EVENT;

            //Artifact Maintenance Constants
[JavaFlags(25)] 
		public static string ARTIFACT_CREATED_EVENT;
[JavaFlags(25)] 
		public static string ARTIFACT_UPDATED_EVENT;
[JavaFlags(25)] 
		public static string ARTIFACT_DELETED_EVENT;

            //Template Event Constants
[JavaFlags(25)] 
		public static string UPDATE_DEFINITION_TEMPLATE_EVENT;
[JavaFlags(25)] 
		public static string CREATE_CONSTRAINT_TEMPLATE_EVENT;
[JavaFlags(25)] 
		public static string UPDATE_CONSTRAINT_TEMPLATE_EVENT;
[JavaFlags(25)] 
		public static string DELETE_CONSTRAINT_TEMPLATE_EVENT;

            //AssetSource Event Constants
[JavaFlags(25)] 
		public static string VISIBLE_ASSET_SOURCE_ADDED_EVENT;
[JavaFlags(25)] 
		public static string VISIBLE_ASSET_SOURCE_REMOVED_EVENT;
[JavaFlags(25)] 
		public static string[] PUBLISH_EVENTS;
[JavaFlags(25)] 
		public static string PROPERTY_NOT_SPECIFIED_VALUE;
[JavaFlags(12)] 
		public static java.util.ArrayList cv_eventDefinitionArray = intializeEventDefinitions();
[JavaFlags(12)] 
		public static java.util.Hashtable cv_eventDefinitionMap = intializeEventDefinitionMap();
[JavaFlags(4)] 
		public string iv_component;
[JavaFlags(4)] 
		public string iv_eventType;
[JavaFlags(4)] 
		public string iv_severity;
[JavaFlags(4)] 
		public string iv_category;
[JavaFlags(4)] 
		public string iv_displayName;
[JavaFlags(4)] 
		public string iv_eventDescription;
[JavaFlags(4)] 
		public EventPropertyDefinition[] iv_propertyDefinitions;

		/**
		* Provide a list of the standard asset and library events.
		*/
		public static java.util.ArrayList getEventDefinitions()
		{
			// The caller gets the shared static list itself, not a copy, so adding or removing
			// entries through it changes the catalogue seen by every other caller. The map used by
			// getEventDefinition is not rebuilt when the list changes, so the two can drift apart
			// if the list is edited.
			return cv_eventDefinitionArray;
		}


		/**
		* Get the event definition for the provided event type.
		* @param eventType Event type string
		* @return EventDefinition for the provided event type.
		*/
		
		public static EventDefinition getEventDefinition(String eventType)
		{
			// Lookup is by exact, case-sensitive event type string, so surrounding spaces or a
			// different spelling give no match. An unknown type returns null, which the cast
			// passes through unchanged, so callers must check for it. A null eventType throws
			// NullPointerException, because java.util.Hashtable rejects null keys.
			return (EventDefinition)cv_eventDefinitionMap.get(eventType);
		}

		/**
		* Constructor to add an event definition.
		* @param component Component that caused the event.
		* @param eventType Type of the event, defined in this class constants.
		* @param severity Severity of the event, defined in this class constants.
		* @param category Category of the event, defined in this class constants.
		* @param displayName Event display name (readable format).
		* @param description Description of this type of event.
		* @param propertyDefinitions List of descriptive properties for this event.
		*/

		public EventDefinition(String component, String eventType, String severity, String category, String displayName, String description, EventPropertyDefinition[] propertyDefinitions)
		{
 // Every field is reset to null first, then assigned from the arguments, so after construction
 // each field holds exactly the value that was passed in.
 initFields();
            
            iv_component = component;
            iv_eventType = eventType;
            iv_severity = severity;
            iv_category = category;
            iv_displayName = displayName;
            iv_eventDescription = description;
            // The array reference is stored as given, not copied. Later changes to the caller's
            // array, or to the array returned by getPropertyDefinitions, show up in this
            // definition and in its equality checks. A null array is allowed and means the event
            // carries no descriptive properties; many catalogue entries pass null.
            iv_propertyDefinitions = propertyDefinitions;
        }

        /// <summary>
        /// The new event gets only the library id, event type, severity, category and component.
        /// The display name, description and property definitions stay on this definition and are
        /// not handed to the Event.
        /// </summary>
        public virtual Event createEvent(String libraryId)
        {
            // The getters are used here rather than the fields, so a subclass that overrides them
            // changes what the created event receives.
            return new Event(libraryId, getEventType(), getSeverity(), getCategory(), getComponent());
        }

        public virtual String getComponent()
        {
            // The component that raised the event, as passed to the constructor; the catalogue
            // uses LIBRARY or ASSETSOURCE.
            return iv_component;
        }

        public virtual String getDisplayName()
        {
            return iv_displayName;
        }

        public virtual String getCategory()
        {
            // The category text is what groups entries, so it must stay spelled the same across
            // entries for grouping to work.
            return iv_category;
        }

        public virtual String getEventDescription()
        {
            return iv_eventDescription;
        }

        public virtual String getEventType()
        {
            return iv_eventType;
        }

        public virtual String getSeverity()
        {
            return iv_severity;
        }

        /// <summary>
        /// The internal array itself is returned, so a caller writing into it alters this
        /// definition. The result may be null when the definition was built without properties.
        /// </summary>
        public virtual EventPropertyDefinition[] getPropertyDefinitions()
        {
            return iv_propertyDefinitions;
        }

        public override bool Equals(Object arg0)
        {
            // The is test also returns false for null, so Equals(null) is false rather than
            // throwing.
            if (!(arg0 is EventDefinition))
                return false;
            
            EventDefinition eventDefinition = (EventDefinition)arg0;
            // All seven fields take part in equality, including display name and description, so
            // two definitions with the same event type but different wording are not equal. The
            // other side is read through its getters, so an overriding subclass controls what is
            // compared.
            return Helper.equal(iv_component, eventDefinition.getComponent()) && Helper.equal(iv_eventType, eventDefinition.getEventType()) && Helper.equal(iv_displayName, eventDefinition.getDisplayName()) && Helper.equal(iv_category, eventDefinition.getCategory()) && Helper.equal(iv_eventDescription, eventDefinition.getEventDescription()) && Helper.equal(iv_severity, eventDefinition.getSeverity()) && Helper.equal(iv_propertyDefinitions, eventDefinition.getPropertyDefinitions());
        }

        public override int GetHashCode()
        {
            // Only the event type feeds the hash. That stays consistent with Equals: equal
            // definitions always share an event type, so they always share a hash code.
            // Definitions of the same type with different text collide, but still compare unequal.
            return StringImpl.hashCode(iv_eventType);
        }

        public override String ToString()
        {
            java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("EventDefinition:\nComponent = ");
            // Display name is left out of the text, even though Equals compares it, so two unequal
            // definitions can print the same.
            stringbuffer.append(getComponent()).append("\nEvent type = ").append(getEventType()).append("\nSeverity = ").append(getSeverity()).append("\nCategory = ").append(getCategory()).append("\nDescription = ").append(getEventDescription());
            EventPropertyDefinition[] aeventpropertydefinition = getPropertyDefinitions();
            // When the array is null, the whole Properties section is omitted instead of printing
            // an empty header.
            if (aeventpropertydefinition != null)
            {
                stringbuffer.append("\nProperties:");
                // Null slots inside the array are skipped, so a sparse array prints only its real
                // entries, each on its own line. For example, an array of three entries with the
                // middle one null prints two property lines.
                for (int i = 0; i < aeventpropertydefinition.Length; i++)
                    if (aeventpropertydefinition[i] != null)
                        stringbuffer.append("\n" + aeventpropertydefinition[i].ToString());
            }
            // A trailing newline is always added, so consecutive definitions printed one after
            // another stay separated.
            stringbuffer.append("\n");
            return stringbuffer.ToString();
        }

        [JavaFlags(12)] 
		public static java.util.ArrayList intializeEventDefinitions()
        {
            // The list order below is the order getEventDefinitions exposes and the order the map
            // is built in. Entries are grouped by category and, within a category, mostly
            // alphabetically, so keep new entries in their category block.
            java.util.ArrayList arraylist = new java.util.ArrayList();
            
			// Each entry gives, in order: component, event type, severity, category, display name,
			// description, property definitions. The event type string is the key used by
			// getEventDefinition, so it must match the type string callers pass exactly.
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ACQUISITION_REQUESTED", "INFO_PRIMARY", "Asset Acquisition", "Asset acquisition requested", "A user requested to acquire an Asset", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ACQUISITION_PM_APPROVED", "INFO_PRIMARY", "Asset Acquisition", "Asset acquisition Project Manager approval", "An Asset acquisition request was approved by the Project Manager", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ACQUISITION_PM_REJECTED", "INFO_PRIMARY", "Asset Acquisition", "Asset acquisition Project Manager rejection", "An Asset acquisition request was rejected by the Project Manager", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ACQUISITION_PM_UNAPPROVED", "INFO_PRIMARY", "Asset Acquisition", "Asset acquisition Project Manager unapproval", "An Asset acquisition request was unapproved by the Project Manager", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ACQUISITION_OWNER_APPROVED", "INFO_PRIMARY", "Asset Acquisition", "Asset acquisition Owner approval", "An Asset acquisition request was approved by the Asset Owner", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ACQUISITION_OWNER_REJECTED", "INFO_PRIMARY", "Asset Acquisition", "Asset acquisition Owner rejection", "An Asset acquisition request was rejected by the Asset Owner", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ACQUISITION_OWNER_UNAPPROVED", "INFO_PRIMARY", "Asset Acquisition", "Asset acquisition Owner unapproval", "An Asset acquisition request was unapproved by the Asset Owner", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_REGISTERED", "INFO_PRIMARY", "Asset Acquisition", "Asset registered", "An Asset was registered for use on a Project", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_DEREGISTERED", "INFO_PRIMARY", "Asset Acquisition", "Asset deregistered", "An Asset registration was removed from a Project", new EventPropertyDefinition[]{
                OWNING_ORGGROUP_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ASSET_CREATED", "INFO_PRIMARY", "Asset Maintenance", "Asset created", "An asset was created in the assetsource (catalog)", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ASSET_DELETED", "INFO_PRIMARY", "Asset Maintenance", "Asset deleted", "The asset was deleted in the assetsource (catalog)", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ASSET_LOCKED", "INFO_PRIMARY", "Asset Maintenance", "Asset locked", "An asset was locked in the assetsource (catalog)", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ASSET_UNLOCKED", "INFO_PRIMARY", "Asset Maintenance", "Asset unlocked", "An asset was unlocked in the assetsource (catalog)", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ASSET_UPDATED", "INFO_PRIMARY", "Asset Maintenance", "Asset updated", "An asset was updated in the assetsource (catalog)", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ASSET_SUBMITTED", "INFO_PRIMARY", "Asset Maintenance", "Asset submitted for publish", "The asset has been submitted for publish", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ARTIFACT_CREATED", "INFO_PRIMARY", "Asset Maintenance", "Artifact Created", "A by-value artifact was added to an asset", new EventPropertyDefinition[]{
                ARTIFACT_ID_PROPERTY_DEFINITION, ARTIFACT_FILE_PROPERTY_DEFINITION, ARTIFACT_CONTENT_TYPE_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ARTIFACT_DELETED", "INFO_PRIMARY", "Asset Maintenance", "Artifact Deleted", "A by-value artifact was deleted from an asset", new EventPropertyDefinition[]{
                ARTIFACT_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "ARTIFACT_UPDATED", "INFO_PRIMARY", "Asset Maintenance", "Artifact Updated", "A by-value artifact was updated for an asset", new EventPropertyDefinition[]{
                ARTIFACT_ID_PROPERTY_DEFINITION, ARTIFACT_FILE_PROPERTY_DEFINITION, ARTIFACT_CONTENT_TYPE_PROPERTY_DEFINITION
            }));
			// The publish and republish entries list the publish template name before the asset
			// name and version; callers reading properties by position depend on that order.
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_AUTO_PUBLISH", "INFO_PRIMARY", "Asset Maintenance", "Asset auto publish", "An asset was automatically published into the library", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_AUTO_REPUBLISH", "INFO_PRIMARY", "Asset Maintenance", "Asset auto republish", "An asset was automatically republished into the library", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_MANUAL_PUBLISH", "INFO_PRIMARY", "Asset Maintenance", "Asset manual publish", "An asset was manually published into the library", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_MANUAL_REPUBLISH", "INFO_PRIMARY", "Asset Maintenance", "Asset manual republish", "An asset was manually republished into the library", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			// This is the only SEVERE entry here. It carries just the exception property, not the
			// asset name or version.
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_AUTO_PUBLISH_FAILED", "SEVERE", "Asset Maintenance", "Asset auto publish or re-publish failed", "An asset failed to eith automatically publish or re-publish into the library", new EventPropertyDefinition[]{
                EXCEPTION_PROPERTY_DEFINITION
            }));
			// The new-version properties are built inline instead of using shared static
			// definitions, so each call to this method makes fresh instances of them.
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_NEW_VERSION_PUBLISHED", "INFO_PRIMARY", "Asset Maintenance", "New version of asset published", "A new version of this asset was published into the library", new EventPropertyDefinition[]{
                new EventPropertyDefinition("NEW_ASSET_VERSION_ID", "Asset Id of the new version of this asset"), new EventPropertyDefinition("NEW_ASSET_VERSION_NAME", "Name of the new version of this asset"), new EventPropertyDefinition("NEW_ASSET_VERSION_VERSION", "Version of the new version of this asset")
            }));
			// A null property array here means the event has no descriptive properties. ToString
			// prints no Properties section for such entries.
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_MANUAL_PUBLISH_REQUESTED", "INFO_PRIMARY", "Asset Maintenance", "Asset manual publish requested", "A request was made to manually publish an asset", null));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_MANUAL_REPUBLISH_REQUESTED", "INFO_PRIMARY", "Asset Maintenance", "Asset manual republish requested", "A request was made to manually republish an asset", null));
			// NEW_ORGGROUP_NAME is defined inline separately for this entry and for
			// CHANGE_OWNING_ORGGROUP below, so the two entries hold distinct property objects with
			// the same name and text.
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_MANUAL_PUBLISH_REQUEST_REDIRECTED", "INFO_PRIMARY", "Asset Maintenance", "Asset manual publish request redirected", "An Asset manual publish request was redirected to another OrgGroup", new EventPropertyDefinition[]{
                new EventPropertyDefinition("NEW_ORGGROUP_NAME", "New OrgGroup name")
            }));
			arraylist.add(new EventDefinition("LIBRARY", "CHANGE_OWNING_ORGGROUP", "INFO_PRIMARY", "Asset Maintenance", "Asset OrgGroup Changed", "The owning OrgGroup for an asset was changed", new EventPropertyDefinition[]{
                new EventPropertyDefinition("NEW_ORGGROUP_NAME", "New OrgGroup name")
            }));
			arraylist.add(new EventDefinition("LIBRARY", "CONTACT_CREATED", "INFO_PRIMARY", "Asset Maintenance", "Asset Contact created", "A Contact was created", new EventPropertyDefinition[]{
                CONTACT_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "CONTACT_UPDATED", "INFO_PRIMARY", "Asset Maintenance", "Asset Contact updated", "An Asset Contact was updated", new EventPropertyDefinition[]{
                CONTACT_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "EDIT_PUBLISH_INFO", "INFO_PRIMARY", "Asset Maintenance", "Asset publish info edited", "The publishing information for an asset was edited", null));
			// Artifact access, asset views and search runs are the INFO_SECONDARY entries; almost
			// everything else is INFO_PRIMARY.
			arraylist.add(new EventDefinition("LIBRARY", "ARTIFACT_ACCESSED", "INFO_SECONDARY", "Asset Usage", "Artifact accessed", "An asset artifact was accessed by a user", new EventPropertyDefinition[]{
                ARTIFACT_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_VIEWED", "INFO_SECONDARY", "Asset Usage", "Asset detail viewed", "The details of an Asset were viewed by a user", null));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_SUBSCRIBE", "INFO_PRIMARY", "Asset Usage", "Subscribe to asset", "A user has subscribed to an asset in the library", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_UNSUBSCRIBE", "INFO_PRIMARY", "Asset Usage", "Unsubscribe to asset", "A user has unsubscribed to an asset in the library", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "STANDARD_ASSET_SEARCH_CREATED", "INFO_PRIMARY", "Asset Searches", "Standard asset search created", "A user created a persistent standard asset search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION, SEARCH_CRITERIA_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "STANDARD_ASSET_SEARCH_DELETED", "INFO_PRIMARY", "Asset Searches", "Standard asset search deleted", "A user deleted a persistent standard asset search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "STANDARD_ASSET_SEARCH_UPDATED", "INFO_PRIMARY", "Asset Searches", "Standard asset search updated", "A user updated a persistent standard asset search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION, SEARCH_CRITERIA_PROPERTY_DEFINITION
            }));
			// The run entry carries the search criteria, the match count and the id, name and
			// version of a matching asset, in that order. The reference model run below has the
			// same set minus the search criteria.
			arraylist.add(new EventDefinition("LIBRARY", "STANDARD_ASSET_SEARCH_RAN", "INFO_SECONDARY", "Asset Searches", "Standard asset search ran", "A standard asset search was run", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION, SEARCH_CRITERIA_PROPERTY_DEFINITION, NUMBER_OF_MATCHING_ASSETS_PROPERTY_DEFINITION, MATCHING_ASSET_ID_PROPERTY_DEFINITION, MATCHING_ASSET_NAME_PROPERTY_DEFINITION, 
                MATCHING_ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REFERENCE_MODEL_SEARCH_CREATED", "INFO_PRIMARY", "Asset Searches", "Reference model search created", "A user created a persistent reference model search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REFERENCE_MODEL_SEARCH_DELETED", "INFO_PRIMARY", "Asset Searches", "Reference model search deleted", "A user deleted a persistent reference model search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REFERENCE_MODEL_SEARCH_UPDATED", "INFO_PRIMARY", "Asset Searches", "Reference model search updated", "A user updated a persistent reference model search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REFERENCE_MODEL_SEARCH_RAN", "INFO_SECONDARY", "Asset Searches", "Reference model search ran", "A reference model search was run", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION, NUMBER_OF_MATCHING_ASSETS_PROPERTY_DEFINITION, MATCHING_ASSET_ID_PROPERTY_DEFINITION, MATCHING_ASSET_NAME_PROPERTY_DEFINITION, MATCHING_ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ATTACHED_TO_SEARCH", "INFO_PRIMARY", "Asset Searches", "Asset attached to asset search", "An Asset was attached to a persistent asset search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_REMOVED_FROM_SEARCH", "INFO_PRIMARY", "Asset Searches", "Asset removed from asset search", "An attached Asset was removed from a persistent asset search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "SEARCH_REGISTERED_FOR_ALERTS", "INFO_PRIMARY", "Asset Searches", "Search registered for alerts", "A user registered a persistent search for matching asset alerts", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "SEARCH_DEREGISTERED_FOR_ALERTS", "INFO_PRIMARY", "Asset Searches", "Search deregistered for alerts", "A user removed a registration to a persistent search for matching asset alerts", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_MATCHED_REGISTERED_SEARCH", "INFO_PRIMARY", "Asset Searches", "Asset matched a registered Serach", "An Asset was published that matched a search registered for alerts", new EventPropertyDefinition[]{
                ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION, ASSET_SEARCH_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "NOTE_ADDED_TO_SEARCH", "INFO_PRIMARY", "Asset Searches", "Note added to Search", "A user added a note to a Search", new EventPropertyDefinition[]{
                ASSET_SEARCH_NAME_PROPERTY_DEFINITION, NOTE_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSETVIEW_CREATED", "INFO_PRIMARY", "Asset Views", "AssetView created", "A user created an AssetView in the library", new EventPropertyDefinition[]{
                ASSETVIEW_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSETVIEW_DELETED", "INFO_PRIMARY", "Asset Views", "AssetView deleted", "A user deleted an AssetView in the library", new EventPropertyDefinition[]{
                ASSETVIEW_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSETVIEW_UPDATED", "INFO_PRIMARY", "Asset Views", "AssetView updated", "A user updated an AssetView in the library", new EventPropertyDefinition[]{
                ASSETVIEW_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_ADDED_TO_ASSETVIEW", "INFO_PRIMARY", "Asset Views", "Asset added to AssetView", "An Asset was added to an AssetView", new EventPropertyDefinition[]{
                ASSETVIEW_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_REMOVED_FROM_ASSETVIEW", "INFO_PRIMARY", "Asset Views", "Asset removed from AssetView", "An Asset was removed from an AssetView", new EventPropertyDefinition[]{
                ASSETVIEW_NAME_PROPERTY_DEFINITION, ASSET_NAME_PROPERTY_DEFINITION, ASSET_VERSION_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "CLASSIFICATION_CRITERIA_SET_CREATED", "INFO_PRIMARY", "Classification Criteria Sets", "Classification Criteria Set created", "A Classification Criteria Set was created", new EventPropertyDefinition[]{
                CLASSIFICATION_CRITERIA_SET_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "CLASSIFICATION_CRITERIA_SET_DELETED", "INFO_PRIMARY", "Classification Criteria Sets", "Classification Criteria Set deleted", "A Classification Criteria Set was deleted", new EventPropertyDefinition[]{
                CLASSIFICATION_CRITERIA_SET_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "CLASSIFICATION_CRITERIA_SET_UPDATED", "INFO_PRIMARY", "Classification Criteria Sets", "Classification Criteria Set updated", "A Classification Criteria Set was updated", new EventPropertyDefinition[]{
                CLASSIFICATION_CRITERIA_SET_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_FORUM_TOPIC_CREATED", "INFO_PRIMARY", "Forums", "Asset Forum Topic created", "A new topic was posted to an Asset Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_FORUM_TOPIC_DELETED", "INFO_PRIMARY", "Forums", "Asset Forum Topic deleted", "A topic was deleted from an Asset Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_FORUM_REPLY_CREATED", "INFO_PRIMARY", "Forums", "Asset Forum reply posted", "A reply was posted to a topic in an Asset Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSET_FORUM_REPLY_DELETED", "INFO_PRIMARY", "Forums", "Asset Forum reply deleted", "A reply was deleted from an Asset Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "LIBRARY_FORUM_TOPIC_CREATED", "INFO_PRIMARY", "Forums", "Library Forum Topic created", "A new topic was posted to a Library Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "LIBRARY_FORUM_TOPIC_DELETED", "INFO_PRIMARY", "Forums", "Library Forum Topic deleted", "A topic was deleted from a Library Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "LIBRARY_FORUM_REPLY_CREATED", "INFO_PRIMARY", "Forums", "Library Forum reply posted", "A reply was posted to a topic in a Library Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "LIBRARY_FORUM_REPLY_DELETED", "INFO_PRIMARY", "Forums", "Library Forum reply deleted", "A reply was deleted from a Library Forum", new EventPropertyDefinition[]{
                FORUM_POST_SUBJECT_PROPERTY_DEFINITION, FORUM_POST_BODY_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "CREATE_CONSTRAINT_TEMPLATE", "INFO_PRIMARY", "Library Maintenance", "Asset Constraint Template Created", "A user created a new the Asset Constraint Template", new EventPropertyDefinition[]{
                CONSTRAINT_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "DELETE_CONSTRAINT_TEMPLATE", "INFO_PRIMARY", "Library Maintenance", "Asset Constraint Template Deleted", "A user deleted an existing Asset Constraint Template", new EventPropertyDefinition[]{
                CONSTRAINT_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "UPDATE_CONSTRAINT_TEMPLATE", "INFO_PRIMARY", "Library Maintenance", "Asset Constraint Template Updated", "A user updated an existing Asset Constraint Template", new EventPropertyDefinition[]{
                CONSTRAINT_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "UPDATE_DEFINITION_TEMPLATE", "INFO_PRIMARY", "Library Maintenance", "Asset Definition Template Updated", "A user updated the Asset Definition Template for the library", null));
			arraylist.add(new EventDefinition("ASSETSOURCE", "VISIBLE_ASSET_SOURCE_ADDED", "INFO_PRIMARY", "Library Maintenance", "Visible AssetSource added", "A user added a visible AssetSource to an existing library's AssetSource", new EventPropertyDefinition[]{
                ASSET_SOURCE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("ASSETSOURCE", "VISIBLE_ASSET_SOURCE_REMOVED", "INFO_PRIMARY", "Library Maintenance", "Visible AssetSource removed", "A user remove a visible AssetSource from an existing library's AssetSource", new EventPropertyDefinition[]{
                ASSET_SOURCE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PUBLISH_TEMPLATE_CREATED", "INFO_PRIMARY", "Library Maintenance", "Publish Template created", "An Asset Publishing Template was created", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PUBLISH_TEMPLATE_DELETED", "INFO_PRIMARY", "Library Maintenance", "Publish Template deleted", "An Asset Publishing Template was deleted", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PUBLISH_TEMPLATE_UPDATED", "INFO_PRIMARY", "Library Maintenance", "Publish Template updated", "An Asset Publishing Template was updated", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PASSWORD_RESET", "INFO_PRIMARY", "Miscellaneous", "Password reset", "A user requested a new password", null));
			arraylist.add(new EventDefinition("LIBRARY", "FEEDBACK_EMAIL_SENT", "INFO_PRIMARY", "Miscellaneous", "Feedback email sent", "A user sent a feedback email message", new EventPropertyDefinition[]{
                EMAIL_SUBJECT_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "LIBRARY_CONFIGURATION_UPDATED", "INFO_PRIMARY", "Miscellaneous", "Library Configuration updated", "A user updated the library configuration information", null));
			arraylist.add(new EventDefinition("LIBRARY", "ORGGROUP_CREATED", "INFO_PRIMARY", "OrgGroups and Projects", "OrgGroup created", "An OrgGroup was created", null));
			arraylist.add(new EventDefinition("LIBRARY", "ORGGROUP_DELETED", "INFO_PRIMARY", "OrgGroups and Projects", "OrgGroup deleted", "An OrgGroup was deleted", null));
			arraylist.add(new EventDefinition("LIBRARY", "ORGGROUP_UPDATED", "INFO_PRIMARY", "OrgGroups and Projects", "OrgGroup updated", "An OrgGroup was updated", null));
			arraylist.add(new EventDefinition("LIBRARY", "PROJECT_CREATED", "INFO_PRIMARY", "OrgGroups and Projects", "Project created", "A Project was created", new EventPropertyDefinition[]{
                PROJECT_MANAGER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROJECT_DELETED", "INFO_PRIMARY", "OrgGroups and Projects", "Project deleted", "A Project was deleted", null));
			arraylist.add(new EventDefinition("LIBRARY", "USER_ORGGROUP_ROLE_ADDED", "INFO_PRIMARY", "OrgGroups and Projects", "User OrgGroup Role added", "A role for a User in an OrgGroup was added", new EventPropertyDefinition[]{
                ROLE_NAME_PROPERTY_DEFINITION, USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "USER_ORGGROUP_ROLE_REMOVED", "INFO_PRIMARY", "OrgGroups and Projects", "User OrgGroup Role removed", "A role for a User in an OrgGroup was removed", new EventPropertyDefinition[]{
                ROLE_NAME_PROPERTY_DEFINITION, USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSETVIEW_ADDED_TO_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "AssetView added to OrgGroup", "An AssetView was added to an OrgGroup", new EventPropertyDefinition[]{
                ASSETVIEW_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "ASSETVIEW_REMOVED_FROM_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "AssetView removed from OrgGroup", "An AssetView was removed from an OrgGroup", new EventPropertyDefinition[]{
                ASSETVIEW_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROFILE_ADDED_TO_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "Profile added to OrgGroup", "A Profile was added to an OrgGroup", new EventPropertyDefinition[]{
                PROFILE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROFILE_REMOVED_FROM_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "Profile removed from OrgGroup", "A Profile was removed from an OrgGroup", new EventPropertyDefinition[]{
                PROFILE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REFERENCE_MODEL_ADDED_TO_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "Reference Model added to OrgGroup", "A Reference Model was added to an OrgGroup", new EventPropertyDefinition[]{
                REFERENCE_MODEL_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REFERENCE_MODEL_REMOVED_FROM_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "Reference Model removed from OrgGroup", "A Reference Model was removed from an OrgGroup", new EventPropertyDefinition[]{
                REFERENCE_MODEL_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PUBLISH_TEMPLATE_ADDED_TO_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "Publish Template added to OrgGroup", "A Publish Template was added to an OrgGroup", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PUBLISH_TEMPLATE_REMOVED_FROM_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "Publish Template removed from OrgGroup", "A Publish Template was removed from an OrgGroup", new EventPropertyDefinition[]{
                PUBLISH_TEMPLATE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROJECT_PARTICIPANT_ADDED", "INFO_PRIMARY", "OrgGroups and Projects", "Project participant added", "A User was added as participant of a Project", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROJECT_PARTICIPANT_REMOVED", "INFO_PRIMARY", "OrgGroups and Projects", "Project participant removed", "A User's participant role in a Project was removed", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REPORTING_USER_ADDED", "INFO_PRIMARY", "OrgGroups and Projects", "Reporting User added", "A User was added as a reporting user of a Project", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REPORTING_USER_REMOVED", "INFO_PRIMARY", "OrgGroups and Projects", "Reporting User removed", "A User's reporting user role in a Project was removed", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			// Both parent OrgGroup names are recorded so a consumer can tell the move's source and
			// destination without any other lookup.
			arraylist.add(new EventDefinition("LIBRARY", "CHANGE_PARENT_ORGGROUP", "INFO_PRIMARY", "OrgGroups and Projects", "Parent OrgGroup changed", "An OrgGroup's parent orgGroup was changed", new EventPropertyDefinition[]{
                new EventPropertyDefinition("NEW_PARENT_ORGGROUP_NAME", "New parent OrgGroup name"), new EventPropertyDefinition("ORIGINAL_PARENT_ORGGROUP_NAME", "Original parent OrgGroup name")
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROFILE_CREATED", "INFO_PRIMARY", "Profiles", "Profile created", "A user created a Profile in the library", new EventPropertyDefinition[]{
                PROFILE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROFILE_DELETED", "INFO_PRIMARY", "Profiles", "Profile deleted", "A user deleted a Profile in the library", new EventPropertyDefinition[]{
                PROFILE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "PROFILE_UPDATED", "INFO_PRIMARY", "Profiles", "Profile updated", "A user updated a Profile in the library", new EventPropertyDefinition[]{
                PROFILE_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REPORT_CREATED", "INFO_PRIMARY", "Reports", "Report created", "A user created a Report", new EventPropertyDefinition[]{
                REPORT_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REPORT_DELETED", "INFO_PRIMARY", "Reports", "Report deleted", "A user deleted a Report", new EventPropertyDefinition[]{
                REPORT_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "REPORT_UPDATED", "INFO_PRIMARY", "Reports", "Report updated", "A user updated a Report", new EventPropertyDefinition[]{
                REPORT_NAME_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "USER_CREATED", "INFO_PRIMARY", "Users", "User created", "A user was created in the library", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "USER_UPDATED", "INFO_PRIMARY", "Users", "User updated", "A user was updated in the library", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "USER_ACTIVATED", "INFO_PRIMARY", "Users", "User activated", "A user was activated in the library", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "USER_INACTIVATED", "INFO_PRIMARY", "Users", "User inactivated", "A user was inactivated in the library", new EventPropertyDefinition[]{
                USER_ID_PROPERTY_DEFINITION
            }));
			arraylist.add(new EventDefinition("LIBRARY", "USER_LOGGED_IN", "INFO_PRIMARY", "Users", "User logged in", "A user logged in to the library", null));
			arraylist.add(new EventDefinition("LIBRARY", "USER_LOGGED_OUT", "INFO_PRIMARY", "Users", "User logged out", "A user logged out of the library", null));
			arraylist.add(new EventDefinition("LIBRARY", "USER_ROLE_ADDED", "INFO_PRIMARY", "Users", "User Role added", "A role for a User was added", new EventPropertyDefinition[]{
                ROLE_NAME_PROPERTY_DEFINITION, USER_ID_PROPERTY_DEFINITION
            }));
        arraylist.add(new EventDefinition("LIBRARY", "USER_ROLE_REMOVED", "INFO_PRIMARY", "Users", "User Role removed", "A role for a User was removed", new EventPropertyDefinition[]{
                ROLE_NAME_PROPERTY_DEFINITION, USER_ID_PROPERTY_DEFINITION
            }));
            
        // Nothing here removes duplicates or checks for them. When two entries share an event
        // type, both stay in the list, but the map keeps only the later one.
        return arraylist;
        }

        /// <summary>
        /// This must run after cv_eventDefinitionArray has been assigned, because it reads that
        /// field directly. Run earlier, the field is null and the iterator call throws.
        /// </summary>
        [JavaFlags(12)] 
		public static java.util.Hashtable intializeEventDefinitionMap()
        {
            java.util.Hashtable hashtable = new java.util.Hashtable();
            // Entries are put into the map in list order, so for a repeated event type the last
            // entry in the list wins the lookup. The list keeps every entry.
            for (java.util.Iterator iterator = cv_eventDefinitionArray.iterator(); iterator.hasNext();)
            {
                EventDefinition eventdefinition = (EventDefinition)iterator.next();
                // A null event type on any entry would make Hashtable.put throw and abort building
                // the whole map.
                hashtable.put(eventdefinition.getEventType(), eventdefinition);
            }

            return hashtable;
        }

        /// <summary>
        /// Helper called first by the constructor. It clears every instance field so that each
        /// field's state after construction comes only from the assignments that follow.
        /// </summary>
        [JavaFlags(32770), 
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
		private void initFields()
        {
            iv_component = null;
            iv_eventType = null;
            iv_severity = null;
            iv_category = null;
            iv_displayName = null;
            iv_eventDescription = null;
            iv_propertyDefinitions = null;
        }

        /// <summary>
        /// The copy from base.MemberwiseClone is shallow. The clone shares the same property
        /// definition array with the source, so changing one array entry changes both definitions.
        /// </summary>
        [JavaFlags(32772), 
        JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
		public virtual Object MemberwiseClone()
        {
            // This call can raise CloneNotSupportedException, as declared in the attribute above.
            // If it throws, no copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
