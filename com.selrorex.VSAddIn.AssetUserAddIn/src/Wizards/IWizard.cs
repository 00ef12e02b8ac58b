namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// The host of the wizard pages: its header texts and its navigation buttons.
	/// </summary>
	public interface IWizard
	{
		void setWizardCaption(string caption);
		void setWizardSubCaption(string subCaption);
		void setWizardErrorMessage(string subCaption);
		void RefreshButtonState();
	}
}
