/*
 * A data-entry form, built on XFormProof, for one approval sheet that writes off nonconforming
 * goods: a header of number, dates, totals, staff lookups and department opinions above a detail
 * grid. The constructor first builds the controls, then gives the grid its row editor and links
 * named values to the header boxes. InitForm stamps every date picker with Global.LogDate. RedBack
 * is replaced by a notice that refuses the action.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using XControls;

namespace 设备养护质量投诉管理记录
{
	/// <summary>
	/// 不合格品报损审批表。
	/// </summary>
	public class Proof不合格品报损审批表 : XFormProof
	{
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private XControls.XTextBox 经理签署意见;
		private XControls.XTextBox 业务部门意见;
		private XControls.XTextBox 财会部门意见;
		private XControls.XTextBox 质管部门意见;
		private XControls.XDateTimePicker 报告时间;
		private System.Windows.Forms.Label label32;
		private XControls.XTextBox 自编号;
		private XControls.XTextBox 报损原因;
		private XControls.XNumberBox 报损品种总数;
		private XControls.XNumberBox 报损总金额;
		private System.Windows.Forms.Label label2;
		private XControls.XDateTimePicker 经理日期;
		private XControls.XDateTimePicker 财会日期;
		private XControls.XDateTimePicker 质量日期;
		private XControls.XDateTimePicker 业务日期;
		private XControls.XLabel 仓库主任名称;
		private XControls.XFoundation 仓库主任;
		private XControls.XLabel 保管员名称;
		private XControls.XFoundation 保管员;
		private XControls.XDetailGrid 明细;
		private XControls.XFoundation 业务员;
		private XControls.XLabel 业务员名称;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof不合格品报损审批表()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();

			// This wiring has to follow InitializeComponent, which sets RowForm to null and loads
			// RelatedItems from resources, so anything set earlier would be overwritten.
			this.明细.RowForm = new Proof报损药品台账行();
			// The grid's "金额合计" and "数量合计" entries are tied to the two total boxes.
			this.明细.RelatedItems.Add("金额合计",this.报损总金额);
			this.明细.RelatedItems.Add("数量合计",this.报损品种总数);
			
			// Each staff lookup ties its "名称" entry to the name label beside it.
			this.业务员.RelatedItems.Add("名称",this.业务员名称);
			this.仓库主任.RelatedItems.Add("名称",this.仓库主任名称);
			this.保管员.RelatedItems.Add("名称",this.保管员名称);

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof不合格品报损审批表));
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.经理签署意见 = new XControls.XTextBox();
			this.报损原因 = new XControls.XTextBox();
			this.业务部门意见 = new XControls.XTextBox();
			this.财会部门意见 = new XControls.XTextBox();
			this.质管部门意见 = new XControls.XTextBox();
			this.报告时间 = new XControls.XDateTimePicker();
			this.经理日期 = new XControls.XDateTimePicker();
			this.财会日期 = new XControls.XDateTimePicker();
			this.质量日期 = new XControls.XDateTimePicker();
			this.业务日期 = new XControls.XDateTimePicker();
			this.报损品种总数 = new XControls.XNumberBox();
			this.报损总金额 = new XControls.XNumberBox();
			this.label32 = new System.Windows.Forms.Label();
			this.自编号 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
			this.业务员名称 = new XControls.XLabel();
			this.仓库主任名称 = new XControls.XLabel();
			this.仓库主任 = new XControls.XFoundation();
			this.保管员名称 = new XControls.XLabel();
			this.保管员 = new XControls.XFoundation();
			this.明细 = new XControls.XDetailGrid();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(512, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 29;
			this.label4.Text = "报告时间";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 120);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 34;
			this.label9.Text = "报损原因";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 96);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(79, 14);
			this.label12.TabIndex = 36;
			this.label12.Text = "报损品种总数";
			// 
			// label13
			// 
			this.label13.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(496, 96);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(66, 14);
			this.label13.TabIndex = 37;
			this.label13.Text = "报损总金额";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 144);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(79, 14);
			this.label14.TabIndex = 38;
			this.label14.Text = "仓库主任签字";
			// 
			// label15
			// 
			this.label15.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(408, 144);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(66, 14);
			this.label15.TabIndex = 39;
			this.label15.Text = "保管员签字";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 168);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(79, 14);
			this.label16.TabIndex = 40;
			this.label16.Text = "业务部门意见";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(8, 192);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(79, 14);
			this.label22.TabIndex = 46;
			this.label22.Text = "质管部门意见";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(8, 216);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(79, 14);
			this.label24.TabIndex = 48;
			this.label24.Text = "财会部门意见";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(8, 240);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(79, 14);
			this.label25.TabIndex = 49;
			this.label25.Text = "经理签署意见";
			// 
			// 经理签署意见
			// 
			this.经理签署意见.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.经理签署意见.IsDataField = true;
			this.经理签署意见.Location = new System.Drawing.Point(88, 240);
			this.经理签署意见.MaxLength = 32767;
			this.经理签署意见.Modified = false;
			this.经理签署意见.Multiline = false;
			this.经理签署意见.MustFill = false;
			this.经理签署意见.Name = "经理签署意见";
			this.经理签署意见.ReadOnly = false;
			this.经理签署意见.Size = new System.Drawing.Size(480, 24);
			this.经理签署意见.SourceUri = "";
			this.经理签署意见.TabIndex = 12;
			this.经理签署意见.Value = "";
			// 
			// 报损原因
			// 
			this.报损原因.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.报损原因.IsDataField = true;
			this.报损原因.Location = new System.Drawing.Point(88, 120);
			this.报损原因.MaxLength = 32767;
			this.报损原因.Modified = false;
			this.报损原因.Multiline = false;
			this.报损原因.MustFill = false;
			this.报损原因.Name = "报损原因";
			this.报损原因.ReadOnly = false;
			this.报损原因.Size = new System.Drawing.Size(336, 21);
			this.报损原因.SourceUri = "";
			this.报损原因.TabIndex = 2;
			this.报损原因.Value = "";
			// 
			// 业务部门意见
			// 
			this.业务部门意见.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.业务部门意见.IsDataField = true;
			this.业务部门意见.Location = new System.Drawing.Point(88, 168);
			this.业务部门意见.MaxLength = 32767;
			this.业务部门意见.Modified = false;
			this.业务部门意见.Multiline = false;
			this.业务部门意见.MustFill = false;
			this.业务部门意见.Name = "业务部门意见";
			this.业务部门意见.ReadOnly = false;
			this.业务部门意见.Size = new System.Drawing.Size(480, 24);
			this.业务部门意见.SourceUri = "";
			this.业务部门意见.TabIndex = 6;
			this.业务部门意见.Value = "";
			// 
			// 财会部门意见
			// 
			this.财会部门意见.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.财会部门意见.IsDataField = true;
			this.财会部门意见.Location = new System.Drawing.Point(88, 216);
			this.财会部门意见.MaxLength = 32767;
			this.财会部门意见.Modified = false;
			this.财会部门意见.Multiline = false;
			this.财会部门意见.MustFill = false;
			this.财会部门意见.Name = "财会部门意见";
			this.财会部门意见.ReadOnly = false;
			this.财会部门意见.Size = new System.Drawing.Size(480, 24);
			this.财会部门意见.SourceUri = "";
			this.财会部门意见.TabIndex = 10;
			this.财会部门意见.Value = "";
			// 
			// 质管部门意见
			// 
			this.质管部门意见.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.质管部门意见.IsDataField = true;
			this.质管部门意见.Location = new System.Drawing.Point(88, 192);
			this.质管部门意见.MaxLength = 32767;
			this.质管部门意见.Modified = false;
			this.质管部门意见.Multiline = false;
			this.质管部门意见.MustFill = false;
			this.质管部门意见.Name = "质管部门意见";
			this.质管部门意见.ReadOnly = false;
			this.质管部门意见.Size = new System.Drawing.Size(480, 24);
			this.质管部门意见.SourceUri = "";
			this.质管部门意见.TabIndex = 8;
			this.质管部门意见.Value = "";
			// 
			// 报告时间
			// 
			this.报告时间.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.报告时间.CustomFormat = "yyyy-MM-dd";
			this.报告时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.报告时间.IsDataField = true;
			this.报告时间.Location = new System.Drawing.Point(568, 72);
			this.报告时间.Modified = false;
			this.报告时间.MustFill = false;
			this.报告时间.Name = "报告时间";
			this.报告时间.ReadOnly = false;
			this.报告时间.Size = new System.Drawing.Size(112, 21);
			this.报告时间.SourceUri = "";
			this.报告时间.TabIndex = 1;
			this.报告时间.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 经理日期
			// 
			this.经理日期.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.经理日期.CustomFormat = "yyyy-MM-dd";
			this.经理日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.经理日期.IsDataField = true;
			this.经理日期.Location = new System.Drawing.Point(568, 240);
			this.经理日期.Modified = false;
			this.经理日期.MustFill = false;
			this.经理日期.Name = "经理日期";
			this.经理日期.ReadOnly = false;
			this.经理日期.Size = new System.Drawing.Size(112, 24);
			this.经理日期.SourceUri = "";
			this.经理日期.TabIndex = 13;
			this.经理日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 财会日期
			// 
			this.财会日期.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.财会日期.CustomFormat = "yyyy-MM-dd";
			this.财会日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.财会日期.IsDataField = true;
			this.财会日期.Location = new System.Drawing.Point(568, 216);
			this.财会日期.Modified = false;
			this.财会日期.MustFill = false;
			this.财会日期.Name = "财会日期";
			this.财会日期.ReadOnly = false;
			this.财会日期.Size = new System.Drawing.Size(112, 24);
			this.财会日期.SourceUri = "";
			this.财会日期.TabIndex = 11;
			this.财会日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 质量日期
			// 
			this.质量日期.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.质量日期.CustomFormat = "yyyy-MM-dd";
			this.质量日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.质量日期.IsDataField = true;
			this.质量日期.Location = new System.Drawing.Point(568, 192);
			this.质量日期.Modified = false;
			this.质量日期.MustFill = false;
			this.质量日期.Name = "质量日期";
			this.质量日期.ReadOnly = false;
			this.质量日期.Size = new System.Drawing.Size(112, 24);
			this.质量日期.SourceUri = "";
			this.质量日期.TabIndex = 9;
			this.质量日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 业务日期
			// 
			this.业务日期.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.业务日期.CustomFormat = "yyyy-MM-dd";
			this.业务日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.业务日期.IsDataField = true;
			this.业务日期.Location = new System.Drawing.Point(568, 168);
			this.业务日期.Modified = false;
			this.业务日期.MustFill = false;
			this.业务日期.Name = "业务日期";
			this.业务日期.ReadOnly = false;
			this.业务日期.Size = new System.Drawing.Size(112, 24);
			this.业务日期.SourceUri = "";
			this.业务日期.TabIndex = 7;
			this.业务日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 报损品种总数
			// 
			this.报损品种总数.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.报损品种总数.Decimals = 0;
			this.报损品种总数.IsDataField = true;
			this.报损品种总数.IsNumber = true;
			this.报损品种总数.Location = new System.Drawing.Point(88, 96);
			this.报损品种总数.MaxLength = 32767;
			this.报损品种总数.Modified = true;
			this.报损品种总数.Multiline = false;
			this.报损品种总数.MustFill = true;
			this.报损品种总数.Name = "报损品种总数";
			this.报损品种总数.ReadOnly = false;
			this.报损品种总数.Size = new System.Drawing.Size(112, 21);
			this.报损品种总数.SourceUri = "";
			this.报损品种总数.TabIndex = 5;
			this.报损品种总数.TabStop = false;
			this.报损品种总数.Value = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			// 
			// 报损总金额
			// 
			this.报损总金额.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.报损总金额.Decimals = 2;
			this.报损总金额.IsDataField = true;
			this.报损总金额.IsNumber = true;
			this.报损总金额.Location = new System.Drawing.Point(568, 96);
			this.报损总金额.MaxLength = 32767;
			this.报损总金额.Modified = true;
			this.报损总金额.Multiline = false;
			this.报损总金额.MustFill = true;
			this.报损总金额.Name = "报损总金额";
			this.报损总金额.ReadOnly = false;
			this.报损总金额.Size = new System.Drawing.Size(112, 21);
			this.报损总金额.SourceUri = "";
			this.报损总金额.TabIndex = 6;
			this.报损总金额.TabStop = false;
			this.报损总金额.Value = new decimal(new int[] {
															  0,
															  0,
															  0,
															  0});
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(8, 72);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(54, 14);
			this.label32.TabIndex = 10088;
			this.label32.Text = "编    号";
			// 
			// 自编号
			// 
			this.自编号.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(88, 72);
			this.自编号.MaxLength = 32767;
			this.自编号.Modified = false;
			this.自编号.Multiline = false;
			this.自编号.MustFill = false;
			this.自编号.Name = "自编号";
			this.自编号.ReadOnly = false;
			this.自编号.Size = new System.Drawing.Size(112, 21);
			this.自编号.SourceUri = "";
			this.自编号.TabIndex = 0;
			this.自编号.Value = "";
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(432, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 14);
			this.label2.TabIndex = 10090;
			this.label2.Text = "经办人";
			// 
			// 业务员
			// 
			this.业务员.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.业务员.CanEdit = true;
			this.业务员.FoundationType = "职员";
			this.业务员.IsDataField = true;
			this.业务员.Location = new System.Drawing.Point(480, 120);
			this.业务员.Modified = true;
			this.业务员.MustFill = true;
			this.业务员.MustSelect = false;
			this.业务员.Name = "业务员";
			this.业务员.ReadOnly = false;
			this.业务员.SelectFilter = " 禁止 = \'N\'";
			this.业务员.Size = new System.Drawing.Size(88, 21);
			this.业务员.SourceUri = "";
			this.业务员.TabIndex = 3;
			this.业务员.Value = "";
			// 
			// 业务员名称
			// 
			this.业务员名称.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务员名称.IsDataField = true;
			this.业务员名称.Location = new System.Drawing.Point(568, 120);
			this.业务员名称.Modified = false;
			this.业务员名称.MustFill = false;
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(112, 21);
			this.业务员名称.SourceUri = "";
			this.业务员名称.TabIndex = 10091;
			this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.业务员名称.Value = "";
			// 
			// 仓库主任名称
			// 
			this.仓库主任名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.仓库主任名称.IsDataField = true;
			this.仓库主任名称.Location = new System.Drawing.Point(176, 144);
			this.仓库主任名称.Modified = false;
			this.仓库主任名称.MustFill = false;
			this.仓库主任名称.Name = "仓库主任名称";
			this.仓库主任名称.Size = new System.Drawing.Size(112, 21);
			this.仓库主任名称.SourceUri = "";
			this.仓库主任名称.TabIndex = 10093;
			this.仓库主任名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.仓库主任名称.Value = "";
			// 
			// 仓库主任
			// 
			this.仓库主任.CanEdit = true;
			this.仓库主任.FoundationType = "职员";
			this.仓库主任.IsDataField = true;
			this.仓库主任.Location = new System.Drawing.Point(88, 144);
			this.仓库主任.Modified = true;
			this.仓库主任.MustFill = true;
			this.仓库主任.MustSelect = false;
			this.仓库主任.Name = "仓库主任";
			this.仓库主任.ReadOnly = false;
			this.仓库主任.SelectFilter = " 禁止 = \'N\'";
			this.仓库主任.Size = new System.Drawing.Size(88, 21);
			this.仓库主任.SourceUri = "";
			this.仓库主任.TabIndex = 4;
			this.仓库主任.Value = "";
			// 
			// 保管员名称
			// 
			this.保管员名称.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.保管员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.保管员名称.IsDataField = true;
			this.保管员名称.Location = new System.Drawing.Point(568, 144);
			this.保管员名称.Modified = false;
			this.保管员名称.MustFill = false;
			this.保管员名称.Name = "保管员名称";
			this.保管员名称.Size = new System.Drawing.Size(112, 21);
			this.保管员名称.SourceUri = "";
			this.保管员名称.TabIndex = 10095;
			this.保管员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.保管员名称.Value = "";
			// 
			// 保管员
			// 
			this.保管员.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
			this.保管员.CanEdit = true;
			this.保管员.FoundationType = "职员";
			this.保管员.IsDataField = true;
			this.保管员.Location = new System.Drawing.Point(480, 144);
			this.保管员.Modified = true;
			this.保管员.MustFill = true;
			this.保管员.MustSelect = false;
			this.保管员.Name = "保管员";
			this.保管员.ReadOnly = false;
			this.保管员.SelectFilter = " 禁止 = \'N\'";
			this.保管员.Size = new System.Drawing.Size(88, 21);
			this.保管员.SourceUri = "";
			this.保管员.TabIndex = 5;
			this.保管员.Value = "";
			// 
			// 明细
			// 
			this.明细.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 264);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(672, 200);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 61;
			this.明细.TabIndex = 14;
			this.明细.Value = null;
			// 
			// Proof不合格品报损审批表
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(682, 501);
			this.Controls.Add(this.明细);
			this.Controls.Add(this.保管员名称);
			this.Controls.Add(this.保管员);
			this.Controls.Add(this.仓库主任名称);
			this.Controls.Add(this.仓库主任);
			this.Controls.Add(this.业务员名称);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.业务员);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.自编号);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.报损总金额);
			this.Controls.Add(this.报损品种总数);
			this.Controls.Add(this.业务日期);
			this.Controls.Add(this.质量日期);
			this.Controls.Add(this.财会日期);
			this.Controls.Add(this.经理日期);
			this.Controls.Add(this.报告时间);
			this.Controls.Add(this.质管部门意见);
			this.Controls.Add(this.财会部门意见);
			this.Controls.Add(this.业务部门意见);
			this.Controls.Add(this.报损原因);
			this.Controls.Add(this.经理签署意见);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Proof不合格品报损审批表";
			this.Text = "Proof不合格品报损审批表";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void InitForm()
		{
			// The base setup runs first; then all five pickers take Global.LogDate in place of the
			// designer's fixed default date.
			base.InitForm ();
            this.报告时间.Value = Global.LogDate;
			this.业务日期.Value = Global.LogDate;
			this.质量日期.Value = Global.LogDate;
			this.财会日期.Value = Global.LogDate;
			this.经理日期.Value = Global.LogDate;
		}


		protected override void RedBack()
		{
			// base.RedBack is never called, so this override only shows the notice and changes
			// nothing.
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	}
}
