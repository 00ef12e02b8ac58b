/*
 * Describes one asset in a query result: its name, version, URN, description, asset id and a
 * membership code. The code tells whether the asset was selected, came back as a result, or both.
 * Equality rests on the URN alone, so the same URN with a different id or version still compares
 * equal.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;
#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// AssetQueryResultAsset - C# wrapper class.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetQueryResultAsset : java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetQueryResultAsset()
		{
			this._init();
		}
		#endregion Constructors and Destructors

		#region Overrides of Object
		public override bool Equals(Object other)
		{
			if (other is com.selrorex.external.library.AssetQueryResultAsset)
			{
				com.selrorex.external.library.AssetQueryResultAsset asset = ((com.selrorex.external.library.AssetQueryResultAsset)(other));

				// Only URNs are compared; any object that is not an AssetQueryResultAsset gives
				// false.
				return StringImpl.equals(this.iv_urn, asset.getURN());
			}

			return false;
		}
		#endregion Overrides of Object

		#region Instance Variables	
		public string iv_name;
		public string iv_version;
		public string iv_urn;
		public string iv_description;
		/// <summary>
		/// Holds SELECTED_ASSET (0), RESULT_ASSET (1) or BOTH (2). As an int field it starts at 0,
		/// so a new instance reports SELECTED_ASSET until setResultAndSelectedMembership is called.
		/// </summary>
		public int iv_membership;
		public const int SELECTED_ASSET = 0;
		public const int RESULT_ASSET = 1;
		public const int BOTH = 2;
		public string iv_assetId;
		#endregion Instance Variables

		#region Instance and Static (shared) Methods
		public virtual String getDescription()
		{
			return this.iv_description;
		}
		public virtual String getURN()
		{
			return this.iv_urn;
		}
		public virtual String getName()
		{
			return this.iv_name;
		}
		public virtual String getVersion()
		{
			return this.iv_version;
		}
		public virtual String getId()
		{
			// Returns iv_assetId, which is separate from the URN that Equals uses.
			return this.iv_assetId;
		}
		public virtual int getResultAndSelectedMembership()
		{
			return this.iv_membership;
		}
		public virtual void setResultAndSelectedMembership(int value)
		{
			// Stores any int, so values outside 0..2 are kept without any check.
			this.iv_membership = value;
		}
		public virtual void setDescription(String description)
		{
			this.iv_description = description;
		}
		public virtual void setURN(String urn)
		{
			this.iv_urn = urn;
		}
		public virtual void setName(String name)
		{
			this.iv_name = name;
		}
		public virtual void setVersion(String version)
		{
			this.iv_version = version;
		}
		public virtual void setId(String assetId)
		{
			this.iv_assetId = assetId;
		}
		#endregion Instance and Static (shared) methods

		#region Initialization
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(0x8002)]
		private void _init()
		{
			// Sets the asset id to null, the value a new string field already has.
			this.iv_assetId = null;
		}
		#endregion Initialization

		#region Object Methods
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x8004)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy is shallow, so the clone refers to the same strings as the original.
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(0x8001)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		#endregion Object Methods

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		#endregion Constants
	}
}
