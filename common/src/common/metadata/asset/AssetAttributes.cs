using System;
using System.ComponentModel;

namespace com.selrorex.common.metadata.asset
{/**
 * Container for asset attributes. This container is assumed to implement the AssetMetadata
 * root element of the asset schema.
 * @version $Date$ $Revision$
 */
public class AssetAttributes
{
    /// <summary>
    /// HTML-formatted notice string; it plays no part in the attribute values.
    /// </summary>
    public static System.String COPYRIGHT = "<img src=\"images/copyright.gif\" align=absbottom> Copyright Notice<br>&nbsp" 
                                          + "<p>Copyright (c) 2001 - 2007 by SelroRex, Inc.,  All Rights Reserved." 
                                          + "<p>This software contains valuable trade secret and proprietary informati" 
                                          + "on belonging to SelroRex, Inc.  The contents of this software, whethe" 
                                          + "r in source- or object-code form, may not be disclosed or used in any mann" 
                                          + "er without an appropriate license agreement with LL.<br>&nbsp;" ;
  /** The asset name.*/
  public System.String name;
  /** The version number for the asset.*/
  public System.String version;
  /** The date value for the asset .*/
  public System.String date;
  /** The identifier for the asset.*/
  public System.String id;
  /** The profile name for the asset.*/
  public System.String profileName;
  /** The profile reference for the asset. This URL may be used to locate a full profile for the asset. */
  public System.String profileReference;
  /** The description for the asset.*/
  public System.String description;
  /** The namespaceURI for the asset.*/
  public System.String namespaceURI;
  /** The  xsiNamespaceURI for the asset.*/
  public System.String xsiNamespaceURI;
  /** The  assetSourceId for the asset.*/
  public System.String assetSourceId;
  
  
    /** Set the name attribute for this asset. 
    * @param name  the value to be set in the name attribute of the asset
    */
	public virtual void setName(System.String name){ this.name = name;}
    
    /** Get the name attribute value of this asset.
    */  
	public virtual System.String getName(){ return name;}
	
    /** Set the version attribute for this asset. 
    * @param version  the value to be set in the version attribute of the asset
    */
	public virtual void setVersion(System.String version){ this.version = version;}

    /** Get the version attribute value of this asset.
    */
	public virtual System.String getVersion(){ return version;}

    /** Set the date attribute for this asset. 
    * @param date  the value to be set in the date attribute of the asset
    */
	public virtual void setDate(System.String date){ this.date = date;}

    /** Get the date attribute value of this asset.
    */
	public virtual System.String getDate(){ return date;}

    /** Set the id attribute for this asset. 
    * @param id  the value to be set in the id attribute of the asset
    */
	public virtual void setId(System.String id){ this.id = id;}

    /** Get the id attribute value of this asset.
    */
	public virtual System.String getId(){ return id;}


    /** Set the profileName attribute for this asset. 
    * @param profileName  the value to be set in the profileName attribute of the asset
    */
	public virtual void setProfileName(System.String profileName){ this.profileName = profileName;}

    /** Get the profileName attribute value of this asset.
    */
	public virtual System.String getProfileName(){ return profileName;}

    /** Set the profileReference attribute for this asset. 
    * @param profileReference  the value to be set in the profileReference attribute of the asset
    */
	public virtual void setProfileReference(System.String profileReference){ this.profileReference = profileReference;}

    /** Get the profileReference attribute value of this asset.
    */
	public virtual System.String getProfileReference(){ return profileReference;}

    /** Set the description attribute for this asset. 
    * @param description  the value to be set in the description attribute of the asset
    */
	public virtual void setDescription(System.String description){ this.description = description;}

    /** Get the description attribute value of this asset.
    */
	public virtual System.String getDescription(){ return description;}

    /** Set the namespaceURI attribute for this asset. 
    * @param namespaceURI  the value to be set in the namespaceURI attribute of the asset
    */
	public virtual void setNamespaceURI(System.String namespaceURI){ this.namespaceURI = namespaceURI;}

    /** Get the namespaceURI attribute value of this asset.
    */
	public virtual System.String getNamespaceURI(){ return namespaceURI;}

    /** Set the assetSourceId attribute for this asset. 
    * @param assetSourceId  the value to be set in the assetSourceId attribute of the asset
    */
	public virtual void setAssetSourceId(System.String assetSourceId){ this.assetSourceId = assetSourceId;}

    /** Get the assetSourceId attribute value of this asset.
    */
	public virtual System.String getAssetSourceId(){ return assetSourceId;}

    /** Set the xsiNamespaceURI attribute for this asset. 
    * @param xsiNamespaceURI  the value to be set in the xsiNamespaceURI attribute of the asset
    */
	public virtual void setXsiNamespaceURI(System.String xsiNamespaceURI){ this.xsiNamespaceURI = xsiNamespaceURI;}

    /** Get the xsiNamespaceURI attribute value of this asset.
    */
	public virtual System.String getXsiNamespaceURI(){ return xsiNamespaceURI;}
    
    /** Constructor for AssetAttributes. */
    public AssetAttributes()
    { 
        // Every attribute starts as null; none of the getters substitute a default.
        initFields();
    }
    
    [EditorBrowsable(EditorBrowsableState.Never)]                                      
    private void initFields()
    { name = null; 
      version = null; 
      date = null; 
      id = null; 
      profileName = null; 
      profileReference = null; 
      description = null; 
      namespaceURI = null; 
      xsiNamespaceURI = null; 
      assetSourceId = null;} 


	/**
	 * Implements java.lang.Object.clone()
     *
     * @return A new object that is the same as this, by calling
     * java.lang.Object.clone().
     */
    public virtual System.Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      // A shallow copy, so the clone shares the same string references, which are immutable.
      return base.MemberwiseClone();
    }
	public  override System.String ToString()
	{
		// Uses the Java-style Object.toString form rather than listing the attribute values.
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}
}
}
