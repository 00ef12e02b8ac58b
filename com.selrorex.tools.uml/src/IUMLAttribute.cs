using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * An attribute contained within a UML class object.<p>
	 */
	public interface IUMLAttribute : IUMLObject
	{
		/// <summary>
		/// Attributes come back from IUMLClass.getAttributes, and getType gives their type name as
		/// a String, not as a class object.
		/// </summary>

		/** 
		 * Return the type of the attribute.
		 */
		public String getType();
	}
	public static class IUMLAttribute_Fields
	{
		public static String COPYRIGHT;
	}
}
