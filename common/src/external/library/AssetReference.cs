/*
 * Points from an asset view to an asset by holding both URNs and an array of Note objects, on top
 * of whatever Entity provides. The notes array is stored and returned by reference, so a caller
 * who changes its elements changes what this reference holds.
 */
#region Namespace Inclusions
using System;

using com.ms.vjsharp.lang;

using com.selrorex.common;
using com.selrorex.common.logging;
#endregion


namespace com.selrorex.external.library
{
	// CLASS: AssetReference - C# wrapper class
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetReference : com.selrorex.external.library.Entity, java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetReference()
		{
		}
		#endregion Constructors and Destructors

		#region Instance and Static (shared) Methods
		public virtual String getAssetViewURN()
		{
			return this.iv_assetViewURN;
		}

		public virtual String getAssetURN()
		{
			return this.iv_theAssetURN;
		}

		/// <summary>
		/// Returns null until setNotes is called, because nothing creates an array by default.
		/// </summary>
		public virtual com.selrorex.external.library.Note[] getNotes()
		{
			return this.iv_theNotes;
		}

		public virtual void setAssetViewURN(String urn)
		{
			this.iv_assetViewURN = urn;
		}

		public virtual void setAssetURN(String urn)
		{
			this.iv_theAssetURN = urn;
		}

		public virtual void setNotes(com.selrorex.external.library.Note[] notes)
		{
			this.iv_theNotes = notes;
		}
		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		public string iv_assetViewURN;
		public string iv_theAssetURN;
		public com.selrorex.external.library.Note[] iv_theNotes;
		#endregion Instance and Static (Shared) fields

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		private static Logger logger = Logger.getLogger(typeof(com.selrorex.external.library.AssetReference).FullName);
		#endregion Constants
	}
}
