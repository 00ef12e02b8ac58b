/*
 * One mapping between an IC data type and an asset data type, carrying partial and additional
 * flags, an affinity rating, notes and a one-character state. Identity rests on the two data types
 * alone: Equals needs both to be equal and GetHashCode sums their hash codes. That is what lets
 * the controller's HashSet treat mappings on the same pair as duplicates. The state starts as a
 * space, and the controller sets 'd' to mark a mapping for deletion.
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
	using IUMLObject = com.selrorex.tools.uml.IUMLObject;

	public class DataTypeMappingInformation:java.io.Serializable, IMappingInformation
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 2000,2001 Example Software , Inc.;All Rights Reserved.";
		
		private static Logger logger;
		
		[JavaFlags(0x4)]
		public System.Boolean iv_AdditionalData;
		
		[JavaFlags(0x4)]
		public System.Int32 iv_AffinityRating;
		
		[JavaFlags(0x4)]
		public DataType iv_AssetDataType;
		
		[JavaFlags(0x4)]
		public System.String iv_Notes;
		
		[JavaFlags(0x4)]
		public System.Boolean iv_PartialData;
		
		[JavaFlags(0x4)]
		public DataType iv_ICDataType;
		
		/// <summary>
		/// ' ' after construction; DataTypeMappingInfoController sets 'd' to mark deletion and
		/// deletes only entries in that state.
		/// </summary>
		public char iv_State;
		
		private const long serialVersionUID = - 1837650993870181393L;
		
		public DataTypeMappingInformation(DataType icDataType, DataType assetDataType, bool partialData, bool additionalData, int affinityRating, System.String notes)
		{
			// Sets the initial state before the fields are assigned.
			this._DataTypeMappingInformation();

			iv_AssetDataType = assetDataType;
			iv_ICDataType = icDataType;
			iv_AffinityRating = affinityRating;
			iv_PartialData = partialData;
			iv_AdditionalData = additionalData;
			iv_Notes = notes;
		}
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is DataTypeMappingInformation))
			{
				return false;
			}
			DataTypeMappingInformation result = (DataTypeMappingInformation) obj;
			// Calls Equals on this object's own data types, so both must be non-null here. Flags,
			// rating, notes and state are ignored, so two mappings on the same pair with different
			// ratings are equal.
			if ((iv_AssetDataType.Equals(result.getAsset())) && (iv_ICDataType.Equals(result.getIC())))
			{
				return true;
			}
			return false;
		}
		
		public virtual int getAffinityRating()
		{
			return iv_AffinityRating;
		}
		
		public virtual CapturedUMLElement getAsset()
		{
			return iv_AssetDataType;
		}
		
		public virtual CapturedUMLElement getIC()
		{
			return iv_ICDataType;
		}
		
		public virtual System.String getNotes()
		{
			return iv_Notes;
		}
		
		public virtual char getState()
		{
			return iv_State;
		}
		
		public override int GetHashCode()
		{
			// If either data type is null the hash is 0. Otherwise it is the sum, e.g. 10 + 32
			// gives 42, which wraps on overflow in C#'s default unchecked context.
			if ((iv_AssetDataType != null) && (iv_ICDataType != null))
			{
				return iv_AssetDataType.GetHashCode() + iv_ICDataType.GetHashCode();
			}
			return 0;
		}
		
		public virtual bool isAdditional()
		{
			return iv_AdditionalData;
		}
		
		public virtual bool isPartial()
		{
			return iv_PartialData;
		}
		
		public virtual void  setAdditional(bool additionalData)
		{
			iv_AdditionalData = additionalData;
		}
		
		public virtual void  setAffinityRating(int affinityRating)
		{
			iv_AffinityRating = affinityRating;
		}
		
		public virtual void  setAssetDataType(DataType assetDataType)
		{
			iv_AssetDataType = assetDataType;
		}
		
		public virtual void  setICDataType(DataType icDataType)
		{
			iv_ICDataType = icDataType;
		}
		
		public virtual void  setNotes(System.String notes)
		{
			iv_Notes = notes;
		}
		
		public virtual void  setPartial(bool @partial)
		{
			iv_PartialData = @partial;
		}
		
		public virtual void  setState(char newState)
		{
			iv_State = newState;
		}
		
		public override System.String ToString()
		{
			// Asset type first, then IC type, e.g. "Invoice Order"; a null data type throws here.
			System.String result = new System.Text.StringBuilder().Append(iv_AssetDataType.getType()).Append(" ").Append(iv_ICDataType.getType()).ToString();
			return result;
		}
		
		public virtual bool isValid()
		{
			return true;
		}
		
		private void  _DataTypeMappingInformation()
		{
			iv_State = ' ';
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
