/*
 * A dialog that creates or edits an employee's login. The caller sets EmployeeNo and EmployeeName,
 * which fill read-only boxes, then calls Init before showing the form. On OK the two password
 * entries must match, and then AddUser or ChangeUser is sent depending on m_bNew. When an edit
 * succeeds for the user who is logged in, the session password is updated through
 * Global.ChangePassword.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 职员的登录用户和口令
	/// </summary>
	public class FormNewUser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelNo;
		private System.Windows.Forms.TextBox textBoxNo;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.TextBox textBoxUser;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label labelConfirm;
		private System.Windows.Forms.TextBox textBoxConfirm;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Defaults to true, so a caller that skips Init gets the add path.
		/// </summary>
		private bool m_bNew = true;

		public FormNewUser()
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
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelUser = new System.Windows.Forms.Label();
			this.textBoxUser = new System.Windows.Forms.TextBox();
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
			this.labelNo.Text = "职员编号";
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
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 51);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(72, 16);
			this.labelName.TabIndex = 2;
			this.labelName.Text = "职员";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(96, 48);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.ReadOnly = true;
			this.textBoxName.Size = new System.Drawing.Size(200, 21);
			this.textBoxName.TabIndex = 3;
			this.textBoxName.Text = "";
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(16, 83);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(72, 16);
			this.labelUser.TabIndex = 4;
			this.labelUser.Text = "用户名";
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
			// labelConfirm
			// 
			this.labelConfirm.Location = new System.Drawing.Point(16, 147);
			this.labelConfirm.Name = "labelConfirm";
			this.labelConfirm.Size = new System.Drawing.Size(72, 16);
			this.labelConfirm.TabIndex = 8;
			this.labelConfirm.Text = "确认口令";
			// 
			// textBoxConfirm
			// 
			this.textBoxConfirm.Location = new System.Drawing.Point(96, 144);
			this.textBoxConfirm.Name = "textBoxConfirm";
			this.textBoxConfirm.PasswordChar = '*';
			this.textBoxConfirm.Size = new System.Drawing.Size(200, 21);
			this.textBoxConfirm.TabIndex = 9;
			this.textBoxConfirm.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(104, 184);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(208, 184);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "取消";
			// 
			// FormNewUser
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(312, 224);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
														  this.buttonCancel,
														  this.buttonOK,
														  this.textBoxConfirm,
														  this.labelConfirm,
														  this.textBoxPassword,
														  this.labelPassword,
														  this.textBoxUser,
														  this.labelUser,
														  this.textBoxName,
														  this.labelName,
														  this.textBoxNo,
														  this.labelNo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNewUser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "登录用户";
			this.ResumeLayout(false);

		}
		#endregion

		public string EmployeeNo
		{
			set { textBoxNo.Text = value; }
		}

		public string EmployeeName
		{
			set { textBoxName.Text = value; }
		}

		/// <summary>
		/// bNew为true时为职员新建登录用户(Basic.AddUser), 否则修改用户和口令(Basic.ChangeUser)。
		/// </summary>
		public void Init(bool bNew)
		{
			m_bNew = bNew;
			// In edit mode the user box is prefilled with the current login name but stays
			// editable.
			if (!bNew)
			{
				Text = "修改口令";
				textBoxUser.Text = Global.UserName;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (textBoxPassword.Text != textBoxConfirm.Text)
			{
				MessageBox.Show(this, "两次输入的口令不一致", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string sError;
			bool bOK;
			// Only m_bNew picks the request; both requests take the same employee number, user and
			// password.
			if (m_bNew)
				bOK = Global.Request.AddUser(textBoxNo.Text, textBoxUser.Text, textBoxPassword.Text, out sError);
			else
				bOK = Global.Request.ChangeUser(textBoxNo.Text, textBoxUser.Text, textBoxPassword.Text, out sError);
			if (!bOK)
			{
				MessageBox.Show(this, sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Compares the box as it is after editing. If Global.UserName is "a" and the box still
			// reads "a", the stored password is refreshed. If the box was changed to "b", it is
			// not.
			if (!m_bNew && textBoxUser.Text == Global.UserName)
				Global.ChangePassword(textBoxPassword.Text);
			DialogResult = DialogResult.OK;
		}

	}
}
