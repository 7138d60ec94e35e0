/*
 * Lays out one register entry's input boxes on an XFormInputRowNQ row form: file category, name,
 * code, total pages, edition, control scope, GSP item number, effective date and remark, plus a
 * hidden row-number box. InitializeComponent creates and places every control, and CloseForm
 * writes DesRowIndex into the hidden box before the base close runs.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using System.Data.SqlClient;

namespace 文件管理
{
	/// <summary>
	/// Row editor that Proof文件编码登记表 attaches to its detail grid.
	/// </summary>
	public class Proof文件编码登记表行 : XControls.XFormInputRowNQ
	{

		private System.ComponentModel.Container components = null;
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		private XControls.XTextBox 文件类别;
		private System.Windows.Forms.Label label1;
		private XControls.XTextBox 文件名称;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 文件编码;
		private XControls.XTextBox 备注;
		/// <summary>
		/// Starts at "9999-01-01" until a date is entered.
		/// </summary>
		private XControls.XValidDate 实施日期;
		private XControls.XTextBox 版别;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Whole numbers only (Decimals 0), defaulting to 0.
		/// </summary>
		private XControls.XNumberBox 总页数;
		private System.Windows.Forms.Label label3;
		private XControls.XTextBox 控制范围;
		private System.Windows.Forms.Label label6;
		private XControls.XTextBox 条目号;
	
		public Proof文件编码登记表行()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
		}

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal does work.
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.行号 = new XControls.XNumberBox();
			this.label8 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.实施日期 = new XControls.XValidDate();
			this.label11 = new System.Windows.Forms.Label();
			this.文件类别 = new XControls.XTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.版别 = new XControls.XTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.文件名称 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.文件编码 = new XControls.XTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.总页数 = new XControls.XNumberBox();
			this.label3 = new System.Windows.Forms.Label();
			this.控制范围 = new XControls.XTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.条目号 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// 行号
			// 
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point(368, 352);
			this.行号.MaxLength = 32767;
			this.行号.Modified = true;
			this.行号.Multiline = false;
			this.行号.MustFill = false;
			this.行号.Name = "行号";
			this.行号.ReadOnly = false;
			this.行号.Size = new System.Drawing.Size(40, 21);
			this.行号.SourceUri = "";
			this.行号.TabIndex = 10118;
			this.行号.TabStop = false;
			this.行号.Value = ((decimal)(0));
			this.行号.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 200);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10132;
			this.label8.Text = "备    注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 200);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 8;
			this.备注.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10166;
			this.label5.Text = "实施日期";
			// 
			// 实施日期
			// 
			this.实施日期.IsDataField = true;
			this.实施日期.Location = new System.Drawing.Point(64, 176);
			this.实施日期.MaxLength = 32767;
			this.实施日期.Modified = true;
			this.实施日期.Multiline = false;
			this.实施日期.MustFill = false;
			this.实施日期.Name = "实施日期";
			this.实施日期.ReadOnly = false;
			this.实施日期.Size = new System.Drawing.Size(144, 21);
			this.实施日期.SourceUri = "";
			this.实施日期.TabIndex = 7;
			this.实施日期.Value = "9999-01-01";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 8);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10168;
			this.label11.Text = "文件类别";
			// 
			// 文件类别
			// 
			this.文件类别.IsDataField = true;
			this.文件类别.Location = new System.Drawing.Point(64, 8);
			this.文件类别.MaxLength = 32767;
			this.文件类别.Modified = false;
			this.文件类别.Multiline = false;
			this.文件类别.MustFill = false;
			this.文件类别.Name = "文件类别";
			this.文件类别.ReadOnly = false;
			this.文件类别.Size = new System.Drawing.Size(144, 21);
			this.文件类别.SourceUri = "";
			this.文件类别.TabIndex = 0;
			this.文件类别.Value = "";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 104);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10170;
			this.label15.Text = "版    别";
			// 
			// 版别
			// 
			this.版别.IsDataField = true;
			this.版别.Location = new System.Drawing.Point(64, 104);
			this.版别.MaxLength = 32767;
			this.版别.Modified = false;
			this.版别.Multiline = false;
			this.版别.MustFill = false;
			this.版别.Name = "版别";
			this.版别.ReadOnly = false;
			this.版别.Size = new System.Drawing.Size(144, 21);
			this.版别.SourceUri = "";
			this.版别.TabIndex = 4;
			this.版别.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10172;
			this.label1.Text = "文件名称";
			// 
			// 文件名称
			// 
			this.文件名称.IsDataField = true;
			this.文件名称.Location = new System.Drawing.Point(64, 32);
			this.文件名称.MaxLength = 32767;
			this.文件名称.Modified = false;
			this.文件名称.Multiline = false;
			this.文件名称.MustFill = false;
			this.文件名称.Name = "文件名称";
			this.文件名称.ReadOnly = false;
			this.文件名称.Size = new System.Drawing.Size(144, 21);
			this.文件名称.SourceUri = "";
			this.文件名称.TabIndex = 1;
			this.文件名称.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10174;
			this.label2.Text = "文件编码";
			// 
			// 文件编码
			// 
			this.文件编码.IsDataField = true;
			this.文件编码.Location = new System.Drawing.Point(64, 56);
			this.文件编码.MaxLength = 32767;
			this.文件编码.Modified = false;
			this.文件编码.Multiline = false;
			this.文件编码.MustFill = false;
			this.文件编码.Name = "文件编码";
			this.文件编码.ReadOnly = false;
			this.文件编码.Size = new System.Drawing.Size(144, 21);
			this.文件编码.SourceUri = "";
			this.文件编码.TabIndex = 2;
			this.文件编码.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(8, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10176;
			this.label7.Text = "总 页 数";
			// 
			// 总页数
			// 
			this.总页数.Decimals = 0;
			this.总页数.IsDataField = true;
			this.总页数.IsNumber = true;
			this.总页数.Location = new System.Drawing.Point(64, 80);
			this.总页数.MaxLength = 32767;
			this.总页数.Modified = true;
			this.总页数.Multiline = false;
			this.总页数.MustFill = false;
			this.总页数.Name = "总页数";
			this.总页数.ReadOnly = false;
			this.总页数.Size = new System.Drawing.Size(144, 21);
			this.总页数.SourceUri = "";
			this.总页数.TabIndex = 3;
			this.总页数.Value = ((decimal)(0));
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10178;
			this.label3.Text = "控制范围";
			// 
			// 控制范围
			// 
			this.控制范围.IsDataField = true;
			this.控制范围.Location = new System.Drawing.Point(64, 128);
			this.控制范围.MaxLength = 32767;
			this.控制范围.Modified = false;
			this.控制范围.Multiline = false;
			this.控制范围.MustFill = false;
			this.控制范围.Name = "控制范围";
			this.控制范围.ReadOnly = false;
			this.控制范围.Size = new System.Drawing.Size(144, 21);
			this.控制范围.SourceUri = "";
			this.控制范围.TabIndex = 5;
			this.控制范围.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(85, 14);
			this.label6.TabIndex = 10180;
			this.label6.Text = "对应GSP条目号";
			// 
			// 条目号
			// 
			this.条目号.IsDataField = true;
			this.条目号.Location = new System.Drawing.Point(96, 152);
			this.条目号.MaxLength = 32767;
			this.条目号.Modified = false;
			this.条目号.Multiline = false;
			this.条目号.MustFill = false;
			this.条目号.Name = "条目号";
			this.条目号.ReadOnly = false;
			this.条目号.Size = new System.Drawing.Size(112, 21);
			this.条目号.SourceUri = "";
			this.条目号.TabIndex = 6;
			this.条目号.Value = "";
			// 
			// Proof文件编码登记表行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(218, 271);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.条目号,
																		  this.label6,
																		  this.label3,
																		  this.控制范围,
																		  this.label7,
																		  this.总页数,
																		  this.label2,
																		  this.文件编码,
																		  this.label1,
																		  this.文件名称,
																		  this.label15,
																		  this.版别,
																		  this.label11,
																		  this.文件类别,
																		  this.label5,
																		  this.实施日期,
																		  this.label8,
																		  this.备注,
																		  this.行号});
			this.Name = "Proof文件编码登记表行";
			this.Text = "Proof文件编码登记表行";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 行号 is hidden and out of the tab order, so the user never fills it in. It is set from
		/// DesRowIndex here, before base.CloseForm runs, so the value is already in the box when
		/// the base closes the row.
		/// </summary>
		public override void CloseForm(object sender, CancelEventArgs e)
		{
			this.行号.Text = DesRowIndex.ToString();
			base.CloseForm (sender, e);
		}

	}
}
