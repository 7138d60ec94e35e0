/*
 * A Windows Forms proof form for a drug quality feedback sheet, built on XFormProof. The
 * constructor first calls InitializeComponent to create and place every control, and then links
 * each lookup control to the labels that show its related fields. That order is required, because
 * the links refer to controls that InitializeComponent creates. The product lookup also gets the
 * unit combo box. The form overrides RedBack so that it only shows a notice.
 */
namespace GSP
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Common;

	public class Proof药品质量信息反馈单 : XControls.XFormProof
	{
		/// <summary>
		/// Quantity box; InitializeComponent makes it numeric with two decimals and an initial
		/// value of zero.
		/// </summary>
		private XControls.XNumberBox 数量;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 反馈人名称;
		private XControls.XFoundation 反馈人;
		private XControls.XComboBox 单位;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label lable100;
		private System.Windows.Forms.Label label31;
		private XControls.XTextBox 自编号;
		private XControls.XArticle 编号;
		private XControls.XLabel 商品名称;
		private XControls.XLabel 通用名;
		private XControls.XLabel 规格;

		private System.Windows.Forms.Label label7;
		private XControls.XFoundation 供货单位;
		private XControls.XTextBox 质量情况;
		private XControls.XLabel 供货单位名称;
		private XControls.XLabel 生产企业;
		private XControls.XDateTimePicker 反馈日期;
		private XControls.XTextBox 反馈部门意见;
		private XControls.XTextBox 质量管理部门意见;
		private System.Windows.Forms.Label label6;
		private XControls.XDateTimePicker 负责日期;
		private System.Windows.Forms.Label 负责人名称;
		private XControls.XFoundation 负责人;
		private System.Windows.Forms.Label label8;
		private XControls.XDateTimePicker 经办日期;
		private System.Windows.Forms.Label 经办人名称;
		private XControls.XFoundation 经办人;
		private XControls.XTextBox 主管领导意见;
		private XControls.XTextBox 处理结果追踪;
		private XControls.XDateTimePicker 主管日期;
		private System.Windows.Forms.Label 主管名称;
		private XControls.XFoundation 主管;
		private XControls.XDateTimePicker 质管日期;
		private System.Windows.Forms.Label 质管部名称;
		private XControls.XFoundation 质管部;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private XControls.XTextBox 反馈部门;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof药品质量信息反馈单()
		{
			//
			// Windows 窗体设计支持所必需的
			//
			InitializeComponent();
			// The product lookup registers four display labels, keyed 生产厂商, 名称, 通用名 and 规格, in its
			// RelatedItems; SetUnit then gives it the unit drop-down list.
			编号.RelatedItems.Add("生产厂商",生产企业);
			编号.RelatedItems.Add("名称",商品名称);
			编号.RelatedItems.Add("通用名",通用名);
			编号.RelatedItems.Add("规格",规格);
			编号.SetUnit(单位);
			// The supplier lookup and the five staff lookups each register only a 名称 key, pointing
			// to their own name label; all of them are created with the SelectFilter " 禁止 = 'N'".
			供货单位.RelatedItems.Add("名称",供货单位名称);
			反馈人.RelatedItems.Add("名称",反馈人名称);

			经办人.RelatedItems.Add("名称",经办人名称);
			负责人.RelatedItems.Add("名称",负责人名称);
			主管.RelatedItems.Add("名称",主管名称);
			质管部.RelatedItems.Add("名称",质管部名称);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose; the base class is called
			// in both cases.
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
			this.数量 = new XControls.XNumberBox();
			this.质量情况 = new XControls.XTextBox();
			this.反馈部门意见 = new XControls.XTextBox();
			this.质量管理部门意见 = new XControls.XTextBox();
			this.主管领导意见 = new XControls.XTextBox();
			this.处理结果追踪 = new XControls.XTextBox();
			this.批号 = new XControls.XTextBox();
			this.自编号 = new XControls.XTextBox();
			this.反馈人名称 = new System.Windows.Forms.Label();
			this.反馈人 = new XControls.XFoundation();
			this.供货单位 = new XControls.XFoundation();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lable100 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XComboBox();
			this.反馈日期 = new XControls.XDateTimePicker();
			this.编号 = new XControls.XArticle();
			this.label31 = new System.Windows.Forms.Label();
			this.商品名称 = new XControls.XLabel();
			this.通用名 = new XControls.XLabel();
			this.规格 = new XControls.XLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.供货单位名称 = new XControls.XLabel();
			this.生产企业 = new XControls.XLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.负责日期 = new XControls.XDateTimePicker();
			this.负责人名称 = new System.Windows.Forms.Label();
			this.负责人 = new XControls.XFoundation();
			this.label8 = new System.Windows.Forms.Label();
			this.经办日期 = new XControls.XDateTimePicker();
			this.经办人名称 = new System.Windows.Forms.Label();
			this.经办人 = new XControls.XFoundation();
			this.主管日期 = new XControls.XDateTimePicker();
			this.主管名称 = new System.Windows.Forms.Label();
			this.主管 = new XControls.XFoundation();
			this.质管日期 = new XControls.XDateTimePicker();
			this.质管部名称 = new System.Windows.Forms.Label();
			this.质管部 = new XControls.XFoundation();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.反馈部门 = new XControls.XTextBox();
			this.SuspendLayout();
			//
			// 数量
			//
			this.数量.Decimals = 2;
			((XControls.XTextBox)this.数量).IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(64, 120);
			((XControls.XTextBox)this.数量).MaxLength = 32767;
			((XControls.XTextBox)this.数量).Modified = true;
			((XControls.XTextBox)this.数量).Multiline = false;
			((XControls.XTextBox)this.数量).MustFill = false;
			this.数量.Name = "数量";
			((XControls.XTextBox)this.数量).ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(64, 21);
			((XControls.XTextBox)this.数量).SourceUri = "";
			this.数量.TabIndex = 4;
			((XControls.XTextBox)this.数量).Value = ((object)(new System.Decimal(new int[] {
																						 0,
																						 0,
																						 0,
																						 0})));
			//
			// 质量情况
			//
			this.质量情况.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.质量情况.IsDataField = true;
			this.质量情况.Location = new System.Drawing.Point(8, 192);
			this.质量情况.MaxLength = 32767;
			this.质量情况.Modified = false;
			this.质量情况.Multiline = true;
			this.质量情况.MustFill = true;
			this.质量情况.Name = "质量情况";
			this.质量情况.ReadOnly = false;
			this.质量情况.Size = new System.Drawing.Size(664, 40);
			this.质量情况.SourceUri = "";
			this.质量情况.TabIndex = 9;
			this.质量情况.Value = "";
			//
			// 反馈部门意见
			//
			this.反馈部门意见.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.反馈部门意见.IsDataField = true;
			this.反馈部门意见.Location = new System.Drawing.Point(8, 264);
			this.反馈部门意见.MaxLength = 32767;
			this.反馈部门意见.Modified = false;
			this.反馈部门意见.Multiline = true;
			this.反馈部门意见.MustFill = true;
			this.反馈部门意见.Name = "反馈部门意见";
			this.反馈部门意见.ReadOnly = false;
			this.反馈部门意见.Size = new System.Drawing.Size(664, 40);
			this.反馈部门意见.SourceUri = "";
			this.反馈部门意见.TabIndex = 12;
			this.反馈部门意见.Value = "";
			//
			// 质量管理部门意见
			//
			this.质量管理部门意见.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.质量管理部门意见.IsDataField = true;
			this.质量管理部门意见.Location = new System.Drawing.Point(8, 336);
			this.质量管理部门意见.MaxLength = 32767;
			this.质量管理部门意见.Modified = false;
			this.质量管理部门意见.Multiline = true;
			this.质量管理部门意见.MustFill = true;
			this.质量管理部门意见.Name = "质量管理部门意见";
			this.质量管理部门意见.ReadOnly = false;
			this.质量管理部门意见.Size = new System.Drawing.Size(664, 40);
			this.质量管理部门意见.SourceUri = "";
			this.质量管理部门意见.TabIndex = 15;
			this.质量管理部门意见.Value = "";
			//
			// 主管领导意见
			//
			this.主管领导意见.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.主管领导意见.IsDataField = true;
			this.主管领导意见.Location = new System.Drawing.Point(8, 408);
			this.主管领导意见.MaxLength = 32767;
			this.主管领导意见.Modified = false;
			this.主管领导意见.Multiline = true;
			this.主管领导意见.MustFill = true;
			this.主管领导意见.Name = "主管领导意见";
			this.主管领导意见.ReadOnly = false;
			this.主管领导意见.Size = new System.Drawing.Size(664, 40);
			this.主管领导意见.SourceUri = "";
			this.主管领导意见.TabIndex = 18;
			this.主管领导意见.Value = "";
			//
			// 处理结果追踪
			//
			this.处理结果追踪.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.处理结果追踪.IsDataField = true;
			this.处理结果追踪.Location = new System.Drawing.Point(8, 480);
			this.处理结果追踪.MaxLength = 32767;
			this.处理结果追踪.Modified = false;
			this.处理结果追踪.Multiline = true;
			this.处理结果追踪.MustFill = true;
			this.处理结果追踪.Name = "处理结果追踪";
			this.处理结果追踪.ReadOnly = false;
			this.处理结果追踪.Size = new System.Drawing.Size(664, 40);
			this.处理结果追踪.SourceUri = "";
			this.处理结果追踪.TabIndex = 21;
			this.处理结果追踪.Value = "";
			//
			// 批号
			//
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(184, 120);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(80, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 5;
			this.批号.Value = "";
			//
			// 自编号
			//
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(64, 72);
			this.自编号.MaxLength = 32767;
			this.自编号.Modified = false;
			this.自编号.Multiline = false;
			this.自编号.MustFill = true;
			this.自编号.Name = "自编号";
			this.自编号.ReadOnly = false;
			this.自编号.Size = new System.Drawing.Size(136, 21);
			this.自编号.SourceUri = "";
			this.自编号.TabIndex = 0;
			this.自编号.Value = "";
			//
			// 反馈人名称
			//
			this.反馈人名称.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.反馈人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.反馈人名称.Location = new System.Drawing.Point(472, 168);
			this.反馈人名称.Name = "反馈人名称";
			this.反馈人名称.Size = new System.Drawing.Size(88, 21);
			this.反馈人名称.TabIndex = 127;
			//
			// 反馈人
			//
			this.反馈人.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.反馈人.CanEdit = true;
			this.反馈人.FoundationType = "职员";
			this.反馈人.IsDataField = true;
			this.反馈人.Location = new System.Drawing.Point(400, 168);
			this.反馈人.Modified = true;
			this.反馈人.MustFill = true;
			this.反馈人.MustSelect = false;
			this.反馈人.Name = "反馈人";
			this.反馈人.ReadOnly = false;
			this.反馈人.SelectFilter = " 禁止 = \'N\'";
			this.反馈人.Size = new System.Drawing.Size(72, 21);
			this.反馈人.SourceUri = "";
			this.反馈人.TabIndex = 7;
			this.反馈人.Value = "";
			//
			// 供货单位
			//
			this.供货单位.CanEdit = true;
			this.供货单位.FoundationType = "供应商";
			this.供货单位.IsDataField = true;
			this.供货单位.Location = new System.Drawing.Point(328, 120);
			this.供货单位.Modified = true;
			this.供货单位.MustFill = true;
			this.供货单位.MustSelect = false;
			this.供货单位.Name = "供货单位";
			this.供货单位.ReadOnly = false;
			this.供货单位.SelectFilter = " 禁止 = \'N\'";
			this.供货单位.Size = new System.Drawing.Size(80, 21);
			this.供货单位.SourceUri = "";
			this.供货单位.TabIndex = 6;
			this.供货单位.Value = "";
			//
			// label18
			//
			this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(344, 171);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 14);
			this.label18.TabIndex = 101;
			this.label18.Text = "反 馈 人";
			//
			// label16
			//
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 456);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(79, 14);
			this.label16.TabIndex = 99;
			this.label16.Text = "处理结果追踪";
			//
			// label15
			//
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 384);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(79, 14);
			this.label15.TabIndex = 98;
			this.label15.Text = "主管领导意见";
			//
			// label14
			//
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 312);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(103, 14);
			this.label14.TabIndex = 97;
			this.label14.Text = "质量管理部门意见";
			//
			// label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 240);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(79, 14);
			this.label13.TabIndex = 96;
			this.label13.Text = "反馈部门意见";
			//
			// label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 168);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 95;
			this.label12.Text = "质量情况";
			//
			// label11
			//
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(552, 96);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(42, 14);
			this.label11.TabIndex = 94;
			this.label11.Text = "单  位";
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 120);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 93;
			this.label9.Text = "数    量";
			//
			// lable100
			//
			this.lable100.AutoSize = true;
			this.lable100.Location = new System.Drawing.Point(136, 120);
			this.lable100.Name = "lable100";
			this.lable100.Size = new System.Drawing.Size(42, 14);
			this.lable100.TabIndex = 91;
			this.lable100.Text = "批  号";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 89;
			this.label5.Text = "商品名称";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 88;
			this.label4.Text = "生产企业";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(272, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 87;
			this.label3.Text = "供货单位";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 86;
			this.label2.Text = "自 编 号";
			//
			// 单位
			//
			this.单位.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(600, 96);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(56, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 3;
			this.单位.Value = "";
			//
			// 反馈日期
			//
			this.反馈日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.反馈日期.CustomFormat = "yyyy-MM-dd";
			this.反馈日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.反馈日期.IsDataField = true;
			this.反馈日期.Location = new System.Drawing.Point(560, 168);
			this.反馈日期.Modified = false;
			this.反馈日期.MustFill = false;
			this.反馈日期.Name = "反馈日期";
			this.反馈日期.ReadOnly = false;
			this.反馈日期.Size = new System.Drawing.Size(112, 21);
			this.反馈日期.SourceUri = "";
			this.反馈日期.TabIndex = 8;
			this.反馈日期.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
			
			//
			// 编号
			//
			this.编号.CanEdit = true;
			this.编号.ChainStyle = Common.ChainStyle.Default;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 96);
			this.编号.Modified = true;
			this.编号.MustFill = false;
			this.编号.MustSelect = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.SelectFilter = " 禁止 = \'N\'";
			this.编号.Size = new System.Drawing.Size(72, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 2;
			this.编号.Value = "";
			//
			// label31
			//
			this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(272, 96);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(54, 14);
			this.label31.TabIndex = 10057;
			this.label31.Text = "通 用 名";
			//
			// 商品名称
			//
			this.商品名称.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.商品名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.商品名称.IsDataField = true;
			this.商品名称.Location = new System.Drawing.Point(136, 96);
			this.商品名称.Modified = false;
			this.商品名称.MustFill = false;
			this.商品名称.Name = "商品名称";
			this.商品名称.Size = new System.Drawing.Size(128, 21);
			this.商品名称.SourceUri = "";
			this.商品名称.TabIndex = 10058;
			this.商品名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.商品名称.Value = "";
			//
			// 通用名
			//
			this.通用名.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(328, 96);
			this.通用名.Modified = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.Size = new System.Drawing.Size(96, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 10059;
			this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.通用名.Value = "";
			//
			// 规格
			//
			this.规格.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(480, 96);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(64, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10061;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			//
			// label7
			//
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(432, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 14);
			this.label7.TabIndex = 10060;
			this.label7.Text = "规   格";
			//
			// 供货单位名称
			//
			this.供货单位名称.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.供货单位名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.供货单位名称.IsDataField = true;
			this.供货单位名称.Location = new System.Drawing.Point(408, 120);
			this.供货单位名称.Modified = false;
			this.供货单位名称.MustFill = false;
			this.供货单位名称.Name = "供货单位名称";
			this.供货单位名称.Size = new System.Drawing.Size(248, 21);
			this.供货单位名称.SourceUri = "";
			this.供货单位名称.TabIndex = 10062;
			this.供货单位名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.供货单位名称.Value = "";
			//
			// 生产企业
			//
			this.生产企业.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.生产企业.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产企业.IsDataField = true;
			this.生产企业.Location = new System.Drawing.Point(64, 144);
			this.生产企业.Modified = false;
			this.生产企业.MustFill = false;
			this.生产企业.Name = "生产企业";
			this.生产企业.Size = new System.Drawing.Size(592, 21);
			this.生产企业.SourceUri = "";
			this.生产企业.TabIndex = 10063;
			this.生产企业.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产企业.Value = "";
			//
			// label6
			//
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(344, 240);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10066;
			this.label6.Text = "负 责 人";
			//
			// 负责日期
			//
			this.负责日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.负责日期.CustomFormat = "yyyy-MM-dd";
			this.负责日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.负责日期.IsDataField = true;
			this.负责日期.Location = new System.Drawing.Point(560, 240);
			this.负责日期.Modified = false;
			this.负责日期.MustFill = false;
			this.负责日期.Name = "负责日期";
			this.负责日期.ReadOnly = false;
			this.负责日期.Size = new System.Drawing.Size(112, 21);
			this.负责日期.SourceUri = "";
			this.负责日期.TabIndex = 11;
			this.负责日期.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
			
			//
			// 负责人名称
			//
			this.负责人名称.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.负责人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.负责人名称.Location = new System.Drawing.Point(472, 240);
			this.负责人名称.Name = "负责人名称";
			this.负责人名称.Size = new System.Drawing.Size(88, 21);
			this.负责人名称.TabIndex = 10067;
			//
			// 负责人
			//
			this.负责人.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.负责人.CanEdit = true;
			this.负责人.FoundationType = "职员";
			this.负责人.IsDataField = true;
			this.负责人.Location = new System.Drawing.Point(400, 240);
			this.负责人.Modified = true;
			this.负责人.MustFill = true;
			this.负责人.MustSelect = false;
			this.负责人.Name = "负责人";
			this.负责人.ReadOnly = false;
			this.负责人.SelectFilter = " 禁止 = \'N\'";
			this.负责人.Size = new System.Drawing.Size(72, 21);
			this.负责人.SourceUri = "";
			this.负责人.TabIndex = 10;
			this.负责人.Value = "";
			//
			// label8
			//
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(344, 312);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10070;
			this.label8.Text = "经 办 人";
			//
			// 经办日期
			//
			this.经办日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.经办日期.CustomFormat = "yyyy-MM-dd";
			this.经办日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.经办日期.IsDataField = true;
			this.经办日期.Location = new System.Drawing.Point(560, 312);
			this.经办日期.Modified = false;
			this.经办日期.MustFill = false;
			this.经办日期.Name = "经办日期";
			this.经办日期.ReadOnly = false;
			this.经办日期.Size = new System.Drawing.Size(112, 21);
			this.经办日期.SourceUri = "";
			this.经办日期.TabIndex = 14;
			this.经办日期.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
			
			//
			// 经办人名称
			//
			this.经办人名称.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.经办人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.经办人名称.Location = new System.Drawing.Point(472, 312);
			this.经办人名称.Name = "经办人名称";
			this.经办人名称.Size = new System.Drawing.Size(88, 21);
			this.经办人名称.TabIndex = 10071;
			//
			// 经办人
			//
			this.经办人.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.经办人.CanEdit = true;
			this.经办人.FoundationType = "职员";
			this.经办人.IsDataField = true;
			this.经办人.Location = new System.Drawing.Point(400, 312);
			this.经办人.Modified = true;
			this.经办人.MustFill = true;
			this.经办人.MustSelect = false;
			this.经办人.Name = "经办人";
			this.经办人.ReadOnly = false;
			this.经办人.SelectFilter = " 禁止 = \'N\'";
			this.经办人.Size = new System.Drawing.Size(72, 21);
			this.经办人.SourceUri = "";
			this.经办人.TabIndex = 13;
			this.经办人.Value = "";
			//
			// 主管日期
			//
			this.主管日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.主管日期.CustomFormat = "yyyy-MM-dd";
			this.主管日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.主管日期.IsDataField = true;
			this.主管日期.Location = new System.Drawing.Point(560, 384);
			this.主管日期.Modified = false;
			this.主管日期.MustFill = false;
			this.主管日期.Name = "主管日期";
			this.主管日期.ReadOnly = false;
			this.主管日期.Size = new System.Drawing.Size(112, 21);
			this.主管日期.SourceUri = "";
			this.主管日期.TabIndex = 17;
			this.主管日期.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
			
			//
			// 主管名称
			//
			this.主管名称.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.主管名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.主管名称.Location = new System.Drawing.Point(472, 384);
			this.主管名称.Name = "主管名称";
			this.主管名称.Size = new System.Drawing.Size(88, 21);
			this.主管名称.TabIndex = 10075;
			//
			// 主管
			//
			this.主管.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.主管.CanEdit = true;
			this.主管.FoundationType = "职员";
			this.主管.IsDataField = true;
			this.主管.Location = new System.Drawing.Point(400, 384);
			this.主管.Modified = true;
			this.主管.MustFill = true;
			this.主管.MustSelect = false;
			this.主管.Name = "主管";
			this.主管.ReadOnly = false;
			this.主管.SelectFilter = " 禁止 = \'N\'";
			this.主管.Size = new System.Drawing.Size(72, 21);
			this.主管.SourceUri = "";
			this.主管.TabIndex = 16;
			this.主管.Value = "";
			//
			// 质管日期
			//
			this.质管日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.质管日期.CustomFormat = "yyyy-MM-dd";
			this.质管日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.质管日期.IsDataField = true;
			this.质管日期.Location = new System.Drawing.Point(560, 456);
			this.质管日期.Modified = false;
			this.质管日期.MustFill = false;
			this.质管日期.Name = "质管日期";
			this.质管日期.ReadOnly = false;
			this.质管日期.Size = new System.Drawing.Size(112, 21);
			this.质管日期.SourceUri = "";
			this.质管日期.TabIndex = 20;
			this.质管日期.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
			
			//
			// 质管部名称
			//
			this.质管部名称.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.质管部名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.质管部名称.Location = new System.Drawing.Point(472, 456);
			this.质管部名称.Name = "质管部名称";
			this.质管部名称.Size = new System.Drawing.Size(88, 21);
			this.质管部名称.TabIndex = 10078;
			//
			// 质管部
			//
			this.质管部.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.质管部.CanEdit = true;
			this.质管部.FoundationType = "职员";
			this.质管部.IsDataField = true;
			this.质管部.Location = new System.Drawing.Point(400, 456);
			this.质管部.Modified = true;
			this.质管部.MustFill = true;
			this.质管部.MustSelect = false;
			this.质管部.Name = "质管部";
			this.质管部.ReadOnly = false;
			this.质管部.SelectFilter = " 禁止 = \'N\'";
			this.质管部.Size = new System.Drawing.Size(72, 21);
			this.质管部.SourceUri = "";
			this.质管部.TabIndex = 19;
			this.质管部.Value = "";
			//
			// label17
			//
			this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(344, 384);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 10079;
			this.label17.Text = "签    字";
			//
			// label19
			//
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(344, 456);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 14);
			this.label19.TabIndex = 10080;
			this.label19.Text = "质 管 部";
			//
			// label20
			//
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(208, 72);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(54, 14);
			this.label20.TabIndex = 10082;
			this.label20.Text = "反馈部门";
			//
			// 反馈部门
			//
			this.反馈部门.IsDataField = true;
			this.反馈部门.Location = new System.Drawing.Point(272, 72);
			this.反馈部门.MaxLength = 32767;
			this.反馈部门.Modified = false;
			this.反馈部门.Multiline = false;
			this.反馈部门.MustFill = true;
			this.反馈部门.Name = "反馈部门";
			this.反馈部门.ReadOnly = false;
			this.反馈部门.Size = new System.Drawing.Size(152, 21);
			this.反馈部门.SourceUri = "";
			this.反馈部门.TabIndex = 1;
			this.反馈部门.Value = "";
			//
			// Proof药品质量信息反馈单
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(674, 555);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.label20,
																		   this.反馈部门,
																		   this.label19,
																		   this.label17,
																		   this.质管日期,
																		   this.质管部名称,
																		   this.质管部,
																		   this.主管日期,
																		   this.主管名称,
																		   this.主管,
																		   this.label8,
																		   this.经办日期,
																		   this.经办人名称,
																		   this.经办人,
																		   this.label6,
																		   this.负责日期,
																		   this.负责人名称,
																		   this.负责人,
																		   this.生产企业,
																		   this.供货单位名称,
																		   this.规格,
																		   this.label7,
																		   this.通用名,
																		   this.商品名称,
																		   this.label31,
																		   this.编号,
																		   this.label18,
																		   this.label16,
																		   this.label15,
																		   this.label14,
																		   this.label13,
																		   this.label12,
																		   this.label11,
																		   this.label9,
																		   this.lable100,
																		   this.label5,
																		   this.label4,
																		   this.label3,
																		   this.label2,
																		   this.反馈日期,
																		   this.单位,
																		   this.数量,
																		   this.质量情况,
																		   this.反馈部门意见,
																		   this.质量管理部门意见,
																		   this.主管领导意见,
																		   this.处理结果追踪,
																		   this.批号,
																		   this.自编号,
																		   this.反馈人名称,
																		   this.反馈人,
																		   this.供货单位});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Proof药品质量信息反馈单";
			this.Text = "Proof药品质量信息反馈单";
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Replaces the base red-reversal behaviour with an information message box and does
		/// nothing else.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	}
}
