using System;

namespace com.selrorex.common.metadata.asset
{
	
	/// <summary> This class is custom appropriate High-level API for the RelatedAsset element that exists in Asset Metadata files.
	/// It provides high-level access to aspects of the element's attributes.
	/// </summary>
	
	public class RelatedAsset
	{
		public static System.String COPYRIGHT = CopyrightInfo.COPYRIGHT_STRING_FULL;
		
		public static System.String PREDECESSOR = "PreviousVersion";
		public static System.String PREREQUISITE = "Prerequisite";
		public static System.String SUCCESSOR = "NextVersion";
		public static System.String DEPENDENT = "Dependent";
		
		public static System.String PREDECESSOR_NAME = "predecessor";
		public static System.String PREDECESSOR_RELATIONSHIP_TYPE = "PreviousVersion";
		
		public static System.String GENERIC_RELATIONSHIP_NAME = "relationship";
		
		public static System.String ASSOCIATION_RELATIONSHIP_NAME = "relationship [Association]";
		public static System.String ASSOCIATION_RELATIONSHIP_RELATIONSHIP_TYPE = "Association";
		
		//-------------------------------------------------------------------------
		
		// PUBLIC CONSTANTS
		
		/* This is in Meta-Artifact format.  Do not be tempted to internationalize this string by 
		* replacing this with a message key lookup.  This is a constant.  Conversion to AssetMetadata's
		* locale for the display string has to be done in the GUI. 
		*/
		public static System.String VALUE_DELIMITER = " / ";
		
		//-------------------------------------------------------------------------
		
		public static System.String RELATED_ASSET_NAME = "RELATED_ASSET_NAME"; 
		public static System.String RELATED_ASSET_ID = "RELATED_ASSET_ID"; 
		public static System.String RELATED_ASSET_REFERENCE = "RELATED_ASSET_REFERENCE"; 
		public static System.String RELATED_ASSET_RELATIONSHIP_TYPE = "RELATED_ASSET_RELATIONSHIP_TYPE"; 

        // -------------------------------------------------------------------------

		/* The RelatedAsset Element that goes along with this RelatedAsset. */
        public Element iv_element;
		
		//--------------------------------------------------------------------------
		
		/// <summary> Creates a RelatedAsset object from a Element object.
		/// 
		/// </summary>
		/// <param name="element">the Element that the RelatedAsset object uses to create a high-level view.
		/// 
		/// </param>
		public RelatedAsset(Element element)
		{
			InitBlock();
			this.iv_element = element;
		}
		
		//--------------------------------------------------------------------------
		
		// The following are accessors to attributes of the Element object referred to
		// by this RelatedAsset.  These methods make UI development easier because
		// there are no assumptions made of the Element model.
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets the RelatedAsset's name.
		/// <br>
		/// </summary>
		/// <returns> the name of the RelatedAsset.
		/// </returns>
		public virtual System.String getName()
		{
			return iv_element.getAttributeValue("name");
		}
		
		/// <summary> Gets the RelatedAsset's "name" Item.
		/// <br>
		/// </summary>
		/// <returns> the Item representing the RelatedAsset's name.
		/// </returns>
		public virtual Item getNameItem()
		{
			// Wraps the live attribute, so edits through the Item change this element.
			Item retval = new AttributeItem((Attribute) iv_element.getAttribute("name"));
			return retval;
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Sets the RelatedAsset's name.
		/// <br>
		/// </summary>
		/// <param name="name">the new name of the RelatedAsset.
		/// 
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the new name is not valid </throws>
		public virtual void  setName(System.String name)
		{
			Attribute a = (Attribute) iv_element.getAttribute("name");
			a.setValue(name);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets name of the related asset that is referred to by this RelatedAsset.
		/// <br>
		/// </summary>
		/// <returns> name the name of the related asset
		/// </returns>
		public virtual System.String getAssetName()
		{
            System.String assetName = "";
			System.String reference = getReference();
			// Null or empty reference yields "" rather than null.
			if (reference != null && reference.Length > 0)
			{
				int i = reference.IndexOf((System.String) "/");
				// With no "/" in the reference, IndexOf gives -1 and the name stays empty; e.g.
				// "Lib/1.2" gives "Lib".
				if (i >= 0)
					assetName = reference.Substring(0, (i) - (0));
			}
			return assetName;
		}
		
		/* impl note: This sets the value of the Element's reference attribute. The reference attribute's value is
		* composed of the related asset name and a version identifier that are separated 
		* by "/".  Therefore, a change in the related asset name will cause the attribute's
		* value to change as well.
		*/
		/// <summary> Sets the name of the related asset that is referred to by this RelatedAsset.
		/// <br>
		/// </summary>
		/// <param name="name">
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the new name is not valid </throws>
		public virtual void  setAssetName(System.String name)
		{
			// Checked before the reference is rebuilt, so a bad name leaves the reference
			// unchanged.
			if (!AssetMetadata.isValidRelatedAssetName(name))
			{
				throw new MetadataValueNotAllowedException("Name contains invalid characters");
			}
			System.String currentVersion = getAssetVersion();
			if (currentVersion == null)
				currentVersion = "";
			// Rebuilds "name/version"; e.g. name "Lib" with version "1.2" gives "Lib/1.2", and
			// with no version gives "Lib/".
			setReference(name + "/" + currentVersion);
		}
		
		//--------------------------------------------------------------------------
		
		/* impl note: This sets the value of the Element's reference attribute. The reference attribute's value is
		* composed of the related asset name and a version identifier that are separated 
		* by "/".  Therefore, a change in the version identifier will cause the attribute's
		* value to change as well.
		*/
		/// <summary> Sets the version of the related asset that is referred to by this RelatedAsset.
		/// <br>
		/// </summary>
		/// <param name="version">
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the new version is not valid </throws>
		public virtual void  setAssetVersion(System.String version)
		{
			if (!AssetMetadata.isValidRelatedAssetVersion(version))
			{
				throw new MetadataValueNotAllowedException("Version contains invalid characters");
			}
			System.String currentAssetName = getAssetName();
			if (currentAssetName == null)
				currentAssetName = "";
			// Keeps the current name; e.g. reference "Lib/1.2" and version "2.0" gives "Lib/2.0".
			setReference(currentAssetName + "/" + version);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets the version component of the reference attribute value 
		/// of the RelatedAsset, not the asset version of the current asset.
		/// <br>
		/// </summary>
		/// <returns> version the version
		/// </returns>
		public virtual System.String getAssetVersion()
		{
            System.String assetVersion = "";
			System.String reference = getReference();
			if (reference != null && reference.Length > 0)
			{
				int i = reference.IndexOf((System.String) "/");
                // With no "/", i is -1 and the whole reference is returned as the version; e.g.
                // "Lib/1.2" gives "1.2".
                assetVersion = reference.Substring(i + "/".Length);
			}
			return assetVersion;
		}
		
		//--------------------------------------------------------------------------

		// The following are accessors to attributes of the Element object belonging to this RelatedAsset.
		// These methods make UI development easier because the object model for the UI does not require
		// internal knowledge of the structure of the Element.
		
		/// <summary> Gets the id attribute within the RelatedAssets value.
		/// <br>
		/// </summary>
		/// <returns> the id of the RelatedAsset.
		/// </returns>
		public virtual System.String getId()
		{
			return iv_element.getAttributeValue("id");
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets the string representation of the reference URI on this predecessor
		/// that is represented by this <code>RelatedAsset</code>.
		/// <br>
		/// </summary>
		/// <returns> the reference for the current RelatedAsset
		/// </returns>
		public virtual System.String getReference()
		{
			return iv_element.getAttributeValue("reference");
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets the RelatedAsset's helptext
		/// <br>
		/// </summary>
		/// <returns> the helptext of the RelatedAsset
		/// </returns>
		public virtual System.String getHelpText()
		{
			return iv_element.getHelpText();
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets the relationship type of the RelatedAsset.
		/// <br>
		/// </summary>
		/// <returns> the relationship type
		/// </returns>
		public virtual System.String getRelationshipType()
		{
			return iv_element.getAttributeValue("relationship-type");
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Gets the "relationship-type" Item of this RelatedAsset.
		/// <br>
		/// </summary>
		/// <returns> Item object representing the element's "relationship type"
		/// </returns>
		public virtual Item getRelationshipTypeItem()
		{
			Item retval = new AttributeItem((Attribute) iv_element.getAttribute("relationship-type"));
			return retval;
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Sets the relationship type of the RelatedAsset.
		/// <br>
		/// </summary>
		/// <param name="relationshipType">
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the relationshipType is not valid </throws>
		public virtual void  setRelationshipType(System.String relationshipType)
		{
			Attribute a = (Attribute) iv_element.getAttribute("relationship-type");
			a.setValue(relationshipType);
		}
		
		//-------------------------------------------------------------------------

		/// <summary> Gets the valid relationships for this RelatedAsset.
		/// <br>
		/// </summary>
		/// <returns> the vector of valid relationship types
		/// </returns>
		public virtual java.util.Vector getValidRelationshipTypes()
		{
			Attribute a = (Attribute) iv_element.getAttribute("relationship-type");
			return a.getValidValues();
		}

        //--------------------------------------------------------------------------
		
        /* impl note: This attribute does not have a value check at this time. */
		/// <summary> Sets the reference field of the RelatedAsset.
		/// <br>
		/// </summary>
		/// <param name="reference">
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the reference is not valid </throws>
		public virtual void  setReference(System.String reference)
		{
			Attribute a = (Attribute) iv_element.getAttribute("reference");
			a.setValue(reference);
		}
		
		//--------------------------------------------------------------------------
		
		/// <summary> Sets the id field of the RelatedAsset.
		/// <br>
		/// </summary>
		/// <param name="id">
		/// </param>
		/// <throws>  MetadataValueNotAllowedException if the id is not valid </throws>
		public virtual void  setId(System.String id)
		{
			Attribute a = (Attribute) iv_element.getAttribute("id");
			a.setValue(id);
		}
		
		//-------------------------------------------------------------------------

		public virtual System.String getTargetAssetStereotypeName()
		{
			System.String retval = AssetTemplate.getTargetAssetStereotypeName(iv_element.getElementInfo());
			if (retval == null)
				retval = "";
			return retval;
		}

        //--------------------------------------------------------------------------
		
        /// <summary> Used to retrieve role name from a combined name.
		/// 
		/// </summary>
		public virtual System.String getReverseRoleName()
		{
			System.String retval = AssetTemplate.getReverseRoleName(iv_element.getElementInfo());
			if (retval == null)
				retval = "";
			return retval;
		}
        //--------------------------------------------------------------------------
		
        public virtual java.util.Vector getContextNames()
        {
            java.util.Vector retval = AssetTemplate.getContextNames(iv_element.getElementInfo());
            // An empty list instead of null keeps display code from failing on a missing value.
            if (retval == null)
            {
                // need to return empty vector instead of null to avoid null pointer
                // exceptions in display routines
                retval = new java.util.Vector();
            }
            return retval;
        }
		
		//-------------------------------------------------------------------------
		
		/// <summary> Gets the element containing the RelatedAsset.</summary>
		public virtual Element getElement()
		{
			return iv_element;
		}
		
		//--------------------------------------------------------------------------

		/// <summary> Detects whether or not this RelatedAsset object points to a predecessor.</summary>
		public virtual bool isPredecessor()
		{
			// Same literal as PREDECESSOR; Helper.equal lets a missing relationship type compare
			// false.
			return Helper.equal(getRelationshipType(), "PreviousVersion");
		}

		//---------------------------------------------------------------
		/// <summary> Determine if Element is valid or not.  Note that Element's valid field is
		/// updated when set...() method is invoked.
		/// <br>
		/// </summary>
		/// <returns> true, if value is valid; otherwise, false.
		/// </returns>
		public virtual bool isValid()
		{
			bool returnVal = iv_element.isValid();

			// If the RA has a reference, then id is not used.  We should check that the reference is valid in this case.
			// Otherwise, there is insufficient information to make the RA element valid.  Therefore, only the id is checked.
			if (returnVal)
			{
				System.String assetName = getAssetName();
				System.String assetVersion = getAssetVersion();
				System.String assetId = getId();
				
				// A full name/version reference is enough; with either part empty, the element is
				// valid only if an id is present.
				if (Helper.isEmpty(assetName) || Helper.isEmpty(assetVersion))
				{
					if (Helper.isEmpty(assetId))
						returnVal = false;
				}
			}
			return returnVal;
		}
		
		//-------------------------------------------------------------------------
		
		/// <summary> Sets the fields of this RelatedAsset.</summary>
		[System.Obsolete]
		public virtual void  setInfo(System.String assetName, System.String assetVersion, System.String assetId, System.String reference, System.String relationshipType)
		{
			// Puts the name and version into the name attribute, separate from the reference
			// passed in.
			setName(assetName + "/" + assetVersion);
			setId(assetId);
			setReference(reference);
			setRelationshipType(relationshipType);
		}
		
		//----------------------------------------------------------
		
		public virtual System.String getSchemaTypeName()
		{
			return iv_element.getSchemaTypeName();
		}
		
		//-------------------------------------------------------------------------
		
		/// <summary> Tests the equality of the components of this RelatedAsset
		/// object with the input object.
		/// <br>
		/// </summary>
		/// <param name="other">the RelatedAsset object to compare against to.
		/// </param>
		/// <returns> true if the input object equals this object; false otherwise.
		/// </returns>
		public  override bool Equals(System.Object other)
		{
			if (!(other is RelatedAsset))
				return false;
			
			RelatedAsset otherRa = (RelatedAsset) other;
			// Compares the reference three ways, since asset name and version are parsed from it;
			// a reference with no "/" gives an empty asset name.
			return (Helper.equal(getName(), otherRa.getName()) &&
				Helper.equal(getAssetName(), otherRa.getAssetName()) &&
				Helper.equal(getAssetVersion(), otherRa.getAssetVersion()) &&
				Helper.equal(getId(), otherRa.getId()) &&
				Helper.equal(getReference(), otherRa.getReference()) &&
				Helper.equal(getRelationshipType(), otherRa.getRelationshipType()));
		}
		
		//----------------------------------------------------------

		/// <summary> This method returns the display name, but if the display name is not set,
		/// it will retrieve the actual name of the RelatedAsset from the internal Element.
		/// 
		/// </summary>
		/// <returns> the value of displayName attribute, or the actual name in Element if the displayName
		/// attribute does not exist
		/// </returns>
		public virtual System.String getDisplayName()
		{
			System.String displayName = iv_element.getDisplayName();
			// Falls back to the name attribute for both null and empty display names.
			if (displayName == null || displayName.Length == 0)
				return getName();
			return displayName;
		}

		//-------------------------------------------------------------------------
		
		/// <summary> Gets the status attribute of this RelatedAsset.
		/// 
		/// </summary>
		/// <returns> the value of status attribute, or Status.UNDEFINED if the status
		/// attribute does not exist.  </returns>
		public virtual Status getStatus()
		{
			return iv_element.getStatus();
		}
		
		//-------------------------------------------------------------------------
		
		void  InitBlock()
		{
			iv_element = null;
		}
	}
}
