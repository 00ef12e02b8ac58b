/*
 * Extends AssetQueryIdentifier with a description and with created and modified dates for a query
 * result. The dates are plain long values that start at 0. No unit or conversion is applied here,
 * so callers must agree on what the numbers mean.
 */
namespace com.selrorex.external.library
{
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public class ResultAssetQuery : AssetQueryIdentifier
	{

		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		public  System.String iv_description;
		public  long iv_createdDate;
		public  long iv_modifiedDate;
		
		public virtual long getCreatedDate()
		{
			return iv_createdDate;
		}
		public virtual long getModifiedDate()
		{
			return iv_modifiedDate;
		}
		public virtual System.String getDescription()
		{
			return iv_description;
		}
		public virtual void  setDescription(System.String description)
		{
			iv_description = description;
		}
		public virtual void  setCreatedDate(long createdDate)
		{
			iv_createdDate = createdDate;
		}
		public virtual void  setModifiedDate(long modifiedDate)
		{
			iv_modifiedDate = modifiedDate;
		}
		public  ResultAssetQuery()
		{
		}
	}
}
