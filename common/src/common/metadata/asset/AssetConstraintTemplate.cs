using System;
using java.util;
using java.io;
using com.selrorex.common.metadata;

namespace com.selrorex.common.metadata.asset
{/**
 * The AssetConstraintTemplate class implements a template for capture tool constraints.
 *This template engine supports the further refinement of "a" and "the" constraints.
 * @version $Date$ $Revision$
  */
public abstract class AssetConstraintTemplate : AssetTemplate, java.io.Serializable
{
    /// <summary>
    /// Fixed so that serialized templates stay readable while the class shape is compatible.
    /// </summary>
    private const long serialVersionUID = 4831166312222528327L;
    public static System.String COPYRIGHT = "<img src=\"images/copyright.gif\" align=absbottom> Copyright Notice<br>&n" 
                                              + "bsp;<p>Copyright (c) 2001 - 2007 by SelroRex, Inc.,  All Rights Re" 
                                              + "served.<p>This software contains valuable trade secret and proprietar" 
                                              + "y information belonging to SelroRex, Inc.  The contents of this so" 
                                              + "ftware, whether in source- or object-code form, may not be disclosed o" 
                                              + "r used in any manner without an appropriate license agreement with LL." 
                                              + "<br>&nbsp;";
     
    

public static System.String LOGIDEX_REFERENCE_MODEL_XML = "DMO-ref-model-cap-tool.xml";
public static System.String ASSET_CONSTRAINT_TEMPLATE_SCHEMA = AssetDefinitionTemplate.ASSET_DEFINITION_TEMPLATE_SCHEMA;

/// <summary>
/// Subclasses decide whether the template is a submission template, which individual templates it
/// holds and when it is complete.
/// </summary>
public abstract bool isSubmissionTemplate ();
	public abstract Collection getIndividualTemplates ();
	public abstract bool isComplete ();
    public override System.String getAssetTemplateSchema()
        { return ASSET_CONSTRAINT_TEMPLATE_SCHEMA; }
        
/** 
 * Construct a new asset constraint template indicated by the reader where the constraint template in turn implements a template that discloses enough constraints
 * to indicate that it may be submitted as a complete submission.
 * @param templateReader - reader from which to obtain the constraint template.
 * @exception  com.selrorex.common.metadata.MetadataSchemaConflictException - Thrown when
 * the information in the template conflicts with ones already existing
 * in the Element.
 * @see  com.selrorex.common.metadata.MetadataSchemaConflictException
 */
public AssetConstraintTemplate(Reader templateReader)
: base(templateReader)
{
  /* Constraint templates (including capture tools) may not define classifiers nor artifacts for themselves. Furthermore, they may only use classifiers and 
   * artifacts as defined in the AssetMetadata schema unless and until SEC are granted permission to extend in their VA metadata. */
  setAllowDefineClassifier(false);
  // Constraint templates may refine and remove classifiers, artifacts and relationships that the
  // schema already defines, but they may never define new ones.
  setAllowUseClassifier(true);
  setAllowRemoveClassifier(true);

  // Defining artifacts is disabled for the same reason as classifiers: only artifacts from the
  // AssetMetadata schema may be used.
  setAllowDefineArtifact(false);
  setAllowUseArtifact(true);
  setAllowRemoveArtifact(true);
  
  // Asset relationships follow the same rule: use and remove only.
  setAllowDefineAssetRelationship(false);
  setAllowUseAssetRelationship(true);
  setAllowRemoveAssetRelationship(true);

}



/// <summary>
/// The parameterless constructor does not call the permission setters, so an instance built this
/// way keeps the base class defaults rather than the restrictions set above.
/// </summary>
public AssetConstraintTemplate()
{
}
}
}
