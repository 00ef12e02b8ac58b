/*
 * Static helpers that walk a JDOM model tree and wrap matching elements in the wrapper classes.
 * getAllClasses and getAllPackages first replace a static vector and then fill it recursively. A
 * vector returned earlier is therefore not altered by later walks. The single-level getters scan
 * only direct children and match tag names case-insensitively. getQualifiedName builds a dotted
 * name from the topmost ancestor down to the element.
 */
using org.jdom;
using java.util;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLUtils : UMLConstants {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";

  /// <summary>
  /// Shared by all callers; getAllPackages swaps in a new vector before each walk.
  /// </summary>
  private static Vector iv_allPackages;
  private static Vector iv_allClasses;
  
  public static Vector getAllClasses(Element parent) {
    // A fresh vector per call is what keeps earlier results unchanged by this walk.
    iv_allClasses = new Vector();
    getAllClassesRecursively(parent);
    
    return iv_allClasses;
  }
  
  public static Vector getAllComponents(Element parent) {
    return getAllClasses(parent);
  }
  
  /// <summary>
  /// Appends to the current shared vector, so calling it without getAllClasses first adds to the
  /// previous result.
  /// </summary>
  public static Vector getAllClassesRecursively(Element parent)
  {
    Iterator iter = parent.getChildren().iterator();
    while(iter.hasNext()) {
      Element nextChild = (Element) iter.next();
      // Only package children are descended into, so components under a component or any other tag
      // are not collected.
      if(nextChild.getName().Equals("component", System.StringComparison.OrdinalIgnoreCase)) {
        iv_allClasses.addElement(new UMLClass(nextChild));
      }
      else if(nextChild.getName().Equals("package", System.StringComparison.OrdinalIgnoreCase))
        {
            getAllClassesRecursively(nextChild);
        }
    }
    return iv_allClasses;
  }
  
  public static Vector getAllPackages(Element parent, string modelFileName) {
    iv_allPackages = new Vector();
    
    getAllPackagesRecursively(parent, modelFileName);
    
    return iv_allPackages;
  }
  
  /// <summary>
  /// Fills in pre-order: a package, then its subpackages, then its siblings. A holding B, followed
  /// by C, gives A, B, C.
  /// </summary>
  public static Vector getAllPackagesRecursively(Element parent, string modelFileName)
  {
    Iterator iter = parent.getChildren().iterator();
    while(iter.hasNext()) {
      Element nextChild = (Element) iter.next();
      
      if(nextChild.getName().Equals("package", System.StringComparison.OrdinalIgnoreCase))
      {
            iv_allPackages.addElement(new UMLPackage(nextChild, modelFileName));
            getAllPackagesRecursively(nextChild,modelFileName);
      }
    }
    return iv_allPackages;
  }
  
  public static Vector getClasses(Element parent) {
    return get(parent, "component");
  }
  
  /// <summary>
  /// Direct children only, unlike getAllPackages, with no shared state.
  /// </summary>
  public static Vector getPackages(Element parent, string modelFileName) {
    Vector packages = new Vector();
    Iterator iter = parent.getChildren().iterator();
    while(iter.hasNext())
    {
      Element nextChild = (Element) iter.next();
      if(nextChild.getName().Equals("package", System.StringComparison.OrdinalIgnoreCase))
      {
        packages.addElement(new UMLPackage(nextChild, modelFileName));
      }
    }
    return packages;
  }
  
  public static Vector getOperations(Element parent) {
    return get(parent, "function"); 
  }
  
  public static Vector getInterfaces(Element parent) {
    return get(parent, "interface"); 
  }
  
  public static Vector getParameters(Element parent) {
    return get(parent, "parm");
  }
  
  // a general get method
  private static Vector get(Element parent, string name)
  {
    Vector rval = new Vector();
    Iterator iter = parent.getChildren().iterator();
    while(iter.hasNext())
    {
      Element nextChild = (Element)iter.next();
      if(nextChild.getName().Equals(name, System.StringComparison.OrdinalIgnoreCase)) 
      {
        if(name.Equals("component", System.StringComparison.OrdinalIgnoreCase))
        {
          rval.addElement(new UMLClass(nextChild));
        }
        if(name.Equals("interface", System.StringComparison.OrdinalIgnoreCase))
        {
          rval.addElement(new UMLRealizeRelation(nextChild));
        }
        if(name.Equals("function", System.StringComparison.OrdinalIgnoreCase))
        {
          rval.addElement(new UMLOperation(nextChild));
        }
        if(name.Equals("parm", System.StringComparison.OrdinalIgnoreCase))
        {
          rval.addElement(new UMLParameter(nextChild));
        }
      }
    }
    return rval;  
  }
  
  /// <summary>
  /// The topmost ancestor contributes its libraryName attribute, the others their name. Example:
  /// root libraryName lib, package p, component c give "lib.p.c". An element that is itself the
  /// root gives only its name.
  /// </summary>
  public static string getQualifiedName(Element ele) {
    java.lang.StringBuffer rval = new java.lang.StringBuffer(ele.getAttributeValue("name"));
    Element currentParent = ele.getParent();
    while(currentParent != null)
    {
      if(currentParent.getParent() == null)
      {
        // A missing attribute concatenates as empty, so that ancestor contributes just the dot.
        rval = rval.insert(0, currentParent.getAttributeValue("libraryName") + ".");
      }
      else
      {
        rval = rval.insert(0, currentParent.getAttributeValue("name") + ".");
      }
      currentParent = currentParent.getParent();
    }

    return rval.ToString();
  }
  
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
  
  public override string ToString() 
  {
    return  com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
  }
}
}
