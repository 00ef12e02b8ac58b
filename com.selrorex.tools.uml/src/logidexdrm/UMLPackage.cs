/*
 * Wraps a package element, or the model root, as an IUMLPackage tied to a model file name. Its
 * classes are the component elements found at any depth through nested packages.
 * UMLUtils.getAllClasses collects them once and the result is cached. The tree view lists only
 * direct child packages followed by direct child components, rebuilt on every call. The stereotype
 * is the element's tag name, replaced by "DRM" when the parent's tag is drm.
 */
using com.selrorex.tools.uml;
using org.jdom;
using java.util;

namespace com.selrorex.tools.uml.logidexdrm
{
public class UMLPackage : UMLObject, IUMLPackage, UMLConstants {
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  private static Hashtable iv_hashTable;
  /// <summary>
  /// Changed by addChild and removeChild only; the tree queries build their children from the
  /// element instead.
  /// </summary>
  private ArrayList childrenAdded;
  private Element iv_pkg;
  private string iv_QName;
  /// <summary>
  /// Null until getClasses first fills it; afterwards the same list is returned each time.
  /// </summary>
  private ArrayList iv_Classes;
  private string iv_stereoType;
  private string iv_modelFileName;

  public UMLPackage(Element thePkg, string theModelFileName) 
  {
    clear();
    this.iv_pkg = thePkg;
    this.iv_modelFileName = theModelFileName;
    
    // Assigns the inherited element directly, with the same effect setElement would have, so base
    // lookups read the package element.
    this.iv_element = thePkg; 
    setQualifiedName(UMLUtils.getQualifiedName(iv_pkg));
    // A <package> element gets "package". If its parent tag is drm, in any case, the stereotype
    // becomes "DRM".
    setStereoType(iv_pkg.getName());
    if(iv_pkg.getParent() != null && 
       iv_pkg.getParent().getName().Equals("drm", System.StringComparison.OrdinalIgnoreCase))
    {
      setStereoType("DRM");
    }
  }
  
  public virtual java.util.Collection getClasses() {
    if(iv_Classes == null) {
      iv_Classes = new ArrayList();
      ArrayList compilerDoesntLikeList = com.selrorex.common.CommonUtils.create().toArrayList(UMLUtils.getAllClasses(iv_pkg));
      iv_Classes.ensureCapacity(compilerDoesntLikeList.size()+1);
      // addAll puts the collected classes into this package's own list. The next getAllClasses
      // call replaces UMLUtils' static vector rather than changing this one.
      iv_Classes.addAll(compilerDoesntLikeList);
    }
    return iv_Classes;
  }
  
  public virtual IUMLClassDiagram addClassDiagram(string theName)
  {
    return null;
    
  }

  public override string ToString()
  {
    return getName();
  }

  public override string getName() {
    // Only the name attribute is read, so a root element named by another attribute returns null
    // here.
    return this.iv_pkg.getAttributeValue("name");
  }
  
  public virtual java.util.Collection getComponentSpecs() {
    
    // The cast holds because getClasses returns its ArrayList. The result is a new list with the
    // same class objects.
    ArrayList compilerDoesntLike = (ArrayList) getClasses();
    ArrayList componentSpecs = new ArrayList(compilerDoesntLike.size() + 10);
    componentSpecs.addAll(compilerDoesntLike);

    return componentSpecs;
  }

  public virtual string getFileName() {
    return iv_modelFileName;
  }

  public virtual IUMLPackage getParentPackage() {
    // A new wrapper is made on each call, and the topmost element is wrapped as a package whatever
    // its tag.
    if(iv_pkg.getParent() != null) 
    {
      return new UMLPackage(iv_pkg.getParent(), iv_modelFileName);
    }
    return null;
  }
  
  /////////////
  // tree operations
  /////////////
   
  private Vector getChildren() 
  {
    // Packages come first and classes after. With two subpackages and three components, indices 0
    // to 1 are packages and 2 to 4 are classes.
    Vector children = UMLUtils.getPackages(iv_pkg, iv_modelFileName);
    com.selrorex.common.Helper.vectorPutAll(UMLUtils.getClasses(iv_pkg), children);
    
    return children; 

  }

  public virtual object getChild(int index) {
    object child = null;
    child = getChildren().elementAt(index);
    return child;

  }
  
  public virtual int getChildCount() {
    return getChildren().size();
  }

  public virtual int getIndexOfChild(object child) {
    Vector children = getChildren();
    for (int i = 0; i < children.size(); i++) 
    {
      // Every child and the argument are cast to UMLObject and matched by qualified name. When
      // nothing matches, the result is 0, the same as the first child's index.
      UMLObject umlobj = (UMLObject) children.elementAt(i);
      if (umlobj.getQualifiedName().Equals(((UMLObject)child).getQualifiedName())) 
      {
        return i;
      }
    }
    return 0;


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
  
  public override string getQualifiedName() {
    return iv_QName;
  }
  
  public virtual void setQualifiedName(string theQualifiedClassName)
  {
    this.iv_QName = theQualifiedClassName;
  }
  
  public virtual void setStereoType(string stereotype)
  {
    this.iv_stereoType = stereotype;
  }
  
  public override string getStereoType() {
    return iv_stereoType;
  }
  
  /// <summary>
  /// iv_Classes is not touched here, so it keeps its null default and getClasses loads lazily.
  /// </summary>
  private void clear()
  {
    childrenAdded = new ArrayList();
    iv_pkg = null;
    iv_QName = null;
    iv_modelFileName = null;
  }
}
}
