using System;
using java.util;
namespace com.selrorex.tools.uml
{
	/** 
	 * A class in the UML model.<p>
	 */
	public interface IUMLComponentDiagram : IUMLObject
	{
		/// <summary>
		/// The getDataTypes, getFundamentalTypes and getOperations queries take the model, because
		/// the items they report are looked up there and not only in the diagram.
		/// </summary>

		/* followings are called relative to this object as the top, ie "this" is the top */

		/** 
		 * Add the specified component to the diagram.
		 * @param theComponent The component to add to the diagram
		 */
		public void addComponent(IUMLComponent theComponent);

		/** 
		 * Layout the component diagram in the modeler.
		 */
		public void layout();

		/** 
		 * Show this diagram to bring it to the forefront of the model explorer.
		 */
		public void activate();

		/** 
		 * Report the contents of the diagram by walking down the hierarchy
		 * looking at classes.
		 * @return Collection the collection of components contained in the diagram
		 */
		public Collection getComponents();

		/** 
		 * Returns the value of the ComponentSpecDRMPath_Attribute or
		 * the defaultReturn if no path is found.
		 */
		public String getPublishedDiagram(String defaultReturn);

		/** 
		 * Returns the collection of DataType objects related through
		 * the published CSS probably through GetDataTypeOnPublish.
		 */
		public Collection getDataTypes(IUMLModel mdl);

		/** 
		 * Returns the collection of any Fundamental Types found during the publish.
		 */
		public Collection getFundamentalTypes(IUMLModel mdl);

		/** 
		 * Returns a collection of Functions that are attached to the
		 * CSS either directly or through a class.
		 */
		public Collection getOperations(IUMLModel mdl);
	}
	public static class IUMLComponentDiagram_Fields
	{
		public static String COPYRIGHT;
	}
}
