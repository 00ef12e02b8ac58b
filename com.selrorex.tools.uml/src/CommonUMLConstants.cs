/*
 * Holds shared string constants: implementation class names, directory and file names, boolean
 * text, and loader and utility class names. The interface declares no members, so every value is
 * read as a static field of the companion class.
 */
namespace com.selrorex.tools.uml
{
/// <summary>
/// Declares no members. CommonUMLUtils implements it, but callers still read the constants from
/// CommonUMLConstants_Fields.
/// </summary>
public interface CommonUMLConstants
{
}
public static class CommonUMLConstants_Fields
{
	public static string COPYRIGHT = "Permission granted to SelroRex, Inc to use this code for" +
		"the sole purpose of enhancing Logidex DRM project.  It is not to be" +
		"distributed or used outside of the Logidex-DRM project.     Sam Sample 03/30/01";
  public static string UML_IMPL = "project.uml2Classes.UMLImpl";
  public static string DRM_UML_IMPL = "project.uml2Classes.DrmUMLImpl";
  public static string ASSET_UML_IMPL = "project.uml2Classes.AssetUMLImpl";
  public static string FUNDAMENTAL_TYPE_UID_PREFIX = "Z000_FT";
  /// <summary>
  /// A backslash followed by a dot, the escaped form a regular expression needs to match a literal
  /// dot.
  /// </summary>
  public static string SEPARATOR_ESCAPED = "\\.";

  public static string ARTIFACT_DIR = "/include/project/artifacts/";
  public static string WEB_PUB_DIR = "docs/";
  public static string DATA_DIR = "data/";
  public static string FUNDAMENTAL_TYPES_XML = "fundamentalTypes.xml";
  public static string TRUE = "true";
  public static string FALSE = "false";

  public static string COMPONENT_SPEC_STRING = "<component spec>";
  /// <summary>
  /// All three package constants hold the same package, so each loader and utils pair names the
  /// same UMLLoader and UMLUtils classes.
  /// </summary>
  public static string RATIONAL_PKG = "com.selrorex.tools.uml.logidexdrm";
  /// <summary>
  /// Static initializers run in textual order, so each package field must stay above the fields
  /// that concatenate it; otherwise those fields would get only the suffix, such as ".UMLLoader".
  /// </summary>
  public static string RATIONAL = RATIONAL_PKG + ".UMLLoader";
  public static string RATIONAL_EXT = RATIONAL_PKG + ".UMLUtils";
  public static string TOGETHER_PKG = "com.selrorex.tools.uml.logidexdrm";
  public static string TOGETHER = TOGETHER_PKG + ".UMLLoader";
  public static string TOGETHER_EXT = TOGETHER_PKG + ".UMLUtils";
  public static string LOGIDEX_PKG = "com.selrorex.tools.uml.logidexdrm";
  public static string LOGIDEX = LOGIDEX_PKG + ".UMLLoader";
  public static string LOGIDEX_EXT = LOGIDEX_PKG + ".UMLUtils";
}
}
