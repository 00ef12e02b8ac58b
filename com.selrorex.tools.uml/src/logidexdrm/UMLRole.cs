/*
 * Role wrapper with two accessors. Each logs an event when no role element was given and otherwise
 * returns a fixed value: null for the class name and false for navigability.
 */
using com.selrorex.tools.uml;
using org.jdom;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLRole : UMLObject, IUMLRole {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";

  private Element iv_role;

  /// <summary>
  /// The element goes only into iv_role and is not passed to the base, so the inherited iv_element
  /// stays unset.
  /// </summary>
  public UMLRole(Element theRoseRole) {
    this.iv_role = theRoseRole;
  }
  
  /// <summary>
  /// Returns null whether or not the role element is set.
  /// </summary>
  public virtual string getQualifiedClassName() {
    
    if (this.iv_role == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The iv_role has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    }
    return null;
  }

  /// <summary>
  /// Always false; the null check only controls the log event.
  /// </summary>
  public virtual bool isNavigable() {
    if (this.iv_role == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The iv_role has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    }
    return false;
  }
}
}
