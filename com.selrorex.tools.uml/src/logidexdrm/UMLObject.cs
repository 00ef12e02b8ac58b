/*
 * Exposes a JDOM element as an IUMLObject. The name comes from the element's name attribute, and
 * documentation from its description attribute. Equality compares unique IDs, which by default
 * equal the qualified name. Subclasses supply the element through setElement or the field and
 * override getName or getQualifiedName; getUniqueID, Equals and ToString then pick up those
 * overrides.
 */
using com.selrorex.tools.uml;
using org.jdom;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLObject : IUMLObject, UMLConstants
{
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  /// <summary>
  /// Recomputed on each getUniqueID call, so it never serves as a cache between calls.
  /// </summary>
  private string uid;
  /// <summary>
  /// Set by the Element and object constructors. The object constructor leaves iv_element unset, so
  /// getName and getDocumentation need setElement first.
  /// </summary>
  public object  iv_object;
  public Element iv_element;
  private static string NO_DETAILS = "No details for object ";

  public UMLObject(Element ele)
  {
    // Resets uid before any field is assigned.
    clearCache();
    this.iv_object = ele;
    this.iv_element = ele;
  }
  
  public UMLObject(object obj)
  {
    clearCache();
    this.iv_object = obj;
  }
    
  public UMLObject() 
  {
    clearCache();
  } 
  
  public virtual void setElement(Element e)
  {
    this.iv_element = e;
  }
  
  /// <summary>
  /// Falls back to the element's tag name when there is no name attribute, so &lt;component&gt;
  /// without a name gives "component".
  /// </summary>
  public virtual string getName()
  {
    if(this.iv_element.getAttributeValue("name") != null)
    {
      return this.iv_element.getAttributeValue("name");
    }
    else
    {
      return this.iv_element.getName();
    }
  }
  
  public override string ToString() 
  {
    return getName();
  }
  
  public virtual string getQualifiedName()
  {
    return getName();
  }
  
  public virtual string getStereoType() 
  {
    return null;
  }
  
  /// <summary>
  /// Reads getQualifiedName on every call, so a subclass override or a changed qualified name is
  /// reflected at once.
  /// </summary>
  public virtual string getUniqueID()
  {
    this.uid = getQualifiedName();
    return uid;
  }

  /// <summary>
  /// Shows the documentation in a plain dialog over the given component; an empty description is
  /// replaced by the no-details text plus the name.
  /// </summary>
  public virtual void openDetails(java.awt.Component component)
  {
    string doc = getDocumentation();
    if(doc == null || doc.Equals(""))
    {
      doc = NO_DETAILS + getName();
    }
    javax.swing.JOptionPane.showMessageDialog(component, doc, "Details", javax.swing.JOptionPane.PLAIN_MESSAGE);
  }
  
  public virtual string getDocumentation() {
    // A missing description returns the no-details text, so this base version never returns null.
    if(iv_element.getAttributeValue("description") != null)
    {
      return this.iv_element.getAttributeValue("description");
    }
    else
    {
      return NO_DETAILS + getName();
    }
  }
  
  public virtual string getPropertyValue(string theProperty) {
    return null;
  }
  
  public virtual bool overrideProperty(string theProperty, string theValue) {
    return false;
  }
  
  // The UID is used for comparison.  That along with the typcasting below assure
  // us the ability to compare any IUMLObject object.
  public override bool Equals(object obj) {
    // Any IUMLObject with an equal unique ID counts as equal, even one of another class. Null or a
    // non-IUMLObject is never equal.
    if( (obj != null) && (obj is IUMLObject) )
    {
      if(getUniqueID().Equals(((IUMLObject)obj).getUniqueID()))
      {
        return true;
      }
      else
      {
        return false;
      }
    }
    else
    {
      return false;
    }
  }
  
  private void clearCache() 
  {
    this.uid = null;
  }
  
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
}
