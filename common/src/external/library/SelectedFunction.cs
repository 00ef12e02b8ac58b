/*
 * Represents a chosen function: name, URN, signature, weight, the URN of its reference model, an
 * IC name, and an interface name. getDRMURN and getReferenceModelURN return the same field, which
 * setDRMURN writes. Equality compares four strings: the reference model URN, the name, the
 * interface name, and the IC name. The URN, signature, and weight play no part in it. ToString
 * prints every field except the signature.
 */
namespace com.selrorex.external.library
{
	using System;
	using com.ms.vjsharp.lang;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public  class SelectedFunction : java.io.Serializable
	{

		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		public  System.String iv_icname;
		public  System.String iv_name;
		public  System.String iv_urn;
		public  System.String iv_interfaceName;
		public  System.String iv_DRMURN;
		public  System.String iv_signature;
		/// <summary>
		/// Any int is accepted. Weight does not affect Equals, so two functions that differ only in
		/// weight compare equal.
		/// </summary>
		public  int iv_weight;
		
		public virtual System.String getSignature()
		{
			return iv_signature;
		}
		public virtual System.String getName()
		{
			return iv_name;
		}
		public virtual System.String getURN()
		{
			return iv_urn;
		}
		public virtual System.String getReferenceModelURN()
		{
			return iv_DRMURN;
		}
		public virtual System.String getICName()
		{
			return iv_icname;
		}
		public virtual System.String getICInterfaceName()
		{
			return iv_interfaceName;
		}
		public  SelectedFunction()
		{
		}
		public virtual void  setSignature(System.String signature)
		{
			iv_signature = signature;
		}
		public virtual void  setURN(System.String urn)
		{
			iv_urn = urn;
		}
		public virtual void  setDRMURN(System.String urn)
		{
			iv_DRMURN = urn;
		}
		public virtual void  setICName(System.String name)
		{
			iv_icname = name;
		}
		public virtual void  setName(System.String name)
		{
			iv_name = name;
		}
		public virtual void  setICInterfaceName(System.String interfaceName)
		{
			iv_interfaceName = interfaceName;
		}
		public virtual int getWeight()
		{
			return iv_weight;
		}
		public virtual void  setWeight(int weight)
		{
			iv_weight = weight;
		}
		public virtual System.String getDRMURN()
		{
			return iv_DRMURN;
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("SelectedFunction").append("\n Name: ").append(getName()).append("\n ICName: ").append(getICName()).append("\n ICInterfaceName: ").append(getICInterfaceName()).append("\n Weight(): ").append(getWeight()).append("\n URN: ").append(getURN()).append("\n DRMURN: ").append(getDRMURN());
			return buf.ToString();
		}
		
		public override bool Equals(System.Object other)
		{
			if (!(other is SelectedFunction))
			{
				return false;
			}
			SelectedFunction sa = (SelectedFunction) other;
			
			
			// diff is 0 when any of the four strings differs and 1 when all of them match, so the
			// method returns true only when every one matches.
			int diff;
			
			// Example: with the same reference model URN, name, and IC name but a different
			// interface name, the third test is true, so diff becomes 0 and the result is false.
			if (StringImpl.equals(iv_DRMURN, sa.getDRMURN()) == false || StringImpl.equals(iv_name, sa.getName()) == false || StringImpl.equals(iv_interfaceName, sa.getICInterfaceName()) == false || StringImpl.equals(iv_icname, sa.getICName()) == false)
				diff = 0;
			else
				diff = 1;
			return diff != 0;
		}
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
