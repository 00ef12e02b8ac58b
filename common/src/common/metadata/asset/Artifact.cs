using System;
using System.ComponentModel;
using java.io;
using com.selrorex.common.logging;

namespace com.selrorex.common.metadata.asset
{/** Artifact represents an artifactual unit of data
 * @version $Date$ $Revision$
 */
public class Artifact : java.io.Serializable
{
    public static System.String COPYRIGHT = "<img src=\"images/copyright.gif\" align=absbottom> Copyright Notice<br>&nbsp" +
                                              "<p>Copyright (c) 2001 - 2007 by SelroRex, Inc.,  All Rights Reserved." +
                                              "<p>This software contains valuable trade secret and proprietary informati" +
                                              "on belonging to SelroRex, Inc.  The contents of this software, whethe" +
                                              "r in source- or object-code form, may not be disclosed or used in any mann" +
                                              "er without an appropriate license agreement with LL.<br>&nbsp;";

/** Define the unit of data for a file type of binary. */
public static System.String FILE_TYPE_BINARY = "binary";

/** Define the unit of data for a file type of character. */
public static System.String FILE_TYPE_CHAR = "char";

/** Define the level of "locality" for a referenced artifact as a primary directory. */
public static System.String ARTIFACT_DIRECTORY = "directory";

/** Define the name of the name attribute for an artifact */
public static System.String ARTIFACT_NAME_ATTRIBUTE = "name";

/** Define the name of the type attribute for an artifact */
public static System.String ARTIFACT_TYPE_ATTRIBUTE = "type";

/** Define the name of the category attribute for an artifact */
public static System.String ARTIFACT_CATEGORY_ATTRIBUTE = "category";

/** Define the name of the reference attribute for an artifact */
public static System.String ARTIFACT_REFERENCE_ATTRIBUTE = "reference";

/** Define the name of the version-info attribute for an artifact */
public static System.String ARTIFACT_VERSION_INFO_ATTRIBUTE = "version-info";

/** Define the name of the ID attribute for an artifact */
public static System.String ARTIFACT_ID_ATTRIBUTE = "id";

/** Define the artifact name for an interface model */
public static System.String INTERFACE_MDL_ARTIFACT = "Interface Model";

/** Define the artifact name for a public interface model */
public static System.String PUB_MDL_ARTIFACT = "Published Interface Model";

/** Define the artifact name for a functions definition */
public static System.String FUNCTIONS_ARTIFACT = "Functions";

/** Define the artifact name for a mappings definition */
public static System.String MAPPING_ARTIFACT = "Mappings";

/** Define the artifact name for a synonyms definition */
public static System.String SYNONYMS_ARTIFACT = "Synonyms";

/**
 * Define the action for an artifact with a version that has not been determined.  The unpack AssetAction for this artifact should default to ARTIFACT_ACTION_UNPACK.
 */
public static System.String ARTIFACT_ACTION_UNDEFINED = "undefined";

/**
 * Define the action for an artifact with a specific version that isn't in the local store.  The unpack AssetAction for this artifact should default to ARTIFACT_ACTION_UNPACK.
 */
public static System.String ARTIFACT_ACTION_UNPACK = "unpack";

/** The XML element for this definition */
[NonSerialized()]
public Element iv_element;

/** Attribute object for the artifact name */
[NonSerialized()]
public Attribute iv_name_attr;

/** Attribute object for the artifact type */
[NonSerialized()]
public Attribute iv_type_attr;

/** Attribute object for the artifact reference */
[NonSerialized()]
public Attribute iv_reference_attr;

/** The containing AssetMetadata object for this object */
public AssetMetadata iv_parent;

/** The source filename for the "by-value" artifacts */
public System.String iv_source_filename;

/** The optional reference key for the "by-value" artifacts */
public System.String iv_data_key;

/** The type of data in an artifact where the valid values are as defined below in constants */
public System.String iv_file_type;

/** Attribute object for the artifact id */
[NonSerialized()]
public Attribute iv_id_attr;

/** The String representation of the artifact name attribute. */
private System.String iv_name;

/** The String representation of the element name. */
private System.String iv_el_name;

/** The String representation of the artifact id attribute. */
private System.String iv_id;

    private static Logger logger = Logger.getLogger("com.selrorex.common.metadata.asset.Artifact");


	/**
	 * Helper method that writes per the output spec.
     * <ul>
     * <li> Copies the iv_element name attribute into private variable iv_name
     * <li> Copies the iv_element id attribute into private variable iv_id
     * <li> Copies the iv_element element name into private variable iv_el_name
     * </ul>
	 * @param  out  the java.io.ObjectOutputStream
     * @exception java.io.IOException
	 */
	private void writeObject(ObjectOutputStream @out)
	{
        // Captured before default serialization because the Element and Attribute fields are
        // NonSerialized; without these copies the element name, artifact name and id would not
        // survive the stream.
        iv_el_name = iv_element.getName();		
        iv_name = iv_name_attr.getValue();
        // iv_id is the key that readObject uses to find this artifact's element again, so a null
        // id attribute here throws rather than writing an unrecoverable object.
        iv_id_attr = (Attribute) iv_element.getAttribute("id");
        iv_id = iv_id_attr.getValue();
        @out.defaultWriteObject();
	}

	/**
	 * Helper method that reads per the input spec.
     * <ul>
     * <li> Restore state
     * <li> Rebind artifact in template engine
     * </ul>
	 * @param  in  the java.io.ObjectInputStream
     * @exception java.io.IOException
     * @exception java.lang.ClassNotFoundException
	 */
	private void readObject(ObjectInputStream @in) 
	{
	   // The default read restores iv_parent and iv_id first; the element lookup below depends on
	   // both, so this call must come first.
	   @in.defaultReadObject();  
	   // Looks up the artifact element by its "id" value under the parent's solution. Two
	   // artifacts sharing an id would resolve to whichever element the lookup returns.
	   Element this_artifact = iv_parent.getSolution().getChildByAttribute(AssetMetadata.ASSET_ARTIFACT,"id",iv_id);
       // init re-binds the transient attribute fields and also resets the source filename and file
       // type to "" and the data key to null, so those serialized values do not outlast
       // deserialization.
       init(this_artifact,iv_parent); 
	}
    
/** Construct a Artifact
 */
public Artifact()
{
 initFields();
}

/** Construct an Artifact for the given spec and its parent AssetMetadata.
 * @param artifact - XML element for the artifact per the artifact metadata spec
 * @param parent - Parent AssetMetadata object
 */
public Artifact(Element artifact,AssetMetadata parent) 
  {
   initFields();
   init(artifact,parent);
  }

/** Initialize a Artifact for the given spec and its parent AssetMetadata 
 * @param artifact - XML element for the artifact per the artifact metadata spec
 * @param parent - Parent AssetMetadata object
 */
    public virtual void init(Element artifact,AssetMetadata parent)
    { 
      // init always overwrites iv_source_filename, iv_file_type and iv_data_key, so calling it
      // again (as clear and readObject do) discards any values set through their setters.
      iv_element = artifact;
      iv_name_attr = (Attribute) iv_element.getAttribute("name");
      iv_type_attr = (Attribute) iv_element.getAttribute("type");
      iv_reference_attr = (Attribute) iv_element.getAttribute("reference");
      iv_id_attr = (Attribute) iv_element.getAttribute("id");
      iv_source_filename = "";
      iv_file_type = "";
      iv_data_key = null;
      iv_parent = parent;
    }

    
/** Gets the name of this artifact.
 * @return -  String name property of the target artifact
 */
public virtual System.String getName()
{
   // Re-reads the attribute on each call so a name attribute added or replaced on the element
   // after init is still seen.
   iv_name_attr = (Attribute) iv_element.getAttribute("name");
   return iv_name_attr.getValue();
}

    
/** Gets the name of this artifact wrapped as an Item.
 * @return -  Item
 */
public virtual Item getNameItem()
{
    // Uses the cached iv_name_attr, so this can wrap a stale or null attribute if getName has not
    // refreshed it since init.
    return new AttributeItem(iv_name_attr);
}

/** Gets the category of this artifact.  The category
 * is used to help group artifacts as they're displayed.
 * <BR> When a "category" attribute is not defined for this element,
 * the value of the element type schema name is returned.
 * @return -  String the category of this artifact
 */
public virtual System.String getCategory()
{
   System.String category = iv_element.getAttributeValue("category");
   // A missing category falls back to the element's schema type name, so callers never see null
   // here unless that is null too.
   if (category == null)
       category = iv_element.getSchemaTypeName();
   return category;
}

/** Gets the category of this artifact, wrapped as an Item.
 * @return -  Item
 */
public virtual Item getCategoryItem()
{
  return new AttributeItem( (Attribute) iv_element.getAttribute("category") );
}

/** Set the category of this artifact.  The category
 * is used to help group artifacts as they're displayed.
 * @param  category - the new category to be set for this artifact
 * @exception  com.selrorex.common.metadata.MetadataValueNotAllowedException - Thrown when the Element is not one of the target elements in the schema
 * @see  com.selrorex.common.metadata.MetadataValueNotAllowedException
 */
    public virtual void setCategory(System.String category)
{
   try 
      { iv_element.setAttributeValue("category",category); }
   catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
      { throw new com.selrorex.common.LLException("MetadataSchemaConflictException caught while attempting to set artifact containment",e); }
}


/** Set the name of this artifact.
 * @param  name - text to be assigned as the name of this artifact
 * @exception  com.selrorex.common.metadata.MetadataValueNotAllowedException - Thrown when the Element is not one of the target elements in the schema
 * @see  com.selrorex.common.metadata.MetadataValueNotAllowedException
 */
public virtual void setName(System.String name)
{
   try 
      { iv_element.setAttributeValue("name",name); }
   catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
      { throw new com.selrorex.common.LLException("MetadataSchemaConflictException caught while attempting to set artifact containment",e); }
}

/** Get the containment of this artifact ("by-value", "by-reference", "submission", "environment", or null) */
public virtual Containment getContainment()
{  
     System.String thisType = iv_element.getAttributeValue("type");
     // A Containment is built even when the "type" attribute is missing, in which case it wraps a
     // null value.
     Containment thisContainment = new Containment(thisType);
     return thisContainment;
}


/** Gets the reference attribute for use in within this artifact.
 * @return -  the reference attribute for this artifact
 */
    public virtual Attribute getReferenceAttribute()
{
      iv_reference_attr = (Attribute) iv_element.getAttribute("reference");
      return iv_reference_attr;
}

/** Gets the containment type attribute for use in within this artifact.
 * @return - the containment type attribute for this artifact
 */
    public virtual Attribute getTypeAttribute()
{
      iv_type_attr = (Attribute) iv_element.getAttribute("type");
      return iv_type_attr;
}


/** Get the "id" attribute of this artifact.  In this base implementation,
 * it returns the Attribute object whose Attribute.getName() is "id".
 * Child classes may override this method as appropriate.
 * <BR> It's possible that an artifact id shouldn't yet be defined e.g. 
 * in a template, so setId's args must account for that.  Right now we're
 * including "" as the string that signifies a no-op though there were other options: 
 *  1. testing for "" and then doing a no-op in this method
 *  2. similar test but in setId
 *  3. throwing an exception to indicate that the id is not yet specified.
 *  
 * @return - the value of the id attribute of this artifact
 */
    public virtual Attribute getIdAttribute()
{
  Attribute id_attr = (Attribute) iv_element.getAttribute("id");
  // When no id attribute exists, one is created with the value "" so callers always get an
  // Attribute; "" marks an id not yet assigned, as in a template.
  if (id_attr == null)
  try 
    { id_attr = iv_element.setAttributeValue("id","");  /* what we want is an id attribute, here with a value of "" */ }
   catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
    { throw new com.selrorex.common.LLException("MetadataSchemaConflictException caught while attempting to add an artifact id attribute",e); }
   catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e)
    { throw new com.selrorex.common.LLException("MetadataValueNotAllowedException caught while attempting to add an artifact id attribute",e); }
  return id_attr;
}


/** Gets an ID object for the Attribute found using getIdAttribute().
 * <BR> Child classes may override this method as appropriate.
 * <BR> It's possible that an artifact id shouldn't yet be defined e.g.
 * when in a template.  Therefore, an ArtifactID object that isn't complete
 * may be returned when according to getIdAttribute(), the id is not yet
 * specified.
 *
 * @return - the id object for this artifact
 */
public virtual ArtifactID getId()
{
 // Goes through getIdAttribute, so calling getId on an element without an id adds an empty id
 // attribute as a side effect.
 iv_id_attr = getIdAttribute();
 return new ArtifactID(iv_id_attr.getValue());
}

/** Sets the "id" attribute of this artifact.  Child classes may override this 
 * method as appropriate.
 * @param  id - object assigned value for the id for this artifact
 * @exception com.selrorex.common.metadata.MetadataValueNotAllowedException
 * @see com.selrorex.common.metadata.MetadataValueNotAllowedException
 */

    public virtual void setId(ArtifactID id)
{
   try 
      { iv_element.setAttributeValue("id",id.getValue()); }
   catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
      { throw new com.selrorex.common.LLException("MetadataSchemaConflictException caught while attempting to set artifact containment",e); }
}


/** Set the containment of this artifact ("by-value", "by-reference", "top", "cluster", "exclusive", "independent", "private" (search target), or "public" (no search restrictions)).  Child classes may override this method as appropriate.
 * @param  containment - the new containment
 * @exception com.selrorex.common.metadata.MetadataValueNotAllowedException - Thrown when the Element is not one of the target elements in the schema
 * @see com.selrorex.common.metadata.MetadataValueNotAllowedException
 */
    public virtual void setContainment(Containment containment)
{
   try 
      { iv_element.setAttributeValue("type",containment.getValue()); }
   catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
      { throw new com.selrorex.common.LLException("MetadataSchemaConflictException caught while attempting to set artifact containment",e); }
}
    
    
/** Gets the valid values for this artifact containment as a java.util.Vector of String.
 * @return - Vector<String>
 */
public virtual java.util.Vector getValidContainmentValues()
{
    return getTypeAttribute().getValidValues();
}



/** Gets the reference of this artifact wrapped as an Item.
 * @return -  Item
 */
public virtual Item getReferenceItem()
{
    return new AttributeItem(getReferenceAttribute());
}


/** Gets the parent of this artifact.*/
    public virtual AssetMetadata getParent(){return iv_parent;}

/** Get the reference of this artifact where if the artifact 
 * "containment" property value returned by getContainment() is:
 * <UL>  <LI> "by-value" the location of the source file is returned
 *       <LI> "by-reference" the file system location (typically) of the artifact,
 *       <LI> "top" the pathname of the top-most asset being rendered
 *       <LI> "cluster" the pathname of the cluster including the top-most asset
 *            being rendered
 *       <LI> other the user or VA may assign a meaningful and
 *            appropriate value.
 * </UL>
 * This method may be overridden by child classes as needed
 * @return -  the reference of this artifact.
 */
public virtual System.String getReference()
{
   return iv_element.getAttributeValue("reference"); 
}

/** Set the reference of this artifact.
 * @param  reference - text to be assigned as the reference for this artifact
 * @exception com.selrorex.common.metadata.MetadataValueNotAllowedException 
 *            Thrown when an element is specified that is not allowed in the schema
 * @see com.selrorex.common.metadata.MetadataValueNotAllowedException
 */
public virtual void setReference(System.String reference)
{
   try 
      { iv_element.setAttributeValue("reference",reference); }
   catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
      { throw new com.selrorex.common.LLException("MetadataSchemaConflictException caught while attempting to set artifact containment",e); }
}


/** Gets the version-info attribute of this artifact.*/
public virtual System.String getVersionInfo()
{  
    System.String versionInfo = iv_element.getAttributeValue("version-info");
    if (versionInfo == null)
       versionInfo = "";
    return versionInfo;
}

/** Sets the version-info attribute of this artifact.
 * @param versionInfo - new value for this artifact's version-info attribute
 * @exception com.selrorex.common.metadata.MetadataValueNotAllowedException
 * @see com.selrorex.common.metadata.MetadataValueNotAllowedException
 */
public virtual void setVersionInfo(System.String versionInfo)
{
   try 
      { iv_element.setAttributeValue("version-info",versionInfo); }
   catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
      { throw new com.selrorex.common.LLException("MetadataSchemaConflictException caught while attempting to set artifact version info",e); }
}

/**
 * Gets the artifact action that informs the unpack AssetAction what to do. 
 * @return - the artifact action
 */
public virtual System.String getAction()
{
  return AssetTemplate.getArtifactAction(iv_element.getElementInfo());
}

/** Gets the name of the source filename for a "by-value" artifact.*/
public virtual System.String getSourceFilename()
{
    return iv_source_filename;
}

/** Sets the source filename for a "by-value" artifact.*/
public virtual void setSourceFilename(System.String filename)
{
    iv_source_filename = filename;
}

/** Set the file type of a "by-value" artifact where the valid values are:
 * <UL>
 * <LI> the file type of an artifact
 * <UL>
 * <LI> binary - the artifact is treated as binary (or opaque) information and may not be manipulated as text
 * <LI> text - the asset may be manipulated textually, for example during substitution of field values
 * </UL>
 * </UL>
 */
public virtual void setFileType(System.String fileType)
{
      iv_file_type = fileType;
}

/** Get the file type of an artifact where the valid values are as described in setFileType(). */
public virtual System.String getFileType()
{
      return iv_file_type;
}

/** set data for the artifact.*/
public virtual void setData(Object data)
{
 System.String key = getDataKey();
 iv_parent.putData(iv_element,key,data);
}

/** Gets data for the artifact as defined by the reference, if there is one defined. */
public virtual Object getData()
{
 return iv_parent.getData(iv_element, getDataKey());
}

/** Removes data for the artifact as defined by the data key. */
public virtual void removeData()
{
  iv_parent.removeData(iv_element, getDataKey());
}

/** Assigns a reference key to use in putting/getting data.  By default,
 * the reference value is used.
 * @param key - the reference key to use for putting/getting data on this artifact
 */
    public virtual void setDataKey(System.String key){ iv_data_key = key;}

/** Gets the reference key to use in putting/getting data for this artifact.  When no
 * key has been assigned, the reference value is used.
 * @return - the reference key to use for putting/getting data on this artifact
 */
    public virtual System.String getDataKey()
{
  // The key is resolved lazily and cached: the first call with no key set copies the current
  // reference, and a later setReference does not change it until init or setDataKey resets it.
  if (iv_data_key == null)
      iv_data_key = getReference();
  return iv_data_key;
}

/**
 * Set the attributes for this artifact.
 * @param name the artifact name
 * @param containment the containment (by-value, by-reference, submission or environment)
 * @param reference the artifact reference defined by the containment
 * @param sourceFilename the source filename for "by-value" artifact file types
 * @param fileType the artifact file type
 * @exception com.selrorex.common.metadata.MetadataValueNotAllowedException  Thrown when the Element is not one of the target elements in the schema
 * @see com.selrorex.common.metadata.MetadataValueNotAllowedException
 */
public virtual void setArtifactInfo(System.String name, Containment containment, System.String reference, System.String sourceFilename, System.String fileType)
{
  setName(name);
  setContainment(containment);
  setReference(reference);
  // The source filename is stored only for by-value containment; for any other containment the
  // previous source filename is kept.
  if (Helper.equal(containment, Containment.BY_VALUE))
    setSourceFilename(sourceFilename);
  setFileType(fileType);
}


/** Clears this artifact of values setting them to the initial state when they were created.
 *  Concretely speaking, this method resets every attribute of the artifact to its initial value,
 *  removes the artifact's data, reinitializes the artifact and resets the element status.
 */
public virtual void clear()
{
  // Every attribute goes back to its initial value before the data is removed, so removeData looks
  // up the data under the initial reference unless a data key was already cached.
  java.util.Iterator i = iv_element.getAttributes().iterator();
  while (i.hasNext())
  {
	com.selrorex.common.metadata.Attribute attr = (com.selrorex.common.metadata.Attribute)i.next();
	attr.setValue(attr.getInitialValue());
  }
  removeData();
  // Re-running init rebinds the attribute fields and drops the cached data key, source filename
  // and file type.
  init(iv_element,iv_parent);
  iv_element.initStatus();
}


/**
 * Copies the file from the source filename to the local store in the directory supplied (e.g.
 * As the "cache" directory in the local store) using the reference as the constructed file name
 * inside the directory.  If the containment is not by-value, a MetadataArtifactException
 * is thrown indicating that this operation is not permitted.
 * @param directoryPath the directory (such as the local store path + /cache) in which to copy the source filename
 * @exception com.selrorex.common.metadata.asset.MetadataArtifactException  Thrown when the artifact containment is not "by-value" (or hard defined) since source files are only defined for such artifacts and their containment
 * @exception java.io.IOException Thrown when there are missing files (source or target),
 * directories, wrong permissions, bad or unexpected input etc.
 */
public virtual void copyFileToLocalStore(System.String directoryPath)    
{
	// Only by-value artifacts carry a source file, so the copy is refused for any other
	// containment.
	if (!Helper.equal(getContainment(), Containment.BY_VALUE))
	{
		throw new com.selrorex.common.metadata.asset.MetadataArtifactException("Artifact '"+getName()+"' must be '"+Containment.BY_VALUE+"' in order to copy the file to the local store");
	}
	System.String @ref = getReference();
	// An empty reference would make the target the directory itself, and an empty source name has
	// nothing to open, so both are rejected before touching the file system.
	if ((@ref == null) || (@ref.Length == 0) || (iv_source_filename == null) || (iv_source_filename.Length == 0))
	{
		throw new com.selrorex.common.metadata.asset.MetadataArtifactException("Artifact information is not sufficiently specified to copy the file locally");
	}
	System.String targetFilename;
	// Adds a separator only when one is missing. For example "store/cache" with reference "a.txt"
	// gives "store/cache/a.txt", and "store/cache/" gives the same path.
	if (directoryPath.EndsWith("/") || directoryPath.EndsWith("\\"))
	{
		targetFilename = directoryPath+@ref;
	}
	else
	{
		targetFilename = directoryPath+"/"+@ref;
	}
	// Strips the reference off the end to get the directory part of the target, such as
	// "store/cache/" from "store/cache/a.txt".
	java.io.File targetDirectory = new java.io.File(targetFilename.Substring(0, targetFilename.Length - @ref.Length));
	// Canonical paths are compared so that a reference containing ".." or an absolute path cannot
	// write outside directoryPath.
	if (!isInsideDirectory(targetDirectory, new java.io.File(targetFilename)))
	{
		throw new com.selrorex.common.metadata.asset.MetadataArtifactException("Artifact reference '"+@ref+"' does not resolve to a file inside the directory '"+directoryPath+"'");
	}
	java.io.FileInputStream fr = new java.io.FileInputStream(iv_source_filename);
	java.io.FileOutputStream fw = new java.io.FileOutputStream(targetFilename);
	int length = -1;
	sbyte[] buf = new sbyte[2048];
	// Copies in 2048-byte blocks until read returns -1; the byte count from each read limits the
	// write, so a short final block is not padded.
	while ((length = fr.read(buf)) != -1)
		fw.write(buf,0,length);
	// The streams are closed only on the normal path; if a read or write throws, both stay open.
	fw.flush();
	fw.close();
	fr.close();
}		

/** Determines whether the file resolves to a location inside the given directory. */
private static bool isInsideDirectory(java.io.File directory, java.io.File file)
{
	// A trailing separator is added so a sibling such as "cache2" does not match the prefix
	// "cache".
	System.String dirPath = directory.getCanonicalPath();
	if (!dirPath.EndsWith(java.io.File.separator))
		dirPath = dirPath + java.io.File.separator;
	// Ordinal comparison, so the prefix test is case-sensitive even on file systems that are not.
	return file.getCanonicalPath().StartsWith(dirPath, System.StringComparison.Ordinal);
}


/** Determines if this artifact is mandatory.*/
public virtual System.Boolean isMandatory()
{
  return iv_element.isMandatory();    
}

/** Determines if this artifact is mandatory for completeness of a public interface model.*/
public virtual System.Boolean isMandatoryPublic()
{
  return iv_element.isMandatoryPublic();
}

/** Determines if this artifact is valid.*/
public virtual System.Boolean isValid()
{
  return iv_element.isValid();
}

/**
 * Get the overall status of this artifact.
 * @return the status of the artifact's element
 */
public virtual Status getStatus()
{
  return iv_element.getStatus();
}



/** Get the Element object.*/
    public virtual Element getElement()
{
           return iv_element;
}
/** Gets help text for this element. 
 * @return -  Help text*/
public virtual System.String getHelpText()
{
  return iv_element.getHelpText();
}

    
/** Gets queryable flag for this element.*/
public virtual System.Boolean getQueryable()
{
  // The overview artifact is always reported as queryable, whatever its element says.
  if (ArtifactID.LL_OVERVIEW_ID .Equals (getId().getValue()))
      return true;
  return iv_element.getQueryable();
}


    
/** Gets primary visibility flag for this element.*/
    public virtual System.Boolean getPrimaryVisibility()
{
  return iv_element.getPrimaryVisibility();
}

/**
 * return a string representation of this Artifact
 */
	public override System.String ToString()
	{
		return "Artifact:\n name = "+getName()
				+"\n id = "+getId()
				+"\n category = "+getCategory()
				+"\n containment = "+getContainment()
				+"\n fileType = "+getFileType()
				+"\n helptext = "+getHelpText()
				+"\n queryable = "+(getQueryable() ? "true" : "false")
				+"\n primary-visibility = "+(getPrimaryVisibility() ? "true" : "false")
				+"\n reference = "+getReference()
				+"\n sourceFileName = "+getSourceFilename()
				+"\n status = "+getStatus()
				+"\n versionInfo = "+getVersionInfo();
	}

/**
 * return the display name of this Artifact.  If the
 * XML representation doesn't include X-Display-Name,
 * the same value as returned by getName() is returned
 */
public virtual System.String getDisplayName()
{
	System.String dn = iv_element.getDisplayName();
	// An empty display name is treated the same as a missing one.
	if (dn == null || dn.Length == 0)
		return getName();
    return dn;
}

    [EditorBrowsable(EditorBrowsableState.Never)]
    private void initFields()
    { iv_element = null; 
      iv_name_attr = null; 
      iv_type_attr = null; 
      iv_reference_attr = null; 
      iv_parent = null; 
      iv_source_filename = null; 
      iv_data_key = null; 
      iv_file_type = null; 
      iv_id_attr = null; 
      iv_name = null;
      iv_el_name = null; 
      iv_id = null; 
    }

    public virtual System.Object MemberwiseClone()
    {
      // The J# clone call runs first for its checks; the copy itself comes from the shallow base
      // MemberwiseClone.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
}

}
