/*
 * Holds the descriptive data of one artifact in public fields reached through getters and setters:
 * id, name, description, category, reference, an int type code, an action and visibility flags.
 * Both constructors run _init first, so a new artifact starts with type ARTIFACT_BYVALUE, a null
 * action and both visibility flags true. Equality depends on the id alone.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;
using java.util;
#endregion


namespace com.selrorex.external.library
{
	// CLASS: AssetArtifact - C# wrapper class
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetArtifact : java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetArtifact()
		{
			this._init();
		}
		public AssetArtifact(String id, String name, String description)
		{
			// Defaults are set first; the three arguments then fill fields that _init does not
			// touch, while category and reference stay null.
			this._init();

			this.iv_name = name;
			this.iv_id = id;
			this.iv_description = description;
		}
		#endregion Constructors and Destructors

		#region Overrides of Object
		public override bool Equals(Object other)
		{
			if (other is com.selrorex.external.library.AssetArtifact)
			{
				com.selrorex.external.library.AssetArtifact artifact = ((com.selrorex.external.library.AssetArtifact)(other));

				// Only ids are compared, so two artifacts with the same id but different names or
				// descriptions count as equal.
				return StringImpl.equals(this.iv_id, artifact.getId());
			}

			// Any object that is not an AssetArtifact, including null, fails the type test and
			// lands here.
			return false;
		}
		#endregion Overrides of Object

		#region Instance Variables		
		public string iv_name;
		public string iv_id;
		public string iv_description;
		public string iv_category;
		public string iv_reference;
		/// <summary>
		/// Meant to hold one of the ARTIFACT_BY* codes (1, 2 or 3) defined below; setArtifactType
		/// stores any int without checking it.
		/// </summary>
		public int iv_artifactType;
		public string iv_action;
		public bool iv_isByDescription;
		public bool iv_publiclyVisible;
		public bool iv_primaryVisibility;
		#endregion Instance Variables

		#region Instance and Static (shared) Methods
		public virtual bool isPrimaryVisible()
		{
			return this.iv_primaryVisibility;
		}
		public virtual void setPrimaryVisible(bool pvisible)
		{
			this.iv_primaryVisibility = pvisible;
		}
		public virtual String getAction()
		{
			return this.iv_action;
		}
		public virtual void setAction(String action)
		{
			this.iv_action = action;
		}
		public virtual int getArtifactType()
		{
			return this.iv_artifactType;
		}
		public virtual String getReference()
		{
			return this.iv_reference;
		}
		public virtual String getCategory()
		{
			return this.iv_category;
		}
		public virtual String getName()
		{
			return this.iv_name;
		}
		public virtual String getDescription()
		{
			return this.iv_description;
		}
		public virtual String getId()
		{
			return this.iv_id;
		}
		public virtual bool getPubliclyVisible()
		{
			return this.iv_publiclyVisible;
		}
		public virtual void setName(String name)
		{
			this.iv_name = name;
		}
		public virtual void setReference(String reference)
		{
			this.iv_reference = reference;
		}
		public virtual void setArtifactType(int artifactType)
		{
			this.iv_artifactType = artifactType;
		}
		public virtual void setId(String id)
		{
			this.iv_id = id;
		}
		public virtual void setCategory(String category)
		{
			this.iv_category = category;
		}
		public virtual void setDescription(String description)
		{
			this.iv_description = description;
		}
		public virtual void setPubliclyVisible(bool publiclyVisible)
		{
			this.iv_publiclyVisible = publiclyVisible;
		}
		public const int ARTIFACT_BYVALUE = 1;
		public const int ARTIFACT_BYDESCRIPTION = 2;
		public const int ARTIFACT_BYREFERENCE = 3;
		// The names the artifact pages use for the same three values.
		public const int FILE = ARTIFACT_BYVALUE, URL = ARTIFACT_BYDESCRIPTION, VSS_PROJECT = ARTIFACT_BYREFERENCE;
		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(0x8002)]
		private void _init()
		{
			this.iv_artifactType = com.selrorex.external.library.AssetArtifact.ARTIFACT_BYVALUE;
			this.iv_action = null;
			this.iv_isByDescription = false;
			this.iv_publiclyVisible = true;
			this.iv_primaryVisibility = true;
		}
		#endregion Instance and Static (Shared) fields

		#region Object Methods
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x8004)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first, so any exception it raises stops the copy before
			// base.MemberwiseClone runs; the copy returned is shallow.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		}
		[com.ms.vjsharp.cor.JavaFlags(0x8001)]
		public override String ToString()
		{
			// Delegates to ObjectImpl.jloToString, so no artifact field is formatted here.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

		}
		#endregion Object Methods

		#region Constants

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		#endregion Constants
	}
}
