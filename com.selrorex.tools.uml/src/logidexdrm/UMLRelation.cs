/*
 * Base relation wrapper holding a relation element. Each accessor only checks whether that element
 * is set, raising a log event when it is not. It then returns null or false whatever the element
 * holds. Subclasses such as UMLRealizeRelation inherit these defaults unless they override them.
 */
using com.selrorex.tools.uml;
using org.jdom;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLRelation : UMLObject, IUMLRelation {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";

  /// <summary>
  /// Separate from the inherited iv_element, which neither constructor sets.
  /// </summary>
  private Element iv_relation;

  /// <summary>
  /// Leaves the element null until setRelation is called, so the accessors log until then.
  /// </summary>
  public UMLRelation() {
    clear();
  }
  
  public UMLRelation(Element theRoseRelation) {
    clear();
    this.iv_relation = theRoseRelation;
  }
  
  /// <summary>
  /// Returns null even when the element is set; only the log event depends on the element.
  /// </summary>
  public virtual IUMLObject getClient() {
    if (this.iv_relation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The Rose Relation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    }
    return null;
  }

  /// <summary>
  /// Behaves like getClient: logs when no element is set, and returns null in every case.
  /// </summary>
  public virtual IUMLObject getSupplier() {
    if (this.iv_relation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The Rose Relation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    }
    return null;
  }

  /// <summary>
  /// Same pattern: the null check only decides whether an event is logged, and the result is null.
  /// </summary>
  public virtual string getSupplierName() {
    if (this.iv_relation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The Rose Relation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    }
    return null;
  }

  /// <summary>
  /// Returns false whether or not the element is set.
  /// </summary>
  public virtual bool hasClient() {
    if (this.iv_relation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The Rose Relation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    }
    return false;
  }

  /// <summary>
  /// Returns false in every case, after logging when the element is unset.
  /// </summary>
  public virtual bool hasSupplier() {
    if (this.iv_relation == null) {
      com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(10,
                                        "Object not set",
                                        "The Rose Relation has not been set",
                                        "Please report this problem",
                                        new java.lang.Exception("Object not set"));
    }
    return false;
  }
  
  /// <summary>
  /// The only way to give an instance built with the no-argument constructor its element.
  /// </summary>
  public virtual void setRelation(Element theRoseRelation)
  {
    this.iv_relation =theRoseRelation;
  }
  
  private void clear()
  {
    iv_relation = null;
  }
}
}
