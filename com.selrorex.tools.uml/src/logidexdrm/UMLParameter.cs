/*
 * Wraps a parm element as an IUMLParameter. The type comes from its type attribute and the name
 * from the inherited lookup, which tries the name attribute and then the tag name. ToString joins
 * type and name.
 */
using com.selrorex.tools.uml;
using org.jdom;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLParameter : UMLObject, IUMLParameter {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";

  private Element iv_parameter;

  public UMLParameter(Element theParameter) {
    clear();
    this.iv_parameter = theParameter;
    base.setElement(iv_parameter);
  }
  
  public virtual string getType () {
    string attrib = null;
    
    // The constructor always stores its argument, so this branch is reached only when null was
    // passed. It logs and returns null.
    if (this.iv_parameter == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The parameter element has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    } else 
    {
      attrib = this.iv_parameter.getAttributeValue("type");
    }
    return attrib;
  }

  public override string ToString() 
  {
    // Example: type int and name count give "int count". A null type concatenates as empty, giving
    // " count".
    return this.getType() + " " + getName();
  }
  
  /// <summary>
  /// Runs before the constructor assigns the element, so the field is null only until then.
  /// </summary>
  private void clear()
  {
    iv_parameter = null;
  }
}
}
