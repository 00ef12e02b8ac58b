using System;
using System.Collections;
using System.IO;

namespace com.selrorex.common.metadata.asset
{
	/// <summary>
	/// A template that stands for a single constraint, so getIndividualTemplates returns a list
	/// holding only itself. Parent name and target definition are read lazily from the root
	/// attributes. Completeness is fixed when the object is built.
	/// </summary>
	public class IndividualConstraintTemplate : AssetConstraintTemplate
	{
		static public System.String COPYRIGHT = "(c) 2000, Sample Vendor Corp.  All rights reserved.";

		private const long serialVersionUID = 8916810135583746667L;
		public static String TEMPLATE_NAME_ATTRIBUTE = "Name";
		public static String TEMPLATE_PARENT_NAME_ATTRIBUTE = "ParentTemplateName";
		public static String TEMPLATE_INCOMPLETE_ATTRIBUTE = "IsIncomplete";
		public static String TEMPLATE_TARGET_DEFINITION_ATTRIBUTE = "TargetDefinition";


		public System.String iv_parent_name; // retrieve on demand
		public bool iv_is_complete; // retreive on construction
		public System.String iv_target_definition; // retrieve on demand
		public bool iv_isSubmissionTemplate; // provided on construction

		/// <summary>
		/// Gets the name of the parent template of this template, or null if no parent template name exists
		/// </summary>
		/// <returns> the name of the parent template of this template, or
		/// <code>null</code> if no parent template name exists </returns>
		public virtual System.String getParentName()
		{
			// A null cache means "not yet read". When the attribute is missing, every call looks
			// again.
			if (iv_parent_name == null)
			{
				Attribute templateParentNameAttribute = (Attribute)getRoot().getAttribute(TEMPLATE_PARENT_NAME_ATTRIBUTE);
				if (templateParentNameAttribute != null)
				{
					iv_parent_name = templateParentNameAttribute.getValue();
				}
			}
			return iv_parent_name;
		}

		/// <summary>
		/// Gets a Reader of the template itself
		/// </summary>
		/// <returns> a Reader of the template </returns>
		public virtual java.io.Reader getTemplateDoc()
		{
			// Each call returns a new reader over the stored string, so readers never share a
			// position.
			return new java.io.StringReader(iv_template_string);
		}

		/// <summary>
		/// Gets the template as a string
		/// </summary>
		/// <returns> the template as a string </returns>
		public virtual System.String getTemplateAsString()
		{
			return iv_template_string;
		}

		/// <summary>
		/// Sets the template from the input string
		/// </summary>
		/// <param name="templateString"> the template contents </param>
		public virtual void setTemplateAsString(System.String templateString)
		{
			iv_template_string = templateString;
		}

		/// <summary>
		/// Sets the name of the associate template
		/// </summary>
		/// <param name="parentName"> the name of the parent template of this template </param>
		public virtual void setParentName(System.String parentName)
		{
			// An explicit value here takes the place of the root attribute. Setting null makes the
			// next getParentName read the attribute again.
			iv_parent_name = parentName;
		}

		/// <summary>
		/// Sets the target definition
		/// </summary>
		/// <param name="targetDef"> the target definition </param>
		public virtual void setTargetDefinition(System.String targetDef)
		{
			iv_target_definition = targetDef;
		}

		/// <summary>
		/// Determines whether or not this template is complete.
		/// </summary>
		/// <returns> <code>true</code> if the template is complete, <code>false</code> otherwise </returns>
		public virtual bool getIsComplete()
		{
			return iv_is_complete;
		}

		/// <summary>
		/// Associates a complete/incomplete tag with this node.
		/// </summary>
		/// <param name="isComplete"> <code>true</code> if template is complete, <code>false</code> otherwise </param>
		public virtual void setIsComplete(bool isComplete)
		{
			iv_is_complete = isComplete;
		}

		/// <summary>
		/// Determines whether or not this template is for submission
		/// </summary>
		/// <returns> <code>true</code> if the template is for submission, <code>false</code> otherwise </returns>
		public virtual bool getIsSubmissionTemplate()
		{
			return iv_isSubmissionTemplate;
		}

		/// <summary>
		/// Sets whether or not this template is for submission.
		/// </summary>
		/// <param name="isSubmissionTemplate"> <code>true</code> if template is for submission, <code>false</code> otherwise </param>
		public virtual void setIsSubmissionTemplate(bool isSubmissionTemplate)
		{
			iv_isSubmissionTemplate = isSubmissionTemplate;
		}

		/// <summary>
		/// Sets the name of this template
		/// </summary>
		/// <param name="name"> the template name </param>
		public virtual void setName(System.String name)
		{
			iv_name = name;
		}

		/// <summary>
		/// Gets the name of this template
		/// </summary>
		/// <returns> the name of this template </returns>
		public override System.String getName()
		{
			return iv_name;
		}

		/// <summary>
		/// Gets a collection of the IndividualConstraintTemplates contained within this template.
		/// </summary>
		/// <returns> a collection </returns>
		public override java.util.Collection getIndividualTemplates()
		{
			java.util.ArrayList v = new java.util.ArrayList();
			v.add(this);
			return v;
		}

		[Obsolete]
		public IndividualConstraintTemplate(java.io.Reader templateReader, bool isSubmissionTemplate)
			: base(templateReader)
		{
			__initialize__();

			this.iv_isSubmissionTemplate = isSubmissionTemplate;

			Attribute templateIncompleteAttribute = (Attribute)getRoot().getAttribute(TEMPLATE_INCOMPLETE_ATTRIBUTE);
			if (templateIncompleteAttribute == null)
			{
				iv_is_complete = true;
			}
			else
			{
				// A template counts as complete only when IsIncomplete is exactly "false". "true",
				// "False" or any other value marks it incomplete. A missing attribute means
				// complete.
				iv_is_complete = templateIncompleteAttribute.getValue().Equals("false");
			}
		}

		public IndividualConstraintTemplate(java.io.Reader templateReader)
			: base(templateReader)
		{
			__initialize__();

			// The single-argument constructor always marks the template as not for submission.
			this.iv_isSubmissionTemplate = false;

			Attribute templateIncompleteAttribute = (Attribute)getRoot().getAttribute(TEMPLATE_INCOMPLETE_ATTRIBUTE);
			if (templateIncompleteAttribute == null)
			{
				iv_is_complete = true;
			}
			else
			{
				iv_is_complete = templateIncompleteAttribute.getValue().Equals("false");
			}
		}

		/// <summary>
		/// No root is parsed here; getParentName and getTargetDefinition depend on getRoot, so they
		/// may fail unless the values are set first.
		/// </summary>
		public IndividualConstraintTemplate()
		{
			__initialize__();
		}

		/// <summary>
		/// Gets the target definition, or null if no target definition exists.
		/// </summary>
		/// <returns> the target definition </returns>
		public virtual System.String getTargetDefinition()
		{
			if (iv_target_definition == null)
			{
				Attribute targetDefAttribute = (Attribute)getRoot().getAttribute(TEMPLATE_TARGET_DEFINITION_ATTRIBUTE);
				if (targetDefAttribute == null)
				{
					iv_target_definition = null;
				}
				else
				{
					iv_target_definition = targetDefAttribute.getValue();
				}
			}
			return iv_target_definition;
		}

		/// <summary>
		/// Determines whether or not this template is complete.
		/// </summary>
		/// <returns> <code>true</code> if the template is complete, <code>false</code> otherwise </returns>
		public override bool isComplete()
		{
			return iv_is_complete;
		}

		/// <summary>
		/// Determines whether this template is for submission or not.
		/// </summary>
		public override bool isSubmissionTemplate()
		{
			return iv_isSubmissionTemplate;
		}

		// object identifier methods

		/// <summary>
		/// Determines if the XML contained herein is the same as the templates contained herein.
		/// </summary>
		/// <param name="other"> the object on which to test for equivocality </param>
		public override bool Equals(System.Object other)
		{
			if (!(other is IndividualConstraintTemplate))
			{
				return false;
			}

			IndividualConstraintTemplate otherTemplate = (IndividualConstraintTemplate)other;

			// Two templates are equal only when the text matches exactly and the submission flag
			// is the same. Name and completeness are ignored. Equals throws if this template's
			// string is null.
			return ((iv_template_string.Equals(otherTemplate.iv_template_string)) && (iv_isSubmissionTemplate == otherTemplate.iv_isSubmissionTemplate));
		}

		public override int GetHashCode()
		{
			// Hashes only the text, which stays consistent with Equals, since equal objects always
			// share the text.
			return iv_template_string.GetHashCode();
		}

		// string conversion methods

		/// <summary>
		/// Gets a string representation of the object.
		/// </summary>
		/// <returns> the string representation of the object </returns>
		public override System.String ToString()
		{
			return iv_template_string;
		}

		// initialization method
		private void __initialize__()
		{
			this.iv_parent_name = null;
			this.iv_is_complete = true;
			this.iv_target_definition = null;
			this.iv_isSubmissionTemplate = false;
		}
	}
}
