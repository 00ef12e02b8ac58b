using com.selrorex.common;
using java.util;

namespace com.selrorex.external.assetsource
{
	/**
	 * A type definition for an asset in an asset source.
	 */
	public class AssetTypeDefinition : java.io.Serializable
	{
		public static readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		public static readonly string	DRM_TYPE	= "DRM";

		public static readonly string	APPLICATION_TYPE	= "ApplicationArtifact";

		public static readonly string	ARCHITECTURE_TYPE	= "ArchitecturalDecision";

		public static readonly string	BEST_PRACTICE_TYPE	= "BestPractice";

		/// <summary>
		/// Several type constants share the value "ApplicationArtifact", so comparing against them
		/// cannot tell component, framework, web service and web service deployment apart.
		/// </summary>
		public static readonly string	COMPONENT_TYPE	= "ApplicationArtifact";

		public static readonly string	DESIGN_TOPIC_TYPE	= "DesignTopic";

		public static readonly string	FRAMEWORK_TYPE	= "ApplicationArtifact";

		public static readonly string	PATTERN_TYPE	= "Pattern";

		public static readonly string	PLATFORM_TYPE	= "Platform";

		public static readonly string	PROCESS_TEMPLATE_TYPE	= "ProcessStandard";

		public static readonly string	REFACTORING_TYPE	= "Refactoring";

		public static readonly string	SERVICE_SPECIFICATION_TYPE	= "ServiceSpecification";

		public static readonly string	SERVICE_STANDARD_TYPE	= "ServiceStandard";

		public static readonly string	SPECIFICATION_TYPE	= "Specification";

		public static readonly string	WEBSERVICE_TYPE	= "ApplicationArtifact";

		public static readonly string	WEBSERVICE_DEPLOYMENT_TYPE	= "ApplicationArtifact";

		private const long	serialVersionUID	= -723780732576995769L;

		public string				iv_name;

		public string				iv_libraryId;

		/// <summary>
		/// Null until a default template name is given through the five-argument constructor or its
		/// setter.
		/// </summary>
		public string				iv_defaultConstraintTemplateName = null;

		/// <summary>
		/// Created with the object so every constructor, including the serialization one, starts
		/// with an empty template name list.
		/// </summary>
		public ArrayListImpl		iv_ConstraintTemplateNames = new ArrayListImpl();

		public string				iv_description;

		public AssetTypeDefinition()
		{
		}

		/**
		 * Gets the constraintTemplates.
		 * @return Returns a ArrayList
		 */
		public virtual ArrayList getConstraintTemplateNames()
		{
			return iv_ConstraintTemplateNames.getArrayList();
		}

		/**
		 * Gets the defaultConstraintTemplate.
		 * @return Returns a String
		 */
		public virtual string getDefaultConstraintTemplateName()
		{
			return iv_defaultConstraintTemplateName;
		}

		/**
		 * Create an asset type populated with the provided values.
		 *
		 * @param libraryId
		 *            The library id.
		 * @param name
		 *            The name of the type.
		 * @param description
		 *            A description of the type.
		 */
		public AssetTypeDefinition(string libraryId, string name, string description)
		{
			iv_libraryId = libraryId;
			iv_name = name;
			iv_description = description;
		}

		/**
		 * Create an asset type populated with the provided values.
		 *
		 * @param libraryId
		 *            The library id.
		 * @param name
		 *            The name of the type.
		 * @param description
		 *            A description of the type.
		 * @param defaultConstraintTemplateName
		 *            The default constraint template name for this type
		 * @param constraintTemplates
		 *            The constraint template names valid for this type
		 */
		public AssetTypeDefinition(string libraryId, string name, string description, string defaultConstraintTemplateName, ArrayList constraintTemplates)
		{
			iv_libraryId = libraryId;
			iv_name = name;
			iv_description = description;
			iv_defaultConstraintTemplateName = defaultConstraintTemplateName;
			// The list is stored through the wrapper rather than assigned, so the field itself is
			// never replaced.
			iv_ConstraintTemplateNames.setArrayList(constraintTemplates);
		}

		/**
		 * Sets the defaultConstraintTemplate.
		 * @param defaultConstraintTemplate The defaultConstraintTemplate to set
		 */
		public virtual void setDefaultConstraintTempateName(string defaultConstraintTemplateName)
		{
			iv_defaultConstraintTemplateName = defaultConstraintTemplateName;
		}

		/**
		 * Sets the constraintTemplates.
		 * @param constraintTemplates The constraintTemplates to set
		 */
		public virtual void setConstraintTemplateNames(ArrayList constraintTemplateNames)
		{
			iv_ConstraintTemplateNames.setArrayList(constraintTemplateNames);
		}

		/**
		 * Sets the description.
		 * @param description The description to set
		 */
		public virtual void setDescription(string description)
		{
			iv_description = description;
		}

		/**
		 * Gets the name.
		 *
		 * @return the name.
		 */
		public virtual string getName()
		{
			return iv_name;
		}

		/**
		 * Gets the library id.
		 *
		 * @return the library id.
		 */
		public virtual string getLibraryId()
		{
			return iv_libraryId;
		}

		/**
		 * Gets the description.
		 *
		 * @return the description.
		 */
		public virtual string getDescription()
		{
			return iv_description;
		}

		/*
		 * Equals
		 */
		public override bool Equals(object obj)
		{
			if (!(obj is AssetTypeDefinition)) {
				return false;
			}
			AssetTypeDefinition assetType = (AssetTypeDefinition) obj;
			// Library id and name must be non-null on the receiver; description and default
			// template are compared null-tolerantly.
			return ((iv_libraryId.Equals(assetType.getLibraryId()))
				&& (iv_name.Equals(assetType.getName()))
				&& (Helper.equal(iv_description , assetType.getDescription()))
				&& (Helper.equal(iv_defaultConstraintTemplateName , assetType.getDefaultConstraintTemplateName()))
				&& (iv_ConstraintTemplateNames.Equals(assetType.getConstraintTemplateNames())));
		}

		/*
		 * Overrides hashCode so that the HashMap works properly
		 */
		public override int GetHashCode()
		{
			// Hash uses only the name, which Equals always requires to match.
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_name);
		}

		/*
		 * ToString
		 */
		public override string ToString()
		{
			return new java.lang.StringBuffer()
				.append("AssetTypeDefinition:\n")
				.append("Library Id = ").append(iv_libraryId)
				.append("\nName = ").append(iv_name)
				.append("\nDescription = ").append(iv_description)
				.append("\nDefaultConstraintTemplate Name = ").append(iv_defaultConstraintTemplateName)
				.append("\nConstraintTemplateNames = ").append(iv_ConstraintTemplateNames)
				.ToString();
		}

		/**
		 * @param libraryId
		 */
		public virtual void setLibraryId(string libraryId)
		{
			iv_libraryId = libraryId;
		}

		/**
		 * @param name
		 */
		public virtual void setName(string name)
		{
			iv_name = name;
		}

		/*
		 * Clone
		 */
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
