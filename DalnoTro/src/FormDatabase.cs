/*
 * Edits the database server, user and password held by the server behind Common.Global.Request. On
 * load it fetches the current settings into the m_sOld fields and the text boxes. OK saves the
 * typed values and then checks that the connection works. If the check fails, the old values are
 * written back and the dialog stays open. DialogResult.OK is set only when both the save and the
 * check succeed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTro
{
	/// <summary>
	/// 设置数据库：显示服务器当前的数据库服务器、用户和口令（GetDataServerInfo），
	/// 保存新值（SetDataServerInfo）并检查能否连接（CheckDataServerInfo）。
	/// </summary>
	public class FormDatabase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled by GetDataServerInfo on load and kept so a failed connection check can put them
		/// back. If that call fails, they hold whatever it assigned to its out parameters.
		/// </summary>
		private string m_sOldServer;
		private string m_sOldAccount;
		private string m_sOldPassword;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.TextBox textBoxServer;
		private System.Windows.Forms.Label labelAccount;
		private System.Windows.Forms.TextBox textBoxAccount;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		// 方法：构造
		public FormDatabase()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelServer = new System.Windows.Forms.Label();
			this.textBoxServer = new System.Windows.Forms.TextBox();
			this.labelAccount = new System.Windows.Forms.Label();
			this.textBoxAccount = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(16, 16);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(84, 21);
			this.labelServer.TabIndex = 0;
			this.labelServer.Text = "数据库服务器:";
			this.labelServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxServer
			// 
			this.textBoxServer.Location = new System.Drawing.Point(104, 16);
			this.textBoxServer.Name = "textBoxServer";
			this.textBoxServer.Size = new System.Drawing.Size(200, 21);
			this.textBoxServer.TabIndex = 1;
			this.textBoxServer.Text = "";
			// 
			// labelAccount
			// 
			this.labelAccount.Location = new System.Drawing.Point(16, 44);
			this.labelAccount.Name = "labelAccount";
			this.labelAccount.Size = new System.Drawing.Size(84, 21);
			this.labelAccount.TabIndex = 2;
			this.labelAccount.Text = "用户:";
			this.labelAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxAccount
			// 
			this.textBoxAccount.Location = new System.Drawing.Point(104, 44);
			this.textBoxAccount.Name = "textBoxAccount";
			this.textBoxAccount.Size = new System.Drawing.Size(200, 21);
			this.textBoxAccount.TabIndex = 3;
			this.textBoxAccount.Text = "";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(16, 72);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(84, 21);
			this.labelPassword.TabIndex = 4;
			this.labelPassword.Text = "口令:";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(104, 72);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(200, 21);
			this.textBoxPassword.TabIndex = 5;
			this.textBoxPassword.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(148, 112);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(229, 112);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "取消";
			// 
			// FormDatabase
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(322, 150);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.buttonCancel,
				this.buttonOK,
				this.textBoxPassword,
				this.labelPassword,
				this.textBoxAccount,
				this.labelAccount,
				this.textBoxServer,
				this.labelServer});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDatabase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "设置数据库";
			this.Load += new System.EventHandler(this.FormDatabase_Load);
			this.ResumeLayout(false);
		}

		#region 接口函数

		public string ServerName
		{
			get { return this.textBoxServer.Text.Trim(); }
		}

		public string Account
		{
			get { return this.textBoxAccount.Text.Trim(); }
		}

		public string Password
		{
			// Not trimmed, unlike ServerName and Account, so leading or trailing spaces in a
			// password are kept.
			get { return this.textBoxPassword.Text; }
		}

		#endregion

		#region 事件

		private void FormDatabase_Load(object sender, System.EventArgs e)
		{
			string errMess;
			if (Common.Global.Request.GetDataServerInfo(out m_sOldServer, out m_sOldAccount, out m_sOldPassword, out errMess) == false)
			{
				MessageBox.Show(this, errMess, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On failure the boxes stay empty, and the dialog still opens.
				return;
			}
			this.textBoxServer.Text = m_sOldServer;
			this.textBoxAccount.Text = m_sOldAccount;
			this.textBoxPassword.Text = m_sOldPassword;
		}

		/// <summary>
		/// 新设置连接不上时恢复原设置，对话框不关闭。
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string errMess;
			if (Common.Global.Request.SetDataServerInfo(this.ServerName, this.Account, this.Password, out errMess) == false)
			{
				MessageBox.Show(this, errMess, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Runs only after the new values were saved, so the check tests the settings the user
			// just typed.
			if (Common.Global.Request.CheckDataServerInfo(out errMess) == false)
			{
				string sRestore;
				// The outcome of the restore is only collected in sRestore. The message shows the
				// check's error, not the restore's.
				Common.Global.Request.SetDataServerInfo(m_sOldServer, m_sOldAccount, m_sOldPassword, out sRestore);
				MessageBox.Show(this, "无法连接数据库服务器:\n" + errMess, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
