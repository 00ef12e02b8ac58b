/*
 * Dialog that collects the host, library, user and authenticator for a connection while the
 * product installs. AEInstaller shows it modally and then calls the four getters to fill the
 * placeholders in the connections template. The OK button carries DialogResult.OK and is the
 * AcceptButton, so a click or Enter closes the dialog. The control box is hidden, so the window
 * offers no close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace automation.com.selrorex.setup
{
	/// <summary>
	/// Dialog that asks for the connection information during installation.
	/// </summary>
	public class ConnectionInformationDialog : Form
	{
		public GroupBox groupBox1;
		public Label lblLibrary;
		public Label lblUser;
		public Label lblHost;
		public Label lblAuthenticator;
		public ComboBox cbAuthenticator;
		public TextBox txtHost;
		public TextBox txtLibrary;
		public TextBox txtUser;
		public Button btnOK;
		private Container components;

		public ConnectionInformationDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.cbAuthenticator = new ComboBox();
			this.txtUser = new TextBox();
			this.txtLibrary = new TextBox();
			this.txtHost = new TextBox();
			this.lblAuthenticator = new Label();
			this.lblHost = new Label();
			this.lblUser = new Label();
			this.lblLibrary = new Label();
			this.btnOK = new Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new Control[] {this.cbAuthenticator,
															  this.txtUser,
															  this.txtLibrary,
															  this.txtHost,
															  this.lblAuthenticator,
															  this.lblHost,
															  this.lblUser,
															  this.lblLibrary});
			this.groupBox1.Location = new Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 144);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Connection information";
			// 
			// cbAuthenticator
			// 
			this.cbAuthenticator.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbAuthenticator.Items.AddRange(new object[] {"ACTIVEDIRECTORY_AUTHENTICATOR",
																   "LDAP_AUTHENTICATOR"});
			this.cbAuthenticator.Location = new Point(224, 40);
			this.cbAuthenticator.Name = "cbAuthenticator";
			this.cbAuthenticator.Size = new System.Drawing.Size(200, 21);
			this.cbAuthenticator.TabIndex = 3;
			// 
			// txtUser
			// 
			this.txtUser.Location = new Point(224, 96);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(200, 20);
			this.txtUser.TabIndex = 7;
			this.txtUser.Text = "";
			// 
			// txtLibrary
			// 
			this.txtLibrary.Location = new Point(16, 96);
			this.txtLibrary.Name = "txtLibrary";
			this.txtLibrary.Size = new System.Drawing.Size(200, 20);
			this.txtLibrary.TabIndex = 5;
			this.txtLibrary.Text = "";
			// 
			// txtHost
			// 
			this.txtHost.Location = new Point(16, 40);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(200, 20);
			this.txtHost.TabIndex = 1;
			this.txtHost.Text = "";
			// 
			// lblAuthenticator
			// 
			this.lblAuthenticator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblAuthenticator.Location = new Point(224, 24);
			this.lblAuthenticator.Name = "lblAuthenticator";
			this.lblAuthenticator.Size = new System.Drawing.Size(100, 20);
			this.lblAuthenticator.TabIndex = 2;
			this.lblAuthenticator.Text = "Authenticator";
			// 
			// lblHost
			// 
			this.lblHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblHost.Location = new Point(16, 24);
			this.lblHost.Name = "lblHost";
			this.lblHost.Size = new System.Drawing.Size(100, 20);
			this.lblHost.TabIndex = 0;
			this.lblHost.Text = "Host";
			// 
			// lblUser
			// 
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblUser.Location = new Point(224, 80);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(100, 20);
			this.lblUser.TabIndex = 6;
			this.lblUser.Text = "User";
			// 
			// lblLibrary
			// 
			this.lblLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblLibrary.Location = new Point(16, 80);
			this.lblLibrary.Name = "lblLibrary";
			this.lblLibrary.Size = new System.Drawing.Size(100, 20);
			this.lblLibrary.TabIndex = 4;
			this.lblLibrary.Text = "Library";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(352, 160);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(84, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// ConnectionInformationDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(458, 199);
			this.ControlBox = false;
			this.Controls.AddRange(new Control[] {this.groupBox1,
														this.btnOK});
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectionInformationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Logidex Automation Extensions for .NET";
			this.Load += new System.EventHandler(this.ConnectionInformationDialog_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Trimmed so stray spaces never reach the written file; an empty box yields an empty
		/// string.
		/// </summary>
		public virtual string getLibrary()
		{
			return txtLibrary.Text.Trim();
		}

		public virtual string getHost()
		{
			return txtHost.Text.Trim();
		}

		public virtual string getUser()
		{
			return txtUser.Text.Trim();
		}

		public virtual string getAuthenticator()
		{
			return cbAuthenticator.Text.Trim();
		}

		private void ConnectionInformationDialog_Load(object sender, EventArgs e)
		{
			Version version = this.GetType().Assembly.GetName().Version;
			this.Text = "Logidex Automation Extensions " + version.Major + "." + version.Minor + " for .NET";
			// Preselects the first authenticator so getAuthenticator has a value even if the user
			// never opens the list.
			this.cbAuthenticator.SelectedIndex = 0;
		}
	}
}
