/*
 * Maps a UML interface name to an implementation class name under a load path, then instantiates
 * that class by reflection. The load path lives in a static field, so every UMLLoader shares it.
 * Constructing one with a path, or calling setLoadPath, changes the result for all instances.
 * loadUMLApplication chains getImplementationClass, findClass and newInstance.
 */
namespace com.selrorex.tools.uml
{
public class UMLLoader {
public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  /// <summary>
  /// Static, so it is shared by all instances rather than held per loader.
  /// </summary>
  private static string cv_loadPath;
  
  public UMLLoader(string interfaceName)
  {
    cv_loadPath = interfaceName;

  }
  
  public virtual string getImplementationClass(string interfaceName)
  {
    string iString = ".I";
    // Keeps the text after the last ".I", so x.y.IUMLApplication yields UMLApplication. If ".I" is
    // absent, LastIndexOf returns -1, the substring starts at index 1, and only the first
    // character is dropped.
    string @string = interfaceName.Substring(interfaceName.LastIndexOf(iString, System.StringComparison.Ordinal) + ".I".Length); // get rid of leading chars
    // With load path a.b the result is a.b.UMLApplication. With no path set, the null concatenates
    // as empty and the name starts with a dot.
    string className = cv_loadPath + "." + @string;
    return className;
  }
  
  public virtual void setLoadPath(string loadPath)
  {
    cv_loadPath = loadPath;
  }
  
  public virtual string getLoadPath()
  {
    return cv_loadPath;
  }
  
  /// <summary>
  /// Leaves the shared load path as it is, whatever an earlier instance set.
  /// </summary>
  public UMLLoader()
  {
  }
  
  /// <summary>
  /// The class of that name in the loaded assemblies.
  /// </summary>
  public virtual java.lang.Class findClass(string name) {
    return java.lang.Class.forName(name);
  }
  
  /// <summary>
  /// A new instance of the IUMLApplication implementation in the load path.
  /// </summary>
  public virtual IUMLApplication loadUMLApplication()
  {
    return (IUMLApplication) findClass(getImplementationClass("com.selrorex.tools.uml.IUMLApplication")).newInstance();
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
