/*
 * Wraps a metadata Classifier for editing. Setting Meta on BaseCln stores the classifier and
 * caches its display name, help text, type, mandatory flag, name, schema type and parent element.
 * Cln adds a Value that reads and writes straight through to the classifier. Meta must be set
 * before any property is read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;

using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	public class BaseCln
	{
		public static readonly string BOOLEAN_TYPE = "boolean";
		public static readonly string STRING_TYPE = "string";
		public static readonly string DECIMAL_TYPE = "decimal";
		public static readonly string DATE_TYPE = "date";
		/// <summary>
		/// Fallback name that EnumCln and FreeFormCln give to classifiers whose name is empty.
		/// </summary>
		public static readonly string INITIAL_CLASSIFIER_NAME = "classifier";

		protected string m_displayName;
		protected string m_description;
		protected string m_valueType;
		protected string m_name;
		protected string m_schemaTypeName;
		protected Element m_parentElement;
		protected bool m_isMandatory;
		protected Classifier m_classifier;

		/// <summary>
		/// Only stored here. Nothing in these classes reads it to block edits.
		/// </summary>
		private bool m_ReadOnly = false;

		// ********************************************************************
		// Properties
		// ********************************************************************
		#region Properties
		[Browsable(false)]
		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; }
		}

		[Browsable(false)]
		public virtual Classifier Meta
		{
			get { return m_classifier; }
			// m_classifier is assigned first because every cached field is read from it. The
			// cached fields are a snapshot, so later changes on the classifier are not seen here,
			// except through Value.
			set
			{

				m_classifier = value;
				m_displayName = m_classifier.getDisplayName();
				m_description = m_classifier.getHelpText();
				m_valueType = m_classifier.getType();
				m_isMandatory = m_classifier.isMandatory();
				// Parent of the classifier's element. EnumCln creates sibling descriptor elements
				// under it for extra values.
				m_parentElement = (Element)m_classifier.getElement().getParent();
				m_name = m_classifier.getName();
				m_schemaTypeName = m_classifier.getSchemaTypeName();
			}
		}

		[Browsable(false)]
		public virtual string Name
		{
			get
			{
				return m_name;
			}
			// The base setter discards the value. FreeFormCln overrides Name to make it writable.
			set
			{
			}
		}

		[Browsable(false)]
		public string SchemaTypeName
		{
			get { return m_schemaTypeName; }
		}

		[Browsable(false)]
		public virtual string DisplayName
		{
			get
			{
				return m_displayName;
			}
		}

		[Browsable(false)]
		public string Description
		{
			get { return m_description; }
		}

		[Browsable(false)]
		public string ValueType
		{
			get { return m_valueType; }
		}

		[Browsable(false)]
		public bool IsMandatory
		{
			get { return m_isMandatory; }
		}

		#endregion
		// Properties
		// ********************************************************************
	}

	public class Cln : BaseCln
	{
		// ********************************************************************
		// Properties
		// ********************************************************************
		#region Properties

		[Browsable(false)]
		public virtual string Value
		{
			get
			{
				// Reads the live value, not a cached copy, so it reflects every setValue call.
				return m_classifier.getValue();
			}
			set
			{
				m_classifier.setValue(value);
			}
		}

		#endregion

		public override string ToString()
		{
			// Returns the raw value, which is what shows wherever the object is turned into text.
			return Value;
		}
	}
}
