/*
 * Builds the fixed-size quality complaint form. The top rows hold the complainant, address, phone,
 * a 商品 product lookup and two quantity fields. Below them come four text sections in screen order:
 * 质管科意见, 调查情况, 质管部意见 and 处理结果. Each section has a 职员 lookup, a name label and a date picker on its
 * right. A last lookup holds the 质管部负责人. InitializeComponent creates the controls, then the
 * constructor links each lookup to its name label. RedBack is overridden to refuse reversal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace 台帐人事其它管理记录
{
	/// <summary>
	/// Proof质量投诉记录 的摘要说明。
	/// </summary>
	
	public class Proof质量投诉记录 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private XControls.XTextBox 地址;
		/// <summary>
		/// 数量 is free text under the label 投诉涉及的产品数量. The separate numeric 涉及的数量 box holds two
		/// decimals and starts at zero.
		/// </summary>
		private XControls.XTextBox 数量;
		private XControls.XTextBox 投诉内容;
		private XControls.XTextBox 电话号码;
		/// <summary>
		/// Unlike the other inputs, this field is protected, so derived forms can reach it.
		/// </summary>
		protected XControls.XTextBox 调查情况;
		private XControls.XTextBox 质管科意见;
		private XControls.XTextBox 质管部意见;
		private System.Windows.Forms.Label Label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		/// <summary>
		/// A plain Label filled only through the "名称" link from the 名称 product lookup.
		/// </summary>
		private System.Windows.Forms.Label 产品名称;
		private XControls.XFoundation 名称;
		private XControls.XFoundation 登记人;
		private System.Windows.Forms.Label 登记人名称;
		private XControls.XFoundation 调查人;
		private XControls.XFoundation 部门负责人;
		/// <summary>
		/// Holds the 负责人 of the 质管部意见 section. 部门负责人 holds the one of the 质管科意见 section.
		/// </summary>
		private XControls.XFoundation 部门负责人1;
		private XControls.XFoundation 处理人;
		private XControls.XFoundation 质管人;
		private System.Windows.Forms.Label 调查人名称;
		private System.Windows.Forms.Label 负责人名称;
		private System.Windows.Forms.Label 负责人名称1;
		private System.Windows.Forms.Label 处理人名称;
		private System.Windows.Forms.Label 质管人名称;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		/// <summary>
		/// The pickers go by row: 1 with 登记人, 2 with 质管科意见, 3 with 调查情况, 4 with 质管部意见 and 5 with
		/// 处理结果. Their TabIndex values are 8, 11, 14, 17 and 20, so each date is tabbed to right
		/// after its staff lookup.
		/// </summary>
		private XControls.XDateTimePicker xDateTimePicker1;
		private XControls.XDateTimePicker xDateTimePicker2;
		private XControls.XDateTimePicker xDateTimePicker3;
		private XControls.XDateTimePicker xDateTimePicker4;
		private XControls.XDateTimePicker xDateTimePicker5;
		private XControls.XTextBox 投诉者;
		private XControls.XTextBox 处理结果;
		private XControls.XNumberBox 涉及的数量;
		private System.ComponentModel.Container components = null;
		

		public Proof质量投诉记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Each lookup control is paired with the read-only label to its right under the key
			// "名称". This must run after InitializeComponent, because the controls are null until
			// it creates them.
			名称.RelatedItems.Add("名称",产品名称);
			登记人.RelatedItems.Add("名称", 登记人名称);
			调查人.RelatedItems.Add("名称", 调查人名称);
			部门负责人.RelatedItems.Add("名称", 负责人名称);
			// 部门负责人1 must pair with 负责人名称1 (the 质管部意见 row), not with 负责人名称.
			部门负责人1.RelatedItems.Add("名称",负责人名称1);
			处理人.RelatedItems.Add("名称",处理人名称);
			质管人.RelatedItems.Add("名称",质管人名称);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here and this
				// check is needed.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 代码内容

		/// <summary>
		/// Every staff lookup filters on 禁止 = 'N'. All are required except 质管人, and the five dates
		/// are optional.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.地址 = new XControls.XTextBox();
			this.数量 = new XControls.XTextBox();
			this.投诉内容 = new XControls.XTextBox();
			this.电话号码 = new XControls.XTextBox();
			this.调查情况 = new XControls.XTextBox();
			this.质管科意见 = new XControls.XTextBox();
			this.质管部意见 = new XControls.XTextBox();
			this.处理结果 = new XControls.XTextBox();
			this.Label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.产品名称 = new System.Windows.Forms.Label();
			this.登记人 = new XControls.XFoundation();
			this.调查人 = new XControls.XFoundation();
			this.部门负责人 = new XControls.XFoundation();
			this.部门负责人1 = new XControls.XFoundation();
			this.处理人 = new XControls.XFoundation();
			this.质管人 = new XControls.XFoundation();
			this.登记人名称 = new System.Windows.Forms.Label();
			this.调查人名称 = new System.Windows.Forms.Label();
			this.负责人名称 = new System.Windows.Forms.Label();
			this.负责人名称1 = new System.Windows.Forms.Label();
			this.处理人名称 = new System.Windows.Forms.Label();
			this.质管人名称 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XFoundation();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.xDateTimePicker1 = new XControls.XDateTimePicker();
			this.xDateTimePicker2 = new XControls.XDateTimePicker();
			this.xDateTimePicker3 = new XControls.XDateTimePicker();
			this.xDateTimePicker4 = new XControls.XDateTimePicker();
			this.xDateTimePicker5 = new XControls.XDateTimePicker();
			this.涉及的数量 = new XControls.XNumberBox();
			this.投诉者 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 27;
			this.label2.Text = "投 诉 者";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(232, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 14);
			this.label3.TabIndex = 28;
			this.label3.Text = "地址";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(456, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 29;
			this.label4.Text = "电话号码";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 30;
			this.label5.Text = "产品名称";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(232, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(116, 14);
			this.label6.TabIndex = 31;
			this.label6.Text = "投诉涉及的产品数量";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(456, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(66, 14);
			this.label7.TabIndex = 32;
			this.label7.Text = "涉及的数量";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 33;
			this.label8.Text = "投诉内容";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 264);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 34;
			this.label9.Text = "调查情况";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 192);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 14);
			this.label11.TabIndex = 35;
			this.label11.Text = "质管科意见";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 336);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 14);
			this.label12.TabIndex = 36;
			this.label12.Text = "质管部意见";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 408);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 37;
			this.label13.Text = "处理结果";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// 地址
			// 
			this.地址.IsDataField = true;
			this.地址.Location = new System.Drawing.Point(280, 72);
			this.地址.MaxLength = 32767;
			this.地址.Modified = false;
			this.地址.Multiline = false;
			this.地址.MustFill = true;
			this.地址.Name = "地址";
			this.地址.ReadOnly = false;
			this.地址.Size = new System.Drawing.Size(160, 21);
			this.地址.SourceUri = "";
			this.地址.TabIndex = 1;
			this.地址.Value = "";
			// 
			// 数量
			// 
			this.数量.IsDataField = true;
			this.数量.Location = new System.Drawing.Point(352, 96);
			this.数量.MaxLength = 32767;
			this.数量.Modified = false;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(88, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 4;
			this.数量.Value = "";
			// 
			// 投诉内容
			// 
			this.投诉内容.IsDataField = true;
			this.投诉内容.Location = new System.Drawing.Point(8, 136);
			this.投诉内容.MaxLength = 32767;
			this.投诉内容.Modified = false;
			this.投诉内容.Multiline = true;
			this.投诉内容.MustFill = true;
			this.投诉内容.Name = "投诉内容";
			this.投诉内容.ReadOnly = false;
			this.投诉内容.Size = new System.Drawing.Size(432, 48);
			this.投诉内容.SourceUri = "";
			this.投诉内容.TabIndex = 6;
			this.投诉内容.Value = "";
			// 
			// 电话号码
			// 
			this.电话号码.IsDataField = true;
			this.电话号码.Location = new System.Drawing.Point(528, 72);
			this.电话号码.MaxLength = 32767;
			this.电话号码.Modified = false;
			this.电话号码.Multiline = false;
			this.电话号码.MustFill = true;
			this.电话号码.Name = "电话号码";
			this.电话号码.ReadOnly = false;
			this.电话号码.Size = new System.Drawing.Size(136, 21);
			this.电话号码.SourceUri = "";
			this.电话号码.TabIndex = 2;
			this.电话号码.Value = "";
			// 
			// 调查情况
			// 
			this.调查情况.IsDataField = true;
			this.调查情况.Location = new System.Drawing.Point(8, 280);
			this.调查情况.MaxLength = 32767;
			this.调查情况.Modified = false;
			this.调查情况.Multiline = true;
			this.调查情况.MustFill = true;
			this.调查情况.Name = "调查情况";
			this.调查情况.ReadOnly = false;
			this.调查情况.Size = new System.Drawing.Size(432, 48);
			this.调查情况.SourceUri = "";
			this.调查情况.TabIndex = 12;
			this.调查情况.Value = "";
			// 
			// 质管科意见
			// 
			this.质管科意见.IsDataField = true;
			this.质管科意见.Location = new System.Drawing.Point(8, 208);
			this.质管科意见.MaxLength = 32767;
			this.质管科意见.Modified = false;
			this.质管科意见.Multiline = true;
			this.质管科意见.MustFill = true;
			this.质管科意见.Name = "质管科意见";
			this.质管科意见.ReadOnly = false;
			this.质管科意见.Size = new System.Drawing.Size(432, 48);
			this.质管科意见.SourceUri = "";
			this.质管科意见.TabIndex = 9;
			this.质管科意见.Value = "";
			// 
			// 质管部意见
			// 
			this.质管部意见.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.质管部意见.IsDataField = true;
			this.质管部意见.Location = new System.Drawing.Point(8, 352);
			this.质管部意见.MaxLength = 32767;
			this.质管部意见.Modified = false;
			this.质管部意见.Multiline = true;
			this.质管部意见.MustFill = true;
			this.质管部意见.Name = "质管部意见";
			this.质管部意见.ReadOnly = false;
			this.质管部意见.Size = new System.Drawing.Size(432, 48);
			this.质管部意见.SourceUri = "";
			this.质管部意见.TabIndex = 15;
			this.质管部意见.Value = "";
			// 
			// 处理结果
			// 
			this.处理结果.IsDataField = true;
			this.处理结果.Location = new System.Drawing.Point(8, 424);
			this.处理结果.MaxLength = 32767;
			this.处理结果.Modified = false;
			this.处理结果.Multiline = true;
			this.处理结果.MustFill = true;
			this.处理结果.Name = "处理结果";
			this.处理结果.ReadOnly = false;
			this.处理结果.Size = new System.Drawing.Size(432, 48);
			this.处理结果.SourceUri = "";
			this.处理结果.TabIndex = 18;
			this.处理结果.Value = "";
			// 
			// Label14
			// 
			this.Label14.AutoSize = true;
			this.Label14.Location = new System.Drawing.Point(456, 136);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(42, 14);
			this.Label14.TabIndex = 51;
			this.Label14.Text = "登记人";
			this.Label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(456, 280);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(42, 14);
			this.label15.TabIndex = 52;
			this.label15.Text = "调查人";
			this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(456, 208);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(42, 14);
			this.label16.TabIndex = 53;
			this.label16.Text = "负责人";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(456, 352);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(42, 14);
			this.label17.TabIndex = 54;
			this.label17.Text = "负责人";
			this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(456, 432);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(42, 14);
			this.label18.TabIndex = 55;
			this.label18.Text = "处理人";
			this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 480);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(79, 14);
			this.label19.TabIndex = 56;
			this.label19.Text = "质管部负责人";
			this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// 产品名称
			// 
			this.产品名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.产品名称.Location = new System.Drawing.Point(136, 96);
			this.产品名称.Name = "产品名称";
			this.产品名称.Size = new System.Drawing.Size(80, 21);
			this.产品名称.TabIndex = 61;
			// 
			// 登记人
			// 
			this.登记人.CanEdit = true;
			this.登记人.FoundationType = "职员";
			this.登记人.IsDataField = true;
			this.登记人.Location = new System.Drawing.Point(504, 136);
			this.登记人.Modified = true;
			this.登记人.MustFill = true;
			this.登记人.MustSelect = false;
			this.登记人.Name = "登记人";
			this.登记人.ReadOnly = false;
			this.登记人.SelectFilter = " 禁止 = \'N\'";
			this.登记人.Size = new System.Drawing.Size(72, 21);
			this.登记人.SourceUri = "";
			this.登记人.TabIndex = 7;
			this.登记人.Value = "";
			// 
			// 调查人
			// 
			this.调查人.CanEdit = true;
			this.调查人.FoundationType = "职员";
			this.调查人.IsDataField = true;
			this.调查人.Location = new System.Drawing.Point(504, 280);
			this.调查人.Modified = true;
			this.调查人.MustFill = true;
			this.调查人.MustSelect = false;
			this.调查人.Name = "调查人";
			this.调查人.ReadOnly = false;
			this.调查人.SelectFilter = " 禁止 = \'N\'";
			this.调查人.Size = new System.Drawing.Size(72, 21);
			this.调查人.SourceUri = "";
			this.调查人.TabIndex = 13;
			this.调查人.Value = "";
			// 
			// 部门负责人
			// 
			this.部门负责人.CanEdit = true;
			this.部门负责人.FoundationType = "职员";
			this.部门负责人.IsDataField = true;
			this.部门负责人.Location = new System.Drawing.Point(504, 208);
			this.部门负责人.Modified = true;
			this.部门负责人.MustFill = true;
			this.部门负责人.MustSelect = false;
			this.部门负责人.Name = "部门负责人";
			this.部门负责人.ReadOnly = false;
			this.部门负责人.SelectFilter = " 禁止 = \'N\'";
			this.部门负责人.Size = new System.Drawing.Size(72, 21);
			this.部门负责人.SourceUri = "";
			this.部门负责人.TabIndex = 10;
			this.部门负责人.Value = "";
			// 
			// 部门负责人1
			// 
			this.部门负责人1.CanEdit = true;
			this.部门负责人1.FoundationType = "职员";
			this.部门负责人1.IsDataField = true;
			this.部门负责人1.Location = new System.Drawing.Point(504, 352);
			this.部门负责人1.Modified = true;
			this.部门负责人1.MustFill = true;
			this.部门负责人1.MustSelect = false;
			this.部门负责人1.Name = "部门负责人1";
			this.部门负责人1.ReadOnly = false;
			this.部门负责人1.SelectFilter = " 禁止 = \'N\'";
			this.部门负责人1.Size = new System.Drawing.Size(72, 21);
			this.部门负责人1.SourceUri = "";
			this.部门负责人1.TabIndex = 16;
			this.部门负责人1.Value = "";
			// 
			// 处理人
			// 
			this.处理人.CanEdit = true;
			this.处理人.FoundationType = "职员";
			this.处理人.IsDataField = true;
			this.处理人.Location = new System.Drawing.Point(504, 432);
			this.处理人.Modified = true;
			this.处理人.MustFill = true;
			this.处理人.MustSelect = false;
			this.处理人.Name = "处理人";
			this.处理人.ReadOnly = false;
			this.处理人.SelectFilter = " 禁止 = \'N\'";
			this.处理人.Size = new System.Drawing.Size(72, 21);
			this.处理人.SourceUri = "";
			this.处理人.TabIndex = 19;
			this.处理人.Value = "";
			// 
			// 质管人
			// 
			this.质管人.CanEdit = true;
			this.质管人.FoundationType = "职员";
			this.质管人.IsDataField = true;
			this.质管人.Location = new System.Drawing.Point(96, 480);
			this.质管人.Modified = true;
			this.质管人.MustFill = false;
			this.质管人.MustSelect = false;
			this.质管人.Name = "质管人";
			this.质管人.ReadOnly = false;
			this.质管人.SelectFilter = " 禁止 = \'N\'";
			this.质管人.Size = new System.Drawing.Size(72, 21);
			this.质管人.SourceUri = "";
			this.质管人.TabIndex = 21;
			this.质管人.Value = "";
			// 
			// 登记人名称
			// 
			this.登记人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.登记人名称.Location = new System.Drawing.Point(576, 136);
			this.登记人名称.Name = "登记人名称";
			this.登记人名称.Size = new System.Drawing.Size(88, 21);
			this.登记人名称.TabIndex = 68;
			// 
			// 调查人名称
			// 
			this.调查人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.调查人名称.Location = new System.Drawing.Point(576, 280);
			this.调查人名称.Name = "调查人名称";
			this.调查人名称.Size = new System.Drawing.Size(88, 21);
			this.调查人名称.TabIndex = 69;
			// 
			// 负责人名称
			// 
			this.负责人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.负责人名称.Location = new System.Drawing.Point(576, 208);
			this.负责人名称.Name = "负责人名称";
			this.负责人名称.Size = new System.Drawing.Size(88, 21);
			this.负责人名称.TabIndex = 70;
			// 
			// 负责人名称1
			// 
			this.负责人名称1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.负责人名称1.Location = new System.Drawing.Point(576, 352);
			this.负责人名称1.Name = "负责人名称1";
			this.负责人名称1.Size = new System.Drawing.Size(88, 21);
			this.负责人名称1.TabIndex = 71;
			// 
			// 处理人名称
			// 
			this.处理人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.处理人名称.Location = new System.Drawing.Point(576, 432);
			this.处理人名称.Name = "处理人名称";
			this.处理人名称.Size = new System.Drawing.Size(88, 21);
			this.处理人名称.TabIndex = 72;
			// 
			// 质管人名称
			// 
			this.质管人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.质管人名称.Location = new System.Drawing.Point(168, 480);
			this.质管人名称.Name = "质管人名称";
			this.质管人名称.Size = new System.Drawing.Size(88, 21);
			this.质管人名称.TabIndex = 73;
			// 
			// 名称
			// 
			this.名称.CanEdit = true;
			this.名称.FoundationType = "商品";
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(72, 96);
			this.名称.Modified = true;
			this.名称.MustFill = true;
			this.名称.MustSelect = false;
			this.名称.Name = "名称";
			this.名称.ReadOnly = false;
			this.名称.SelectFilter = " 禁止 = \'N\'";
			this.名称.Size = new System.Drawing.Size(64, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 3;
			this.名称.Value = "";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(456, 160);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(42, 14);
			this.label20.TabIndex = 74;
			this.label20.Text = "日  期";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(456, 304);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(42, 14);
			this.label21.TabIndex = 75;
			this.label21.Text = "日  期";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(456, 456);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(42, 14);
			this.label22.TabIndex = 76;
			this.label22.Text = "日  期";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(456, 232);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(42, 14);
			this.label23.TabIndex = 77;
			this.label23.Text = "日  期";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(456, 376);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(42, 14);
			this.label24.TabIndex = 78;
			this.label24.Text = "日  期";
			// 
			// xDateTimePicker1
			// 
			this.xDateTimePicker1.CustomFormat = "yyyy-MM-dd";
			this.xDateTimePicker1.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.xDateTimePicker1.IsDataField = true;
			this.xDateTimePicker1.Location = new System.Drawing.Point(504, 160);
			this.xDateTimePicker1.Modified = false;
			this.xDateTimePicker1.MustFill = false;
			this.xDateTimePicker1.Name = "xDateTimePicker1";
			this.xDateTimePicker1.ReadOnly = false;
			this.xDateTimePicker1.Size = new System.Drawing.Size(160, 21);
			this.xDateTimePicker1.SourceUri = "";
			this.xDateTimePicker1.TabIndex = 8;
			this.xDateTimePicker1.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// xDateTimePicker2
			// 
			this.xDateTimePicker2.CustomFormat = "yyyy-MM-dd";
			this.xDateTimePicker2.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.xDateTimePicker2.IsDataField = true;
			this.xDateTimePicker2.Location = new System.Drawing.Point(504, 232);
			this.xDateTimePicker2.Modified = false;
			this.xDateTimePicker2.MustFill = false;
			this.xDateTimePicker2.Name = "xDateTimePicker2";
			this.xDateTimePicker2.ReadOnly = false;
			this.xDateTimePicker2.Size = new System.Drawing.Size(160, 21);
			this.xDateTimePicker2.SourceUri = "";
			this.xDateTimePicker2.TabIndex = 11;
			this.xDateTimePicker2.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// xDateTimePicker3
			// 
			this.xDateTimePicker3.CustomFormat = "yyyy-MM-dd";
			this.xDateTimePicker3.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.xDateTimePicker3.IsDataField = true;
			this.xDateTimePicker3.Location = new System.Drawing.Point(504, 304);
			this.xDateTimePicker3.Modified = false;
			this.xDateTimePicker3.MustFill = false;
			this.xDateTimePicker3.Name = "xDateTimePicker3";
			this.xDateTimePicker3.ReadOnly = false;
			this.xDateTimePicker3.Size = new System.Drawing.Size(160, 21);
			this.xDateTimePicker3.SourceUri = "";
			this.xDateTimePicker3.TabIndex = 14;
			this.xDateTimePicker3.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// xDateTimePicker4
			// 
			this.xDateTimePicker4.CustomFormat = "yyyy-MM-dd";
			this.xDateTimePicker4.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.xDateTimePicker4.IsDataField = true;
			this.xDateTimePicker4.Location = new System.Drawing.Point(504, 376);
			this.xDateTimePicker4.Modified = false;
			this.xDateTimePicker4.MustFill = false;
			this.xDateTimePicker4.Name = "xDateTimePicker4";
			this.xDateTimePicker4.ReadOnly = false;
			this.xDateTimePicker4.Size = new System.Drawing.Size(160, 21);
			this.xDateTimePicker4.SourceUri = "";
			this.xDateTimePicker4.TabIndex = 17;
			this.xDateTimePicker4.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// xDateTimePicker5
			// 
			this.xDateTimePicker5.CustomFormat = "yyyy-MM-dd";
			this.xDateTimePicker5.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.xDateTimePicker5.IsDataField = true;
			this.xDateTimePicker5.Location = new System.Drawing.Point(504, 456);
			this.xDateTimePicker5.Modified = false;
			this.xDateTimePicker5.MustFill = false;
			this.xDateTimePicker5.Name = "xDateTimePicker5";
			this.xDateTimePicker5.ReadOnly = false;
			this.xDateTimePicker5.Size = new System.Drawing.Size(160, 21);
			this.xDateTimePicker5.SourceUri = "";
			this.xDateTimePicker5.TabIndex = 20;
			this.xDateTimePicker5.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// 涉及的数量
			// 
			this.涉及的数量.Decimals = 2;
			this.涉及的数量.IsDataField = true;
			this.涉及的数量.IsNumber = true;
			this.涉及的数量.Location = new System.Drawing.Point(528, 96);
			this.涉及的数量.MaxLength = 32767;
			this.涉及的数量.Modified = true;
			this.涉及的数量.Multiline = false;
			this.涉及的数量.MustFill = true;
			this.涉及的数量.Name = "涉及的数量";
			this.涉及的数量.ReadOnly = false;
			this.涉及的数量.Size = new System.Drawing.Size(136, 21);
			this.涉及的数量.SourceUri = "";
			this.涉及的数量.TabIndex = 5;
			this.涉及的数量.Value = new decimal(new int[] {
															 0,
															 0,
															 0,
															 0});
			// 
			// 投诉者
			// 
			this.投诉者.IsDataField = true;
			this.投诉者.Location = new System.Drawing.Point(72, 72);
			this.投诉者.MaxLength = 32767;
			this.投诉者.Modified = false;
			this.投诉者.Multiline = false;
			this.投诉者.MustFill = true;
			this.投诉者.Name = "投诉者";
			this.投诉者.ReadOnly = false;
			this.投诉者.Size = new System.Drawing.Size(144, 21);
			this.投诉者.SourceUri = "";
			this.投诉者.TabIndex = 0;
			this.投诉者.Value = "";
			// 
			// Proof质量投诉记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(674, 539);
			this.Controls.Add(this.投诉者);
			this.Controls.Add(this.涉及的数量);
			this.Controls.Add(this.xDateTimePicker5);
			this.Controls.Add(this.xDateTimePicker4);
			this.Controls.Add(this.xDateTimePicker3);
			this.Controls.Add(this.xDateTimePicker2);
			this.Controls.Add(this.xDateTimePicker1);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.名称);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.Label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.质管人名称);
			this.Controls.Add(this.处理人名称);
			this.Controls.Add(this.负责人名称1);
			this.Controls.Add(this.负责人名称);
			this.Controls.Add(this.调查人名称);
			this.Controls.Add(this.登记人名称);
			this.Controls.Add(this.质管人);
			this.Controls.Add(this.处理人);
			this.Controls.Add(this.部门负责人1);
			this.Controls.Add(this.部门负责人);
			this.Controls.Add(this.调查人);
			this.Controls.Add(this.登记人);
			this.Controls.Add(this.产品名称);
			this.Controls.Add(this.处理结果);
			this.Controls.Add(this.质管部意见);
			this.Controls.Add(this.质管科意见);
			this.Controls.Add(this.调查情况);
			this.Controls.Add(this.电话号码);
			this.Controls.Add(this.投诉内容);
			this.Controls.Add(this.数量);
			this.Controls.Add(this.地址);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimumSize = new System.Drawing.Size(680, 584);
			this.Name = "Proof质量投诉记录";
			this.Text = "";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reversal is refused for this voucher. The base RedBack is never called, so no reversal
		/// logic runs.
		/// </summary>
		protected override void RedBack()
		{
			// Only informs the user. Nothing on the form changes.
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			return;
		}
	}
}
