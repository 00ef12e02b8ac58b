/*
 * Wraps an interface element as a realize relation whose operations are its direct function
 * children, built once into iv_Operations on first use. The tree methods call getOperations first
 * so the cache exists before they index into it. The implicit base constructor leaves
 * UMLRelation's element null, so inherited relation accessors log an event and return null or
 * false.
 */
using com.selrorex.tools.uml;
using org.jdom;
using java.util;
using com.selrorex.common;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLRealizeRelation : UMLRelation, IUMLRealizeRelation {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  
  private static Hashtable iv_hashTable; 
  private static int instanceCount; 
  private static int cachedUsages; 
  private Element iv_realizeRelation;
  private Vector iv_Operations;
  
  public UMLRealizeRelation(Element theRealizeRelation) {
    clear();
    this.iv_realizeRelation = theRealizeRelation;
  }

  ///////////////
  // IUMLRealize methods
  ///////////////
  public virtual java.util.Collection getOperations() {
    if(iv_Operations == null) {
      iv_Operations = new Vector();
      List children = this.iv_realizeRelation.getChildren();
      Iterator itty = children.iterator();
      while ( itty.hasNext() ) {
        Element nextElement = (Element) itty.next();
        // Matched case-sensitively, unlike the UMLUtils and UMLOperation lookups, so only
        // lowercase "function" children are taken.
        if ( nextElement.getName().Equals("function") ) {
          string opName = nextElement.getAttributeValue("name");
          // Prints each operation name to standard output, once, while the cache is first built.
          java.lang.System.@out.println("opName " + opName);
          iv_Operations.addElement(new UMLOperation(nextElement));
        }
      }
    }
    return CommonUtils.create().toArrayList(iv_Operations);
  }
  
  // Tree operations
  
  public virtual object getChild(int index) {
    // Called for its side effect of building iv_Operations before elementAt reads it.
    getOperations();
    return iv_Operations.elementAt(index);
  }
  
  public virtual int getChildCount() {
    return getOperations().size();
  }
  
  public virtual int getIndexOfChild(object child) {
    getOperations();
    for (short i = 0; i < iv_Operations.size(); i++) {
      // Uses UMLObject.Equals, which compares unique IDs; for operations that is the qualified
      // name built at construction.
      if (iv_Operations.elementAt(i).Equals(child)) {
        return i;
      }
    }
    return -1;
  }

  private void clear()
  {
    iv_realizeRelation = null;
    iv_Operations = null;
  }

}
}
