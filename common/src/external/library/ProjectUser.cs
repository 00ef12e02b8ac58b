/*
 * Describes a user as seen within one project: name, account, email, URN, the project URN, project
 * manager and anonymous flags, and a list of role names. Unlike the group classes, it does not
 * derive from Entity. The role list lives inside an ArrayListImpl created by the constructor, and
 * getRoles and setRoles go through that wrapper rather than a plain field. The string constants
 * name roles, but nothing here checks the stored roles against them. ToString and MemberwiseClone
 * route through the ObjectImpl helpers.
 */
namespace com.selrorex.external.library
{
	using System;
	using com.ms.vjsharp.lang;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Collections;
	
	using com.selrorex.common.logging;
	using com.selrorex.common;

	public class ProjectUser : java.io.Serializable
	{
		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		/// <summary>
		/// The body is empty, so calling it changes nothing about the object's state.
		/// </summary>
		public virtual void  makeArraysForSerialization()
		{
		}
		public static readonly  string USAGECONTROLLER = "UsageController";
		public static readonly  string LIBRARYADMINISTRATOR = "LibraryAdministrator";
		public static readonly  string ASSETPURCHASER = "AssetPurchaser";
		public static readonly  string ASSETPUBLISHER = "AssetPublisher";
		public static readonly  string ASSETOWNER = "AssetOwner";
		public static readonly  string DEVELOPMENTUSER = "DevelopmentUser";
		public static readonly  string CATALOGER = "Cataloger";
		
		public  System.String mFirstName;
		public  System.String mLastName;
		public  System.String mURN;
		public  System.String mEmail;
		public  System.String mProjectURN;
		public  System.String mAccountName;
		public bool mIsProjectManager;
		public bool mIsAnonymous;
		/// <summary>
		/// The constructor creates this wrapper and nothing here replaces it, so getRoles and
		/// setRoles only work on the wrapper's contents.
		/// </summary>
		public  ArrayListImpl mRoles;
		
		/// <summary>
		/// This getter is named getMEmail, while its setter is setEmail; both use mEmail.
		/// </summary>
		public virtual System.String getMEmail()
		{
			return mEmail;
		}
		public virtual System.String getFirstName()
		{
			return mFirstName;
		}
		public virtual System.String getLastName()
		{
			return mLastName;
		}
		public virtual System.String getURN()
		{
			return mURN;
		}
		public virtual System.String getAccountName()
		{
			return mAccountName;
		}
		public virtual System.String getProjectURN()
		{
			return mProjectURN;
		}
		public virtual void  setProjectURN(System.String projectURN)
		{
			mProjectURN = projectURN;
		}
		/// <summary>
		/// This reads through mRoles, so it depends on the constructor having created the wrapper.
		/// </summary>
		public virtual java.util.ArrayList getRoles()
		{
			return mRoles.getArrayList();
		}
		public virtual void  setRoles(java.util.ArrayList roles)
		{
			mRoles.setArrayList(roles);
		}
		public virtual bool isProjectManager()
		{
			return mIsProjectManager;
		}
		public virtual void  setProjectManager(bool isProjectManager)
		{
			mIsProjectManager = isProjectManager;
		}
		
		public virtual bool isAnonymous()
		{
			return mIsAnonymous;
		}
		public virtual void  setAnonymous(bool isAnonymous)
		{
			mIsAnonymous = isAnonymous;
		}
		/// <summary>
		/// The parameter has the same name as the field, so "this." is needed to assign the field
		/// instead of the parameter; the same applies to the setters below.
		/// </summary>
		public virtual void  setEmail(System.String mEmail)
		{
			this.mEmail = mEmail;
		}
		public virtual void  setFirstName(System.String mFirstName)
		{
			this.mFirstName = mFirstName;
		}
		public virtual void  setLastName(System.String mLastName)
		{
			this.mLastName = mLastName;
		}
		public virtual void  setURN(System.String mURN)
		{
			this.mURN = mURN;
		}
		public virtual void  setAccountName(System.String mAccountName)
		{
			this.mAccountName = mAccountName;
		}
		public  ProjectUser()
		{
			// here the instance initializers are called.
			
			mRoles = new ArrayListImpl();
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
