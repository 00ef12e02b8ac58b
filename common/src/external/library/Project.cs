/*
 * Extends OrgGroup with project state: an active flag, arrays of project manager and participant
 * users, an organizational group URN, the previous project manager, and an update flag.
 * Construction runs the OrgGroup constructor first, so the inherited defaults and the template map
 * already exist. It then sets the project's own defaults: active, no previous manager, and the
 * update flag off. The acquisition-approval accessors are overridden but pass straight through to
 * the OrgGroup field.
 */
namespace com.selrorex.external.library
{
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public  class Project : OrgGroup, java.io.Serializable
	{

		
		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		private static Logger logger;
		
		/// <summary>
		/// This field holds a single string, unlike mPMs, which holds User objects. It starts null.
		/// </summary>
		public  System.String mOldProjectManager = null;

		public  bool mActiveFlag = true;
		public User[] mPMs;

		public User[] mParticipants;
		/// <summary>
		/// This is the URN of a group, kept apart from the inherited mParent reference. No code
		/// here keeps the two in step.
		/// </summary>
		public  System.String mOrgGroup;
		public  bool mUpdateProjectFlag = false;
		public virtual bool getActiveFlag()
		{
			return mActiveFlag;
		}
		public virtual User[] getProgectManagers()
		{
			return mPMs;
		}
		public virtual User[] getParticipants()
		{
			return mParticipants;
		}
		public virtual System.String getOrgGroup()
		{
			return mOrgGroup;
		}
		public virtual void  setActiveFlag(bool active)
		{
			mActiveFlag = active;
		}
		public virtual void  setProgectManagers(User[] pms)
		{
			mPMs = pms;
		}
		public virtual void  setParticipants(User[] participants)
		{
			mParticipants = participants;
		}
		public virtual void  setOrgGroup(System.String oogGroupURN)
		{
			mOrgGroup = oogGroupURN;
		}
		public override bool getAcquisitionApprovalRequired()
		{
			return base.getAcquisitionApprovalRequired();
		}
		public override void  setAcquisitionApprovalRequired(bool approvalRequired)
		{
			base.setAcquisitionApprovalRequired(approvalRequired);
		}
		
		public virtual void  setUpdateProjectFlag(bool fl)
		{
			mUpdateProjectFlag = fl;
		}
		public virtual System.String getOldProjectManager()
		{
			return mOldProjectManager;
		}
		public virtual bool getUpdateProjectFlag()
		{
			return mUpdateProjectFlag;
		}
		public virtual void  setOldProjectManager(System.String pm)
		{
			mOldProjectManager = pm;
		}
		public  Project()
		{
			// here the instance initializers are called.
			

			mOldProjectManager = null;
			mActiveFlag = true;
			mUpdateProjectFlag = false;
		}
		static Project()
		{
			{
				logger = Logger.getLogger("com.selrorex.library");
			}
		}
	}
}
