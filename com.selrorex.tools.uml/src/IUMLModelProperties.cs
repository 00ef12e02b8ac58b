using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * The properties attached to a specific IUMLModel. <p>
	 */
	public interface IUMLModelProperties : IUMLObject
	{
		/// <summary>
		/// Custom properties added here apply across the model, one set for classes and one for
		/// operations. To set a value on a single object, use IUMLObject.overrideProperty.
		/// </summary>

		/* following functions are called relative to this object as the top, ie "this" is the top */

		/** 
		 * Add a custom property for classes.
		 * @param theProperty the name of the property.
		 * @param theValue the value of the property.
		 */
		public void addClassProperty(String theProperty, String theValue);

		/** 
		 * Add a custom property for operations.
		 * @param theProperty the name of the property.
		 * @param theValue the value of the property.
		 */
		public void addOperationProperty(String theProperty, String theValue);
	}
	public static class IUMLModelProperties_Fields
	{
		public static String COPYRIGHT;
	}
}
