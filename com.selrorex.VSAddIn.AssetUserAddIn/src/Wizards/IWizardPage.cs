using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// A page of AbstractWizard. OnSave may veto leaving the page; IsValid and CanFinish drive the buttons.
	/// </summary>
	public interface IWizardPage
	{
		void LoadInfo(Object infoObject);
		void setWizard(IWizard wizard);
		void setVisibility(bool bVisible);
		void OnActivate();
		bool OnFinish();
		bool OnSave();
		bool IsValid();
		bool CanFinish();
	}
}
