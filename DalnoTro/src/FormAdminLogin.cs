/*
 * Collects a server address, prefilled from Common.Global.Url, and tries an administrator login
 * against it. The login button first passes the trimmed address to Common.Global.InitRequest and
 * then calls AdminLogin on Common.Global.Request. Only a successful login sets DialogResult.OK. On
 * failure the error text is shown and the dialog stays open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTro
{
	/// <summary>
	/// 管理员登录：输入服务器地址，经 DataMaintenance.AdminLogin 登录，并为该地址建立 Global.Request。
	/// </summary>
	public class FormAdminLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.TextBox textBoxServer;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		// 方法：构造
		public FormAdminLogin()
		{
			InitializeComponent();
			this.textBoxServer.Text = Common.Global.Url;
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
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(16, 20);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(72, 20);
			this.labelServer.TabIndex = 0;
			this.labelServer.Text = "服务器地址:";
			this.labelServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxServer
			// 
			this.textBoxServer.Location = new System.Drawing.Point(92, 20);
			this.textBoxServer.Name = "textBoxServer";
			this.textBoxServer.Size = new System.Drawing.Size(280, 21);
			this.textBoxServer.TabIndex = 1;
			this.textBoxServer.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(216, 60);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "登录";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(297, 60);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "取消";
			// 
			// FormAdminLogin
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(390, 98);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.buttonCancel,
				this.buttonOK,
				this.textBoxServer,
				this.labelServer});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdminLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "账套管理员登录";
			this.ResumeLayout(false);
		}

		#region 接口函数

		/// <summary>
		/// Trimmed, so stray spaces around a typed or pasted address never reach InitRequest.
		/// </summary>
		public string ServerURL
		{
			get { return this.textBoxServer.Text.Trim(); }
		}

		#endregion

		#region 事件

		/// <summary>
		/// 建立该地址的 Request 后登录；失败时显示原因，对话框不关闭。
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string errMess;
			// Must run before AdminLogin, because that call is made on the Request this line sets
			// up for the typed address.
			Common.Global.InitRequest(this.ServerURL);
			if (Common.Global.Request.AdminLogin(out errMess) == false)
			{
				MessageBox.Show(this, errMess, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
