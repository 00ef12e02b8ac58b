/*
 * Stores a function type's name and description in two public fields, set through the two-argument
 * constructor or the setters. The no-argument constructor leaves both fields null. There is no
 * Equals override, so two instances with the same name and description still compare by reference
 * and are distinct.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;
using java.util;

#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// Title Name : AssetFunction.
	/// Description : Defines the Name and Definition of the function type.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetFunction : java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetFunction()
		{
		}
		public AssetFunction(String name, String description)
		{
			// Both values are stored exactly as passed; null or empty strings are accepted without
			// checks.
			this.m_name = name;
			this.m_description = description;
		}
		#endregion Constructors and Destructors

		#region Instance and Static (shared) Methods
		public virtual String getName()
		{
			return this.m_name;
		}
		public virtual String getDescription()
		{
			return this.m_description;
		}
		public virtual void setName(String name)
		{
			this.m_name = name;
		}
		public virtual void setDescription(String description)
		{
			this.m_description = description;
		}
		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		public string m_name;
		public string m_description;
		#endregion Instance and Static (Shared) fields

		#region Object Methods
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x8004)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		}
		[com.ms.vjsharp.cor.JavaFlags(0x8001)]
		public override String ToString()
		{
			// Unlike AssetQueryIdentifier, this does not list the name or description; it defers
			// to ObjectImpl.jloToString.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

		}
		#endregion Object Methods

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		#endregion Constants
	}
}
