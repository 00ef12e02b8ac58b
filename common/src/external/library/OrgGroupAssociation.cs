/*
 * Records one link between a user and an organizational group, identified by their URN strings,
 * together with a role string. All three values start null and change only through the setters.
 * The static constructor fetches the shared library logger.
 */
namespace com.selrorex.external.library
{
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	
	public  class OrgGroupAssociation : Entity, java.io.Serializable
	{

		
		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		private static Logger logger;
		
		/// <summary>
		/// The role text is stored as given; no value checking is done here.
		/// </summary>
		public System.String iv_role;
		public  System.String iv_theUserURN;
		public System.String iv_theOrgGroupURN;
		
		public virtual System.String getRole()
		{
			return iv_role;
		}
		public virtual System.String getUserURN()
		{
			return iv_theUserURN;
		}
		public virtual System.String getOrgGroupURN()
		{
			return iv_theOrgGroupURN;
		}
		public virtual void  setRole(System.String role)
		{
			iv_role = role;
		}
		public virtual void  setUserURN(System.String urn)
		{
			iv_theUserURN = urn;
		}
		public virtual void  setOrgGroupURN(System.String urn)
		{
			iv_theOrgGroupURN = urn;
		}
		public  OrgGroupAssociation()
		{
		}
		static OrgGroupAssociation()
		{
			{
				logger = Logger.getLogger("com.selrorex.library");
			}
		}
	}
}
