using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * A writable tree node interface. <p>.
	 */
	public interface IUMLWriteableTreeNode : IUMLTreeNode
	{
		/// <summary>
		/// Only classes and operations implement this writable form; models and packages are
		/// read-only trees.
		/// </summary>

		/** 
		 * Set the specified object to be a child.
		 */
		public void addChild(Object @object);

		/** 
		 * Remove the specified object as a child.
		 */
		public void removeChild(Object @object);

		/** 
		 * Remove all children from this parent node.
		 */
		public void removeAllChildren();
	}
	public static class IUMLWriteableTreeNode_Fields
	{
		public static String COPYRIGHT;
	}
}
