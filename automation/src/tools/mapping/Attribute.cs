/*
 * Holds one named attribute of a data type: its name, a semantic text, its DataType and a cycle
 * flag, all settable after construction. Equality needs all four to match, and ToString and
 * isCollectionType both read through the DataType, so they need one to be set.
 */
namespace com.selrorex.tools.mapping
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using Helper = com.selrorex.common.Helper;
	using Logger = com.selrorex.common.logging.Logger;

	public class Attribute : java.io.Serializable
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 2000,2001 Example Software , Inc.;All Rights Reserved.";
		
		public System.String iv_Semantic;
		
		public System.String iv_AttributeName;
		
		public System.Boolean iv_Cycle;
		
		public DataType iv_DataType;
		
		private static com.selrorex.common.logging.Logger logger;
		
		private const long serialVersionUID = - 2804116234938416916L;
		
		public Attribute()
		{
		}
		
		public Attribute(System.String name, System.String semantic, DataType dataType)
		{
			iv_DataType = dataType;
			iv_AttributeName = name;
			iv_Semantic = semantic;
		}
		
		public override bool Equals(System.Object obj)
		{
			// An object of any other type, including null, is unequal. After that, the cycle flags
			// must match and semantic, name and data type must each pass Helper.equal.
			if (!(obj is com.selrorex.tools.mapping.Attribute))
			{
				return false;
			}
			
			com.selrorex.tools.mapping.Attribute a = (com.selrorex.tools.mapping.Attribute) obj;
			
			if (null != a)
			{
				if (iv_Cycle != a.getCycle())
				{
					return false;
				}
			}
			
			bool result = (Helper.equal(iv_Semantic, a.getSemantic()) && Helper.equal(iv_AttributeName, a.getAttributeName()) && Helper.equal(iv_DataType, a.getDataType()))?true:false;
			
			return result;
		}
		
		public virtual System.String getAttributeName()
		{
			return iv_AttributeName;
		}
		
		public virtual bool getCycle()
		{
			return iv_Cycle;
		}
		
		public virtual DataType getDataType()
		{
			return iv_DataType;
		}
		
		public virtual System.String getSemantic()
		{
			return iv_Semantic;
		}
		
		public virtual bool isCollectionType()
		{
			// Delegates to the data type, so a CollectionType yields true; if iv_DataType is null
			// this throws NullReferenceException.
			return this.iv_DataType.isCollectionType();
		}
		
		public virtual void  setAttributeName(System.String attributeName)
		{
			iv_AttributeName = attributeName;
		}
		
		public virtual void  setCycle(bool cycle)
		{
			iv_Cycle = cycle;
		}
		
		public virtual void  setSemantic(System.String semantic)
		{
			iv_Semantic = semantic;
		}
		
		
		public override System.String ToString()
		{
			// For an attribute named total whose data type has type Money this yields "Attribute:
			// Money total"; a null data type throws here.
			System.String result = "Attribute: " + this.iv_DataType.getType() + " " + this.iv_AttributeName;
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
