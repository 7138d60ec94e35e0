/*
 * Lays out one editable row of an equipment maintenance record as labelled data fields: equipment
 * details, dates, repair cause, content and result, and two staff pickers. The constructor ties
 * each picker to its name label once the designer code has built the controls. When the form
 * closes, the grid row index is written into a hidden number field before the base close runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using XControls;

namespace 管理职责
{
	/// <summary>
	/// Proof养护设备检修维护记录行 的摘要说明。
	/// </summary>
public class Proof养护设备检修维护记录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Hidden, with no tab stop, but still a data field, so the row number is saved with the
		/// other fields without being shown.
		/// </summary>
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 设备编号;
		private XControls.XTextBox 设备名称;
		private System.Windows.Forms.Label label4;
		private XControls.XTextBox 配置地点;
		/// <summary>
		/// Starts with Value "9999-01-01" and Modified true, the same as 维修时间.
		/// </summary>
		private XControls.XValidDate 启用日期;
		private XControls.XTextBox 责任部门;
		private XControls.XTextBox 维修内容;
		private XControls.XTextBox 型号;
		private System.Windows.Forms.Label label6;
		private XControls.XValidDate 维修时间;
		private System.Windows.Forms.Label label9;
		private XControls.XTextBox 维修原因;
		private XControls.XTextBox 备注;
		private System.Windows.Forms.Label label7;
		private XControls.XLabel 维修人名称;
		/// <summary>
		/// MustFill is true for this picker and for 复查人, and no other field on the row sets it.
		/// Both pickers use the same FoundationType and SelectFilter.
		/// </summary>
		private XControls.XFoundation 维修人;
		private System.Windows.Forms.Label label10;
		private XControls.XTextBox 维修结果;
		private System.Windows.Forms.Label label11;
		private XControls.XLabel 复查人名称;
		private XControls.XFoundation 复查人;
		private System.Windows.Forms.Label label13;
		private XControls.XTextBox xTextBox1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof养护设备检修维护记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Links each staff picker to the label beside it under the key "名称", so the person's
			// name fills in when a staff member is chosen. This must run after
			// InitializeComponent, because both controls are created there.
			this.维修人.RelatedItems.Add("名称", 维修人名称);
			// The checker has the same pairing under the same key, so both pickers fill their name
			// labels the same way.
			this.复查人.RelatedItems.Add("名称", 复查人名称);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only when disposing is true, which means an explicit
			// Dispose call; the base class is disposed in every case.
			if( disposing )
			{
				// components stays null unless something assigns it, and InitializeComponent here
				// never does.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.设备编号 = new XControls.XTextBox();
			this.行号 = new XControls.XNumberBox();
			this.label1 = new System.Windows.Forms.Label();
			this.设备名称 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.配置地点 = new XControls.XTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.责任部门 = new XControls.XTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.启用日期 = new XControls.XValidDate();
			this.label8 = new System.Windows.Forms.Label();
			this.维修内容 = new XControls.XTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.型号 = new XControls.XTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.维修时间 = new XControls.XValidDate();
			this.label9 = new System.Windows.Forms.Label();
			this.维修原因 = new XControls.XTextBox();
			this.备注 = new XControls.XTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.维修人名称 = new XControls.XLabel();
			this.维修人 = new XControls.XFoundation();
			this.label10 = new System.Windows.Forms.Label();
			this.维修结果 = new XControls.XTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.复查人名称 = new XControls.XLabel();
			this.复查人 = new XControls.XFoundation();
			this.label13 = new System.Windows.Forms.Label();
			this.xTextBox1 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "设备编号";
			// 
			// 设备编号
			// 
			this.设备编号.IsDataField = true;
			this.设备编号.Location = new System.Drawing.Point(62, 8);
			this.设备编号.MaxLength = 32767;
			this.设备编号.Modified = false;
			this.设备编号.Multiline = false;
			this.设备编号.MustFill = false;
			this.设备编号.Name = "设备编号";
			this.设备编号.ReadOnly = false;
			this.设备编号.Size = new System.Drawing.Size(192, 21);
			this.设备编号.SourceUri = "";
			this.设备编号.TabIndex = 0;
			this.设备编号.Value = "";
			// 
			// 行号
			// 
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point(320, 152);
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
			this.行号.Value = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
			this.行号.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10120;
			this.label1.Text = "设备名称";
			// 
			// 设备名称
			// 
			this.设备名称.IsDataField = true;
			this.设备名称.Location = new System.Drawing.Point(62, 32);
			this.设备名称.MaxLength = 32767;
			this.设备名称.Modified = false;
			this.设备名称.Multiline = false;
			this.设备名称.MustFill = false;
			this.设备名称.Name = "设备名称";
			this.设备名称.ReadOnly = false;
			this.设备名称.Size = new System.Drawing.Size(192, 21);
			this.设备名称.SourceUri = "";
			this.设备名称.TabIndex = 1;
			this.设备名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10122;
			this.label3.Text = "配置地点";
			// 
			// 配置地点
			// 
			this.配置地点.IsDataField = true;
			this.配置地点.Location = new System.Drawing.Point(62, 56);
			this.配置地点.MaxLength = 32767;
			this.配置地点.Modified = false;
			this.配置地点.Multiline = false;
			this.配置地点.MustFill = false;
			this.配置地点.Name = "配置地点";
			this.配置地点.ReadOnly = false;
			this.配置地点.Size = new System.Drawing.Size(192, 21);
			this.配置地点.SourceUri = "";
			this.配置地点.TabIndex = 2;
			this.配置地点.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10124;
			this.label5.Text = "责任部门";
			// 
			// 责任部门
			// 
			this.责任部门.IsDataField = true;
			this.责任部门.Location = new System.Drawing.Point(62, 128);
			this.责任部门.MaxLength = 32767;
			this.责任部门.Modified = false;
			this.责任部门.Multiline = false;
			this.责任部门.MustFill = false;
			this.责任部门.Name = "责任部门";
			this.责任部门.ReadOnly = false;
			this.责任部门.Size = new System.Drawing.Size(192, 21);
			this.责任部门.SourceUri = "";
			this.责任部门.TabIndex = 5;
			this.责任部门.Value = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(5, 80);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10125;
			this.label12.Text = "启用日期";
			// 
			// 启用日期
			// 
			this.启用日期.IsDataField = true;
			this.启用日期.Location = new System.Drawing.Point(62, 80);
			this.启用日期.MaxLength = 32767;
			this.启用日期.Modified = true;
			this.启用日期.Multiline = false;
			this.启用日期.MustFill = false;
			this.启用日期.Name = "启用日期";
			this.启用日期.ReadOnly = false;
			this.启用日期.Size = new System.Drawing.Size(192, 21);
			this.启用日期.SourceUri = "";
			this.启用日期.TabIndex = 3;
			this.启用日期.Value = "9999-01-01";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 200);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10132;
			this.label8.Text = "维修内容";
			// 
			// 维修内容
			// 
			this.维修内容.IsDataField = true;
			this.维修内容.Location = new System.Drawing.Point(61, 200);
			this.维修内容.MaxLength = 32767;
			this.维修内容.Modified = false;
			this.维修内容.Multiline = false;
			this.维修内容.MustFill = false;
			this.维修内容.Name = "维修内容";
			this.维修内容.ReadOnly = false;
			this.维修内容.Size = new System.Drawing.Size(192, 21);
			this.维修内容.SourceUri = "";
			this.维修内容.TabIndex = 8;
			this.维修内容.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10141;
			this.label4.Text = "型    号";
			// 
			// 型号
			// 
			this.型号.IsDataField = true;
			this.型号.Location = new System.Drawing.Point(62, 104);
			this.型号.MaxLength = 32767;
			this.型号.Modified = false;
			this.型号.Multiline = false;
			this.型号.MustFill = false;
			this.型号.Name = "型号";
			this.型号.ReadOnly = false;
			this.型号.Size = new System.Drawing.Size(192, 21);
			this.型号.SourceUri = "";
			this.型号.TabIndex = 4;
			this.型号.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10143;
			this.label6.Text = "维修时间";
			// 
			// 维修时间
			// 
			this.维修时间.IsDataField = true;
			this.维修时间.Location = new System.Drawing.Point(62, 152);
			this.维修时间.MaxLength = 32767;
			this.维修时间.Modified = true;
			this.维修时间.Multiline = false;
			this.维修时间.MustFill = false;
			this.维修时间.Name = "维修时间";
			this.维修时间.ReadOnly = false;
			this.维修时间.Size = new System.Drawing.Size(192, 21);
			this.维修时间.SourceUri = "";
			this.维修时间.TabIndex = 6;
			this.维修时间.Value = "9999-01-01";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 176);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10145;
			this.label9.Text = "维修原因";
			// 
			// 维修原因
			// 
			this.维修原因.IsDataField = true;
			this.维修原因.Location = new System.Drawing.Point(62, 176);
			this.维修原因.MaxLength = 32767;
			this.维修原因.Modified = false;
			this.维修原因.Multiline = false;
			this.维修原因.MustFill = false;
			this.维修原因.Name = "维修原因";
			this.维修原因.ReadOnly = false;
			this.维修原因.Size = new System.Drawing.Size(192, 21);
			this.维修原因.SourceUri = "";
			this.维修原因.TabIndex = 7;
			this.维修原因.Value = "";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(61, 208);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(192, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 0;
			this.备注.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 248);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10147;
			this.label7.Text = "维 修 人";
			// 
			// 维修人名称
			// 
			this.维修人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.维修人名称.IsDataField = true;
			this.维修人名称.Location = new System.Drawing.Point(141, 248);
			this.维修人名称.Modified = false;
			this.维修人名称.MustFill = false;
			this.维修人名称.Name = "维修人名称";
			this.维修人名称.Size = new System.Drawing.Size(112, 21);
			this.维修人名称.SourceUri = "";
			this.维修人名称.TabIndex = 10148;
			this.维修人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.维修人名称.Value = "";
			// 
			// 维修人
			// 
			this.维修人.CanEdit = true;
			this.维修人.FoundationType = "职员";
			this.维修人.IsDataField = true;
			this.维修人.Location = new System.Drawing.Point(61, 248);
			this.维修人.Modified = true;
			this.维修人.MustFill = true;
			this.维修人.MustSelect = false;
			this.维修人.Name = "维修人";
			this.维修人.ReadOnly = false;
			this.维修人.SelectFilter = " 禁止 = \'N\'";
			this.维修人.Size = new System.Drawing.Size(80, 21);
			this.维修人.SourceUri = "";
			this.维修人.TabIndex = 10;
			this.维修人.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(4, 224);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10150;
			this.label10.Text = "维修结果";
			// 
			// 维修结果
			// 
			this.维修结果.IsDataField = true;
			this.维修结果.Location = new System.Drawing.Point(61, 224);
			this.维修结果.MaxLength = 32767;
			this.维修结果.Modified = false;
			this.维修结果.Multiline = false;
			this.维修结果.MustFill = false;
			this.维修结果.Name = "维修结果";
			this.维修结果.ReadOnly = false;
			this.维修结果.Size = new System.Drawing.Size(192, 21);
			this.维修结果.SourceUri = "";
			this.维修结果.TabIndex = 9;
			this.维修结果.Value = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(5, 272);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10152;
			this.label11.Text = "复 查 人";
			// 
			// 复查人名称
			// 
			this.复查人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.复查人名称.IsDataField = true;
			this.复查人名称.Location = new System.Drawing.Point(141, 272);
			this.复查人名称.Modified = false;
			this.复查人名称.MustFill = false;
			this.复查人名称.Name = "复查人名称";
			this.复查人名称.Size = new System.Drawing.Size(112, 21);
			this.复查人名称.SourceUri = "";
			this.复查人名称.TabIndex = 10153;
			this.复查人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.复查人名称.Value = "";
			// 
			// 复查人
			// 
			this.复查人.CanEdit = true;
			this.复查人.FoundationType = "职员";
			this.复查人.IsDataField = true;
			this.复查人.Location = new System.Drawing.Point(61, 272);
			this.复查人.Modified = true;
			this.复查人.MustFill = true;
			this.复查人.MustSelect = false;
			this.复查人.Name = "复查人";
			this.复查人.ReadOnly = false;
			this.复查人.SelectFilter = " 禁止 = \'N\'";
			this.复查人.Size = new System.Drawing.Size(80, 21);
			this.复查人.SourceUri = "";
			this.复查人.TabIndex = 11;
			this.复查人.Value = "";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(5, 296);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10155;
			this.label13.Text = "备　　注";
			// 
			// xTextBox1
			// 
			this.xTextBox1.IsDataField = true;
			this.xTextBox1.Location = new System.Drawing.Point(61, 296);
			this.xTextBox1.MaxLength = 32767;
			this.xTextBox1.Modified = false;
			this.xTextBox1.Multiline = false;
			this.xTextBox1.MustFill = false;
			this.xTextBox1.Name = "备注";
			this.xTextBox1.ReadOnly = false;
			this.xTextBox1.Size = new System.Drawing.Size(192, 21);
			this.xTextBox1.SourceUri = "";
			this.xTextBox1.TabIndex = 12;
			this.xTextBox1.Value = "";
			// 
			// Proof养护设备检修维护记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(266, 359);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label13,
            this.xTextBox1,
            this.label11,
            this.复查人名称,
            this.复查人,
            this.label10,
            this.维修结果,
            this.label7,
            this.维修人名称,
            this.维修人,
            this.label9,
            this.维修原因,
            this.label6,
            this.维修时间,
            this.label4,
            this.型号,
            this.label8,
            this.label12,
            this.label5,
            this.label3,
            this.label1,
            this.label2,
            this.维修内容,
            this.启用日期,
            this.责任部门,
            this.配置地点,
            this.设备名称,
            this.行号,
            this.设备编号});
			this.Name = "Proof养护设备检修维护记录行";
			this.Text = "Proof养护设备检修维护记录行";
			this.ResumeLayout(false);

		}
		#endregion
		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copies the row's position in the grid into the hidden row-number field before the
			// base close runs, so the saved row carries its current index.
			行号.Text = DesRowIndex.ToString();
			base.CloseForm(sender, e);
		}
	}
}
