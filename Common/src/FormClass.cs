/*
 * A fixed dialog for the number, name and remark of a level. The caller fills ClassNo, ClassName
 * and ClassRemark, then shows the form modally and reads the same properties back after an OK
 * result. Enter and Escape reach the buttons through AcceptButton and CancelButton, and each
 * button closes the dialog through its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 基础信息级别的编号、名称和备注
	/// </summary>
	public class FormClass : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelNo;
		private System.Windows.Forms.TextBox textBoxNo;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.TextBox textBoxRemark;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		public FormClass()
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
			this.labelRemark = new System.Windows.Forms.Label();
			this.textBoxRemark = new System.Windows.Forms.TextBox();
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
			this.labelNo.Text = "编号";
			// 
			// textBoxNo
			// 
			this.textBoxNo.Location = new System.Drawing.Point(96, 16);
			this.textBoxNo.Name = "textBoxNo";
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
			this.labelName.Text = "名称";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(96, 48);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(200, 21);
			this.textBoxName.TabIndex = 3;
			this.textBoxName.Text = "";
			// 
			// labelRemark
			// 
			this.labelRemark.Location = new System.Drawing.Point(16, 83);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Size = new System.Drawing.Size(72, 16);
			this.labelRemark.TabIndex = 4;
			this.labelRemark.Text = "备注";
			// 
			// textBoxRemark
			// 
			this.textBoxRemark.Location = new System.Drawing.Point(96, 80);
			this.textBoxRemark.Name = "textBoxRemark";
			this.textBoxRemark.Size = new System.Drawing.Size(200, 21);
			this.textBoxRemark.TabIndex = 5;
			this.textBoxRemark.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(104, 120);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "确定";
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
			// FormClass
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(312, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
														  this.buttonCancel,
														  this.buttonOK,
														  this.textBoxRemark,
														  this.labelRemark,
														  this.textBoxName,
														  this.labelName,
														  this.textBoxNo,
														  this.labelNo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormClass";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "级别";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// These properties read and write the text boxes directly, with no copy and no trimming.
		/// </summary>
		public string ClassNo
		{
			get { return textBoxNo.Text; }
			set { textBoxNo.Text = value; }
		}

		public string ClassName
		{
			get { return textBoxName.Text; }
			set { textBoxName.Text = value; }
		}

		public string ClassRemark
		{
			get { return textBoxRemark.Text; }
			set { textBoxRemark.Text = value; }
		}

	}
}
