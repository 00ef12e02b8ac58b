using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * An operation paramter.<p>
	 */
	public interface IUMLRole : IUMLObject
	{
		/// <summary>
		/// getQualifiedClassName returns a qualified class name, not the role's own name.
		/// </summary>

		/** 
		 * Return the name of the class of the role.
		 * @return String the name of the role
		 */
		public String getQualifiedClassName();

		/** 
		 * Return true if the role is a navigable role from it's parent class.
		 * @return bool true if the role is a navigable role from it's parent class, false if not
		 */
		public bool isNavigable();
	}
	public static class IUMLRole_Fields
	{
		public static String COPYRIGHT;
	}
}
