using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * A class in the UML model.<p>
	 */
	public interface IUMLTreeNode
	{
		/// <summary>
		/// Children are reached by index, from 0 up to getChildCount minus one, and getIndexOfChild
		/// gives the reverse mapping.
		/// </summary>

		/** 
		 * Return the child at the specified index
		 */
		public Object getChild(int index);

		/** 
		 * Return the number of children at the specified object.
		 */
		public int getChildCount();

		/** 
		 * Return the index of the child object.
		 */
		public int getIndexOfChild(Object child);
	}
	public static class IUMLTreeNode_Fields
	{
		public static String COPYRIGHT;
	}
}
