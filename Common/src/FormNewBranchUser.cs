/*
 * A dialog that sets the login password a branch uses. The caller fills the read-only number box
 * through BranchNo, and the user types the password twice. The OK handler checks that both entries
 * match and then saves through Global.Request.AddBranch. The form closes with OK only when that
 * call succeeds, while Cancel closes it directly through its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 门店的登录账号: 门店用编号和口令登录总店(Shop.BranchLogin), 口令由Basic.AddBranch保存。
	/// </summary>
	public class FormNewBranchUser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelNo;
		private System.Windows.Forms.TextBox textBoxNo;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label labelConfirm;
		private System.Windows.Forms.TextBox textBoxConfirm;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		public FormNewBranchUser()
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
			this.labelNo = new System.Windows.Forms.Label();
			this.textBoxNo = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelConfirm = new System.Windows.Forms.Label();
			this.textBoxConfirm = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelNo
			// 
			this.labelNo.Location = new System.Drawing.Point(16, 19);
			this.labelNo.Name = "labelNo";
			this.labelNo.Size = new System.Drawing.Size(72, 16);
			this.labelNo.TabIndex = 0;
			this.labelNo.Text = "门店编号";
			// 
			// textBoxNo
			// 
			this.textBoxNo.Location = new System.Drawing.Point(96, 16);
			this.textBoxNo.Name = "textBoxNo";
			this.textBoxNo.ReadOnly = true;
			this.textBoxNo.Size = new System.Drawing.Size(200, 21);
			this.textBoxNo.TabIndex = 1;
			this.textBoxNo.Text = "";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(16, 51);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(72, 16);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "口令";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(96, 48);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(200, 21);
			this.textBoxPassword.TabIndex = 3;
			this.textBoxPassword.Text = "";
			// 
			// labelConfirm
			// 
			this.labelConfirm.Location = new System.Drawing.Point(16, 83);
			this.labelConfirm.Name = "labelConfirm";
			this.labelConfirm.Size = new System.Drawing.Size(72, 16);
			this.labelConfirm.TabIndex = 4;
			this.labelConfirm.Text = "确认口令";
			// 
			// textBoxConfirm
			// 
			this.textBoxConfirm.Location = new System.Drawing.Point(96, 80);
			this.textBoxConfirm.Name = "textBoxConfirm";
			this.textBoxConfirm.PasswordChar = '*';
			this.textBoxConfirm.Size = new System.Drawing.Size(200, 21);
			this.textBoxConfirm.TabIndex = 5;
			this.textBoxConfirm.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(104, 120);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(208, 120);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "取消";
			// 
			// FormNewBranchUser
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(312, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
														  this.buttonCancel,
														  this.buttonOK,
														  this.textBoxConfirm,
														  this.labelConfirm,
														  this.textBoxPassword,
														  this.labelPassword,
														  this.textBoxNo,
														  this.labelNo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNewBranchUser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "门店登录账号";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Write-only; the number box is read-only, so this is the only way the number gets in.
		/// </summary>
		public string BranchNo
		{
			set { textBoxNo.Text = value; }
		}

		/// <summary>
		/// The OK button has no DialogResult, so after either error message the dialog stays open
		/// for another try. Setting DialogResult at the end is what closes it.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (textBoxPassword.Text != textBoxConfirm.Text)
			{
				MessageBox.Show(this, "两次输入的口令不一致", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string sError;
			// On failure the server's message is shown unchanged, and nothing in the form is
			// cleared.
			if (!Global.Request.AddBranch(textBoxNo.Text, textBoxPassword.Text, out sError))
			{
				MessageBox.Show(this, sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
