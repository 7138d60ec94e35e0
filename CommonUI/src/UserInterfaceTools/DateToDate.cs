/*
 * Modal filter dialog. The caller shows it, and on DialogResult.OK (from Enter or the 确定 button)
 * reads the date range, proof number, article number, article name and batch through read-only
 * properties. Esc or 取消 returns Cancel, and the fields are left as typed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UserInterfaceTools
{
	/// <summary>
	/// 按日期段、单据编号、商品和批号选择的条件窗口; 不选日期时日期为"9999-01-01"。
	/// </summary>
	public class DateToDate : System.Windows.Forms.Form
	{
		/// <summary>
		/// The same value is returned for both ends, so a caller can test either end to see that no
		/// date range was chosen.
		/// </summary>
		private const string csNoDate = "9999-01-01";

		private System.Windows.Forms.CheckBox checkBoxDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxProofNo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxArticleNo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxArticleName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxBatch;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DateToDate()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// These lines must follow InitializeComponent, which creates the pickers. Both pickers
			// start on the login date, so the default range is a single day.
			dateTimePickerStart.Value = Common.Global.LogDate;
			dateTimePickerEnd.Value = Common.Global.LogDate;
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

		public string StartlDate
		{
			// Formatted as yyyy-MM-dd with no time part, so it can be compared as text with the
			// csNoDate value.
			get { return checkBoxDate.Checked ? dateTimePickerStart.Value.ToString("yyyy-MM-dd") : csNoDate; }
		}

		public string EndDate
		{
			get { return checkBoxDate.Checked ? dateTimePickerEnd.Value.ToString("yyyy-MM-dd") : csNoDate; }
		}

		public string ProofNo
		{
			// Returned exactly as typed, with no trimming; an empty string means the field was
			// left blank.
			get { return textBoxProofNo.Text; }
		}

		public string ArticleNo
		{
			get { return textBoxArticleNo.Text; }
		}

		public string ArticleName
		{
			get { return textBoxArticleName.Text; }
		}

		public string Batch
		{
			get { return textBoxBatch.Text; }
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxDate = new System.Windows.Forms.CheckBox();
			this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxProofNo = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxArticleNo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxArticleName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxBatch = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkBoxDate
			// 
			this.checkBoxDate.Checked = true;
			this.checkBoxDate.Location = new System.Drawing.Point(8, 8);
			this.checkBoxDate.Name = "checkBoxDate";
			this.checkBoxDate.Size = new System.Drawing.Size(72, 21);
			this.checkBoxDate.TabIndex = 0;
			this.checkBoxDate.Text = "日期从";
			// 
			// dateTimePickerStart
			// 
			this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStart.Location = new System.Drawing.Point(88, 8);
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.Size = new System.Drawing.Size(112, 21);
			this.dateTimePickerStart.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(208, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 14);
			this.label1.TabIndex = 10;
			this.label1.Text = "到";
			// 
			// dateTimePickerEnd
			// 
			this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerEnd.Location = new System.Drawing.Point(232, 8);
			this.dateTimePickerEnd.Name = "dateTimePickerEnd";
			this.dateTimePickerEnd.Size = new System.Drawing.Size(112, 21);
			this.dateTimePickerEnd.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 11;
			this.label2.Text = "单据编号";
			// 
			// textBoxProofNo
			// 
			this.textBoxProofNo.Location = new System.Drawing.Point(88, 40);
			this.textBoxProofNo.Name = "textBoxProofNo";
			this.textBoxProofNo.Size = new System.Drawing.Size(256, 21);
			this.textBoxProofNo.TabIndex = 3;
			this.textBoxProofNo.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 12;
			this.label3.Text = "商品编号";
			// 
			// textBoxArticleNo
			// 
			this.textBoxArticleNo.Location = new System.Drawing.Point(88, 64);
			this.textBoxArticleNo.Name = "textBoxArticleNo";
			this.textBoxArticleNo.Size = new System.Drawing.Size(256, 21);
			this.textBoxArticleNo.TabIndex = 4;
			this.textBoxArticleNo.Text = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 91);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 13;
			this.label4.Text = "商品名称";
			// 
			// textBoxArticleName
			// 
			this.textBoxArticleName.Location = new System.Drawing.Point(88, 88);
			this.textBoxArticleName.Name = "textBoxArticleName";
			this.textBoxArticleName.Size = new System.Drawing.Size(256, 21);
			this.textBoxArticleName.TabIndex = 5;
			this.textBoxArticleName.Text = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 115);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 14;
			this.label5.Text = "批　　号";
			// 
			// textBoxBatch
			// 
			this.textBoxBatch.Location = new System.Drawing.Point(88, 112);
			this.textBoxBatch.Name = "textBoxBatch";
			this.textBoxBatch.Size = new System.Drawing.Size(256, 21);
			this.textBoxBatch.TabIndex = 6;
			this.textBoxBatch.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(192, 144);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "确定";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(272, 144);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "取消";
			// 
			// DateToDate
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(352, 175);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.textBoxBatch,
																		  this.label5,
																		  this.textBoxArticleName,
																		  this.label4,
																		  this.textBoxArticleNo,
																		  this.label3,
																		  this.textBoxProofNo,
																		  this.label2,
																		  this.dateTimePickerEnd,
																		  this.label1,
																		  this.dateTimePickerStart,
																		  this.checkBoxDate});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DateToDate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择条件";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
