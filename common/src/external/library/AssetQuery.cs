/*
 * Carries the data of one query: its URN, name, description, library, user and project, plus a
 * status name, two long timestamps, subscription and rerun flags, participants, attached assets
 * and non-functional requirements. The constructor creates both ArrayListImpl holders up front.
 * Lists then go through the holders' getArrayList and setArrayList, and no method here replaces a
 * holder after construction. Equality rests on the URN alone.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;
using java.util;
using com.selrorex.common;
#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// Title:       AssetQuery
	/// Description: Information about an TAC
	/// </summary>
	// CLASS: AssetQuery - C# wrapper class
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetQuery : java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetQuery()
		{
			// Both holders are created here so the list getters and setters below always have an
			// object to call; without them, the first getAttachedAssets would throw on a null
			// field.
			this.iv_attachedAssets = new ArrayListImpl();
			this.iv_NFRs = new ArrayListImpl();
		}
		#endregion Constructors and Destructors

		#region Instance and Static (shared) Methods
		public virtual void makeArraysForSerialization() {/* does nothing*/}
		public virtual com.selrorex.external.library.ProjectUser[] getParticipants()
		{
			return this.iv_participants;
		}
		public virtual bool isSubscribed()
		{
			return this.iv_subscribed;
		}
		public virtual void setSubscribed(bool subscribed)
		{
			this.iv_subscribed = subscribed;
		}
		public virtual long getCreatedDate()
		{
			return this.iv_createdDate;
		}
		public virtual long getLastModifiedDate()
		{
			return this.iv_lastModifiedDate;
		}
		public virtual String getStatusName()
		{
			return this.iv_statusName;
		}
		public virtual java.util.ArrayList getAttachedAssets()
		{
			// Returns the list that the holder gives back; no copy is made here.
			return this.iv_attachedAssets.getArrayList();
		}
		public virtual void setAttachedAssets(java.util.ArrayList attachedAssets)
		{
			this.iv_attachedAssets.setArrayList(attachedAssets);
		}
		public virtual String getProjectURN()
		{
			// Reads iv_projectNAme; the setter's parameter is named differently, but both sides
			// use this same field.
			return this.iv_projectNAme;
		}
		public virtual void setProjectURN(String projectNAm)
		{
			this.iv_projectNAme = projectNAm;
		}
		public virtual String getLibraryID()
		{
			return this.iv_libraryID;
		}
		public virtual String getUserID()
		{
			return this.iv_userID;
		}
		public virtual String getURN()
		{
			return this.iv_urn;
		}
		public virtual String getName()
		{
			return this.iv_name;
		}
		public virtual void setName(String name)
		{
			this.iv_name = name;
		}
		public virtual void setDescription(String description)
		{
			this.iv_description = description;
		}
		public virtual String getDescription()
		{
			return this.iv_description;
		}
		/// <summary>
		/// Reads the same iv_NFRs holder as getNonFunctionalRequirements, so a list set through
		/// setNonFunctionalRequirements comes back from both getters.
		/// </summary>
		public virtual java.util.ArrayList getClassificationCriteria()
		{
			return this.iv_NFRs.getArrayList();
		}
		public virtual bool isSpecificationChanged()
		{
			// Reports isNeedRerun, which starts false as a bool field default and is changed only
			// by setSpecificationChanged.
			return this.isNeedRerun;
		}
		public virtual void setParticipants(com.selrorex.external.library.ProjectUser[] participants)
		{
			this.iv_participants = participants;
		}
		public virtual void setCreatedDate(long createdDate)
		{
			this.iv_createdDate = createdDate;
		}
		/// <summary>
		/// The parameter is named createdDate, but the value goes to iv_lastModifiedDate.
		/// </summary>
		public virtual void setLastModifiedDate(long createdDate)
		{
			this.iv_lastModifiedDate = createdDate;
		}
		public virtual void setStatusName(String name)
		{
			this.iv_statusName = name;
		}
		public virtual void setLibraryID(String libraryID)
		{
			this.iv_libraryID = libraryID;
		}
		public virtual void setUserID(String userID)
		{
			this.iv_userID = userID;
		}
		public virtual void setURN(String urn)
		{
			this.iv_urn = urn;
		}

		public virtual java.util.ArrayList getNonFunctionalRequirements()
		{
			return this.iv_NFRs.getArrayList();
		}

		public virtual void setNonFunctionalRequirements(java.util.ArrayList coll)
		{
			this.iv_NFRs.setArrayList(coll);
		}

		public virtual void setSpecificationChanged(bool flag)
		{
			this.isNeedRerun = flag;
		}
		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		public string iv_name;
		public string iv_description;
		public string iv_urn;
		public bool isNeedRerun;
		public com.selrorex.common.ArrayListImpl iv_attachedAssets;
		public string iv_libraryID;
		public string iv_userID;
		public string iv_projectNAme;
		public string iv_statusName;
		public com.selrorex.external.library.ProjectUser[] iv_participants;

		/// <summary>
		/// Private, unlike the other fields, and reached only through the classification and
		/// non-functional requirement accessors.
		/// </summary>
		private com.selrorex.common.ArrayListImpl iv_NFRs;

		public long iv_createdDate;
		public long iv_lastModifiedDate;
		public bool iv_subscribed;
		#endregion Instance and Static (Shared) fields

		#region Object Methods
		public override bool Equals(Object other)
		{
			if (other is com.selrorex.external.library.AssetQuery)
			{
				com.selrorex.external.library.AssetQuery p = (com.selrorex.external.library.AssetQuery)other;

				// Two queries with the same URN but different names or participants are equal; any
				// object that is not an AssetQuery, null included, gives false.
				return StringImpl.equals(this.iv_urn, p.getURN());
			}

			return false;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x8004)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy is shallow: the clone shares both ArrayListImpl holders and the
			// participants array, so a list change made through either object shows in both.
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
