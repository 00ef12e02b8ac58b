using System;
using java.lang;
using org.jdom;
using com.ms.vjsharp.lang;
using com.selrorex.common;
using com.selrorex.common.logging;

namespace com.selrorex.common.metadata.asset {
  using Element = org.jdom.Element;
  using Attribute = org.jdom.Attribute;
  /// <summary>
  /// One link between an asset function and a reference-model function. All state lives in the JDOM
  /// element, so every getter and setter reads or writes its attributes directly, and the element
  /// is the form written out.
  /// </summary>
  public class Mapping
    
  {
    public static string COPYRIGHT;

	//--------------------
	// Class Variables
	//--------------------
		
	private static string thisClassName = "com.selrorex.common.metadata.asset.Mapping";
	/// <summary>
	/// Shared by all instances and created on first construction. Every instance passes through a
	/// constructor, so instance methods can use it without a null check.
	/// </summary>
	private static Logger logger;
    
	//--------------------
	// Private Variables
	//--------------------

	private Element element;

	//--------------------
	// Constants
	//--------------------
    
    private static string TOP_ELEMENT									= "mapping";

    /// <summary>
    /// Has the same attribute name as ATTR_QUAL_FUNC_NAME. The short-name getter and the
    /// qualified-name getter and setter all work on one attribute, so setting the qualified name
    /// also changes what getAssetFunctionName returns.
    /// </summary>
    private static string ATTR_FUNC_NAME                        		= "AssetQualifiedFunctionName";
    private static string ATTR_FUNC_SIG                         		= "AssetFunctionSignature";
    private static string ATTR_INTF_NAME                        		= "AssetInterfaceName";
    private static string ATTR_QUAL_FUNC_NAME                   		= "AssetQualifiedFunctionName";
    /// <summary>
    /// Has the same attribute name as ATTR_DRM_LIBNAME. The constructor writes through one constant
    /// and get/setDRMName go through the other, so both reach the same attribute.
    /// </summary>
    private static string ATTR_DRMNAME                				= "DRMName";
    private static string ATTR_DRM_LIBNAME                      		= "DRMName";
    private static string ATTR_IC_INTR_NAME                     		= "ICInterfaceName";
    private static string ATTR_IC_NAME                          		= "ICName";
    private static string ATTR_IC_QUAL_FUNC_NAME                		= "ICQualifiedFunctionName";
    /// <summary>
    /// These attributes hold the text "true" or "false", written by createBooleanAttribute and
    /// setBoolean and read back by getBoolean.
    /// </summary>
    private static string ATTR_ADDITIONAL                       		= "additional-function";
    private static string ATTR_PARTIAL                          		= "partial-function";
    /// <summary>
    /// Holds the rating as decimal text. getAffinityRating parses it back to an int.
    /// </summary>
    private static string ATTR_AFFINITY                     			= "affinity";
    private static string ATTR_NOTES                     	   		    = "notes";

    /// <summary>
    /// Separates the qualifier from the simple name in qualified function names. Only the last
    /// occurrence counts.
    /// </summary>
    private static string PACKAGE_DELIMINATOR                   		= ".";

     
    /// <summary>
    /// Constructor
    /// </summary>
    public Mapping( string refModelName, string icInterfaceName, string icName, string icQualifiedFunctionName,
                    string assetQualifiedFunctionName, string assetInterfaceName, string assetFunctionSignature, int affinity, string notes,
                    bool additional, bool partial )
    {


      // Lazy creation. Both constructors do this because either one can be the first to run.
      if ( logger == null )
	  { 
	    logger = Logger.getLogger( thisClassName );
	  }

	  // Used only when logging the exit. The entering log line uses its own text, built from both
	  // function names.
	  String methodName = "Mapping(String,...String,int,String,bool,bool)";
	  // The check avoids building the entry string when FINER is off.
	  if ( logger.isLoggable( Level.FINER ) )
	  {
	    logger.entering( thisClassName, "Mapping(" + assetQualifiedFunctionName + " <=> " + icQualifiedFunctionName );
	  }

	  // Every string must be non-null, and any null throws. Affinity and the flags are value
	  // types, so they cannot be null.
	  if ( refModelName == null || icInterfaceName == null || icName == null || icQualifiedFunctionName == null ||
	       assetQualifiedFunctionName == null || assetInterfaceName == null || assetFunctionSignature == null || 
	       notes == null )
	  {
	    // The message lists all values, nulls included, so the caller can see which argument was
	    // missing.
	    StringBuffer  buf = new StringBuffer();

						buf.append( "Attempted to construct a Mapping object with a null attribute.  Mapping will be ignored " );
	    buf.append( " (refModelName=" ).append( refModelName ).append(
			", icInterfaceName="      ).append( icInterfaceName ).append(
				", icName="                    ).append( icName ).append(
					", icQualifiedFunctionName="       ).append( icQualifiedFunctionName ).append(
						", assetQualifiedFunctionName="       ).append( assetQualifiedFunctionName ).append(
							", assetInterfaceName="  ).append( assetInterfaceName ).append(
								", assetFunctionSignature="   ).append( assetFunctionSignature ).append(
									", notes="              ).append( notes ).append( ")." );

	    throw new LLException( "Mapping(String,...String,int,String,bool,bool): " + buf.ToString() );
	  }

    // Each attribute is created here once. The setters only change attributes that already exist,
    // so an instance built from this constructor always has every attribute they touch.
    element = new Element( Mapping.TOP_ELEMENT );

    element.setAttribute( new Attribute( ATTR_FUNC_NAME     , assetQualifiedFunctionName  ) );
    element.setAttribute( new Attribute( ATTR_FUNC_SIG      , assetFunctionSignature  ) );
    element.setAttribute( new Attribute( ATTR_INTF_NAME     , assetInterfaceName          ) );
    element.setAttribute( new Attribute( ATTR_DRM_LIBNAME       , refModelName                ) );
    element.setAttribute( new Attribute( ATTR_IC_NAME       , icName                      ) );
    element.setAttribute( new Attribute( ATTR_IC_QUAL_FUNC_NAME , icQualifiedFunctionName    ) );
    element.setAttribute( new Attribute( ATTR_IC_INTR_NAME  , icInterfaceName             ) );
    // Flags are stored as the literal text "true" or "false" so that getBoolean can parse them.
    element.setAttribute( createBooleanAttribute( ATTR_ADDITIONAL   , additional ) );
    element.setAttribute( createBooleanAttribute( ATTR_PARTIAL      , partial    ) );
    // Example: an affinity of 7 is stored as "7".
    element.setAttribute( createIntegerAttribute( ATTR_AFFINITY, affinity ));
    element.setAttribute( new Attribute( ATTR_NOTES      , notes ) );

	  if ( logger.isLoggable( Level.FINER ) )
	  {
	    logger.exiting( thisClassName, methodName );
	  }
    }



    /// <summary>
    /// Utility function to format a class attribute to be a boolean
    /// </summary>
    /// <returns>a JDOM attribute with a toString representation of the boolean</returns>
    private Attribute createBooleanAttribute( string attributeName, bool setting ) {
      // Writes lowercase text for the flag, the same form that setBoolean writes later.
      if ( setting ) {
        return new Attribute( attributeName, "true" );
      }
      return new Attribute( attributeName, "false" );
    }

    /// <summary>
    /// Utility function to format a class attribute to be an integer
    /// </summary>
    /// <returns>a JDOM attribute with a toString representation of the integer</returns>
    private Attribute createIntegerAttribute( string attributeName, int value) {
        // Negative values keep their sign, so -3 is stored as "-3".
        return new Attribute( attributeName, StringImpl.valueOf( value ) );
    }

    /// <summary> Constructor that takes a mapping element. 
    /// </summary>
    /// <param name="mappingXML">A mapping element
    /// </param>
    public Mapping( Element mappingXML )
    {
	  if ( logger == null )
	  { 
	    logger = Logger.getLogger( thisClassName );
	  }

	  String methodName = "Mapping(Element)";
	  if ( logger.isLoggable( Level.FINER ) )
	  {
	    logger.entering( thisClassName, methodName );
	  }

	  // Only the element name is checked. Missing attributes show up later as null from the
	  // getters.
	  if ( !StringImpl.equals( mappingXML.getName(), Mapping.TOP_ELEMENT ) )
	  {
        // A null mappingXML fails before this point, on getName.
        String errorStr = "Error in Mapping. The top element must be " +
                          Mapping.TOP_ELEMENT + ". Found " + mappingXML.getName() + ".";  
        throw new LLException( "Mapping(Element): " + errorStr );
	  }

	  // This element becomes the live backing store for the instance.
	  element = mappingXML;

	  if ( logger.isLoggable( Level.FINER ) )
	  {
	    logger.exiting( thisClassName, methodName );
	  }
    }

    /// <summary>
    /// This method returns the XML element associated with this mapping.
    /// </summary>
    ///<returns>the XML element for this mapping</returns>
    public virtual Element getElement()
    {
        return element;
    }
 
    /// <summary>
    /// This method returns the asset function name for this mapping
    /// </summary>
    /// <returns>Return the asset function's name.</returns>
    public virtual String getAssetFunctionName()  {
        String funcName = element.getAttributeValue(ATTR_FUNC_NAME);
        if (funcName == null) {
            return null;
        }
        int index = funcName.LastIndexOf(PACKAGE_DELIMINATOR);
        if (index == -1) {
            return funcName;
        }
        // The delimiter is one character, so this is index + 1, the same as in getICFunctionName.
        return funcName.Substring(index + StringImpl.length(PACKAGE_DELIMINATOR));
    }

    /// <summary>
    /// This method returns the asset signature for this mapping
    /// </summary>
    /// <returns>Return the full signature for this mapping.</returns>
    public virtual String getAssetSignature() {
        return element.getAttributeValue(ATTR_FUNC_SIG);
    }

    /// <summary>
    /// This method will set the signature for this mapping.
    /// </summary>
    /// <param name="newAssetFunctionSignature">The new asset function signature for this mapping.</param>
    public virtual void setAssetSignature(String newAssetFunctionSignature) {
	  String methodName = "setAssetSignature";
        // The attribute must exist on the element. When it is missing, attr is null and setValue
        // cannot be called.
        Attribute attr = element.getAttribute(ATTR_FUNC_SIG);
        attr.setValue(newAssetFunctionSignature);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newAssetFunctionSignature + ")" );
	  }
    }

    /// <summary>
    /// This method returns the asset interface name that contains this asset function
    /// </summary>
    /// <returns>return the full qualified name of the asset interface that contains this asset function.</returns>
    public virtual String getAssetInterfaceName() {
        return element.getAttributeValue(ATTR_INTF_NAME);
    }

    /// <summary>
    /// This method will set the interface for this mapping.
    /// </summary>
    /// <param name="newAssetInterfaceName">The new asset interface name for this mapping.</param>

    public virtual void setAssetInterfaceName(String newAssetInterfaceName) {
	  String methodName = "setAssetInterfaceName";
        Attribute attr = element.getAttribute(ATTR_INTF_NAME);
        attr.setValue(newAssetInterfaceName);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newAssetInterfaceName + ")" );
	  }
    }

    /// <summary>
    /// This method will return the name of the decision model for this mapping.
    /// </summary>
    /// <returns>Return the name of the decision model.</returns>
    public virtual String getDRMName() {
        // Reads the attribute named "DRMName", the same one the constructor fills from
        // refModelName.
        return element.getAttributeValue(ATTR_DRMNAME);
    }

    /// <summary>
    /// This method will set the name of the decision model for this mapping.
    /// </summary>
    /// <param name="newDRMNrmName">The new name of the decision model for this mapping.</param>
    public virtual void setDRMName(String newDRMNrmName) {
	  String methodName = "setDRMName";
        Attribute attr = element.getAttribute(ATTR_DRMNAME);
        attr.setValue(newDRMNrmName);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newDRMNrmName + ")" );
	  }
    }

    /// <summary>
    /// This method returns the name of the intellicase that contains this mapping.
    /// </summary>
    /// <returns>Return the name of the intellicase for this mapping.</returns>
    public virtual String getICName() {
        return element.getAttributeValue(ATTR_IC_NAME);
    }

    /// <summary>
    /// This method will set the name of the intellicase for this mapping.
    /// </summary>
    /// <param name="newICName">The new name of the intellicase this mapping.</param>
    public virtual void setICName(String newICName) {
	  String methodName = "setICName";
        Attribute attr = element.getAttribute(ATTR_IC_NAME);
        attr.setValue(newICName);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newICName + ")" );
	  }
    }

    /// <summary>
    /// This method will return the function name of the intellicase.
    /// </summary>
    /// <returns>Return the function name of the intellicase.</returns>
    public virtual String getICFunctionName() {
        String funcName = element.getAttributeValue(ATTR_IC_QUAL_FUNC_NAME);
        if (funcName == null) {
            return null;
        }
        int index = funcName.LastIndexOf(PACKAGE_DELIMINATOR);
        if (index == -1) {
            return funcName;
        }
        return funcName.Substring(index + 1);
    }

    /// <summary>
    /// This method will return the name of the refmodel interface that contains the intellicase.
    /// </summary>
    /// <returns>Return the name of the refmodel interface that contains the intellicase.</returns>
    public virtual String getICInterfaceName() {
        return element.getAttributeValue(ATTR_IC_INTR_NAME);
    }

    /// <summary>
    /// This method will set the interface name for this mapping.
    /// </summary>
    /// <param name="newICInterfaceName">The new name of the interface for this mapping.</param>
    public virtual void setICInterfaceName(String newICInterfaceName) {
	  String methodName = "setICInterfaceName";
        Attribute attr = element.getAttribute(ATTR_IC_INTR_NAME);
        attr.setValue(newICInterfaceName);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newICInterfaceName + ")" );
	  }
    }

    /// <summary>
    /// This method will return whatever textual notes are associated with this mapping.
    /// </summary>
    /// <returns>a String containing notes related to this mapping</returns>
    public virtual String getNotes() {
        return element.getAttributeValue(ATTR_NOTES);
    }

    /// <summary>
    /// This method will set the notes for this mapping.
    /// </summary>
    /// <param name="newNotes">The new notes for this mapping.</param>
    public virtual void setNotes(String newNotes) {
	  String methodName = "setNotes";
        Attribute attr = element.getAttribute(ATTR_NOTES);
        attr.setValue(newNotes);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newNotes + ")" );
	  }
    }

    // ADDITIONAL LOGIC

    /// <summary>
    /// This method will return the additional logic flag.
    /// </summary>
    /// <returns>Return true, if this mapping represents additional logic, otherwise false.</returns>
    public virtual bool isAdditionalLogic() {
        return getBoolean(ATTR_ADDITIONAL);
    }
        
    /// <summary>
    /// Returns the raw stored text, which ToString prints as it is.
    /// </summary>
    private String getAdditional() {
        return element.getAttributeValue(ATTR_ADDITIONAL);
    }

    /// <summary>
    /// This method will set the additional logic flag.
    /// </summary>
    /// <param name="newAdditionalLogic">The new setting for the additional logic flag</param>
    public virtual void setAdditionalLogic(bool newAdditionalLogic) {
	  String methodName = "setAdditionalLogic";
        // Writes the same text form that the constructor uses.
        setBoolean(ATTR_ADDITIONAL, newAdditionalLogic);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + ( newAdditionalLogic ? "true" : "false" ) + ")" );
	  }
    }

    // PARTIAL

    /// <summary>
    /// This method will return the partial solution flag.
    /// </summary>
    /// <returns>Return true, if this mapping represents a partial match, otherwise false.</returns>
    public virtual bool isPartialLogic() {
        return getBoolean(ATTR_PARTIAL);
    }
        
    private String getPartial() {
        return element.getAttributeValue(ATTR_PARTIAL);
    }

    /// <summary>
    /// This method will set the partial solution flag.
    /// </summary>
    /// <param name="newPartialLogic">The new setting for the partial solution flag.</param>
    public virtual void setPartialLogic(bool newPartialLogic) {
	  String methodName = "setPartialLogic";
        setBoolean(ATTR_PARTIAL, newPartialLogic);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + ( newPartialLogic ? "true" : "false" ) + ")" );
	  }
    }

    // Utility functions for boolean flags in XML

    private void setBoolean(String attributeName, bool value) {
	  String methodName = "setBoolean";
	  Attribute attr = element.getAttribute(attributeName);
	  if (value) {
            attr.setValue("true");
	  } else {
            attr.setValue("false");
	  }
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName + "(" + attributeName + ", " + ( value ? "true" : "false" ) +
			   ")" );
	  }
    }

    /// <summary>
    /// Any value the JDOM parser cannot read as a boolean comes back as false with a SEVERE log
    /// entry instead of an exception. A missing attribute is not caught here, because getAttribute
    /// then returns null.
    /// </summary>
    private bool getBoolean(String attributeName) {
        try {
            Attribute attr = element.getAttribute(attributeName);
            return attr.getBooleanValue();
        } catch (org.jdom.DataConversionException) {
			if ( logger.isLoggable( Level.SEVERE ) )
			{ logger.severe( attributeName + " could not be converted to an boolean.  An " + attributeName + " of false will be returned." ); }
		}
        return false;
    }

    // AFFINITY RATING



    /// <summary>
    /// This method will set the affinity rating for this mapping
    /// </summary>
    /// <param name="newAffinity">The new affinity rating.</param>
    public virtual void setAffinityRating(int newAffinity) {
	  String methodName = "setAffinityRating";
        Attribute attr = element.getAttribute(ATTR_AFFINITY);
	  // Concatenating with an empty string gives the same decimal text as the constructor, for
	  // example 12 becomes "12".
	  attr.setValue("" + newAffinity);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newAffinity + ")" );
	  }

    }
        
    /// <summary>
    /// Returns the raw text so that ToString shows the stored value even when it does not parse.
    /// </summary>
    private String getAffinityAsString() {
        return element.getAttributeValue( ATTR_AFFINITY );
    }

    /// <summary>
    /// This method returns the affinity rating of of the mapping
    /// </summary>
    /// <returns> affinity rating, or -1 if it is not an integer</returns>
    public virtual int getAffinityRating() {
        try {
            int affinity = element.getAttribute( ATTR_AFFINITY ).getIntValue();
			return affinity;
        } catch (org.jdom.DataConversionException) {
			if ( logger.isLoggable( Level.SEVERE ) )
			{ logger.severe( "Affinity could not be converted to an integer.  An affinity of -1 will be returned." ); }
		}
		return -1;
    }


    /// <summary>
    /// This method will set the fully qualified name of the asset function for this mapping.
    /// </summary>
    /// <param name="newAssetQualifiedFunctionName">The new qualified name of the asset function of this mapping.</param>
    public virtual void setAssetQualifiedFunctionName(String newAssetQualifiedFunctionName) {
	  String methodName = "setAssetQualifiedFunctionName";
        // This is the same attribute that getAssetFunctionName shortens.
        Attribute attr = element.getAttribute(ATTR_QUAL_FUNC_NAME);
        attr.setValue(newAssetQualifiedFunctionName);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newAssetQualifiedFunctionName + ")" );
	  }
    }

    /// <summary>
    /// This method returns the qualified asset function name.
    /// </summary>
    /// <returns>Return the fully qualified asset function name.</returns>
    public virtual String getAssetQualifiedFunctionName() {
        return element.getAttributeValue(ATTR_QUAL_FUNC_NAME);
    }

    /// <summary>
    /// This method will set the fully qualified name of the intellicase function for this mapping.
    /// </summary>
    /// <param name="newICQualifiedFunctionName">The new qualified name of the intellicase function of this mapping.</param>
    public virtual void setICQualifiedFunctionName(String newICQualifiedFunctionName) {
	  String methodName = "setICQualifiedFunctionName";
        Attribute attr = element.getAttribute(ATTR_IC_QUAL_FUNC_NAME);
        attr.setValue(newICQualifiedFunctionName);
	  if ( logger.isLoggable( Level.INFO ) )
	  {   logger.info( "[" + StringImpl.toUpperCase( methodName ) + "]: " +
			   methodName +
			   "(" + newICQualifiedFunctionName + ")" );
	  }
    }

    /// <summary>
    /// This method returns the qualified intellicase function name.
    /// </summary>
    /// <returns>Return the fully qualified intellicase function name.</returns>
    public virtual String getICQualifiedFunctionName() {
        return element.getAttributeValue(ATTR_IC_QUAL_FUNC_NAME);
    }
    /// <summary>
    /// This method returns a string representation of this mapping.
    /// </summary>
    /// <returns>Return a string representation of this mapping.</returns>
    public override String ToString() {
        StringBuffer str = new StringBuffer();
        str.append("Asset: ");
        str.append( getAssetInterfaceName() );
        str.append( "." );
        str.append( getAssetFunctionName() );
        str.append( " => RefFunc: " );
        str.append( getICInterfaceName() );
        str.append( "." );
        str.append( getICFunctionName() );
        str.append( "\n\t" );
        str.append( "Affinity:" );
        str.append( getAffinityAsString() );
        str.append( ", Partial:" );
        str.append( getPartial() );
        str.append( ", Additional:" );
        str.append( getAdditional() );
        str.append( ", Notes:" );
        str.append( getNotes() );

       return str.ToString();
    }
  }
}
