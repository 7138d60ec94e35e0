/*
 * A modal login dialog that collects a server address, account set, user name and password. The
 * caller shows it and reads the properties afterwards. OK and Cancel carry fixed DialogResult
 * values, so either button closes the form with no checks of its own. Every property reads or
 * writes its text box directly, so nothing is cached apart from the controls.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 登录对话框: 服务器地址、账套、用户和口令
	/// </summary>
	public class FormLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelURL;
		private System.Windows.Forms.TextBox textBoxURL;
		private System.Windows.Forms.Label labelAccount;
		private System.Windows.Forms.TextBox textBoxAccount;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.TextBox textBoxUser;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		public FormLogin()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.labelURL = new System.Windows.Forms.Label();
			this.textBoxURL = new System.Windows.Forms.TextBox();
			this.labelAccount = new System.Windows.Forms.Label();
			this.textBoxAccount = new System.Windows.Forms.TextBox();
			this.labelUser = new System.Windows.Forms.Label();
			this.textBoxUser = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelURL
			// 
			this.labelURL.Location = new System.Drawing.Point(16, 19);
			this.labelURL.Name = "labelURL";
			this.labelURL.Size = new System.Drawing.Size(72, 16);
			this.labelURL.TabIndex = 0;
			this.labelURL.Text = "服务器";
			// 
			// textBoxURL
			// 
			this.textBoxURL.Location = new System.Drawing.Point(96, 16);
			this.textBoxURL.Name = "textBoxURL";
			this.textBoxURL.Size = new System.Drawing.Size(200, 21);
			this.textBoxURL.TabIndex = 1;
			this.textBoxURL.Text = "";
			// 
			// labelAccount
			// 
			this.labelAccount.Location = new System.Drawing.Point(16, 51);
			this.labelAccount.Name = "labelAccount";
			this.labelAccount.Size = new System.Drawing.Size(72, 16);
			this.labelAccount.TabIndex = 2;
			this.labelAccount.Text = "账套";
			// 
			// textBoxAccount
			// 
			this.textBoxAccount.Location = new System.Drawing.Point(96, 48);
			this.textBoxAccount.Name = "textBoxAccount";
			this.textBoxAccount.Size = new System.Drawing.Size(200, 21);
			this.textBoxAccount.TabIndex = 3;
			this.textBoxAccount.Text = "";
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(16, 83);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(72, 16);
			this.labelUser.TabIndex = 4;
			this.labelUser.Text = "用户";
			// 
			// textBoxUser
			// 
			this.textBoxUser.Location = new System.Drawing.Point(96, 80);
			this.textBoxUser.Name = "textBoxUser";
			this.textBoxUser.Size = new System.Drawing.Size(200, 21);
			this.textBoxUser.TabIndex = 5;
			this.textBoxUser.Text = "";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(16, 115);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(72, 16);
			this.labelPassword.TabIndex = 6;
			this.labelPassword.Text = "口令";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(96, 112);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(200, 21);
			this.textBoxPassword.TabIndex = 7;
			this.textBoxPassword.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(104, 152);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "确定";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(208, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "取消";
			// 
			// FormLogin
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(312, 192);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
														  this.buttonCancel,
														  this.buttonOK,
														  this.textBoxPassword,
														  this.labelPassword,
														  this.textBoxUser,
														  this.labelUser,
														  this.textBoxAccount,
														  this.labelAccount,
														  this.textBoxURL,
														  this.labelURL});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "登录";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Valid once the constructor has run InitializeComponent, because it goes straight to the
		/// text box.
		/// </summary>
		public string ServerURL
		{
			get { return textBoxURL.Text; }
			set { textBoxURL.Text = value; }
		}

		public string AccountName
		{
			get { return textBoxAccount.Text; }
			set { textBoxAccount.Text = value; }
		}

		public string UserName
		{
			get { return textBoxUser.Text; }
			set { textBoxUser.Text = value; }
		}

		/// <summary>
		/// Get-only, so a caller can prefill server, account and user but never the password.
		/// </summary>
		public string Password
		{
			get { return textBoxPassword.Text; }
		}

	}
}
