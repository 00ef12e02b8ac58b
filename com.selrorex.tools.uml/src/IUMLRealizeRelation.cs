using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * A UML model realize relation.<p>
	 */
	public interface IUMLRealizeRelation : IUMLRelation
	{
		/// <summary>
		/// A realize relation has no members beyond IUMLRelation; setRealizeRelation on a class
		/// creates one toward an interface class.
		/// </summary>
	}
	public static class IUMLRealizeRelation_Fields
	{
		public static String COPYRIGHT;
	}
}
