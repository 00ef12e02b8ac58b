/*
 * Pairs a classifier name with all of its values kept as one string, exposed through getters and
 * setters over two public fields. Nothing here parses or splits the values string, so whatever
 * format a caller stores is returned exactly as stored. Both fields start null, because the
 * constructor sets nothing.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;
using java.util;

#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// AssetClassifier - C# wrapper class
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetClassifier : java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetClassifier()
		{
		}
		#endregion Constructors and Destructors

		#region Instance and Static (shared) Methods
		public virtual String getName()
		{
			return this.iv_name;
		}
		public virtual String getValuesAsString()
		{
			return this.iv_valuesAsString;
		}
		public virtual void setName(String name)
		{
			this.iv_name = name;
		}
		public virtual void setValuesAsString(String valuesAsString)
		{
			this.iv_valuesAsString = valuesAsString;
		}
		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		public string iv_name;
		public string iv_valuesAsString;
		#endregion Instance and Static (Shared) fields

		#region Object Methods
		[com.ms.vjsharp.cor.JavaFlags(0x8004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy is shallow, so the clone refers to the same name and values strings as the
			// original.
			return base.MemberwiseClone();

		}
		[com.ms.vjsharp.cor.JavaFlags(0x8001)]
		public override String ToString()
		{
			// Defers to ObjectImpl.jloToString rather than printing the name or values.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

		}
		#endregion Object Methods

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		#endregion Constants
	}
}
