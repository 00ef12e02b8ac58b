using System;
namespace com.selrorex.tools.uml
{
	/**
	 * A class in the UML model.
	 */
	public interface IUMLClassDiagram : IUMLObject
	{
		/// <summary>
		/// A class diagram is found by ID or added under a package, and activate only brings it
		/// forward in the modeler.
		/// </summary>

		/* followings are called relative to this object as the top, ie "this" is the top */

		/**
		 * Show this diagram to bring it to the forefront of the model explorer.
		 */
		public void activate();
	}
	public static class IUMLClassDiagram_Fields
	{
		public static String COPYRIGHT;
	}
}
