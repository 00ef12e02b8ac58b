/*
 * Records a license request that links an asset URN, a license URN, the requesting user and an
 * AssetLicenseStatus object. The rejected, pending and unapproved checks live on that status
 * object, not here. There are no constructor arguments, so every field starts null until its
 * setter is called.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;

#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// Title:   AssetLicense
	/// Description:  Association between an asset and an owner for the purpose
	///               of using the asset on a project.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetLicense : java.io.Serializable
	{
        #region Constructors and Destructors
        public AssetLicense()
        {
        }
        #endregion Constructors and Destructors

        #region Instance and Static (shared) Methods
        public virtual String getLicenseURN()
        {  
            return this.m_licenseURN;
        }
        public virtual String getAssetURN()
        {
            return this.m_assetURN;
        }
        /// <summary>
        /// Returns the stored status object itself, so renaming it through its setName also changes
        /// the status this license reports.
        /// </summary>
        public virtual AssetLicenseStatus getStatus()
        {
            return this.m_assetLicenseStatus;
        }
        public virtual String getRequester()
        {
            return this.m_requester;
        }
        public virtual void setLicenseURN(String licenseURN)
        {
            this.m_licenseURN = licenseURN;
        }
        public virtual void setAssetURN(String assetURN)
        {
            this.m_assetURN = assetURN;
        }
        public virtual void setStatus(AssetLicenseStatus status)
        {
            // Stores the reference the caller passes, so caller and license share one status
            // instance afterwards.
            this.m_assetLicenseStatus = status;
        }
        public virtual void setRequester(String requester)
        {
            this.m_requester = requester;
        }
        #endregion Instance and Static (Shared) methods

        #region Instance and Static (shared) Fields
        public string m_requester;
        public string m_statusName;
        public string m_assetURN;
        public string m_licenseURN;
        public com.selrorex.external.library.AssetLicenseStatus m_assetLicenseStatus;
        #endregion Instance and Static (Shared) fields

        #region Object Methods
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x8004)]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The copy is shallow, so the clone and the original keep the same AssetLicenseStatus
            // instance.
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
        #endregion Constants
    }
}
