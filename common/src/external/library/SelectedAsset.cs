/*
 * Represents a selected asset, with name, version, URN, description, id, and a validity flag.
 * Equality depends only on the URN. ToString lists name, version, URN, validity, and id, but not
 * the description. StandardQuerySelectedAsset derives from this class and changes only the
 * ToString label.
 */
namespace com.selrorex.external.library
{
	using System;
	using com.ms.vjsharp.lang;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public  class SelectedAsset : java.io.Serializable
	{

		
		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		public  System.String iv_name;
		public  System.String iv_version;
		public  System.String iv_urn;
		public  System.String iv_description;
		/// <summary>
		/// No constructor sets this flag, so it starts false; only setValid changes it.
		/// </summary>
		public bool iv_valid;
		public  System.String iv_assetId = null;
		
		public virtual System.String getDescription()
		{
			return iv_description;
		}
		public virtual System.String getURN()
		{
			return iv_urn;
		}
		public virtual System.String getName()
		{
			return iv_name;
		}
		public virtual System.String getVersion()
		{
			return iv_version;
		}
		public virtual System.String getId()
		{
			return iv_assetId;
		}
		public virtual bool isValid()
		{
			return iv_valid;
		}
		public virtual void  setVersion(System.String version)
		{
			iv_version = version;
		}
		public virtual void  setValid(bool valid)
		{
			iv_valid = valid;
		}
		public  SelectedAsset()
		{
			// here the instance initializers are called.
			
			iv_assetId = null;
		}
		public virtual void  setDescription(System.String description)
		{
			iv_description = description;
		}
		public virtual void  setURN(System.String urn)
		{
			iv_urn = urn;
		}
		public virtual void  setName(System.String name)
		{
			iv_name = name;
		}
		public virtual void  setId(System.String id)
		{
			iv_assetId = id;
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			// Example: name "A", version "2", URN "u", and not valid give "SelectedAsset" followed
			// by lines " Name: A", " Version: 2", " URN: u", " isValid: false", and then the id
			// line.
			buf.append("SelectedAsset").append("\n Name: ").append(getName()).append("\n Version: ").append(getVersion()).append("\n URN: ").append(getURN()).append("\n isValid: ").append(isValid()).append("\n id: ").append(getId());
			return buf.ToString();
		}
		
		/// <summary>
		/// Assets with the same URN compare equal even if their names, versions, or validity
		/// differ. An argument that is not a SelectedAsset, including null, gives false.
		/// </summary>
		public override bool Equals(System.Object other)
		{
			if (!(other is SelectedAsset))
			{
				return false;
			}
			SelectedAsset sa = (SelectedAsset) other;
			return StringImpl.equals(iv_urn, sa.getURN());
		}
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
