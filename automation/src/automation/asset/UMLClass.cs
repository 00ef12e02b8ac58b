/*
 * Gives an IUMLClass that carries only a name: getName, getQualifiedName and getUniqueID all
 * return the string passed to the constructor. Every other query answers with a fixed value: null
 * for collections, parent, cloned operation and string properties, false for the boolean checks
 * except isFundamental, which is true, and zero for child counts and indexes. Every mutator does
 * nothing. Callers walking a model that holds such an object need to null-check collection results
 * rather than expect empty ones.
 */
namespace com.selrorex.automation.asset
{
	using com.selrorex.common.logging;
	using com.selrorex.tools.uml;
	
	public class UMLClass : IUMLClass
	{
		public static readonly System.String COPYRIGHT = "Copyright (c) 2007 by Example Vendor Inc.  All Rights Reserved.";
		private static System.String thisClassName = typeof(UMLClass).FullName;
		private static Logger logger = null;
		/// <summary>
		/// Also serves as the qualified name and the unique ID, so two instances with the same name
		/// cannot be told apart by ID.
		/// </summary>
		private System.String iv_clsName = null;
		
		public UMLClass(System.String name)
		{
			if (logger == null)
			{
				logger = Logger.getLogger(thisClassName);
			}
			// Logs at finer level without a level check, so the message string is built on every
			// construction.
			logger.finer("CONSTRUCTING UMLClass(" + name + ")");
			iv_clsName = name;
		}
		
		public virtual java.util.Collection getRealizeRelations()
		{
			return null;
		}
		
		public virtual java.util.Collection getAssociateRoles()
		{
			return null;
		}
		
		public virtual java.util.Collection getAttributes()
		{
			return null;
		}
		
		public virtual java.util.Collection getRoles()
		{
			return null;
		}
		
		public virtual java.util.Collection getInheritRelations()
		{
			return null;
		}
		
		public virtual java.util.Collection getOperations()
		{
			return null;
		}
		
		public virtual IUMLClass getParentClass()
		{
			return null;
		}
		
		public virtual void assignToComponent(IUMLComponent theComponent)
		{
		}
		
		public virtual IUMLOperation cloneOperation(IUMLOperation theOperation)
		{
			return null;
		}
		
		public virtual java.util.Collection getSubclasses()
		{
			return null;
		}
		
		public virtual java.util.Collection getSuperClasses()
		{
			return null;
		}
		
		public virtual bool operationExists(IUMLOperation theOperation)
		{
			return false;
		}
		
		public virtual bool realizesOperation(java.util.Collection interfacesRealized, IUMLOperation theOperation)
		{
			return false;
		}
		
		public virtual bool isFundamental()
		{
			// Reported as fundamental and not as an interface, whatever the name.
			return true;
		}
		
		public virtual bool isInterface()
		{
			return false;
		}
		
		public virtual java.util.Collection getComponentSpecFunctions(IUMLModel mdl)
		{
			return null;
		}
		
		public virtual java.util.Collection getComponentSpecFundamentalTypes(IUMLModel mdl)
		{
			return null;
		}
		
		public virtual void setRealizeRelation(IUMLClass theInterface)
		{
		}
		
		public virtual java.util.Collection getComponentSpecDataTypes(IUMLModel mdl)
		{
			return null;
		}
		
		public virtual System.String getName()
		{
			return iv_clsName;
		}
		
		public virtual System.String getQualifiedName()
		{
			return iv_clsName;
		}
		
		public virtual System.String getPropertyValue(System.String theProperty)
		{
			return null;
		}
		
		public virtual System.String getDocumentation()
		{
			return null;
		}
		
		public virtual System.String getStereoType()
		{
			return null;
		}
		
		public virtual System.String getUniqueID()
		{
			return iv_clsName;
		}
		
		public virtual void openDetails(java.awt.Component component)
		{
		}
		
		public virtual bool overrideProperty(System.String theProperty, System.String theValue)
		{
			return false;
		}
		
		public virtual void addChild(object @object)
		{
		}
		
		public virtual void removeChild(object @object)
		{
		}
		
		public virtual void removeAllChildren()
		{
		}
		
		public virtual object getChild(int index)
		{
			return null;
		}
		
		/// <summary>
		/// The child-tree methods describe a leaf: adds and removes are ignored, the count stays
		/// zero, and getIndexOfChild returns 0 for any argument.
		/// </summary>
		public virtual int getChildCount()
		{
			return 0;
		}
		
		public virtual int getIndexOfChild(object child)
		{
			return 0;
		}
	}
}
