/*
 * Abstract base for data types captured from a UML class. It stores a short type name, a qualified
 * name, an associated language, an idealized flag and a one-character state, and takes its
 * identity ID from CapturedUMLElement. One constructor reads ID, name and qualified name from an
 * IUMLClass and leaves the language null; the other takes every value explicitly. Subclasses
 * override the is-queries such as isCollectionType. Equality adds language, idealized flag and
 * qualified name to the ID check, so type name and state never affect it.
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

	public abstract class DataType:CapturedUMLElement
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 2000,2001 Example Software , Inc.;All Rights Reserved.";
		
		[JavaFlags(0x4)]
		public System.String iv_Type;
		
		[JavaFlags(0x4)]
		public System.String iv_AsscLang;
		
		[JavaFlags(0x4)]
		public System.Boolean iv_isIdealized;
		
		[JavaFlags(0x4)]
		public System.String iv_QualifiedName;
		
		/// <summary>
		/// DataTypeMappingInfoController treats 'd' and 'u' here as reasons to mark dependent
		/// mappings for deletion; it holds the default char until setState is called.
		/// </summary>
		[JavaFlags(0x4)]
		public char iv_State;
		
		private static Logger logger;
		
		/// <summary>
		/// umlClassWrapper must be non-null, since getUniqueID is called in the base initializer
		/// before any field is set.
		/// </summary>
		public DataType(IUMLClass umlClassWrapper, bool isIdealized):base(umlClassWrapper.getUniqueID())
		{
			iv_Type = umlClassWrapper.getName();
			iv_QualifiedName = umlClassWrapper.getQualifiedName();
			iv_isIdealized = isIdealized;
		}
		
		public virtual int caliculateHeight()
		{
			return 0;
		}
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is DataType))
			{
				return false;
			}
			
			DataType result = (DataType) obj;
			
			bool isValid = base.Equals(obj);
			
			if (isValid)
			{
				// Type name and state are left out, so two DataTypes that differ only in those are
				// equal.
				isValid = Helper.equal(iv_AsscLang, result.getAsscLang())
					&& (iv_isIdealized == result.isIdealizedDataType())
					&& Helper.equal(iv_QualifiedName, result.getQualifiedName());
			}
			return isValid;
		}
		
		public virtual System.String getAsscLang()
		{
			
			return iv_AsscLang;
		}
		
		public virtual System.String getQualifiedName()
		{
			return iv_QualifiedName;
		}
		
		[JavaFlags(0)]
		public virtual char getState()
		{
			return iv_State;
		}
		
		public virtual System.String getType()
		{
			
			return iv_Type;
		}
		
		public virtual bool isCollectionType()
		{
			
			// By default a DT is not a collection type.
			return false;
		}
		
		public virtual bool isFundamentalType()
		{
			return false;
		}
		
		public virtual bool isIdealizedDataType()
		{
			return iv_isIdealized;
		}
		
		public virtual bool isInterface()
		{
			return false;
		}
		
		public virtual void  setAsscLang(System.String newAsscLang)
		{
			iv_AsscLang = newAsscLang;
		}
		
		public virtual void  setQualifiedName(System.String newQualifiedName)
		{
			iv_QualifiedName = newQualifiedName;
		}
		
		[JavaFlags(0)]
		public virtual void  setState(char newState)
		{
			iv_State = newState;
		}
		
		public virtual void  setType(System.String newType)
		{
			iv_Type = newType;
		}
		
		public override System.String ToString()
		{
			// For type Order in state 'd' this yields "Class: Order*d* ".
			System.String result = "Class: " + iv_Type + "*" + iv_State + "* ";
			return result;
		}
		
		/// <summary>
		/// iv_State is not set here either, so it keeps the default char.
		/// </summary>
		public DataType(System.String asscLang, System.String uid, System.String type, System.String qualifiedName, bool isIdealized):base(uid)
		{
			iv_AsscLang = asscLang;
			iv_Type = type;
			iv_QualifiedName = qualifiedName;
			iv_isIdealized = isIdealized;
		}
	}
}
