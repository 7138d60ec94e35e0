/*
 * Defines one input row for the pharmaceutical sales branch contract archive catalogue: contract
 * number, customer/supplier lookup, signing and expiry dates, content, handler lookup, archive
 * location and remarks. InitializeComponent builds the controls, then the constructor links each
 * lookup to the name label beside it and sets both dates to Global.LogDate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace 台帐人事其它管理记录
{
	/// <summary>
	/// 药品销售分公司合同档案目录行
	/// </summary>
	public class Proof药品销售分公司合同档案目录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XTextBox 合同编号;
		private System.Windows.Forms.Label label2;
		private XControls.XFoundation 客商;
		private XControls.XLabel 客商名称;
		private System.Windows.Forms.Label label3;
		private XControls.XDateTimePicker 签订日期;
		private System.Windows.Forms.Label label4;
		private XControls.XDateTimePicker 到期日期;
		private System.Windows.Forms.Label label5;
		private XControls.XTextBox 合同内容;
		private System.Windows.Forms.Label label6;
		private XControls.XFoundation 经办人;
		private XControls.XLabel 经办人名称;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 存档位置;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 备注;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof药品销售分公司合同档案目录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Links the 客商 lookup to its name label under the key "名称". This must run after
			// InitializeComponent, because the controls are null until it creates them.
			this.客商.RelatedItems.Add("名称", this.客商名称);
			// Overrides the fixed designer date, so a new row opens on Global.LogDate, not on the
			// date set in InitializeComponent.
			this.签订日期.Value = Global.LogDate;
			this.到期日期.Value = Global.LogDate;
			this.经办人.RelatedItems.Add("名称", this.经办人名称);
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
			this.合同编号 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.客商 = new XControls.XFoundation();
			this.客商名称 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.签订日期 = new XControls.XDateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.到期日期 = new XControls.XDateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.合同内容 = new XControls.XTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.经办人 = new XControls.XFoundation();
			this.经办人名称 = new XControls.XLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.存档位置 = new XControls.XTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "合同编号";
			// 
			// 合同编号
			// 
			this.合同编号.IsDataField = true;
			this.合同编号.Location = new System.Drawing.Point(64, 8);
			this.合同编号.MaxLength = 32767;
			this.合同编号.Modified = false;
			this.合同编号.Multiline = false;
			this.合同编号.MustFill = true;
			this.合同编号.Name = "合同编号";
			this.合同编号.ReadOnly = false;
			this.合同编号.Size = new System.Drawing.Size(144, 21);
			this.合同编号.SourceUri = "";
			this.合同编号.TabIndex = 0;
			this.合同编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "客    商";
			// 
			// 客商
			// 
			this.客商.CanEdit = true;
			this.客商.FoundationType = "客商";
			this.客商.IsDataField = true;
			this.客商.Location = new System.Drawing.Point(64, 32);
			this.客商.Modified = true;
			this.客商.MustFill = true;
			this.客商.MustSelect = false;
			this.客商.Name = "客商";
			this.客商.ReadOnly = false;
			this.客商.SelectFilter = " 禁止 = \'N\'";
			this.客商.Size = new System.Drawing.Size(48, 21);
			this.客商.SourceUri = "";
			this.客商.TabIndex = 1;
			this.客商.Value = "";
			// 
			// 客商名称
			// 
			this.客商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.客商名称.IsDataField = true;
			this.客商名称.Location = new System.Drawing.Point(112, 32);
			this.客商名称.Modified = false;
			this.客商名称.MustFill = false;
			this.客商名称.Name = "客商名称";
			this.客商名称.Size = new System.Drawing.Size(96, 21);
			this.客商名称.SourceUri = "";
			this.客商名称.TabIndex = 10003;
			this.客商名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.客商名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10004;
			this.label3.Text = "签订日期";
			// 
			// 签订日期
			// 
			this.签订日期.CustomFormat = "yyyy-MM-dd";
			this.签订日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.签订日期.IsDataField = true;
			this.签订日期.Location = new System.Drawing.Point(64, 56);
			this.签订日期.Modified = false;
			this.签订日期.MustFill = false;
			this.签订日期.Name = "签订日期";
			this.签订日期.ReadOnly = false;
			this.签订日期.Size = new System.Drawing.Size(144, 21);
			this.签订日期.SourceUri = "";
			this.签订日期.TabIndex = 2;
			this.签订日期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10005;
			this.label4.Text = "到期日期";
			// 
			// 到期日期
			// 
			this.到期日期.CustomFormat = "yyyy-MM-dd";
			this.到期日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.到期日期.IsDataField = true;
			this.到期日期.Location = new System.Drawing.Point(64, 80);
			this.到期日期.Modified = false;
			this.到期日期.MustFill = false;
			this.到期日期.Name = "到期日期";
			this.到期日期.ReadOnly = false;
			this.到期日期.Size = new System.Drawing.Size(144, 21);
			this.到期日期.SourceUri = "";
			this.到期日期.TabIndex = 3;
			this.到期日期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 108);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10006;
			this.label5.Text = "合同内容";
			// 
			// 合同内容
			// 
			this.合同内容.IsDataField = true;
			this.合同内容.Location = new System.Drawing.Point(64, 104);
			this.合同内容.MaxLength = 32767;
			this.合同内容.Modified = false;
			this.合同内容.Multiline = false;
			this.合同内容.MustFill = false;
			this.合同内容.Name = "合同内容";
			this.合同内容.ReadOnly = false;
			this.合同内容.Size = new System.Drawing.Size(144, 21);
			this.合同内容.SourceUri = "";
			this.合同内容.TabIndex = 4;
			this.合同内容.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10007;
			this.label6.Text = "经 办 人";
			// 
			// 经办人
			// 
			this.经办人.CanEdit = true;
			this.经办人.FoundationType = "职员";
			this.经办人.IsDataField = true;
			this.经办人.Location = new System.Drawing.Point(64, 128);
			this.经办人.Modified = true;
			this.经办人.MustFill = false;
			this.经办人.MustSelect = false;
			this.经办人.Name = "经办人";
			this.经办人.ReadOnly = false;
			this.经办人.SelectFilter = " 禁止 = \'N\'";
			this.经办人.Size = new System.Drawing.Size(48, 21);
			this.经办人.SourceUri = "";
			this.经办人.TabIndex = 5;
			this.经办人.Value = "";
			// 
			// 经办人名称
			// 
			this.经办人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.经办人名称.IsDataField = true;
			this.经办人名称.Location = new System.Drawing.Point(112, 128);
			this.经办人名称.Modified = false;
			this.经办人名称.MustFill = false;
			this.经办人名称.Name = "经办人名称";
			this.经办人名称.Size = new System.Drawing.Size(96, 21);
			this.经办人名称.SourceUri = "";
			this.经办人名称.TabIndex = 10008;
			this.经办人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.经办人名称.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 156);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10009;
			this.label7.Text = "存档位置";
			// 
			// 存档位置
			// 
			this.存档位置.IsDataField = true;
			this.存档位置.Location = new System.Drawing.Point(64, 152);
			this.存档位置.MaxLength = 32767;
			this.存档位置.Modified = false;
			this.存档位置.Multiline = false;
			this.存档位置.MustFill = false;
			this.存档位置.Name = "存档位置";
			this.存档位置.ReadOnly = false;
			this.存档位置.Size = new System.Drawing.Size(144, 21);
			this.存档位置.SourceUri = "";
			this.存档位置.TabIndex = 6;
			this.存档位置.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 180);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10010;
			this.label8.Text = "备    注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 176);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 7;
			this.备注.Value = "";
			// 
			// Proof药品销售分公司合同档案目录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(232, 248);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.备注,
			this.label8,
			this.存档位置,
			this.label7,
			this.经办人名称,
			this.经办人,
			this.label6,
			this.合同内容,
			this.label5,
			this.到期日期,
			this.label4,
			this.签订日期,
			this.label3,
			this.客商名称,
			this.客商,
			this.label2,
			this.合同编号,
			this.label1});
			this.Name = "Proof药品销售分公司合同档案目录行";
			this.Text = "Proof药品销售分公司合同档案目录行";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
