using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

using com.selrorex.common.metadata.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	///  class <code>ClnEditor</code> is an UITypeEditor for handling the events when appropriate Classifier is selected. 
	/// @see UITypeEditor
	/// </summary>
	/// 
	public class ClnEditor : UITypeEditor
    {
		/// <summary>
		/// Each editor is bound to the classifier of the descriptor that created it.
		/// </summary>
		private BaseCln classifier;

		/// <sumary>
		///
		///@param classifier
		///</summary>
    	public ClnEditor(BaseCln classifier)
    	{
    		this.classifier = classifier;
    	}
    
		/// <sumary>
		///  Descripter and this editor are tightly coupled. based on the type of editor 
		///current selected based on the value type of the classifier, it returns the style
		/// of this editor to be used for descriptor to display the data.   
		///@param context
		///@return a <code>UITypeEditorEditStyle</code> value
		///</summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Closed enumerations always use a drop-down. For open enumerations only "decimal" is
			// modal, and every other case falls through to modal.
			if(classifier is ClosedEnumCln)
				return UITypeEditorEditStyle.DropDown;

			if(classifier is OpenEnumCln)
			{
				String opnEnumType = classifier.ValueType;

				if(opnEnumType == "string")
					return UITypeEditorEditStyle.DropDown;

				if(opnEnumType == "boolean")
					return UITypeEditorEditStyle.DropDown;

				if(opnEnumType == "decimal")
					return UITypeEditorEditStyle.Modal;

				if(opnEnumType == "date")
					return UITypeEditorEditStyle.DropDown;
			}

			return UITypeEditorEditStyle.Modal;
		}

		/// <sumary>
		///  Shows the corresponding user control for the selected Classifier value.
		/// 
		///@param context a
		///@param sp a
		///@param value a 
		///@return an <code>Object</code> value
		///</summary>
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider sp, Object value)
		{
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService)sp.GetService(typeof(IWindowsFormsEditorService));

			// Without an editor service, for example outside a grid, the value is returned
			// unchanged.
			if(svc == null)
				return value;

			
			// The cast relies on GetValue returning the classifier itself for enumeration rows.
			EnumCln cln = (EnumCln)value;
            if(cln is OpenEnumCln)
			{
				OpenEnumCln openEnumCln = (OpenEnumCln)cln;
				
				// Only open enumerations of value type "string" get a list control; for other
				// value types nothing opens here.
				if(openEnumCln.MultiValued && openEnumCln.ValueType == "string")
				{
					OpenClnCheckedListCtrl listCtrl = new OpenClnCheckedListCtrl(openEnumCln);
					listCtrl.EditorService = svc;
					// DropDownControl blocks until the drop-down closes, so the list control has
					// finished changing the classifier when it returns.
					svc.DropDownControl(listCtrl);
				}
				
				
				if(!openEnumCln.MultiValued && openEnumCln.ValueType == "string")
				{
					OpenClnListCtrl listCtrl = new OpenClnListCtrl(openEnumCln);
					listCtrl.EditorService = svc;
					svc.DropDownControl(listCtrl);
				}


			}
			

            if(cln is ClosedEnumCln)
			{
				ClosedEnumCln closedEnumCln = (ClosedEnumCln)cln;
				if(closedEnumCln.MultiValued)
				{
					ClosedClnCheckedListCtrl ctrl = new ClosedClnCheckedListCtrl(closedEnumCln);
					ctrl.EditorService = svc;
					svc.DropDownControl(ctrl);
				}
				else
				{
					ClosedClnListCtrl ctrl = new ClosedClnListCtrl(closedEnumCln);
					ctrl.EditorService = svc;
					svc.DropDownControl(ctrl);
				}

			}

			// The selection was already written to the classifier by the list controls. SetValue
			// ignores string values for non-Cln classifiers, so this text only feeds the grid.
			return cln.ToString();
		}
	}//ClnEditor
}//Cntrls
