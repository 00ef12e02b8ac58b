/*
 * Wraps a license status name and sorts the known names into three families: rejected, pending and
 * unapproved. Each of the three check methods compares mName against its own three constants with
 * StringImpl.equals and returns true on the first match. The result therefore depends on exact
 * text, including case and spacing. REGISTERED, and any name outside the nine grouped constants,
 * makes all three checks return false.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;

#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// Title:   AssetLicenseStatus
	/// Description:  The status for an AssetLincense.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetLicenseStatus : java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetLicenseStatus()
		{
		}
		#endregion Constructors and Destructors

		#region Instance and Static (shared) Methods
		public virtual void setName(String name)
		{
			this.mName = name;
		}

		public virtual String getName()
		{
			return this.mName;
		}
		
		/// <summary>
		/// Example: after setName("Asset Owner Rejected") the second comparison matches and this
		/// returns true, while isPendingState and isUnapprovedState return false for the same name.
		/// </summary>
		public virtual bool isRejectedState()
		{
			if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.PM_REJECTED, this.mName))
			{				
				return true;
			}			
			else if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.ASSET_ASSETOWNER_REJECTED, this.mName))
			{
				return true;
			}
			else if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.ASSET_PURCHASER_REJECTED, this.mName))		
			{
				return true;
			}
			else
			{
				return false;
			}			
		}

		/// <summary>
		/// Covers both approval waits and license verification. "Pending Project Mgr Approval"
		/// matches the second branch, while the spelling "Pending Project Manager Approval" matches
		/// none.
		/// </summary>
		public virtual bool isPendingState()
		{
			if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.PENDING_ASSETOWNER_APPROVAL, this.mName))
			{				
				return true;
			}			
			else if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.PENDING_PM_APPROVAL, this.mName))
			{
				return true;
			}
			else if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.LICENSE_VERIFICATION_PEND, this.mName))		
			{
				return true;
			}
			else
			{
				return false;
			}			
		}

		/// <summary>
		/// These names differ from the rejected group only in the last word, so "Project Manager
		/// Unapproved" counts as unapproved here but not as rejected.
		/// </summary>
		public virtual bool isUnapprovedState()
		{
			if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.PM_UNAPPROVED, this.mName))
			{				
				return true;
			}			
			else if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.ASSET_ASSETOWNER_UNAPPROVED, this.mName))
			{
				return true;
			}
			else if (StringImpl.equals(com.selrorex.external.library.AssetLicenseStatus.ASSET_PURCHASER_UNAPPROVED, this.mName))		
			{
				return true;
			}
			else
			{
				return false;
			}						
		}

		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		/// <summary>
		/// Public and written by setName, which does no validation either; every check method reads
		/// this field at call time.
		/// </summary>
		public String mName;
		#endregion Instance and Static (Shared) fields

		#region Object Methods
		[com.ms.vjsharp.cor.JavaFlags(0x8004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
 
		}
		[com.ms.vjsharp.cor.JavaFlags(0x8001)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
 
		}
		#endregion Object Methods

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		/// <summary>
		/// The status names are public static and not readonly, so the check methods compare
		/// against whatever these fields hold when they run.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string REGISTERED = "Registered";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string PENDING_PM_APPROVAL = "Pending Project Mgr Approval";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string PENDING_ASSETOWNER_APPROVAL = "Pending Asset Owner Approval";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string LICENSE_VERIFICATION_PEND = "License Verification Pending";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string PM_REJECTED = "Project Manager Rejected";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ASSET_ASSETOWNER_REJECTED = "Asset Owner Rejected";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ASSET_PURCHASER_REJECTED = "Asset Purchaser Rejected";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string PM_UNAPPROVED = "Project Manager Unapproved";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ASSET_ASSETOWNER_UNAPPROVED = "Asset Owner Unapproved";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ASSET_PURCHASER_UNAPPROVED = "Asset Purchaser Unapproved";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string NEW = "";

		#endregion Constants
	}
}
