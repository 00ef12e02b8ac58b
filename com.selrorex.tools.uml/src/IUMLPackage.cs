using System;
using java.util;
namespace com.selrorex.tools.uml
{
	/** 
	 * A package is a container used to organize UML objects.<p>
	 */
	public interface IUMLPackage : IUMLObject, IUMLTreeNode
	{
		/// <summary>
		/// A package is backed by a file, given by getFileName. getTimeStamp and isChanged on the
		/// model track those files through their last-modified times.
		/// </summary>

		/** 
		 * Adds a new class diagram in the model below the package.
		 * @param theName the name of the class diagram
		 */
		public IUMLClassDiagram addClassDiagram(String theName);

		/** 
		 * Gets all classes under the specified package.
		 * @return Collection the collection of all classes under the specified package
		 */
		public Collection getClasses();

		/** 
		 * Gets all component specs below the specified package.
		 * @-return Collection the collection of all component specs under the specified package
		 */
		public Collection getComponentSpecs();

		/** 
		 * Gets the filename in which the package resides.
		 * @return String the fully qualified filename in which the pacakge resides
		 */
		public String getFileName();

		/** 
		 * Return the parent of this UML package
		 */
		public IUMLPackage getParentPackage();
	}
	public static class IUMLPackage_Fields
	{
		public static String COPYRIGHT;
	}
}
