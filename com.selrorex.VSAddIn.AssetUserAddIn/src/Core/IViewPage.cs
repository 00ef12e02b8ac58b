using System;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// A page of the search-result window; pages are found by page type and ID.
	/// </summary>
	public interface IViewPage
	{
		string getTitle();
		string getName();
		void LoadInfo(object InfoObject);
		void SaveInfo();
		int getPageType();
		string getID();
		int getImageIndex();
		bool IsDirty();
		bool IsReadOnly();
		void setView(IView View);
		IView getView();
		void FillToolbar(LLToolBar toolBarTop);
	}
}
