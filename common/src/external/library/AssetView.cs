/*
 * Groups a description, an array of AssetReference objects and an array of ClassifierCriteria from
 * the asset source package, extending Entity. The arrays go in and out by reference with no
 * copying or null checks. A view whose references were never set therefore returns null from
 * getAssetReferences rather than an empty array.
 */
#region Namespace Inclusions
using System;

using com.ms.vjsharp.lang;

using com.selrorex.common;
using com.selrorex.common.logging;

#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// AssetView - C# wrapper class
	/// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetView : com.selrorex.external.library.Entity, java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetView()
		{
		}
		#endregion Constructors and Destructors

		#region Instance and Static (shared) Methods
		public virtual com.selrorex.external.library.AssetReference[] getAssetReferences()
		{
			return this.iv_assetReferences;
		}

		public virtual String getDescription()
		{
			return this.iv_description;
		}

		public virtual com.selrorex.external.assetsource.ClassifierCriteria[] getNonFunctionalRequirements()
		{
			// Returns the caller's ClassifierCriteria array itself, so changes to its elements
			// show in this view.
			return this.iv_nonFunctionalRequirements;
		}

		public virtual void setAssetReferences(com.selrorex.external.library.AssetReference[] @ref)
		{
			// The parameter is spelled @ref because ref is a C# keyword.
			iv_assetReferences = @ref;
		}

		public virtual void setDescription(String desc)
		{
			this.iv_description = desc;
		}

		public virtual void setNonFunctionalRequirements(com.selrorex.external.assetsource.ClassifierCriteria[] nfr)
		{
			this.iv_nonFunctionalRequirements = nfr;
		}
		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		public string iv_description;
		public com.selrorex.external.assetsource.ClassifierCriteria[] iv_nonFunctionalRequirements;
		public com.selrorex.external.library.AssetReference[] iv_assetReferences;
		#endregion Instance and Static (Shared) fields

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		private static Logger logger = Logger.getLogger(typeof(com.selrorex.external.library.AssetView).FullName);
		#endregion Constants
	}
}
