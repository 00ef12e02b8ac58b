/*
 * A DataType that always reports itself as a collection and also records the fully qualified name
 * of the data type it contains. Equality adds that name to the checks DataType already makes.
 */
namespace com.selrorex.tools.mapping
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using Helper = com.selrorex.common.Helper;
	using Logger = com.selrorex.common.logging.Logger;
	using IUMLClass = com.selrorex.tools.uml.IUMLClass;

	public class CollectionType:DataType
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 2000,2001 Example Software , Inc.;All Rights Reserved.";
		
		[JavaFlags(0)]
		public System.String fullyQualifiedContainedDtType;
		
		private static Logger logger;
		
		private const long serialVersionUID = - 7303438431848715192L;
		
		public CollectionType(IUMLClass umlClassWrapper, System.String containedDataType, bool isIdealized):base(umlClassWrapper, isIdealized)
		{
			if (containedDataType != null)
			{
				this.fullyQualifiedContainedDtType = containedDataType;
			}
		}
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is CollectionType))
			{
				return false;
			}
			CollectionType result = (CollectionType) obj;
			
			// The inherited checks (ID, associated language, idealized flag, qualified name) run
			// first; the contained type is compared only if they pass.
			bool isValid = base.Equals(obj);
			
			if (isValid)
			{
				isValid = Helper.equal(fullyQualifiedContainedDtType, result.getContainedDataType());
			}
			return isValid;
		}
		
		public virtual System.String getContainedDataType()
		{
			return fullyQualifiedContainedDtType;
		}
		
		public override bool isCollectionType()
		{
			return true;
		}
		
		public virtual void  setContainedDataType(System.String newContainedDtType)
		{
			fullyQualifiedContainedDtType = newContainedDtType;
		}
		
		public override System.String ToString()
		{
			// Gives the same text as DataType, so the contained type does not appear.
			return base.ToString();
		}
	}
}
