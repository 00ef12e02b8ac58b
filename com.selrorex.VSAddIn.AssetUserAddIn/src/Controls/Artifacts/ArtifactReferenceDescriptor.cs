/*
 * Describes the Reference of one artifact as a string property that reads and writes
 * m_artifact.Reference. It is read-only when the artifact is read-only or its Type is "by-value".
 * For an editable artifact whose Type matches Containment.BY_DESCRIPTION, GetEditor supplies a
 * modal ArtifactReferenceEditor in place of plain text editing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using Attribute = System.Attribute;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts
{
	public class ArtifactReferenceDescriptor : PropertyDescriptor
	{
		CMArtifact m_artifact;
		/// <summary>
		/// Created on the first qualifying GetEditor call and reused after that.
		/// </summary>
		ArtifactReferenceEditor m_editor;
		public ArtifactReferenceDescriptor(CMArtifact artifact) : base("Reference", null)
		{
			m_artifact = artifact;
		}

		public CMArtifact CMArtifact
		{
			get{return this.m_artifact;}
		}

		public override string DisplayName 
		{
			get { return "Reference"; }
		}
		public override bool IsReadOnly 
		{
			get
			{
				if(m_artifact.ReadOnly)
					return true;
				return m_artifact.Type.Equals("by-value");
			}
		}

		public override bool CanResetValue(object component) 
		{
			return false;
		}

		public override bool ShouldSerializeValue(object component) 
		{
			return false;
		}

		public override Type ComponentType 
		{
			get { return null; }
		}

		public override object GetEditor(Type editorBaseType) 
		{
			// A read-only reference never gets the custom editor, even when its Type qualifies.
			if (IsReadOnly) 
			{
				return base.GetEditor(editorBaseType);
			}
			// Both conditions are needed; other editor base types or other containment types fall
			// through to the base editor.
			if (editorBaseType == typeof(UITypeEditor) && m_artifact.Type.Equals(Containment.BY_DESCRIPTION.getValue()))
			{
				if(m_editor == null)
				{
					m_editor = new ArtifactReferenceEditor(m_artifact);
				}
				return m_editor;
			}
			return base.GetEditor(editorBaseType);
		}

		public override string Description 
		{
			get { return "Artifact reference"; }
		}

		public override void ResetValue(object component) 
		{
		}

		public override void SetValue(object component, object value)
		{
			// Cast to string, so a non-string value throws InvalidCastException.
			m_artifact.Reference = (string) value;
		}

		public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter)
		{
			return new PropertyDescriptorCollection(null);
		}

		public override Type PropertyType 
		{
			get {  return typeof(string); }
		}

		public override Object GetValue(Object component) 
		{
			return m_artifact.Reference;
		}
	}
}
