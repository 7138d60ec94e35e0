/*
 * Dialog for the retail counter settings: the counter number and three print templates, one each
 * for retail sales, Chinese medicine and returns. A caller sets the four properties, shows the
 * dialog, and reads them back when it returns OK. The three template lists are filled from the XML
 * files found in Common.Path.ProofPrint.
 */
namespace 零售收款台
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// FormSetting 零售前台设置: 款台号和零售单, 中药, 退货小票的打印模板 (Data\ProofPrint 中的文件)。
	/// </summary>
	public class FormSetting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox款台号;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox打印;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox中药打印;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox退货打印;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSetting()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// 打印模板可从 Data\ProofPrint 中已有的模板里选
			if (Directory.Exists(Common.Path.ProofPrint))
				foreach (string sFile in Directory.GetFiles(Common.Path.ProofPrint, "*.XML"))
				{
					// Only the bare file name is stored, so whoever uses a template must join it
					// back to the template folder.
					string sName = System.IO.Path.GetFileName(sFile);
					// The same list goes into all three boxes, so any template can be picked for
					// any kind of receipt.
					comboBox打印.Items.Add(sName);
					comboBox中药打印.Items.Add(sName);
					comboBox退货打印.Items.Add(sName);
				}
		}

		public string SaleNo
		{
			get { return textBox款台号.Text; }
			set { textBox款台号.Text = value; }
		}

		public string Template
		{
			// Returns the box text rather than a selected item, so the value may be a name that is
			// not in the list.
			get { return comboBox打印.Text; }
			set { comboBox打印.Text = value; }
		}

		public string MedTemplate
		{
			get { return comboBox中药打印.Text; }
			set { comboBox中药打印.Text = value; }
		}

		public string BackTemplate
		{
			get { return comboBox退货打印.Text; }
			set { comboBox退货打印.Text = value; }
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox款台号 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox打印 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox中药打印 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox退货打印 = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 14);
			this.label1.TabIndex = 10;
			this.label1.Text = "款台号";
			// 
			// textBox款台号
			// 
			this.textBox款台号.Location = new System.Drawing.Point(96, 16);
			this.textBox款台号.Name = "textBox款台号";
			this.textBox款台号.Size = new System.Drawing.Size(200, 21);
			this.textBox款台号.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 14);
			this.label2.TabIndex = 11;
			this.label2.Text = "零售单打印";
			// 
			// comboBox打印
			// 
			this.comboBox打印.Location = new System.Drawing.Point(96, 48);
			this.comboBox打印.Name = "comboBox打印";
			this.comboBox打印.Size = new System.Drawing.Size(200, 21);
			this.comboBox打印.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 14);
			this.label3.TabIndex = 12;
			this.label3.Text = "中药打印";
			// 
			// comboBox中药打印
			// 
			this.comboBox中药打印.Location = new System.Drawing.Point(96, 80);
			this.comboBox中药打印.Name = "comboBox中药打印";
			this.comboBox中药打印.Size = new System.Drawing.Size(200, 21);
			this.comboBox中药打印.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 115);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 14);
			this.label4.TabIndex = 13;
			this.label4.Text = "退货打印";
			// 
			// comboBox退货打印
			// 
			this.comboBox退货打印.Location = new System.Drawing.Point(96, 112);
			this.comboBox退货打印.Name = "comboBox退货打印";
			this.comboBox退货打印.Size = new System.Drawing.Size(200, 21);
			this.comboBox退货打印.TabIndex = 3;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(88, 152);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(64, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "确定";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(168, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(64, 24);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "取消";
			// 
			// FormSetting
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(320, 192);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBox款台号);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox打印);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox中药打印);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox退货打印);
			this.Controls.Add(this.label4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "零售前台设置";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
