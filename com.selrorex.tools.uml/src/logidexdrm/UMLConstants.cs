/*
 * Holds the string names of elements and attributes, grouped into a first level and the second
 * level nested beneath it. The interface declares no members, so callers read the names through
 * the static class.
 */
using System;
using System.Diagnostics;
namespace com.selrorex.tools.uml.logidexdrm
{
	public interface UMLConstants
	{
	}
	/// <summary>
	/// The fields are neither const nor readonly, so any code can reassign them at run time.
	/// </summary>
	public static class UMLConstants_Fields
	{
		/* IUMLComponentDiagram constants */

		/* element names - first level */
		public static String COMPONENT_SPEC_STRING = "UMLPackage";
		public static String ELM_DRM = "DRM";
		public static String ELM_PROCESS = "Process";
		public static String ELM_USECASE = "Usecase";

		/* second level - children of first level */
		public static String ELM_COMPONENT = "UMLComponent";
		public static String ELM_INTERFACE = "UMLInterface";
		public static String ELM_FUNCTION = "UMLFunction";
		public static String ELM_PARM = "UMLParameter";
		/// <summary>
		/// Holds the same value as COMPONENT_SPEC_STRING; changing one leaves the other unchanged.
		/// </summary>
		public static String ELM_PACKAGE = "UMLPackage";

		/* attribute names - first level */
		public static String ATT_LIBNAME = "LibraryName";
		public static String ATT_NAME = "Name";
		public static String ATT_DESC = "Description";
		public static String ATT_SIG = "Signature";
		public static String ATT_PAGE = "Location";
		public static String ATT_PARTIAL = "PartialImplementation";

		/* second level - children of first level */
		public static String ATT_RETURN = "ReturnType";
		public static String ATT_TYPE = "Type";
	}
}
