/*
 * Row editor for one day of outside temperature and humidity readings: a date, morning and
 * afternoon temperature and relative humidity, the daily high and low, and remarks. All six
 * readings are plain text boxes marked MustFill, so no numeric format is enforced here. Date and
 * remarks are optional.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace 设备养护质量投诉管理记录
{
	public class Proof库外温湿度记录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private XTextBox 上午温度;
		private XTextBox 下午温度;
		private XTextBox 最高温度;
		private XTextBox 最低温度;
		private XTextBox 备注;
		private XDateTimePicker 日期;
		private XTextBox 上午相对湿度;
		private XTextBox 下午相对湿度;
		/// <summary>
		/// Placed at (336, 328), outside the 234×247 client area, so it is not in view.
		/// </summary>
		private XLabel 行号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof库外温湿度记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.上午温度 = new XControls.XTextBox();
			this.上午相对湿度 = new XControls.XTextBox();
			this.下午相对湿度 = new XControls.XTextBox();
			this.下午温度 = new XControls.XTextBox();
			this.最高温度 = new XControls.XTextBox();
			this.最低温度 = new XControls.XTextBox();
			this.备注 = new XControls.XTextBox();
			this.日期 = new XControls.XDateTimePicker();
			this.行号 = new XControls.XLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(32, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "日    期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(32, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10003;
			this.label2.Text = "上午温度";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 14);
			this.label3.TabIndex = 10004;
			this.label3.Text = "上午相对湿度";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(32, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10005;
			this.label4.Text = "下午温度";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(79, 14);
			this.label5.TabIndex = 10006;
			this.label5.Text = "下午相对湿度";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(32, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10007;
			this.label6.Text = "最高温度";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(32, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10008;
			this.label7.Text = "最低温度";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(32, 176);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10009;
			this.label8.Text = "备    注";
			// 
			// 上午温度
			// 
			this.上午温度.IsDataField = true;
			this.上午温度.Location = new System.Drawing.Point(88, 32);
			this.上午温度.MaxLength = 32767;
			this.上午温度.Modified = false;
			this.上午温度.Multiline = false;
			this.上午温度.MustFill = true;
			this.上午温度.Name = "上午温度";
			this.上午温度.ReadOnly = false;
			this.上午温度.Size = new System.Drawing.Size(136, 21);
			this.上午温度.SourceUri = "";
			this.上午温度.TabIndex = 1;
			this.上午温度.Value = "";
			// 
			// 上午相对湿度
			// 
			this.上午相对湿度.IsDataField = true;
			this.上午相对湿度.Location = new System.Drawing.Point(88, 56);
			this.上午相对湿度.MaxLength = 32767;
			this.上午相对湿度.Modified = false;
			this.上午相对湿度.Multiline = false;
			this.上午相对湿度.MustFill = true;
			this.上午相对湿度.Name = "上午相对湿度";
			this.上午相对湿度.ReadOnly = false;
			this.上午相对湿度.Size = new System.Drawing.Size(136, 21);
			this.上午相对湿度.SourceUri = "";
			this.上午相对湿度.TabIndex = 2;
			this.上午相对湿度.Value = "";
			// 
			// 下午相对湿度
			// 
			this.下午相对湿度.IsDataField = true;
			this.下午相对湿度.Location = new System.Drawing.Point(88, 104);
			this.下午相对湿度.MaxLength = 32767;
			this.下午相对湿度.Modified = false;
			this.下午相对湿度.Multiline = false;
			this.下午相对湿度.MustFill = true;
			this.下午相对湿度.Name = "下午相对湿度";
			this.下午相对湿度.ReadOnly = false;
			this.下午相对湿度.Size = new System.Drawing.Size(136, 21);
			this.下午相对湿度.SourceUri = "";
			this.下午相对湿度.TabIndex = 4;
			this.下午相对湿度.Value = "";
			// 
			// 下午温度
			// 
			this.下午温度.IsDataField = true;
			this.下午温度.Location = new System.Drawing.Point(88, 80);
			this.下午温度.MaxLength = 32767;
			this.下午温度.Modified = false;
			this.下午温度.Multiline = false;
			this.下午温度.MustFill = true;
			this.下午温度.Name = "下午温度";
			this.下午温度.ReadOnly = false;
			this.下午温度.Size = new System.Drawing.Size(136, 21);
			this.下午温度.SourceUri = "";
			this.下午温度.TabIndex = 3;
			this.下午温度.Value = "";
			// 
			// 最高温度
			// 
			this.最高温度.IsDataField = true;
			this.最高温度.Location = new System.Drawing.Point(88, 128);
			this.最高温度.MaxLength = 32767;
			this.最高温度.Modified = false;
			this.最高温度.Multiline = false;
			this.最高温度.MustFill = true;
			this.最高温度.Name = "最高温度";
			this.最高温度.ReadOnly = false;
			this.最高温度.Size = new System.Drawing.Size(136, 21);
			this.最高温度.SourceUri = "";
			this.最高温度.TabIndex = 5;
			this.最高温度.Value = "";
			// 
			// 最低温度
			// 
			this.最低温度.IsDataField = true;
			this.最低温度.Location = new System.Drawing.Point(88, 152);
			this.最低温度.MaxLength = 32767;
			this.最低温度.Modified = false;
			this.最低温度.Multiline = false;
			this.最低温度.MustFill = true;
			this.最低温度.Name = "最低温度";
			this.最低温度.ReadOnly = false;
			this.最低温度.Size = new System.Drawing.Size(136, 21);
			this.最低温度.SourceUri = "";
			this.最低温度.TabIndex = 6;
			this.最低温度.Value = "";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(88, 176);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(136, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 7;
			this.备注.Value = "";
			// 
			// 日期
			// 
			this.日期.CustomFormat = "yyyy-MM-dd";
			this.日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.日期.IsDataField = true;
			this.日期.Location = new System.Drawing.Point(88, 8);
			this.日期.Modified = false;
			this.日期.MustFill = false;
			this.日期.Name = "日期";
			this.日期.ReadOnly = false;
			this.日期.Size = new System.Drawing.Size(136, 21);
			this.日期.SourceUri = "";
			this.日期.TabIndex = 0;
			this.日期.Value = new System.DateTime(2002, 1, 23, 0, 0, 0, 0);
			// 
			// 行号
			// 
			this.行号.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.行号.IsDataField = true;
			this.行号.Location = new System.Drawing.Point(336, 328);
			this.行号.Modified = false;
			this.行号.MustFill = false;
			this.行号.Name = "行号";
			this.行号.Size = new System.Drawing.Size(152, 23);
			this.行号.SourceUri = "";
			this.行号.TabIndex = 10036;
			this.行号.Value = "";
			// 
			// Proof库外温湿度记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(234, 247);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.行号,
																		  this.label8,
																		  this.label7,
																		  this.label6,
																		  this.label5,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.label1,
																		  this.日期,
																		  this.备注,
																		  this.最低温度,
																		  this.最高温度,
																		  this.下午温度,
																		  this.下午相对湿度,
																		  this.上午相对湿度,
																		  this.上午温度});
			this.Name = "Proof库外温湿度记录行";
			this.Text = "Proof库外温湿度记录行";
			this.Load += new System.EventHandler(this.Proof库外温湿度记录行_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Proof库外温湿度记录行_Load(object sender, System.EventArgs e)
		{
			// Done on Load rather than in the constructor, so the row index copied is the one
			// current when the form loads.
			行号.Value = this.DesRowIndex;
		}
	}
}
