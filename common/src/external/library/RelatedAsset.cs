/*
 * Describes one asset linked to another, holding its id, name, version, URN, and relationship type
 * as strings. The five-argument constructor fills all of them at once. The no-argument form leaves
 * them null for the setters to fill. ToString and MemberwiseClone go through the ObjectImpl
 * helpers.
 */
namespace com.selrorex.external.library
{
	using System;
	using com.ms.vjsharp.lang;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public class RelatedAsset : java.io.Serializable
	{

		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		public System.String iv_id;
		public System.String iv_name;
		public System.String iv_version;
		public System.String iv_urn;
		/// <summary>
		/// The relationship type is kept as free text; no value is checked here.
		/// </summary>
		public System.String iv_relType;
		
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
			return iv_id;
		}
		public virtual System.String getURN()
		{
			return iv_urn;
		}
		public virtual System.String getRelationshipType()
		{
			return iv_relType;
		}
		public  RelatedAsset()
		{
		}
		
		/// <summary>
		/// The arguments come in the order id, name, version, relType, urn, which differs from the
		/// field order, so callers must pass relType before urn.
		/// </summary>
		public  RelatedAsset(System.String id, System.String name, System.String version, System.String relType, System.String urn)
		{
			iv_name = name;
			iv_id = id;
			iv_urn = urn;
			iv_relType = relType;
			iv_version = version;
		}
		public virtual void  setName(System.String name)
		{
			iv_name = name;
		}
		public virtual void  setVersion(System.String version)
		{
			iv_version = version;
		}
		public virtual void  setId(System.String id)
		{
			iv_id = id;
		}
		public virtual void  setURN(System.String urn)
		{
			iv_urn = urn;
		}
		public virtual void  setRelationshipType(System.String relType)
		{
			iv_relType = relType;
		}
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
