/*
 * Builds a readable signature string from any IUMLOperation: return type, name, then a
 * comma-separated list of parameter type and name pairs in brackets.
 */
using java.util;

namespace com.selrorex.tools.uml
{
public class CommonUMLUtils : CommonUMLConstants
{
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  
  /// <summary>
  /// Example: return type int, name add, parameters int a and int b give "int add(int a, int b)". A
  /// null or empty return type drops the leading type and its space, and no parameters give
  /// "add()".
  /// </summary>
  public static string getSignature(IUMLOperation op)
  {
    string name = op.getName();
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    java.lang.StringBuffer signature = new java.lang.StringBuffer();
    Collection parms = op.getParameters();
    Iterator itter = parms.iterator();
    while(itter.hasNext())
    {
      IUMLParameter parm = (IUMLParameter) itter.next();
      // A separator goes in only once sb already holds a parameter, so the first parameter is not
      // preceded by a comma.
      if(sb.length() != 0) { // in order to add , seperator
        sb.append(", ");
      }
      sb.append(parm.getType());
      sb.append(" ");
      sb.append(parm.getName());
    }
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    if(op.getReturnType() != null && !op.getReturnType().Equals(""))
    {
      buf.append(op.getReturnType());
      buf.append(" ");
    }
    // buf is empty when the return type was skipped, so the name then starts the signature.
    signature.append((object)buf);
    signature.append(name);
    signature.append("(");
    signature.append(sb.ToString());
    signature.append(")");
    return signature.ToString();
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
