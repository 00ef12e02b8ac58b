/*
 * Declares a string validator that reports validity and supplies an error message.
 */
using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views{

	public interface ICellEditorValidator{	
		bool valid(String str);
		string GetErrorMsg();
	}
}
