using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * A UML model inherit relation.<p>
	 */
	public interface IUMLInheritRelation : IUMLRelation
	{
		/// <summary>
		/// An inherit relation has no members beyond IUMLRelation; getInheritRelations on a class
		/// returns these.
		/// </summary>
	}
	public static class IUMLInheritRelation_Fields
	{
		public static String COPYRIGHT;
	}
}
