/*
 * Builds a fixed-layout dialog that shows the connection's host and prefills its stored user name
 * and save-password flag; the password box starts empty and masks input. Connect is enabled only
 * while the trimmed user name is non-blank, checked at construction and on each edit. On Connect,
 * ok_Click copies the fields into the connection before the dialog closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Asks for the user name and password before a library connection is made. OK stores them in
	/// the connection, which the caller then connects.
	/// </summary>
	public class ConnectionDialog : Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private ILibraryConnection m_connection;
		private TextBox m_txtUser = new TextBox();
		private TextBox m_txtPassword = new TextBox();
		private CheckBox m_cbSavePassword = new CheckBox();
		private Button m_btOK = new Button();

		public ConnectionDialog(ILibraryConnection connection)
		{
			m_connection = connection;
			Text = "Connect to " + connection.getConnectionName();
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 160);

			Label lblHost = new Label();
			lblHost.Text = "Host: " + connection.getHost();
			lblHost.SetBounds(8, 10, 304, 16);
			Label lblUser = new Label();
			lblUser.Text = "User name:";
			lblUser.SetBounds(8, 38, 90, 16);
			m_txtUser.SetBounds(100, 36, 212, 20);
			m_txtUser.Text = connection.getUser();
			m_txtUser.TextChanged += new EventHandler(text_Changed);
			Label lblPassword = new Label();
			lblPassword.Text = "Password:";
			lblPassword.SetBounds(8, 66, 90, 16);
			m_txtPassword.SetBounds(100, 64, 212, 20);
			m_txtPassword.PasswordChar = '*';
			m_cbSavePassword.Text = "Save password";
			m_cbSavePassword.SetBounds(100, 92, 212, 20);
			m_cbSavePassword.Checked = connection.isSavePassword();
			m_btOK.Text = "Connect";
			m_btOK.DialogResult = DialogResult.OK;
			m_btOK.SetBounds(144, 126, 80, 24);
			m_btOK.Click += new EventHandler(ok_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(232, 126, 80, 24);
			Controls.AddRange(new Control[] { lblHost, lblUser, m_txtUser, lblPassword, m_txtPassword, m_cbSavePassword, m_btOK, cancel });
			AcceptButton = m_btOK;
			CancelButton = cancel;
			text_Changed(null, null);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// With a user name already filled in, focus starts in the password box, so only the
			// password needs typing.
			if (m_txtUser.Text.Length > 0)
				m_txtPassword.Focus();
		}

		private void text_Changed(object sender, EventArgs e)
		{
			m_btOK.Enabled = m_txtUser.Text.Trim().Length > 0;
		}

		private void ok_Click(object sender, EventArgs e)
		{
			string user = m_txtUser.Text.Trim();
			// Marks the connection modified only when the user name or the save-password choice
			// changed; a new password alone does not. Since the trimmed name is compared, spaces
			// typed around an unchanged name do not count.
			if (!user.Equals(m_connection.getUser()) || m_cbSavePassword.Checked != m_connection.isSavePassword())
				m_connection.setModified(true);
			// The name is stored trimmed, while the password is stored exactly as typed, spaces
			// included.
			m_connection.setUser(user);
			m_connection.setPassword(m_txtPassword.Text);
			m_connection.setSavePassword(m_cbSavePassword.Checked);
		}
	}
}
