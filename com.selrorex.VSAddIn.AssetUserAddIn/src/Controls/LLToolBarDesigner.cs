/*
 * Design-time designer for LLToolBar that hands the toolbar's Buttons to the designer as
 * associated components, so copy and delete include them, turns off the grid, and fetches the
 * selection service once and caches it.
 */
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LLToolBarDesigner.
	/// </summary>
	public class LLToolBarDesigner : ParentControlDesigner
	{
		public LLToolBarDesigner()
		{
		}

		public override ICollection AssociatedComponents 
		{
			get 
			{
				if(Control is LLToolBar) 
				{
					return ((LLToolBar)Control).Buttons;
				} 
				else 
				{
					return base.AssociatedComponents;
				}
			}
		}

		ISelectionService _selectionService = null;
		public ISelectionService SelectionService  
		{
			get 
			{
				if(null == _selectionService) 
				{
					_selectionService = (ISelectionService)GetService(typeof(ISelectionService));
				}
				return _selectionService;
			}
		}

		protected override bool DrawGrid 
		{
			get 
			{
				return false;
			}
		}
	}
}
