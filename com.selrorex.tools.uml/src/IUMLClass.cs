using System;
using java.util;
namespace com.selrorex.tools.uml
{
	/** 
	 * A class in the UML model.<p>
	 */
	public interface IUMLClass : IUMLObject, IUMLWriteableTreeNode
	{
		/// <summary>
		/// Most queries below treat this class as the top of the walk and return java.util
		/// Collections, not .NET collections.
		/// </summary>

		/* following functions are called relative to this object as the top, ie "this" is the top */

		/** 
		 * Return a collection of the associated roles participated in by the class.
		 * @return Collection the associated roles participated in by the class
		 */
		public Collection getAssociateRoles();

		/** 
		 * The attributes contained within the class object.
		 * @return Collection a collection of IUMLAttribute objects
		 */
		public Collection getAttributes();

		/** 
		 * The inherit relations for this class object.
		 * @return Collection a collection of IUMLInheritRelation objects
		 */
		public Collection getInheritRelations();

		/** 
		 * The operations contained within the class object.
		 * @return Collection a collection of IUMLOperation objects
		 */
		public Collection getOperations();

		/** 
		 * Returns the parent class, if any is defined.
		 * @return IUMLClass the parent class, if any is defined
		 * @exception NoParentClassException Thrown when there is no parent class defined.
		 */
		public IUMLClass getParentClass();

		/** 
		 * The realize relations for this class object.
		 * @return Collection a collection of IUMLRealizeRelation objects
		 */
		public Collection getRealizeRelations();

		/** 
		 * Return a collection of the roles participated in by the class.
		 * @return Collection the roles participated in by the class
		 */
		public Collection getRoles();

		/** 
		 * Return a collection of classes that subclass this class.
		 * @return Collection the subclasses of this class
		 */
		public Collection getSubclasses();

		/** 
		 * Return all of the superclasses for this class.
		 * @return Collection the super classes of this class.
		 */
		public Collection getSuperClasses();

		/** 
		 * Assign a class to the specified component.
		 * @param theComponent the component to assign the class to.
		 */
		public void assignToComponent(IUMLComponent theComponent);

		/** 
		 * Copy the specified operation as a new operation of the class.
		 * @param theOperation the operation to clone
		 * @return IUMLOperation the cloned operation.
		 */
		public IUMLOperation cloneOperation(IUMLOperation theOperation);

		/** 
		 * Returns TRUE if the class is flagged as a Fundamental type.
		 */
		public bool isFundamental();

		/** 
		 * Returns TRUE if the class is an interface.
		 */
		public bool isInterface();

		/** 
		 * Returns TRUE if the operation exists circa the signature.
		 */
		public bool operationExists(IUMLOperation theOperation);

		/** 
		 * Returns true if a class realizes an operation.
		 */
		public bool realizesOperation(Collection interfacesRealized, IUMLOperation theOperation);

		/** 
		 * Create a realize relation from this class to the specified class object. The target
		 * class contains the properties of the interface.
		 * @param theInterface the class containing the interface added to this class object
		 */
		public void setRealizeRelation(IUMLClass theInterface);

		/** 
		 * Returns the collection of any DataTypes that this class references
		 */
		public Collection getComponentSpecDataTypes(IUMLModel mdl);

		/** 
		 * Returns the collection of any Functions this class references
		 */
		public Collection getComponentSpecFunctions(IUMLModel mdl);

		/** 
		 *  Returns the collection of any Fundamental Types that this class references.
		 */
		public Collection getComponentSpecFundamentalTypes(IUMLModel mdl);
	}
	public static class IUMLClass_Fields
	{
		public static String COPYRIGHT;
	}
}
