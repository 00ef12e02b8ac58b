/*
 * Wraps a function element of the XML model as an IUMLOperation. Its parm children are read once
 * into iv_Parms on the first getParameters call. Later calls pass that cache through
 * CommonUtils.toArrayList. getSignature, sameSignatureAs and the tree queries getChild,
 * getChildCount and getIndexOfChild all build on that parameter list. The qualified name is fixed
 * in the constructor from the element's ancestry. A separate childrenAdded list backs addChild and
 * removeChild, but the tree queries never read it.
 */
using com.selrorex.tools.uml;
using org.jdom;
using java.util;
using com.selrorex.common;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLOperation : UMLObject, IUMLOperation, UMLConstants {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  
  /// <summary>
  /// Filled only by addChild and emptied by removeChild and removeAllChildren; getChildren ignores
  /// it.
  /// </summary>
  private ArrayList childrenAdded;
  public  Element iv_operation;
  private string iv_QName;
  /// <summary>
  /// Null until the first getParameters call builds it; clear resets it to null.
  /// </summary>
  public Vector iv_Parms;

  public UMLOperation(Element theOperation) {
    clear();

    this.iv_operation = theOperation;
    // Hands the same element to the base, so inherited name and documentation lookups read the
    // function element.
    base.setElement(iv_operation);
    // Computed once from the element's ancestors, so later changes to the tree are not reflected
    // in getQualifiedName.
    setQualifiedName(UMLUtils.getQualifiedName(iv_operation));

  }
  
  public virtual java.util.Collection getParameters() {
    string attrib = null;
    
    // A missing element raises a log event instead of throwing, and the method still goes on to
    // the return below.
    if (this.iv_operation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The iv_operation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    } else
    if(iv_Parms == null)
    {
      iv_Parms = new Vector();
      List children = this.iv_operation.getChildren();
      Iterator itty = children.iterator();
      while ( itty.hasNext() ) {
        Element nextElement = (Element) itty.next();
        // Tag names match case-insensitively, so PARM or Parm children count too, in document
        // order.
        if ( nextElement.getName().Equals("parm", System.StringComparison.OrdinalIgnoreCase) ) {
          string parmName = nextElement.getAttributeValue("name");
          string parmType = nextElement.getAttributeValue("type");
          
          iv_Parms.addElement(new UMLParameter(nextElement));
        }
      }
    }
      
    return com.selrorex.common.CommonUtils.create().toArrayList(iv_Parms);
  }

  public virtual string getReturnType() {
    string attrib = null;
    
    if (this.iv_operation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The iv_operation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    } else 
    {
      // Returns the return attribute as it stands, which is null when absent. "void" is only
      // returned when the element is unset. Example: <function return="int"> gives "int".
      return this.iv_operation.getAttributeValue("return");
    }
    
    return "void";
  }
  
  public virtual IUMLClass getParentClass() {
    string attrib = null;
    
    if (this.iv_operation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The iv_operation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    } else 
    {
      Element tempElement = iv_operation.getParent();
      // Wraps the parent element in a new UMLClass on each call, so callers should compare results
      // with Equals, not by reference.
      return new UMLClass(tempElement);
    }
    
    return null;
  
  }
  
  public virtual string getSignature() {
    return CommonUMLUtils.getSignature(this);
  }

  public virtual string getDescription() {
    // Falls back to the base getDocumentation, which checks the same attribute and so yields the
    // no-details text plus the name.
    string desc = this.iv_operation.getAttributeValue("description");
    if(desc != null)
    {
      return desc;
    }
    else
    {
      return base.getDocumentation();
    }
  }
  
  /// <summary>
  /// Calls getDescription, which reaches the base method through a non-virtual base call, so the
  /// two do not recurse into each other.
  /// </summary>
  public override string getDocumentation() {
    return getDescription();
  }
  
  public virtual bool sameSignatureAs(IUMLOperation theOp) {
    string defparams = null;
    string otherParams = null;
    
    // Compares whole signature strings, so "int f(int a)" and "int f(int b)" differ even though
    // only the parameter names differ.
    defparams = getSignature();
    otherParams = theOp.getSignature();
    
    if(defparams.Equals(otherParams)) {
      return true;
    } else {
      return false;
    }
  }
  
  /////////////
  // tree operations
  /////////////
   
  private Vector getChildren() 
  {
    // Rebuilt from getParameters on every call, so each tree query walks the cached parameters
    // afresh.
    Vector children = new Vector();
    Helper.vectorPutAll(getParameters().toArray(), children);
    
    return children; 

  }
    
  public virtual object getChild(int index) {
    return getChildren().elementAt(index);
  }
  
  public virtual int getChildCount() {
    return getChildren().size();
  }
  
  public virtual int getIndexOfChild(object child) {
    Vector children = getChildren();
    for (int i = 0; i < children.size(); i++) 
    {
      // Equality goes through UMLObject.Equals, which for parameters compares their names. The
      // first parameter named like child wins, and a miss returns -1.
      if (children.elementAt(i).Equals(child)) 
      {
        return i;
      }
    }
    return -1;

  }
  
  public virtual void removeChild(object @object) 
  {
    childrenAdded.remove(@object);
  }
  
  public virtual void addChild(object @object) {
    if(!childrenAdded.contains(@object)) {
      childrenAdded.add(@object);
    }
  }
  
  public virtual void removeAllChildren() {
    childrenAdded = null;
    childrenAdded = new ArrayList();
  }

  
  /////////////
  // End tree operations
  /////////////
  
  public override string getName() {
    // Reads only the name attribute, with no tag-name fallback, so an unnamed function gives null
    // here and in ToString.
    return this.iv_operation.getAttributeValue("name");

  }
  
  public override string getQualifiedName() {
    return iv_QName;
  }
  
  public virtual void setQualifiedName(string theQualifiedClassName)
  {
    this.iv_QName = theQualifiedClassName;
  }
  
  /// <summary>
  /// Example: name add and return int give "add:int".
  /// </summary>
  public override string ToString() {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append(getName() + ":");
    buf.append(getReturnType());
    return buf.ToString();
  }

  /// <summary>
  /// Run by the constructor before any field is assigned, so the parameter cache starts empty and
  /// is built lazily.
  /// </summary>
  private void clear()
  {
    childrenAdded = new ArrayList();
    iv_QName = "";
    iv_Parms = null;
  }
}
}
