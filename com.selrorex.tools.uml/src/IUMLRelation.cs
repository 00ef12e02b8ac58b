using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * A UML model relation.<p>
	 */
	public interface IUMLRelation : IUMLObject
	{
		/// <summary>
		/// A relation line runs from its client to its supplier. Check hasClient or hasSupplier
		/// before reading either end, because an end can be absent.
		/// </summary>

		/** 
		 * Return the client of the relation, the source of the relation line.
		 */
		public IUMLObject getClient();

		/** 
		 * Return the supplier of the relation, the destination of the relation line.
		 */
		public IUMLObject getSupplier();

		/** 
		 * Return the name of the class, if any, to which the relation points.
		 * @return String the name of the class to which the relation points
		 */
		public String getSupplierName();

		/** 
		 * Return true if the relation has a client class associated with it.
		 * @return bool true if the relation has a client class associated with it
		 */
		public bool hasClient();

		/** 
		 * Return true if the relation has a supplier class associated with it.
		 * @return bool true if the relation has a supplier class associated with it
		 */
		public bool hasSupplier();
	}
	public static class IUMLRelation_Fields
	{
		public static String COPYRIGHT;
	}
}
