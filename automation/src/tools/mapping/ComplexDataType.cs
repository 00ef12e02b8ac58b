/*
 * A DataType made of Attributes kept in insertion order in a LinkedList. addAttributes builds them
 * from a UML class by looking up each UML attribute's type name in a map of known DataTypes.
 * Attributes whose type has no entry are skipped. Equality extends DataType's with the attribute
 * collection and a height value, and ToString lists every attribute after the type line.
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

	public class ComplexDataType:DataType
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 2000,2001 Example Software , Inc.;All Rights Reserved.";
		
		/// <summary>
		/// setAttributes replaces this with the caller's collection itself, so later changes
		/// through either reference are shared.
		/// </summary>
		public java.util.Collection iv_Attributes;
		
		[JavaFlags(0x4)]
		public int iv_Height;
		
		private static Logger logger;
		
		private const long serialVersionUID = 7879074908793318679L;
		
		public ComplexDataType(IUMLClass umlClass, bool isIdealized):base(umlClass, isIdealized)
		{
			iv_Attributes = new java.util.LinkedList();
		}
		
		public virtual void  addAttribute(System.String attributeName, System.String semantic, DataType dataType)
		{
			// No duplicate check: adding the same name twice gives two entries.
			Attribute newAttr = new Attribute(attributeName, semantic, dataType);
			iv_Attributes.add(newAttr);
		}
		
		/// <summary>
		/// Adds an attribute for each attribute of the UML class whose type is in dataTypes (keyed
		/// by type name). A class that reports no attribute list adds none.
		/// </summary>
		public virtual void  addAttributes(IUMLClass umlClass, java.util.Map dataTypes)
		{
			java.util.Collection umlAttributes = umlClass.getAttributes();
			// A null attribute list from the UML class is treated as empty by iterating an empty
			// ArrayList.
			java.util.Iterator it = (umlAttributes != null) ? umlAttributes.iterator() : new java.util.ArrayList().iterator();
			while (it.hasNext())
			{
				com.selrorex.tools.uml.IUMLAttribute umlAttribute = (com.selrorex.tools.uml.IUMLAttribute) it.next();
				// The lookup key is the UML attribute's type name. For example, with a map holding
				// only "Money", attributes amount:Money and memo:Text add only amount. The UML
				// documentation becomes the attribute's semantic.
				DataType dataType = (DataType) dataTypes.get(umlAttribute.getType());
				if (dataType != null)
				{
					addAttribute(umlAttribute.getName(), umlAttribute.getDocumentation(), dataType);
				}
			}
		}
		
		public virtual void  clearAllAttributes()
		{
			this.iv_Attributes.clear();
		}
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is ComplexDataType))
			{
				return false;
			}
			ComplexDataType result = (ComplexDataType) obj;
			
			bool isValid = base.Equals(obj);
			if (isValid)
			{
				isValid = Helper.equal(iv_Attributes,result.getAttributes());
			}
			// Heights are compared even when the earlier checks failed; a height mismatch forces
			// false, and a match never turns false into true.
			if (iv_Height != result.getHeight())
			{
				isValid = false;
			}
			return isValid;
		}
		
		public virtual java.util.Collection getAttributes()
		{
			return iv_Attributes;
		}
		
		public virtual java.util.Collection getComposingPrimitiveDataTypes()
		{
			return null;
		}
		
		public virtual int getHeight()
		{
			return iv_Height;
		}
		
		public virtual void  markCycles()
		{
		}
		
		public virtual void  removeAttribute(Attribute attribute)
		{
			// Removal goes through Attribute.Equals, so it removes the first attribute equal by
			// cycle, semantic, name and data type, not necessarily the same instance.
			iv_Attributes.remove(attribute);
		}
		
		public virtual void  setAttributes(java.util.Collection attributes)
		{
			iv_Attributes = attributes;
		}
		
		public override System.String ToString()
		{
			// The DataType text, then a newline, then each attribute's text followed by one space.
			System.String result = base.ToString() + "\n";
			java.util.Iterator it = iv_Attributes.iterator();
			while (it.hasNext())
			{
				Attribute attr = (Attribute) it.next();
				result = result + attr.ToString() + " ";
			}
			return result;
		}
	}
}
