using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * Base interface that all other objects in the UML model implement.<p>
	 */
	public interface IUMLObject
	{
		/// <summary>
		/// Every node in the model carries a unique ID. IUMLModel.findWithID looks nodes up by that
		/// ID, and convertToIUMLObjects maps arrays of such IDs back to objects.
		/// </summary>

		/** 
		 * Return the name of the UML object.
		 */
		public String getName();

		/** 
		 * Return the full path name for the specified package.
		 */
		public String getQualifiedName();

		/** 
		 * Return the stereo type of the UML object.
		 */
		public String getStereoType();

		/** 
		 * Return the Unique ID of the UML object.
		 */
		public String getUniqueID();

		/** 
		 * Show the attribute dialog for the UML object within a component.
		 * @param component the component to use as the owner of the dialog
		 */
		public void openDetails(java.awt.Component component);

		/** 
		 * Get the documentation for a UML object.
		 * @return String the documentation for the UML object
		 */
		public String getDocumentation();

		/** 
		 * This will pull the specified property from the uml object,
		 * going up the parent chain to find an override.
		 * @param theProperty the property to search  for
		 * @return String the property value associated with the name passed in, null if not found
		 */
		public String getPropertyValue(String theProperty);

		/** 
		 * Attaches a new property/value pair to the current UML object
		 * @param theProperty the property name
		 * @param theValue the property value
		 * @return bool Returns true if a property was overriden on the object, false
		 * if it was a new property
		 */
		public bool overrideProperty(String theProperty, String theValue);
	}
	public static class IUMLObject_Fields
	{
		public static String COPYRIGHT;
	}
}
