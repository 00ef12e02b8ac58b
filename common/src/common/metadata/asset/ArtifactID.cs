using System.ComponentModel;
using System;
namespace com.selrorex.common.metadata.asset
{/**
 * This class represents an identifier for an Artifact object.
 * @version $Date$ $Revision$
 */
public class ArtifactID
{
    /// <summary>
    /// HTML-formatted notice string; it is not used by the id logic.
    /// </summary>
    public static System.String COPYRIGHT = "<img src=\"images/copyright.gif\" align=absbottom> Copyright Notice<br>&nbsp" 
                                              + "<p>Copyright (c) 2001 - 2007 by SelroRex, Inc.,  All Rights Reserved." 
                                              + "<p>This software contains valuable trade secret and proprietary informati" 
                                              + "on belonging to SelroRex, Inc.  The contents of this software, whethe" 
                                              + "r in source- or object-code form, may not be disclosed or used in any mann" 
                                              + "er without an appropriate license agreement with LL.<br>&nbsp;" ;
    
    /** The value (i.e., integer portion) of the id.  Contract: if set, a non-negative
     * number, or a value of -1 to indicates that the value is either not yet determined
     * (by the construction algorithm) or is not a messageID. */
    public int intVal;
    
    /** The prefix. */
    public System.String prefix;
    /** The full id. */
	public System.String id;
	
	/** Artifact ID prefix. */
	public static System.String ARTIFACT_PREFIX = "LL";
	
	/** Artifact ID separator used in ID string representations. */
	public static System.String SEPARATOR = "-";
	
	
    /** Identification string for the Overview ArtifactID. */
    public static System.String LL_OVERVIEW = "overview";
    
    /** Identification string for the interface model ArtifactID. */
    public static System.String LL_INTERFACE_MODEL = "interface_model";
    
    /** Identification string for the interface synonyms ArtifactID. */
    public static System.String LL_INTERFACE_SYNONYMS = "synonyms";
    
    /** Identification string for the interface functions ArtifactID. */
    public static System.String LL_INTERFACE_FUNCTIONS = "functions";
    
    /** Identification string for the final/published interface model ArtifactID. */
    public static System.String LL_PUBLISHED_INTERFACE_MODEL = "published_interface";
    
    /** Identification string for the interface mappings ArtifactID. */
    public static System.String LL_INTERFACE_MAPPINGS = "mappings_synonyms";
    
    /** Identification string for the captured data artifact ArtifactID. */
    public static System.String LL_CAPTURETOOL_DATA = "data";
    
    /** Identification string for the captured data artifact ArtifactID. */
    public static System.String LL_CAPTURETOOL_MAPPING_ENGINE_DATA = "engine_data";
    
    /** Identification string for the captured DRM selection artifact ArtifactID. */
    public static System.String LL_CAPTURETOOL_DRM_SELECTION = "DRM_selection";
    
    /** Identification string for the capture tool properties artifact ArtifactID. */
    public static System.String LL_CAPTURE_PROPERTIES_DATA = "properties_data";
    
    /** The instance of the Overview ArtifactID. */
    public static System.String LL_OVERVIEW_ID = System.String.Concat( ARTIFACT_PREFIX , SEPARATOR , LL_OVERVIEW);
    
    /** The instance of the interface model ArtifactID. */
    public static System.String LL_INTERFACE_MODEL_ID = System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , LL_INTERFACE_MODEL);
    
    /** The instance of the published interface model ArtifactID. */
    public static System.String LL_PUBLISHED_INTERFACE_MODEL_ID = System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , LL_PUBLISHED_INTERFACE_MODEL);
    
    /** The instance of the interface functions ArtifactID. */
    public static System.String LL_INTERFACE_FUNCTIONS_ID = System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , LL_INTERFACE_FUNCTIONS);
    
    /** The instance of the interface synonyms ArtifactID. */
    public static System.String LL_INTERFACE_SYNONYMS_ID = System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , LL_INTERFACE_SYNONYMS);
    
    /** The instance of the interface mappings ArtifactID. */
    public static System.String LL_INTERFACE_MAPPINGS_ID = System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , LL_INTERFACE_MAPPINGS);
    
    /** The instance of the captured data artifact ArtifactID. */
    public static System.String LL_CAPTURETOOL_DATA_ID = System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , LL_CAPTURETOOL_DATA);
    
    /** The instance of the DRM definitions artifact ArtifactID. */
    public static System.String LL_DRM_DEFINITIONS_ID = "LL-DRM_definitions";
    
    /** The instance of the DRM pages artifact ArtifactID. */
    public static System.String LL_DRM_PAGES_ID = "LL-DRM_pages";
    
    /** The instance of the DRM thumbnail artifact ArtifactID. */
    public static System.String LL_DRM_THUMBNAIL_ID = "LL-DRM_thumbnail";
    
    /** The instance of the capture properties data artifact ArtifactID. */
    public static System.String LL_CAPTURE_PROPERTIES_DATA_ID = System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , LL_CAPTURE_PROPERTIES_DATA);
    
	/** Helper method which tells whether this object is a SelroRex prescribed ID.*/
	public virtual System.Boolean isSelroRexID()
	{
		// Both conditions are needed: a parsed integer of -1 means not yet determined or not a
		// numbered id, even when a prefix is set.
		return ((prefix != null) && (intVal >= 0));
	}
    
	
    /** Generate an appropriate prefix given a key as constructed per the recipe specified.*/
    public static System.String generatePrefix(System.String key)
    {
        // For example the key "overview" gives "LL-overview", the same form as LL_OVERVIEW_ID.
        return System.String.Concat(ARTIFACT_PREFIX , SEPARATOR , key);
    }
    
    
    /** Construct an id for an Entity.
    @param prefix  The prefix of the id
    @param value  The value (i.e., integer portion) of the id
    */
    public ArtifactID(System.String prefix, System.Int32 value)
    {
      initFields();
      intVal = value;
      this.prefix = prefix;
      // The integer is appended after the separator, so prefix "LL-data" and value 3 give
      // "LL-data-3".
      id = System.String.Concat(System.String.Concat(prefix , SEPARATOR ), value);
    }

    /** Construct an id from its string form: "LL-data-3" gives prefix "LL-data" and value 3;
    an id without a number after the last separator has no prefix and the value -1.
    @param id  The full id
    */
    public ArtifactID(System.String id)
    {
      initFields();
      this.id = id;
      int sep = (id == null) ? -1 : id.LastIndexOf(SEPARATOR);
      int value;
      if (sep > 0 && id.StartsWith(ARTIFACT_PREFIX + SEPARATOR) && System.Int32.TryParse(id.Substring(sep + 1), out value) && value >= 0)
      {
        prefix = id.Substring(0, sep);
        intVal = value;
      }
    }

    /** Returns the integer portion of this artifact id, or -1 is the value hasn't been determined.
    */
	public virtual System.Int32 getInteger()
  {
    // -1 means the value is not yet determined or the id is not numbered.
    return intVal;
  }

    /** Returns the prefix of this artifact id. 
    */
	public virtual System.String getPrefix()
  {
    return prefix;
  }
  
    /** Returns a string representation of this object.
    */
	public override System.String ToString()
  {
    return id;
  }
  
    /** Returns the ID */
    public virtual System.String getValue()
  {
    return id;
  }

    /** Returns true if 'this' Id string is the same as the given Id. Otherwise, returns false. */
  public virtual System.Boolean equals(ArtifactID id)
  {
    // Only the full id strings are compared; prefix and intVal play no part, and a null argument
    // gives false.
    return ((id != null) && Helper.equal(this.id, id.id));  
  }
    
    [EditorBrowsable(EditorBrowsableState.Never)]                                      
    private void initFields()
    { intVal = -1; 
      prefix = null; 
      id = null; 
    }
    
    public virtual System.Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
}

}
