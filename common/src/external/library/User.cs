/*
 * Holds one account's profile and preferences: login name, password, email, default project,
 * reporting org group, company, address, contact, roles, sort classifiers and several boolean
 * flags. Every field is public, and each virtual get/set pair reads or replaces its field
 * directly, with no checks or copying, so the roles and classifier arrays and the Contact are
 * shared by reference with callers. The parameterless constructor runs init, which sets the
 * starting state before any setter can be called.
 */
using System;

namespace com.selrorex.external.library
{

	using com.selrorex.common.logging;

	[Serializable]
	public class User:Entity, java.io.Serializable
	{
		public static System.String COPYRIGHT = com.selrorex.common.DevConstants.IBM_COPYRIGHT_NOTICE;
		private static Logger logger = Logger.getLogger(typeof(User).FullName);
		public System.String mAccountName;
		public System.String mPassword;
		public System.String mEmail;
		public System.String mDefaultProjectURN;
		public System.String mRptOrgGrp;
		public System.String mDefaultProjectURNBackup;
		public int mErightsId;
		public bool mActiveFlag;
		public bool mInternal;
		public bool mNotifyOnForumReply;
		public bool mEnhancedLeftNav;
		public System.String mCompany;
		public System.String mAddress;
		public Contact mContact;
		public System.String[] mRoles;
		public bool mInConstructor;
		public System.String[] mSortClassifiers;
		public bool mUseProfileSortClassifiers;

		public virtual bool getUseProfileSortClassifiers()
		{
			return mUseProfileSortClassifiers;
		}

		public virtual void  setUseProfileSortClassifiers(bool useProfileSortClassifiers)
		{
			mUseProfileSortClassifiers = useProfileSortClassifiers;
		}

		public virtual System.String getAccountName()
		{
			return mAccountName;
		}

		public virtual System.String getPassword()
		{
			return mPassword;
		}

		public virtual System.String getEmail()
		{
			return mEmail;
		}

		public virtual System.String getDefaultProjectURN()
		{
			return mDefaultProjectURN;
		}

		public virtual System.String getRptOrgGrp()
		{
			return mRptOrgGrp;
		}

		public virtual bool getActiveFlag()
		{
			return mActiveFlag;
		}

		public virtual bool getNotifyOnForumReply()
		{
			return mNotifyOnForumReply;
		}

		public virtual Contact getContact()
		{
			return mContact;
		}

		public virtual System.String[] getRoles()
		{
			return mRoles;
		}

		/// <summary>
		/// Returns the stored array itself, so writing into it changes this user's classifiers; it
		/// stays null until setSortClassifiers is called.
		/// </summary>
		public virtual System.String[] getSortClassifiers()
		{
			return mSortClassifiers;
		}

		public virtual void  setAccountName(System.String account)
		{
			mAccountName = account;
		}

		public virtual void  setPassword(System.String pwd)
		{
			mPassword = pwd;
		}

		public virtual void  setEmail(System.String email)
		{
			mEmail = email;
		}

		public virtual void  setDefaultProjectURN(System.String projectUrn)
		{
			mDefaultProjectURN = projectUrn;
		}

		public virtual void  setRptOrgGrp(System.String orgGroupURN)
		{
			mRptOrgGrp = orgGroupURN;
		}

		public virtual void  setActiveFlag(bool active)
		{
			mActiveFlag = active;
		}

		public virtual void  setNotifyOnForumReply(bool notifyOnForumReply)
		{
			mNotifyOnForumReply = notifyOnForumReply;
		}

		public virtual void  setContact(Contact contact)
		{
			mContact = contact;
		}

		public virtual void  setRoles(System.String[] roles)
		{
			mRoles = roles;
		}

		public virtual void  setSortClassifiers(System.String[] sclass)
		{
			mSortClassifiers = sclass;
		}

		/// <summary>
		/// There is no matching setter, so mInternal starts false from init and changes only
		/// through the public field.
		/// </summary>
		public virtual bool getInternal()
		{
			return mInternal;
		}

		public virtual bool getEnhancedLeftNav()
		{
			return mEnhancedLeftNav;
		}

		public virtual System.String getCompany()
		{
			return mCompany;
		}

		public virtual System.String getAddress()
		{
			return mAddress;
		}

		public virtual void  setEnhancedLeftNav(bool fl)
		{
			mEnhancedLeftNav = fl;
		}

		public virtual void  setCompany(System.String company)
		{
			mCompany = company;
		}

		public virtual void  setAddress(System.String address)
		{
			mAddress = address;
		}

		public User()
		{
			init();
		}

		/// <summary>
		/// Sets account name, org group, company, address, contact and sort classifiers to null,
		/// and sets the active and use-profile-sort flags to true; the other flags it lists become
		/// false. mDefaultProjectURN, its backup, mErightsId and mRoles are not touched, so they
		/// keep their default values of null or 0.
		/// </summary>
		private new void  init()
		{
			mAccountName = null;
			// Password and email start as empty strings, not null, so a caller reading them before
			// any setter runs still gets a string, unlike the account name.
			mPassword = "";
			mEmail = "";
			mRptOrgGrp = null;

			mActiveFlag = true;
			mInternal = false;
			mNotifyOnForumReply = false;
			mEnhancedLeftNav = false;
			mCompany = null;
			mAddress = null;
			mContact = null;
			mInConstructor = false;
			mSortClassifiers = null;
			mUseProfileSortClassifiers = true;
		}
	}
}
