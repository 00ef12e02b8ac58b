using System;
using System.Collections;
using java.util;
namespace com.selrorex.tools.uml
{
	/**
	 * A UML model.<p>
	 */
	public interface IUMLModel : IUMLObject, IUMLTreeNode
	{
		/// <summary>
		/// The find methods differ on a miss. The ID lookups are documented to throw
		/// UniqueIdNotFound, the name lookups to throw NameNotFoundException or return null, and
		/// findComponent returns null. Callers should handle both outcomes.
		/// </summary>

		/** 
		 * Return the class having the specified UniqueID.
		 * @param theID the UniqueID of the class to return
		 * @return IUMLClass the located class
		 */
		public IUMLClass findClassWithID(String theID) /*throws UniqueIdNotFound*/;

		/** 
		 * Return the operation having the specified UniqueID.
		 * @param theID the UniqueID of the operation
		 * @return IUMLOperation the located operation
		 */
		public IUMLOperation findOperationWithID(String theID) /*throws UniqueIdNotFound*/;

		/** 
		 * Return all the classes in the model.
		 */
		public Collection getClasses();

		/** 
		 * Add a component to the model.
		 * @param theName the name of the new component
		 * @param theDiagram the component diagram that will contain the new component
		 * @return IUMLComponent the newly added component
		 */
		public IUMLComponent addComponent(String theName, IUMLComponentDiagram theDiagram);

		/**
		 * Add a new component diagram to the model.
		 * @param theName the name of the new component diagram
		 * @return IUMLComponentDiagram the newly added diagram
		 */
		public IUMLComponentDiagram addComponentDiagram(String theName);

		/** 
		 * Add a newly created package to the model.
		 * @param theName the name of the new package
		 * @return IUMLPackage the newly added package
		 */
		public IUMLPackage addPackage(String theName);

		/** 
		 * Find a class with the specified name.
		 * @param theClsName the name of the class to find
		 * @return IUMLClass the first class found with the name, or null if not found
		 * @exception NameNotFoundException if a class with the specified name is not found. 
		 */
		public IUMLClass findClassByName(String theClsName) /*throws NameNotFoundException*/;

		/** 
		 * Find a package with the specified name.
		 * @param theName the name of the package to find
		 * @return IUMLPackage the first package found with the name, or null if not found
		 * @exception NameNotFoundException if a package with the specified name is not found. 
		 */
		public IUMLPackage findPackage(String theName) /*throws NameNotFoundException*/;

		/** 
		 * Find a UML object with the same UID.
		 * @param theUID the UID of the object to find
		 * @return IUMLObject the object that matches the specified UID
		 * @exception UniqueIdNotFound if a UML object with the same UID is not found.
		 */
		public IUMLObject findWithID(String theUID) /*throws UniqueIdNotFound*/;

		/** 
		 * Get all the component diagrams in the model.
		 * @return Collection the collection of all the component spec diagrams
		 */
		public Collection getComponentDiagrams();

		/** 
		 * Get the number of classes in the model.
		 */
		public int getNumberOfClasses();

		/** 
		 * Find and return all the properties in the model. 
		 */
		public IUMLModelProperties getProperties();

		/** 
		 * Create an external interface.
		 */
		public IUMLClass createExternalInterface(IUMLClass theClass, IUMLPackage thePackage, String externalFuncPropertyName, String externalDataTypePropertyName, String externalPropertyTrueValue);

		/** 
		 * Find a class with the specified qualified name.
		 * @param theQualifiedName the fully qualified pathname of the package
		 * @return IUMLClass the first class found with the name, or NULL if not found
		 */
		public IUMLClass findClassByQualifiedName(String theQualifiedName) /*throws NameNotFoundException*/;

		/** 
		 * Find a class diagram having the specific unique ID.
		 * @param theID of the diagram to locate.
		 * @return IUMLClassDiagram the located diagram
		 * @exception UniqueIdNotFound if a class diagram with the same UID is not found.
		 */
		public IUMLClassDiagram findClassDiagramWithID(String theID) /*throws UniqueIdNotFound*/;

		/** 
		 * Find a component with the specified name.
		 * @param theName the name of the component to find
		 * @return IUMLComponent the component whose name matches the one passed in, null if not found
		 */
		public IUMLComponent findComponent(String theName);

		/** 
		 * Find the specific component diagram in the model. 
		 * @return IUMLComponentDiagram the component diagram to locate
		 */
		public IUMLComponentDiagram findComponentDiagram(String theName);

		/** 
		 * Find a component diagram with the specified unique ID.
		 * @param theName the name of the component to find
		 * @exception UniqueIdNotFound if a component diagram with the same UID is not found.
		 */
		public IUMLComponentDiagram findComponentDiagramWithID(String theName) /*throws UniqueIdNotFound*/;

		/** 
		 * Find a component with the same UID.
		 * @param theID the theID of the object to find
		 * @return IUMLComponent the object that matches the specified UID
		 * @exception UniqueIdNotFound if a component with the same UID is not found.
		 */
		public IUMLComponent findComponentWithID(String theID) /*throws UniqueIdNotFound*/;

		/** 
		 * Find the specific package in the model based on a qualified name (e.g. root::remotedata::remotedata)
		 * @param theName the stereotype of the package to find
		 * @return IUMLPackage the package to locate, or NULL if not found
		 * @exception NameNotFoundException if thrown when the package is not found
		 */
		public IUMLPackage findPackageByQualifiedName(String theName) /*throws NameNotFoundException*/;

		/** 
		 * Return the top level package in the model. 
		 */
		public IUMLPackage getTopPackage();

		/** 
		 * Prompt for a save if the model has been changed.
		 */
		public void promptForSave();

		/** 
		 * Select a class diagram from a list of diagrams in the model.
		 * @return IUMLClassDiagram the class diagram that is selected
		 */
		public IUMLClassDiagram selectClassDiagram(java.awt.Component parentComponent);

		/** 
		 * Select a component diagram from a list of diagrams in the model.
		 * @return IUMLComponentDiagram the component diagram that is selected
		 */
		public IUMLComponentDiagram selectComponentDiagram(java.awt.Component parentComponent);

		/** 
		 * Select a package from in the model.
		 * @return IUMLPackage the package that is selected
		 */
		public IUMLPackage selectPackage(java.awt.Component parentComponent);

		/** 
		 * Converts an array of Strings that represent UIDs into an ArrayList
		 * of corresponding UML objects. 
		 * 
		 * @param uids the array of uids to convert
		 * @return ArrayList the converted objects
		 */
		public Collection convertToIUMLObjects(String[] uids);

		/** 
		 * Returns a List of all IUMLObjects (as IUMLPackages and IUMLClasses) that are in the package
		 * provided. If the package name provided refers to an sub package, then those
		 * sub-sub packages and classes are expanded and nested in the list. 
		 */
		public java.util.List expandPackage(String pkgToExpand);

		/** 
		 * Create a hashMap of timestamps based on .uml filenames and the last modified
		 * date of that .uml file.
		 */
		public HashMap getTimeStamp();

		/** 
		 * Compares the timestamp stored within the mode  with a new one, interogated for 
		 * changes and returns true if changed.
		 */
		public bool isChanged(HashMap timeStamp);

		/** 
		 * Convenience method that returns the ComponentSpec_LIBRARYNAME
		 * value for the IUMLPackage that defines the component spec software library.
		 */
		public String getLibraryName(IUMLPackage pkg);
	}
	public static class IUMLModel_Fields
	{
		public static String COPYRIGHT;
	}
}
