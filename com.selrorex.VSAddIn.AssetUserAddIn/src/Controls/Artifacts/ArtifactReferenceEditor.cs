/*
 * Modal editor for an artifact's reference that opens ArtifactDescriptionDialog through the grid's
 * editor service and returns whatever Reference the artifact holds afterwards.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts
{
	public class ArtifactReferenceEditor : UITypeEditor 
	{
		private CMArtifact m_artifact;

		public ArtifactReferenceEditor(CMArtifact artifact)
		{
			m_artifact = artifact;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value) 
		{
			IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService) sp.GetService(typeof(IWindowsFormsEditorService));
			if (edSvc == null) 
			{
				// Without the editor service no dialog is shown, and the value passes through
				// unchanged.
				return value;
			}

			ArtifactDescriptionDialog dialog = new ArtifactDescriptionDialog(m_artifact, edSvc);

			edSvc.ShowDialog(dialog);
			// After Cancel the artifact is unchanged, so this returns the old reference.
			return m_artifact.Reference;
		}
	}
}
