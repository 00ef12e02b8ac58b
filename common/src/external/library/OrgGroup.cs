/*
 * Holds the data for an organizational group: description, profile, parent and owner references,
 * reference models, asset views, user associations, templates, and flags, each exposed through a
 * plain get/set pair. Every setter stores its argument as given, so arrays and the map are shared
 * with the caller rather than copied. The instance constructor fills defaults for text and flags,
 * creates an empty template map, and copies the acquisition-approval default from a static field.
 * The static constructor fetches the class logger once. Project derives from this class and adds
 * project-specific state.
 */
namespace com.selrorex.external.library
{
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	
	public  class OrgGroup : Entity, java.io.Serializable
	{
		

		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		private static Logger logger;
		/// <summary>
		/// These change-tracking flags are public fields with no accessor. Nothing in this class
		/// sets them to true, so callers set and clear them themselves.
		/// </summary>
		public  bool AssetViewsChanged = false;
		public bool AssociationsChanged = false;
		public static readonly  System.String PROJ_MGR_ASSOCIATION = "PM";
		/// <summary>
		/// This field is not readonly. Assigning it changes only OrgGroup objects constructed
		/// afterwards, because the constructor copies it into mAcquisitionApprovalRequired;
		/// existing instances keep their value.
		/// </summary>
		public static bool ACQUISITION_APPROVAL_REQUIRED_DEFAULT = false;
		public  System.String mDescription;
		public System.String mProfile;
		public System.String mParent;
		public bool mProjectFlag = false;
		public ReferenceModel[] mDrms;
		public AssetView[] mAssetViews;
		public System.String mOwner;
		public OrgGroupAssociation[] mOGAs;
		public bool mAcquisitionApprovalRequired;
		public System.String mDefaultPublishTemplate = null;
		/// <summary>
		/// The constructor creates this map empty. setDirectlyContainedTemplates replaces the whole
		/// map reference, and it accepts null.
		/// </summary>
		public java.util.HashMap mDirectlyContainedTemplates;

		public virtual java.util.HashMap getDirectlyContainedTemplates()
		{
			return mDirectlyContainedTemplates;
		}
		public virtual void  setDirectlyContainedTemplates(java.util.HashMap value)
		{
			mDirectlyContainedTemplates = value;
		}

		public virtual System.String getDefaultPublishTemplate()
		{
			return mDefaultPublishTemplate;
		}
		public virtual void  setDefaultPublishTemplate(System.String value)
		{
			mDefaultPublishTemplate = value;
		}
		public virtual System.String getDescription()
		{
			return mDescription;
		}
		public virtual System.String getProfile()
		{
			return mProfile;
		}
		public virtual System.String getParent()
		{
			return mParent;
		}
		public virtual bool getProjectFlag()
		{
			return mProjectFlag;
		}
		public virtual ReferenceModel[] getDrms()
		{
			return mDrms;
		}
		public virtual AssetView[] getAssetViews()
		{
			return mAssetViews;
		}
		public virtual System.String getOwner()
		{
			return mOwner;
		}
		public virtual OrgGroupAssociation[] getOrgGroupAssociations()
		{
			return mOGAs;
		}
		public virtual void  setDescription(System.String desc)
		{
			mDescription = desc;
		}
		public virtual void  setProfile(System.String profileURN)
		{
			mProfile = profileURN;
		}
		public virtual void  setParent(System.String parentURN)
		{
			mParent = parentURN;
		}
		public virtual void  setDrms(ReferenceModel[] drms)
		{
			mDrms = drms;
		}
		public virtual void  setAssetViews(AssetView[] views)
		{
			mAssetViews = views;
		}
		public virtual void  setOwner(System.String owner)
		{
			mOwner = owner;
		}
		public virtual void  setOrgGroupAssociations(OrgGroupAssociation[] ogas)
		{
			mOGAs = ogas;
		}
		public virtual void  setAcquisitionApprovalRequired(bool fl)
		{
			mAcquisitionApprovalRequired = fl;
		}
		public virtual bool getAcquisitionApprovalRequired()
		{
			return mAcquisitionApprovalRequired;
		}
		public virtual void  setProjectFlag(bool fl)
		{
			mProjectFlag = fl;
		}
		public  OrgGroup()
		{
			// here the instance initializers are called.
			
			AssetViewsChanged = false;
			AssociationsChanged = false;
			mDescription = "";
			mProjectFlag = false;
			mOwner = "";
			// Example: if ACQUISITION_APPROVAL_REQUIRED_DEFAULT was set to true before this runs,
			// getAcquisitionApprovalRequired returns true until
			// setAcquisitionApprovalRequired(false) is called.
			mAcquisitionApprovalRequired = ACQUISITION_APPROVAL_REQUIRED_DEFAULT;
			mDefaultPublishTemplate = null;
			mDirectlyContainedTemplates = new java.util.HashMap();
		}
		static OrgGroup()
		{
			{
				logger = Logger.getLogger("com.selrorex.library");
			}
		}
	}
}
