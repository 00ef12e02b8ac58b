/*
 * Presents one CMArtifact as a property of an ArtifactsCollection in a property grid. The value is
 * the artifact object itself, shown through a CMArtifactConverter, and category, help text and
 * read-only state come from the artifact. SetValue and ResetValue do nothing, so the grid cannot
 * replace the artifact through this descriptor.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using com.selrorex.common.metadata.asset;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts
{
	public class ArtifactDescriptor : PropertyDescriptor
	{
		CMArtifact artifact;

		/// <summary>
		/// The property name is fixed from artifact.Name at construction, while DisplayName reads
		/// the current name each time.
		/// </summary>
		public ArtifactDescriptor(CMArtifact artifact) : base(artifact.Name, null)
		{
			this.artifact = artifact;
		}

		public CMArtifact CMArtifact
		{
			get{return this.artifact;}
		}

		public override string DisplayName 
		{
			get 
			{
				StringBuilder builder = new StringBuilder();
				// An invalid artifact gets the error prefix when its reference is non-empty, or
				// when its reference is null or empty and it is mandatory. An invalid optional
				// artifact with no reference shows the plain name.
				if(!this.artifact.Artifact.isValid())
				{
					if(this.artifact.Artifact.getReference() == null || this.artifact.Artifact.getReference().Equals(""))
					{
						if(this.artifact.Manadatory)
						{
							builder.Append(AssetPropertiesEditor.ERROR_PREFIX);
						}
					}
					else
					{
						builder.Append(AssetPropertiesEditor.ERROR_PREFIX);
					}
				}
				builder.Append(this.artifact.Name);
				return builder.ToString();
			}
		}
		public override bool IsReadOnly 
		{
			get
			{
				return this.artifact.ReadOnly;
			}
		}

		public override void ResetValue(object component) 
		{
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
			get 
			{
				return typeof(ArtifactsCollection);
			}
		}
		public override TypeConverter Converter 
		{
			get 
			{
				// A new converter is created on every read.
				return new CMArtifactConverter();
			}
		}

		public override string Description 
		{
            get{return this.artifact.HelpText;}
		}
		public override void SetValue(object component, object value) 
		{
		}

		public override Type PropertyType 
		{
			get 
			{
				return this.artifact.GetType();
			}
		}

		public override string Category 
		{
			get 
			{
				return this.artifact.Category;
			}
		}

		public override Object GetValue(Object component) 
		{
			return this.artifact;
		}
	}
}
