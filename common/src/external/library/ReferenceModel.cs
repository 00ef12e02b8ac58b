/*
 * Holds a reference model's name, description, URN, and asset id. Equality depends on the URN
 * alone, and ToString prints only the name and URN. OrgGroup keeps an array of these.
 */
namespace com.selrorex.external.library
{
	using System;
	using com.ms.vjsharp.lang;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public class ReferenceModel : java.io.Serializable
	{ 

		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		public System.String iv_name;
		public System.String iv_description;
		public System.String iv_urn;
		public System.String iv_assetID;
		
		public virtual System.String getName()
		{
			return iv_name;
		}
		public virtual System.String getDescription()
		{
			return iv_description;
		}
		public virtual System.String getURN()
		{
			return iv_urn;
		}
		public virtual System.String getAssetId()
		{
			return iv_assetID;
		}
		public virtual void  setAssetId(System.String assetID)
		{
			iv_assetID = assetID;
		}
		public virtual void  setName(System.String name)
		{
			iv_name = name;
		}
		public virtual void  setDescription(System.String description)
		{
			iv_description = description;
		}
		public  ReferenceModel()
		{
		}
		
		/// <summary>
		/// This sets only the name and description. The URN and asset id stay null until their
		/// setters run, and until then Equals compares a null URN.
		/// </summary>
		public  ReferenceModel(System.String name, System.String description)
		{
			iv_name = name;
			iv_description = description;
		}
		public virtual void  setURN(System.String urn)
		{
			iv_urn = urn;
		}
		/// <summary>
		/// Example: name "Core" and URN "u1" give "DRM", then a line " Name: Core", then a line "
		/// URN: u1".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("DRM").append("\n Name: ").append(getName()).append("\n URN: ").append(getURN());
			return buf.ToString();
		}
		
		/// <summary>
		/// Two models with different names but the same URN compare equal. Any object that is not a
		/// ReferenceModel, including null, gives false.
		/// </summary>
		public override bool Equals(System.Object other)
		{
			if (!(other is ReferenceModel))
			{
				return false;
			}
			ReferenceModel drm = (ReferenceModel) other;
			return StringImpl.equals(iv_urn, drm.getURN());
		}
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
