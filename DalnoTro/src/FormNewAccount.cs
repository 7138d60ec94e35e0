/*
 * Gathers the settings for a new account set through get/set properties: name, type, remark,
 * month-end day, year-end month, start date, administrator and password. On load it fills the type
 * list from the comma-separated names returned by Common.Global.Request.EnumAccountTemplateName,
 * dropping blanks and repeats, and selects the first entry when nothing is chosen yet. OK only
 * checks that the two password entries match. The day and month ranges come from the NumericUpDown
 * limits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTro
{
	/// <summary>
	/// 新建（编辑）账套：账套名称、类型、备注、月结日期、年结月份、启用日期、管理员及口令。
	/// </summary>
	public class FormNewAccount : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.TextBox textBoxRemark;
		private System.Windows.Forms.Label labelSettleDay;
		private System.Windows.Forms.NumericUpDown numericUpDownSettleDay;
		private System.Windows.Forms.Label labelSettleMonth;
		private System.Windows.Forms.NumericUpDown numericUpDownSettleMonth;
		private System.Windows.Forms.Label labelStartDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerStart;
		private System.Windows.Forms.Label labelAdministrator;
		private System.Windows.Forms.TextBox textBoxAdministrator;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label labelConfirm;
		private System.Windows.Forms.TextBox textBoxConfirm;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		// 方法：构造
		public FormNewAccount()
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
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelRemark = new System.Windows.Forms.Label();
			this.textBoxRemark = new System.Windows.Forms.TextBox();
			this.labelSettleDay = new System.Windows.Forms.Label();
			this.numericUpDownSettleDay = new System.Windows.Forms.NumericUpDown();
			this.labelSettleMonth = new System.Windows.Forms.Label();
			this.numericUpDownSettleMonth = new System.Windows.Forms.NumericUpDown();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
			this.labelAdministrator = new System.Windows.Forms.Label();
			this.textBoxAdministrator = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelConfirm = new System.Windows.Forms.Label();
			this.textBoxConfirm = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettleDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettleMonth)).BeginInit();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(72, 21);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "账套名称:";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(92, 16);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(220, 21);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.Text = "";
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(16, 44);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(72, 21);
			this.labelType.TabIndex = 2;
			this.labelType.Text = "账套类型:";
			this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(92, 44);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(220, 20);
			this.comboBoxType.TabIndex = 3;
			// 
			// labelRemark
			// 
			this.labelRemark.Location = new System.Drawing.Point(16, 72);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Size = new System.Drawing.Size(72, 21);
			this.labelRemark.TabIndex = 4;
			this.labelRemark.Text = "备注:";
			this.labelRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxRemark
			// 
			this.textBoxRemark.Location = new System.Drawing.Point(92, 72);
			this.textBoxRemark.Name = "textBoxRemark";
			this.textBoxRemark.Size = new System.Drawing.Size(220, 21);
			this.textBoxRemark.TabIndex = 5;
			this.textBoxRemark.Text = "";
			// 
			// labelSettleDay
			// 
			this.labelSettleDay.Location = new System.Drawing.Point(16, 100);
			this.labelSettleDay.Name = "labelSettleDay";
			this.labelSettleDay.Size = new System.Drawing.Size(72, 21);
			this.labelSettleDay.TabIndex = 6;
			this.labelSettleDay.Text = "月结日期:";
			this.labelSettleDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownSettleDay
			// 
			this.numericUpDownSettleDay.Location = new System.Drawing.Point(92, 100);
			this.numericUpDownSettleDay.Maximum = new System.Decimal(new int[] {31, 0, 0, 0});
			this.numericUpDownSettleDay.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownSettleDay.Name = "numericUpDownSettleDay";
			this.numericUpDownSettleDay.Size = new System.Drawing.Size(60, 21);
			this.numericUpDownSettleDay.TabIndex = 7;
			this.numericUpDownSettleDay.Value = new System.Decimal(new int[] {31, 0, 0, 0});
			// 
			// labelSettleMonth
			// 
			this.labelSettleMonth.Location = new System.Drawing.Point(168, 100);
			this.labelSettleMonth.Name = "labelSettleMonth";
			this.labelSettleMonth.Size = new System.Drawing.Size(72, 21);
			this.labelSettleMonth.TabIndex = 8;
			this.labelSettleMonth.Text = "年结月份:";
			this.labelSettleMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownSettleMonth
			// 
			this.numericUpDownSettleMonth.Location = new System.Drawing.Point(252, 100);
			this.numericUpDownSettleMonth.Maximum = new System.Decimal(new int[] {12, 0, 0, 0});
			this.numericUpDownSettleMonth.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownSettleMonth.Name = "numericUpDownSettleMonth";
			this.numericUpDownSettleMonth.Size = new System.Drawing.Size(60, 21);
			this.numericUpDownSettleMonth.TabIndex = 9;
			this.numericUpDownSettleMonth.Value = new System.Decimal(new int[] {12, 0, 0, 0});
			// 
			// labelStartDate
			// 
			this.labelStartDate.Location = new System.Drawing.Point(16, 128);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new System.Drawing.Size(72, 21);
			this.labelStartDate.TabIndex = 10;
			this.labelStartDate.Text = "启用日期:";
			this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dateTimePickerStart
			// 
			this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStart.Location = new System.Drawing.Point(92, 128);
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.Size = new System.Drawing.Size(120, 21);
			this.dateTimePickerStart.TabIndex = 11;
			// 
			// labelAdministrator
			// 
			this.labelAdministrator.Location = new System.Drawing.Point(16, 164);
			this.labelAdministrator.Name = "labelAdministrator";
			this.labelAdministrator.Size = new System.Drawing.Size(72, 21);
			this.labelAdministrator.TabIndex = 12;
			this.labelAdministrator.Text = "管理员:";
			this.labelAdministrator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxAdministrator
			// 
			this.textBoxAdministrator.Location = new System.Drawing.Point(92, 164);
			this.textBoxAdministrator.Name = "textBoxAdministrator";
			this.textBoxAdministrator.Size = new System.Drawing.Size(220, 21);
			this.textBoxAdministrator.TabIndex = 13;
			this.textBoxAdministrator.Text = "管理员";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(16, 192);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(72, 21);
			this.labelPassword.TabIndex = 14;
			this.labelPassword.Text = "口令:";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(92, 192);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(220, 21);
			this.textBoxPassword.TabIndex = 15;
			this.textBoxPassword.Text = "";
			// 
			// labelConfirm
			// 
			this.labelConfirm.Location = new System.Drawing.Point(16, 220);
			this.labelConfirm.Name = "labelConfirm";
			this.labelConfirm.Size = new System.Drawing.Size(72, 21);
			this.labelConfirm.TabIndex = 16;
			this.labelConfirm.Text = "确认口令:";
			this.labelConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxConfirm
			// 
			this.textBoxConfirm.Location = new System.Drawing.Point(92, 220);
			this.textBoxConfirm.Name = "textBoxConfirm";
			this.textBoxConfirm.PasswordChar = '*';
			this.textBoxConfirm.Size = new System.Drawing.Size(220, 21);
			this.textBoxConfirm.TabIndex = 17;
			this.textBoxConfirm.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(156, 260);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 18;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(237, 260);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 19;
			this.buttonCancel.Text = "取消";
			// 
			// FormNewAccount
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(330, 298);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.buttonCancel,
				this.buttonOK,
				this.textBoxConfirm,
				this.labelConfirm,
				this.textBoxPassword,
				this.labelPassword,
				this.textBoxAdministrator,
				this.labelAdministrator,
				this.dateTimePickerStart,
				this.labelStartDate,
				this.numericUpDownSettleMonth,
				this.labelSettleMonth,
				this.numericUpDownSettleDay,
				this.labelSettleDay,
				this.textBoxRemark,
				this.labelRemark,
				this.comboBoxType,
				this.labelType,
				this.textBoxName,
				this.labelName});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNewAccount";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新建账套";
			this.Load += new System.EventHandler(this.FormNewAccount_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettleDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettleMonth)).EndInit();
			this.ResumeLayout(false);
		}

		#region 接口函数

		public string AccountName
		{
			get { return this.textBoxName.Text.Trim(); }
			set { this.textBoxName.Text = value; }
		}

		public string AccountType
		{
			get { return this.comboBoxType.Text; }
			set
			{
				// The combo is a DropDownList, so assigning Text selects only an existing item. A
				// missing value is therefore added first. For example, "X" on a list [A, B] gives
				// [A, B, X] with X selected. Null or empty skips the add.
				if (value != null && value != "" && !this.comboBoxType.Items.Contains(value))
					this.comboBoxType.Items.Add(value);
				this.comboBoxType.Text = value;
			}
		}

		public string Remark
		{
			get { return this.textBoxRemark.Text; }
			set { this.textBoxRemark.Text = value; }
		}

		public int SettleDay
		{
			get { return (int)this.numericUpDownSettleDay.Value; }
			// The control allows 1 to 31. A value outside that range makes NumericUpDown throw
			// ArgumentOutOfRangeException, because the setter does no clamping.
			set { this.numericUpDownSettleDay.Value = value; }
		}

		public int SettleMonth
		{
			get { return (int)this.numericUpDownSettleMonth.Value; }
			// Same as SettleDay, but with the range 1 to 12.
			set { this.numericUpDownSettleMonth.Value = value; }
		}

		public DateTime StartDate
		{
			// .Date drops the picker's time of day, so callers get midnight of the chosen day.
			get { return this.dateTimePickerStart.Value.Date; }
			set { this.dateTimePickerStart.Value = value; }
		}

		public string Administrator
		{
			get { return this.textBoxAdministrator.Text.Trim(); }
			set { this.textBoxAdministrator.Text = value; }
		}

		public string Password
		{
			get { return this.textBoxPassword.Text; }
			set { this.textBoxPassword.Text = value; }
		}

		public string ConfirmPassword
		{
			get { return this.textBoxConfirm.Text; }
			set { this.textBoxConfirm.Text = value; }
		}

		#endregion

		#region 事件

		/// <summary>
		/// 账套类型取自服务器的 EnumAccountTemplateName（以逗号分隔）。
		/// </summary>
		private void FormNewAccount_Load(object sender, System.EventArgs e)
		{
			string sTypes = Common.Global.Request.EnumAccountTemplateName();
			// A null result leaves the list as it is, holding only a type set through AccountType,
			// if any.
			if (sTypes != null)
			{
				foreach (string sType in sTypes.Split(','))
				{
					// For "A, B,,A" the parts are "A", " B", "" and "A". After trimming, the list
					// gains A and B once each, and the empty part is skipped.
					if (sType.Trim() != "" && !this.comboBoxType.Items.Contains(sType.Trim()))
						this.comboBoxType.Items.Add(sType.Trim());
				}
			}
			// Runs after filling. A type set through AccountType before the form loads keeps its
			// selection, and only an unselected, non-empty list is moved to index 0.
			if (this.comboBoxType.SelectedIndex < 0 && this.comboBoxType.Items.Count > 0)
				this.comboBoxType.SelectedIndex = 0;
		}

		/// <summary>
		/// 两次输入的口令不同时不关闭对话框。
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Plain ordinal string comparison, so two empty entries match and are accepted.
			if (this.Password != this.ConfirmPassword)
			{
				MessageBox.Show(this, "两次输入的口令不一致!", "新建账套", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Focus goes back to the confirmation box so it can be retyped without reaching
				// for the mouse.
				this.textBoxConfirm.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
