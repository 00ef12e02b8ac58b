using System;
using java.util;
namespace com.selrorex.tools.uml
{
	/** 
	 * A method or function belonging to a UML class.<p>
	 */
	public interface IUMLOperation : IUMLObject, IUMLWriteableTreeNode
	{
		/// <summary>
		/// Operations are compared by signature, not by name, so two overloads sharing a name are
		/// still distinct.
		/// </summary>

		/** 
		 * Return the parameters that form the signature of the operation.
		 */
		public Collection getParameters();

		/** 
		 * Return the return type of the operation.
		 */
		public String getReturnType();

		/** 
		 * Return the parent of this UML object (could be a class, realize relation, or component)
		 * 
		 * NoParentException if this operation has no parents
		 */
		public IUMLClass getParentClass();

		/** 
		 * Get unique bstring [] of this operation.
		 * @return String the unique bstring [] of this operation
		 */
		public String getSignature();

		/** 
		 * Determine if this operation has the same signature as the specified operation.
		 * @param theOp the operation to compare with this one
		 * @return bool true if the signature is the same, false if not
		 */
		public bool sameSignatureAs(IUMLOperation theOp);
	}
	public static class IUMLOperation_Fields
	{
		public static String COPYRIGHT;
	}
}
