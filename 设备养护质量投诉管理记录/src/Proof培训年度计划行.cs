/*
 * Row editor for one training-plan entry: a date, the training content, lecturer and trainee
 * pickers of staff type with a name label under each, and remarks. Content and both pickers are
 * required (MustFill), while date and remarks are not.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace 设备养护质量投诉管理记录
{
	public class Proof培训年度计划行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private XTextBox 培训内容;
		private XFoundation 授课者;
		private XFoundation 培训者;
		private XLabel 授课者名称;
		private XLabel 培训者名称;
		private XTextBox 备注;
		private XDateTimePicker 日期;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof培训年度计划行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Runs after InitializeComponent because the pickers and labels are null before it;
			// the "名称" key links each picker to its name label.
			this.授课者.RelatedItems.Add("名称",this.授课者名称);
			this.培训者.RelatedItems.Add("名称",this.培训者名称);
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
			this.日期 = new XControls.XDateTimePicker();
			this.培训内容 = new XControls.XTextBox();
			this.授课者 = new XControls.XFoundation();
			this.培训者 = new XControls.XFoundation();
			this.授课者名称 = new XControls.XLabel();
			this.培训者名称 = new XControls.XLabel();
			this.备注 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "培训时间";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "培训内容";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "授 课 者";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "培 训 者";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "备    注";
			// 
			// 日期
			// 
			this.日期.IsDataField = true;
			this.日期.Location = new System.Drawing.Point(64, 8);
			this.日期.Modified = false;
			this.日期.MustFill = false;
			this.日期.Name = "日期";
			this.日期.ReadOnly = false;
			this.日期.Size = new System.Drawing.Size(144, 21);
			this.日期.SourceUri = "";
			this.日期.TabIndex = 0;
			this.日期.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// 培训内容
			// 
			this.培训内容.IsDataField = true;
			this.培训内容.Location = new System.Drawing.Point(64, 32);
			this.培训内容.MaxLength = 32767;
			this.培训内容.Modified = false;
			this.培训内容.Multiline = false;
			this.培训内容.MustFill = true;
			this.培训内容.Name = "培训内容";
			this.培训内容.ReadOnly = false;
			this.培训内容.Size = new System.Drawing.Size(144, 21);
			this.培训内容.SourceUri = "";
			this.培训内容.TabIndex = 1;
			this.培训内容.Value = "";
			// 
			// 授课者
			// 
			this.授课者.CanEdit = true;
			this.授课者.FoundationType = "职员";
			this.授课者.IsDataField = true;
			this.授课者.Location = new System.Drawing.Point(64, 56);
			this.授课者.Modified = true;
			this.授课者.MustFill = true;
			this.授课者.MustSelect = false;
			this.授课者.Name = "授课者";
			this.授课者.ReadOnly = false;
			this.授课者.SelectFilter = " 禁止 = \'N\'";
			this.授课者.Size = new System.Drawing.Size(144, 21);
			this.授课者.SourceUri = "";
			this.授课者.TabIndex = 2;
			this.授课者.Value = "";
			// 
			// 培训者
			// 
			this.培训者.CanEdit = true;
			this.培训者.FoundationType = "职员";
			this.培训者.IsDataField = true;
			this.培训者.Location = new System.Drawing.Point(64, 104);
			this.培训者.Modified = true;
			this.培训者.MustFill = true;
			this.培训者.MustSelect = false;
			this.培训者.Name = "培训者";
			this.培训者.ReadOnly = false;
			this.培训者.SelectFilter = " 禁止 = \'N\'";
			this.培训者.Size = new System.Drawing.Size(144, 21);
			this.培训者.SourceUri = "";
			this.培训者.TabIndex = 3;
			this.培训者.Value = "";
			// 
			// 授课者名称
			// 
			this.授课者名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.授课者名称.IsDataField = true;
			this.授课者名称.Location = new System.Drawing.Point(64, 80);
			this.授课者名称.Modified = false;
			this.授课者名称.MustFill = false;
			this.授课者名称.Name = "授课者名称";
			this.授课者名称.Size = new System.Drawing.Size(144, 21);
			this.授课者名称.SourceUri = "";
			this.授课者名称.TabIndex = 10010;
			this.授课者名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.授课者名称.Value = "";
			// 
			// 培训者名称
			// 
			this.培训者名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.培训者名称.IsDataField = true;
			this.培训者名称.Location = new System.Drawing.Point(64, 128);
			this.培训者名称.Modified = false;
			this.培训者名称.MustFill = false;
			this.培训者名称.Name = "培训者名称";
			this.培训者名称.Size = new System.Drawing.Size(144, 21);
			this.培训者名称.SourceUri = "";
			this.培训者名称.TabIndex = 10011;
			this.培训者名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.培训者名称.Value = "";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 152);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 4;
			this.备注.Value = "";
			// 
			// Proof培训年度计划行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(218, 223);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label5,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.label1,
																		  this.备注,
																		  this.培训者名称,
																		  this.授课者名称,
																		  this.培训者,
																		  this.授课者,
																		  this.培训内容,
																		  this.日期});
			this.Name = "Proof培训年度计划行";
			this.Text = "Proof培训年度计划行";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
