using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * A component object in the UML model.<p>
	 */
	public interface IUMLComponent : IUMLObject
	{
		/// <summary>
		/// Components are created through IUMLModel.addComponent, which always places the new
		/// component in a component diagram.
		/// </summary>
	}
	public static class IUMLComponent_Fields
	{
		public static String COPYRIGHT;
	}
}
