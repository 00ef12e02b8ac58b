/*
 * Lists the relationships from RelationsHolder in a property-grid drop-down. A pick that differs
 * from the current value is written to the asset given at construction and returned.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	/// <summary>
	/// Drop-down list of the known relationships. The choice is set on the related asset here,
	/// since its property descriptor ignores SetValue.
	/// </summary>
	public class RelationshipEditor : UITypeEditor
	{
		private CMRelatedAsset m_asset;

		public RelationshipEditor(CMRelatedAsset asset)
		{
			m_asset = asset;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without the editor service there is nothing to host the list in, so the value comes
			// back unchanged.
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null)
				return value;
			ListBox list = new ListBox();
			list.BorderStyle = BorderStyle.None;
			foreach (Relationship relationship in RelationsHolder.Relationships)
				list.Items.Add(relationship);
			list.SelectedItem = value;
			// DropDownControl blocks until CloseDropDown, so a click ends the wait with the
			// clicked item selected.
			list.Click += delegate { service.CloseDropDown(); };
			service.DropDownControl(list);
			Relationship chosen = list.SelectedItem as Relationship;
			// No selection, or an equal Value, leaves the asset untouched.
			if (chosen == null || chosen.Equals(value))
				return value;
			m_asset.Relationship = chosen;
			return chosen;
		}
	}
}
