/*
 * Describes the editable Name of one artifact as a string property that reads and writes
 * artifact.Name directly. It returns no child properties and is read-only when the artifact is
 * read-only or its name item is fixed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts
{
	public class ArtifactNameDescriptor : System.ComponentModel.PropertyDescriptor
	{
		CMArtifact artifact;
		public ArtifactNameDescriptor(CMArtifact artifact) : base("Name", null)
		{
			this.artifact = artifact;
		}

		public CMArtifact CMArtifact
		{
			get{return this.artifact;}
		}

		public override string DisplayName 
		{
			get { return "Name"; }
		}
		public override bool IsReadOnly 
		{
			get
			{
				if(artifact.ReadOnly)
				{
					return true;
				}
				// Checked only when the artifact itself is not read-only.
				return artifact.Artifact.getNameItem().isFixed();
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

		public override string Description 
		{
			get { return "Artifact Name"; }
		}

		public override void ResetValue(object component) 
		{
		}

		public override void SetValue(object component, object value)
		{
			// The value is cast to string, so any other type throws InvalidCastException.
			artifact.Name = (string) value;
		}

		public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter)
		{
			// An empty collection keeps the name from expanding into sub-properties.
			return new PropertyDescriptorCollection(null);
		}

		public override Type PropertyType 
		{
			get {  return typeof(string); }
		}

		public override Object GetValue(Object component) 
		{
			return artifact.Name;
		}
	}
}
