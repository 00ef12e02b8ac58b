/*
 * A modal dialog that lists the tree filter's options as checkboxes and writes the ticked states
 * back to the filter on OK. The constructor and ok_Click walk the same getFilterOptions list by
 * index, so item i of the box stands for option i. Cancel has no handler and leaves the filter as
 * it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Chooses which branches the library tree shows. OK writes the choices into the filter and,
	/// when one changed, marks it modified, which makes the tree re-apply it.
	/// </summary>
	public class FilterDialog : Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private AssetTreeFilter m_filter;
		private CheckedListBox m_list = new CheckedListBox();

		public FilterDialog(AssetTreeFilter filter)
		{
			m_filter = filter;
			Text = "Filter";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(280, 250);

			Label label = new Label();
			label.Text = "Show these branches in the library tree:";
			label.SetBounds(8, 8, 264, 16);
			m_list.SetBounds(8, 28, 264, 180);
			m_list.CheckOnClick = true;
			// Items are added in list order with their current state, which is what lets ok_Click
			// pair GetItemChecked(i) with options.get(i).
			java.util.ArrayList options = filter.getFilterOptions();
			for (int i = 0; i < options.size(); i++)
			{
				IFilterOption option = (IFilterOption)options.get(i);
				m_list.Items.Add(option.getOptionTitle(), option.isChecked());
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(104, 218, 80, 24);
			ok.Click += new EventHandler(ok_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(192, 218, 80, 24);
			Controls.AddRange(new Control[] { label, m_list, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private void ok_Click(object sender, EventArgs e)
		{
			bool modified = false;
			java.util.ArrayList options = m_filter.getFilterOptions();
			for (int i = 0; i < options.size(); i++)
			{
				IFilterOption option = (IFilterOption)options.get(i);
				bool isChecked = m_list.GetItemChecked(i);
				// Only an option whose state differs is written, so ticking and unticking the same
				// box before OK leaves modified false and the tree is not re-filtered.
				if (option.isChecked() != isChecked)
				{
					option.setChecked(isChecked);
					modified = true;
				}
			}
			if (modified)
				m_filter.setModified(true);
		}
	}
}
