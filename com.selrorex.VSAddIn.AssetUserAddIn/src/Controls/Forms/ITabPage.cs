using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	/// <summary>
	/// A page shown in a tab of a TabContainer (see BaseTabPage for the default behaviour).
	/// </summary>
	public interface ITabPage
	{
		String Caption { get; }
		bool ShowWarnings { get; set; }
		bool Dirty { get; set; }
		bool ReadOnly { get; set; }
		int ImageIndex { get; set; }
		TabContainer TabContainer { get; set; }
		string ID { get; }
		PageType PageType { get; }
		System.Windows.Forms.Control GetControl();
		void LoadInfo(Object obj);
		Object GetInfo();
		void Save();
		void SetActionBars(IActionsBar bar);
		void BecameVisible();
		void BecameInvisible();
		void BecameDisposed();
		void Init();
		void setActiveTab(PageType PageType);
		bool IsComplete();
	}
}
