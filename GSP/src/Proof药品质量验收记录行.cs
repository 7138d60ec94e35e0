/*
 * A Windows Forms input row, built on XControls.XFormInputRowNQ, that lays out labelled fields for
 * one acceptance record. Most fields are read-only data fields. The editable ones are 验收日期, 失效期,
 * 生产日期, 有效期, 包装质量, 处理意见 and 说明, and the last four of these are marked MustFill. The constructor
 * registers ten of the fields with the 品名 control, and a Load handler copies the receipt date into
 * the acceptance date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GSP
{
	public class Proof药品质量验收记录行:XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private XControls.XDateTimePicker 收货日期;
		private XControls.XDateTimePicker 验收日期;
		private XControls.XComboBox 单位;
		private XControls.XFoundation 品名;
		private XControls.XLabel 规格;
		private XControls.XLabel 供货单位;
		private XControls.XNumberBox 数量;
		private XControls.XTextBox 批准文号;
		private XControls.XTextBox 验收人;
		private XControls.XTextBox 注册商标;
		private XControls.XTextBox 包装质量;
		private XControls.XTextBox 合格证;
		private XControls.XLabel 名称;
		private XControls.XValidDate 失效期;
		private System.Windows.Forms.Label label14;
		private XControls.XTextBox 剂型;
		private System.Windows.Forms.Label label15;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label16;
		private XControls.XTextBox 处理意见;
		private System.Windows.Forms.Label label17;
		private XControls.XTextBox 生产厂商;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label23;
		private XControls.XNumberBox 有效期;
		private XControls.XValidDate 生产日期;
		private System.Windows.Forms.Label label18;
		private XControls.XLabel 验收入库分类标识;
		private System.Windows.Forms.Label label20;
		private XControls.XLabel 通用名;
		private XControls.XTextBox 说明;
		private System.Windows.Forms.Label label21;

		private System.ComponentModel.Container components = null;

		public Proof药品质量验收记录行()
		{
			InitializeComponent();
			// This must run after InitializeComponent, because the fields are null until it
			// creates them. Each key is the same as the registered control's Name.
			this.品名.RelatedItems.Add( "名称" , 名称);
			this.品名.RelatedItems.Add( "验收入库分类标识" , 验收入库分类标识);
			this.品名.RelatedItems.Add( "规格" , 规格);
			this.品名.RelatedItems.Add( "通用名" , 通用名);
			this.品名.RelatedItems.Add( "有效期" , 有效期);
			this.品名.RelatedItems.Add( "剂型" , 剂型);
			this.品名.RelatedItems.Add( "生产厂商" , 生产厂商);
			this.品名.RelatedItems.Add( "批准文号" , 批准文号);
			this.品名.RelatedItems.Add( "注册商标" , 注册商标);
			this.品名.RelatedItems.Add( "合格证" , 合格证);
		}

		/// <summary>
		/// Nothing in this class assigns components, so it stays null and only base.Dispose
		/// releases the child controls.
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
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.收货日期 = new XControls.XDateTimePicker();
            this.验收日期 = new XControls.XDateTimePicker();
            this.单位 = new XControls.XComboBox();
            this.品名 = new XControls.XFoundation();
            this.规格 = new XControls.XLabel();
            this.供货单位 = new XControls.XLabel();
            this.数量 = new XControls.XNumberBox();
            this.批准文号 = new XControls.XTextBox();
            this.验收人 = new XControls.XTextBox();
            this.注册商标 = new XControls.XTextBox();
            this.包装质量 = new XControls.XTextBox();
            this.合格证 = new XControls.XTextBox();
            this.名称 = new XControls.XLabel();
            this.失效期 = new XControls.XValidDate();
            this.label14 = new System.Windows.Forms.Label();
            this.剂型 = new XControls.XTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.批号 = new XControls.XTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.处理意见 = new XControls.XTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.生产厂商 = new XControls.XTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.有效期 = new XControls.XNumberBox();
            this.生产日期 = new XControls.XValidDate();
            this.label18 = new System.Windows.Forms.Label();
            this.验收入库分类标识 = new XControls.XLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.通用名 = new XControls.XLabel();
            this.说明 = new XControls.XTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "收货日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "商品名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "供货单位";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 21;
            this.label4.Text = "验收日期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 29;
            this.label5.Text = "批准文号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 33;
            this.label6.Text = "注册商标";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 224);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 37;
            this.label7.Text = "包装质量";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(224, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 2;
            this.label8.Text = "规    格";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(224, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "单    位";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 14);
            this.label10.TabIndex = 17;
            this.label10.Text = "数    量";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(224, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 19;
            this.label11.Text = "有效期至";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(224, 200);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 35;
            this.label12.Text = "合 格 证";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(224, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 31;
            this.label13.Text = "验 收 人";
            // 
            // 收货日期
            // 
            this.收货日期.CustomFormat = "yyyy-MM-dd";
            this.收货日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.收货日期.IsDataField = true;
            this.收货日期.Location = new System.Drawing.Point(64, 8);
            this.收货日期.Modified = false;
            this.收货日期.MustFill = false;
            this.收货日期.Name = "收货日期";
            this.收货日期.ReadOnly = true;
            this.收货日期.Size = new System.Drawing.Size(152, 22);
            this.收货日期.SourceUri = "";
            this.收货日期.TabIndex = 1;
            this.收货日期.TabStop = false;
            this.收货日期.Value = new System.DateTime(2002, 2, 25, 0, 0, 0, 0);
            // 
            // 验收日期
            // 
            this.验收日期.CustomFormat = "yyyy-MM-dd";
            this.验收日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.验收日期.IsDataField = true;
            this.验收日期.Location = new System.Drawing.Point(64, 128);
            this.验收日期.Modified = false;
            this.验收日期.MustFill = false;
            this.验收日期.Name = "验收日期";
            this.验收日期.ReadOnly = false;
            this.验收日期.Size = new System.Drawing.Size(152, 22);
            this.验收日期.SourceUri = "";
            this.验收日期.TabIndex = 22;
            this.验收日期.Value = new System.DateTime(2002, 2, 25, 0, 0, 0, 0);
            // 
            // 单位
            // 
            this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.单位.IsDataField = true;
            this.单位.Location = new System.Drawing.Point(280, 32);
            this.单位.Modified = false;
            this.单位.MustFill = false;
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.SelectedIndex = -1;
            this.单位.SelectedItem = null;
            this.单位.Size = new System.Drawing.Size(152, 21);
            this.单位.SourceUri = "";
            this.单位.TabIndex = 8;
            this.单位.TabStop = false;
            this.单位.Value = "";
            // 
            // 品名
            // 
            this.品名.CanEdit = true;
            this.品名.FoundationType = "商品";
            this.品名.IsDataField = true;
            this.品名.Location = new System.Drawing.Point(64, 32);
            this.品名.Modified = true;
            this.品名.MustFill = false;
            this.品名.MustSelect = false;
            this.品名.Name = "品名";
            this.品名.ReadOnly = true;
            this.品名.SelectFilter = " 禁止 = \'N\'";
            this.品名.Size = new System.Drawing.Size(48, 21);
            this.品名.SourceUri = "";
            this.品名.TabIndex = 5;
            this.品名.TabStop = false;
            this.品名.Value = "";
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(280, 8);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(152, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 3;
            this.规格.Value = "";
            // 
            // 供货单位
            // 
            this.供货单位.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.供货单位.IsDataField = true;
            this.供货单位.Location = new System.Drawing.Point(64, 80);
            this.供货单位.Modified = false;
            this.供货单位.MustFill = false;
            this.供货单位.Name = "供货单位";
            this.供货单位.Size = new System.Drawing.Size(152, 21);
            this.供货单位.SourceUri = "";
            this.供货单位.TabIndex = 14;
            this.供货单位.Value = "";
            // 
            // 数量
            // 
            this.数量.Decimals = 2;
            this.数量.IsDataField = true;
            this.数量.IsNumber = true;
            this.数量.Location = new System.Drawing.Point(64, 104);
            this.数量.MaxLength = 32767;
            this.数量.Modified = true;
            this.数量.Multiline = false;
            this.数量.MustFill = false;
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            this.数量.Size = new System.Drawing.Size(152, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 18;
            this.数量.TabStop = false;
            this.数量.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // 批准文号
            // 
            this.批准文号.IsDataField = true;
            this.批准文号.Location = new System.Drawing.Point(64, 176);
            this.批准文号.MaxLength = 32767;
            this.批准文号.Modified = false;
            this.批准文号.Multiline = false;
            this.批准文号.MustFill = false;
            this.批准文号.Name = "批准文号";
            this.批准文号.ReadOnly = true;
            this.批准文号.Size = new System.Drawing.Size(152, 21);
            this.批准文号.SourceUri = "";
            this.批准文号.TabIndex = 30;
            this.批准文号.TabStop = false;
            this.批准文号.Value = "";
            // 
            // 验收人
            // 
            this.验收人.IsDataField = true;
            this.验收人.Location = new System.Drawing.Point(280, 176);
            this.验收人.MaxLength = 32767;
            this.验收人.Modified = false;
            this.验收人.Multiline = false;
            this.验收人.MustFill = false;
            this.验收人.Name = "验收人";
            this.验收人.ReadOnly = true;
            this.验收人.Size = new System.Drawing.Size(152, 21);
            this.验收人.SourceUri = "";
            this.验收人.TabIndex = 32;
            this.验收人.TabStop = false;
            this.验收人.Value = "";
            // 
            // 注册商标
            // 
            this.注册商标.IsDataField = true;
            this.注册商标.Location = new System.Drawing.Point(64, 200);
            this.注册商标.MaxLength = 32767;
            this.注册商标.Modified = false;
            this.注册商标.Multiline = false;
            this.注册商标.MustFill = false;
            this.注册商标.Name = "注册商标";
            this.注册商标.ReadOnly = true;
            this.注册商标.Size = new System.Drawing.Size(152, 21);
            this.注册商标.SourceUri = "";
            this.注册商标.TabIndex = 34;
            this.注册商标.TabStop = false;
            this.注册商标.Value = "";
            // 
            // 包装质量
            // 
            this.包装质量.IsDataField = true;
            this.包装质量.Location = new System.Drawing.Point(64, 224);
            this.包装质量.MaxLength = 32767;
            this.包装质量.Modified = false;
            this.包装质量.Multiline = false;
            this.包装质量.MustFill = true;
            this.包装质量.Name = "包装质量";
            this.包装质量.ReadOnly = false;
            this.包装质量.Size = new System.Drawing.Size(152, 21);
            this.包装质量.SourceUri = "";
            this.包装质量.TabIndex = 38;
            this.包装质量.Value = "";
            // 
            // 合格证
            // 
            this.合格证.IsDataField = true;
            this.合格证.Location = new System.Drawing.Point(280, 200);
            this.合格证.MaxLength = 32767;
            this.合格证.Modified = false;
            this.合格证.Multiline = false;
            this.合格证.MustFill = false;
            this.合格证.Name = "合格证";
            this.合格证.ReadOnly = true;
            this.合格证.Size = new System.Drawing.Size(152, 21);
            this.合格证.SourceUri = "";
            this.合格证.TabIndex = 36;
            this.合格证.TabStop = false;
            this.合格证.Value = "";
            // 
            // 名称
            // 
            this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.名称.IsDataField = true;
            this.名称.Location = new System.Drawing.Point(112, 32);
            this.名称.Modified = false;
            this.名称.MustFill = false;
            this.名称.Name = "名称";
            this.名称.Size = new System.Drawing.Size(104, 21);
            this.名称.SourceUri = "";
            this.名称.TabIndex = 6;
            this.名称.Value = "";
            // 
            // 失效期
            // 
            this.失效期.IsDataField = true;
            this.失效期.Location = new System.Drawing.Point(280, 104);
            this.失效期.MaxLength = 32767;
            this.失效期.Modified = true;
            this.失效期.Multiline = false;
            this.失效期.MustFill = false;
            this.失效期.Name = "失效期";
            this.失效期.ReadOnly = false;
            this.失效期.Size = new System.Drawing.Size(152, 21);
            this.失效期.SourceUri = "";
            this.失效期.TabIndex = 20;
            this.失效期.Value = "9999-01-01";
            this.失效期.Load += new System.EventHandler(this.失效期_Load);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(224, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 11;
            this.label14.Text = "剂    型";
            // 
            // 剂型
            // 
            this.剂型.IsDataField = true;
            this.剂型.Location = new System.Drawing.Point(280, 56);
            this.剂型.MaxLength = 32767;
            this.剂型.Modified = false;
            this.剂型.Multiline = false;
            this.剂型.MustFill = false;
            this.剂型.Name = "剂型";
            this.剂型.ReadOnly = true;
            this.剂型.Size = new System.Drawing.Size(152, 21);
            this.剂型.SourceUri = "";
            this.剂型.TabIndex = 12;
            this.剂型.TabStop = false;
            this.剂型.Value = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(224, 152);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 27;
            this.label15.Text = "批    号";
            // 
            // 批号
            // 
            this.批号.IsDataField = true;
            this.批号.Location = new System.Drawing.Point(280, 152);
            this.批号.MaxLength = 32767;
            this.批号.Modified = false;
            this.批号.Multiline = false;
            this.批号.MustFill = false;
            this.批号.Name = "批号";
            this.批号.ReadOnly = true;
            this.批号.Size = new System.Drawing.Size(152, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 28;
            this.批号.TabStop = false;
            this.批号.Value = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 248);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 41;
            this.label16.Text = "处理意见";
            // 
            // 处理意见
            // 
            this.处理意见.IsDataField = true;
            this.处理意见.Location = new System.Drawing.Point(64, 248);
            this.处理意见.MaxLength = 32767;
            this.处理意见.Modified = false;
            this.处理意见.Multiline = false;
            this.处理意见.MustFill = true;
            this.处理意见.Name = "处理意见";
            this.处理意见.ReadOnly = false;
            this.处理意见.Size = new System.Drawing.Size(152, 21);
            this.处理意见.SourceUri = "";
            this.处理意见.TabIndex = 42;
            this.处理意见.Value = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 152);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 14);
            this.label17.TabIndex = 25;
            this.label17.Text = "生产厂商";
            // 
            // 生产厂商
            // 
            this.生产厂商.IsDataField = true;
            this.生产厂商.Location = new System.Drawing.Point(64, 152);
            this.生产厂商.MaxLength = 32767;
            this.生产厂商.Modified = false;
            this.生产厂商.Multiline = false;
            this.生产厂商.MustFill = false;
            this.生产厂商.Name = "生产厂商";
            this.生产厂商.ReadOnly = true;
            this.生产厂商.Size = new System.Drawing.Size(152, 21);
            this.生产厂商.SourceUri = "";
            this.生产厂商.TabIndex = 26;
            this.生产厂商.TabStop = false;
            this.生产厂商.Value = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(224, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 14);
            this.label19.TabIndex = 15;
            this.label19.Text = "生产日期";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(224, 128);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 14);
            this.label23.TabIndex = 23;
            this.label23.Text = "有 效 期";
            // 
            // 有效期
            // 
            this.有效期.Decimals = 0;
            this.有效期.IsDataField = true;
            this.有效期.IsNumber = true;
            this.有效期.Location = new System.Drawing.Point(280, 128);
            this.有效期.MaxLength = 32767;
            this.有效期.Modified = true;
            this.有效期.Multiline = false;
            this.有效期.MustFill = true;
            this.有效期.Name = "有效期";
            this.有效期.ReadOnly = false;
            this.有效期.Size = new System.Drawing.Size(152, 21);
            this.有效期.SourceUri = "";
            this.有效期.TabIndex = 24;
            this.有效期.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // 生产日期
            // 
            this.生产日期.IsDataField = true;
            this.生产日期.Location = new System.Drawing.Point(280, 80);
            this.生产日期.MaxLength = 32767;
            this.生产日期.Modified = true;
            this.生产日期.Multiline = false;
            this.生产日期.MustFill = false;
            this.生产日期.Name = "生产日期";
            this.生产日期.ReadOnly = false;
            this.生产日期.Size = new System.Drawing.Size(152, 21);
            this.生产日期.SourceUri = "";
            this.生产日期.TabIndex = 16;
            this.生产日期.Value = "9999-01-01";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(224, 224);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.TabIndex = 39;
            this.label18.Text = "分类标识";
            // 
            // 验收入库分类标识
            // 
            this.验收入库分类标识.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.验收入库分类标识.IsDataField = true;
            this.验收入库分类标识.Location = new System.Drawing.Point(280, 224);
            this.验收入库分类标识.Modified = false;
            this.验收入库分类标识.MustFill = false;
            this.验收入库分类标识.Name = "验收入库分类标识";
            this.验收入库分类标识.Size = new System.Drawing.Size(152, 21);
            this.验收入库分类标识.SourceUri = "";
            this.验收入库分类标识.TabIndex = 40;
            this.验收入库分类标识.Value = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 56);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 14);
            this.label20.TabIndex = 9;
            this.label20.Text = "通 用 名";
            // 
            // 通用名
            // 
            this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.通用名.IsDataField = true;
            this.通用名.Location = new System.Drawing.Point(64, 56);
            this.通用名.Modified = false;
            this.通用名.MustFill = false;
            this.通用名.Name = "通用名";
            this.通用名.Size = new System.Drawing.Size(152, 21);
            this.通用名.SourceUri = "";
            this.通用名.TabIndex = 10;
            this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.通用名.Value = "";
            // 
            // 说明
            // 
            this.说明.IsDataField = true;
            this.说明.Location = new System.Drawing.Point(280, 248);
            this.说明.MaxLength = 32767;
            this.说明.Modified = false;
            this.说明.Multiline = false;
            this.说明.MustFill = true;
            this.说明.Name = "说明";
            this.说明.ReadOnly = false;
            this.说明.Size = new System.Drawing.Size(152, 21);
            this.说明.SourceUri = "";
            this.说明.TabIndex = 44;
            this.说明.Value = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(224, 248);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 14);
            this.label21.TabIndex = 43;
            this.label21.Text = "说　　明";
            // 
            // Proof药品质量验收记录行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(442, 319);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.说明);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.通用名);
            this.Controls.Add(this.验收入库分类标识);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.生产日期);
            this.Controls.Add(this.有效期);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.生产厂商);
            this.Controls.Add(this.处理意见);
            this.Controls.Add(this.批号);
            this.Controls.Add(this.剂型);
            this.Controls.Add(this.失效期);
            this.Controls.Add(this.名称);
            this.Controls.Add(this.合格证);
            this.Controls.Add(this.包装质量);
            this.Controls.Add(this.注册商标);
            this.Controls.Add(this.验收人);
            this.Controls.Add(this.批准文号);
            this.Controls.Add(this.数量);
            this.Controls.Add(this.供货单位);
            this.Controls.Add(this.规格);
            this.Controls.Add(this.品名);
            this.Controls.Add(this.单位);
            this.Controls.Add(this.验收日期);
            this.Controls.Add(this.收货日期);
            this.Name = "Proof药品质量验收记录行";
            this.Text = "Proof药品质量验收记录行";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// When the 失效期 control loads, the acceptance date is reset to the receipt date, replacing
		/// the designer's default value.
		/// </summary>
		private void 失效期_Load(object sender, System.EventArgs e)
		{
			this.验收日期.Value = this.收货日期.Value ;
		}
	}
}
