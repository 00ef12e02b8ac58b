using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * An operation paramter.<p>
	 */
	public interface IUMLParameter : IUMLObject
	{
		/// <summary>
		/// Parameters come back from IUMLOperation.getParameters, and getType gives their type name
		/// as a String.
		/// </summary>

		/** 
		 * Return the type of the parameter.
		 */
		public String getType();
	}
	public static class IUMLParameter_Fields
	{
		public static String COPYRIGHT;
	}
}
