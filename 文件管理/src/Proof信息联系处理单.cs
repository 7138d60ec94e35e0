/*
 * Builds an XFormProof form whose labels cover issuing and receiving units, their people and
 * dates, and two department-head opinion boxes, each with a signer and a date. The constructor
 * first creates and places the controls, then ties each staff picker to the name label beside it.
 * Red reversal is overridden to show a notice only.
 */
namespace 文件管理
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using XControls;

	/// <summary>
	///  信息联系处理单 的摘要说明。
	/// </summary>
	public class Proof信息联系处理单 : XFormProof
	{
		/// <summary>
		///  必需的设计器变量。
		/// </summary>
		Label l;
		XTextBox 自编号;
		Label label2;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label19;
		private XTextBox 意见2;
		private XTextBox 发出单位;
		private XDateTimePicker 签字日期1;
		private XLabel 签字人1名称;
		private XFoundation 签字人1;
		private XDateTimePicker 签字日期;
		private XLabel 签字人名称;
		private XFoundation 签字人;
		private XTextBox 意见1;
		private Label label3;
		private XLabel 发出人名称;
		private XFoundation 发出人;
		private XDateTimePicker 发出时间;
		private Label label5;
		private Label label4;
		private XDateTimePicker 接收时间;
		private Label label7;
		private XLabel 接收人名称;
		private Label label8;
		private XTextBox 接收单位;
		private Label label9;
		private XTextBox xTextBox1;
		private XFoundation 接收人;
		/// <summary>
		/// Stays null unless the designer adds components, so Dispose checks it first.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof信息联系处理单()
		{
			InitializeComponent();

			// The controls must already exist, so this runs after InitializeComponent; each key
			// "名称" links a staff picker to its name label.
			this.发出人.RelatedItems.Add("名称", this.发出人名称);
			this.接收人.RelatedItems.Add("名称", this.接收人名称);
			this.签字人.RelatedItems.Add("名称", this.签字人名称);
			this.签字人1.RelatedItems.Add("名称", this.签字人1名称);
		}

		/// <summary>
		///  清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal; the base cleanup runs in
			// both cases.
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
			this.l = new System.Windows.Forms.Label();
			this.自编号 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.发出单位 = new XControls.XTextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.签字日期1 = new XControls.XDateTimePicker();
			this.签字人1名称 = new XControls.XLabel();
			this.签字人1 = new XControls.XFoundation();
			this.意见2 = new XControls.XTextBox();
			this.签字日期 = new XControls.XDateTimePicker();
			this.签字人名称 = new XControls.XLabel();
			this.签字人 = new XControls.XFoundation();
			this.意见1 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.发出人名称 = new XControls.XLabel();
			this.发出人 = new XControls.XFoundation();
			this.发出时间 = new XControls.XDateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.接收时间 = new XControls.XDateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.接收人名称 = new XControls.XLabel();
			this.接收人 = new XControls.XFoundation();
			this.label8 = new System.Windows.Forms.Label();
			this.接收单位 = new XControls.XTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.xTextBox1 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// l
			// 
			this.l.AutoSize = true;
			this.l.Location = new System.Drawing.Point(8, 72);
			this.l.Name = "l";
			this.l.Size = new System.Drawing.Size(54, 14);
			this.l.TabIndex = 10094;
			this.l.Text = "编    号";
			this.l.Font = new System.Drawing.Font("宋体",9f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(134)));
			// 
			// 自编号
			// 
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(64, 72);
			this.自编号.MaxLength = 32767;
			this.自编号.Modified = false;
			this.自编号.Multiline = false;
			this.自编号.MustFill = false;
			this.自编号.Name = "自编号";
			this.自编号.ReadOnly = false;
			this.自编号.Size = new System.Drawing.Size(160, 21);
			this.自编号.SourceUri = "";
			this.自编号.TabIndex = 0;
			this.自编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10096;
			this.label2.Text = "发出单位";
			this.label2.Font = new System.Drawing.Font("宋体",9f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(134)));
			// 
			// 发出单位
			// 
			this.发出单位.IsDataField = true;
			this.发出单位.Location = new System.Drawing.Point(64, 96);
			this.发出单位.MaxLength = 32767;
			this.发出单位.Modified = false;
			this.发出单位.Multiline = false;
			this.发出单位.MustFill = true;
			this.发出单位.Name = "发出单位";
			this.发出单位.ReadOnly = false;
			this.发出单位.Size = new System.Drawing.Size(160, 21);
			this.发出单位.SourceUri = "";
			this.发出单位.TabIndex = 2;
			this.发出单位.Value = "";
			// 
			// label32
			// 
			this.label32.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(304, 272);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(54, 14);
			this.label32.TabIndex = 10196;
			this.label32.Text = "签    名";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(8, 272);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(116, 14);
			this.label33.TabIndex = 10195;
			this.label33.Text = "接收部门负责人意见";
			this.label33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(304, 147);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10191;
			this.label6.Text = "签    名";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 147);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(116, 14);
			this.label19.TabIndex = 10190;
			this.label19.Text = "发出部门负责人意见";
			// 
			// 签字日期1
			// 
			this.签字日期1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.签字日期1.CustomFormat = "yyyy-MM-dd";
			this.签字日期1.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.签字日期1.IsDataField = true;
			this.签字日期1.Location = new System.Drawing.Point(552, 272);
			this.签字日期1.Modified = false;
			this.签字日期1.MustFill = false;
			this.签字日期1.Name = "签字日期1";
			this.签字日期1.ReadOnly = false;
			this.签字日期1.Size = new System.Drawing.Size(112, 21);
			this.签字日期1.SourceUri = "";
			this.签字日期1.TabIndex = 12;
			this.签字日期1.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 签字人1名称
			// 
			this.签字人1名称.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.签字人1名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.签字人1名称.IsDataField = true;
			this.签字人1名称.Location = new System.Drawing.Point(432, 272);
			this.签字人1名称.Modified = false;
			this.签字人1名称.MustFill = false;
			this.签字人1名称.Name = "签字人1名称";
			this.签字人1名称.Size = new System.Drawing.Size(120, 21);
			this.签字人1名称.SourceUri = "";
			this.签字人1名称.TabIndex = 10197;
			this.签字人1名称.Value = "";
			// 
			// 签字人1
			// 
			this.签字人1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.签字人1.CanEdit = true;
			this.签字人1.FoundationType = "职员";
			this.签字人1.IsDataField = true;
			this.签字人1.Location = new System.Drawing.Point(360, 272);
			this.签字人1.Modified = true;
			this.签字人1.MustFill = true;
			this.签字人1.MustSelect = false;
			this.签字人1.Name = "签字人1";
			this.签字人1.ReadOnly = false;
			this.签字人1.SelectFilter = " 禁止 = \'N\'";
			this.签字人1.Size = new System.Drawing.Size(72, 21);
			this.签字人1.SourceUri = "";
			this.签字人1.TabIndex = 11;
			this.签字人1.Value = "";
			// 
			// 意见2
			// 
			this.意见2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.意见2.IsDataField = true;
			this.意见2.Location = new System.Drawing.Point(8, 316);
			this.意见2.MaxLength = 32767;
			this.意见2.Modified = false;
			this.意见2.Multiline = true;
			this.意见2.MustFill = false;
			this.意见2.Name = "意见2";
			this.意见2.ReadOnly = false;
			this.意见2.Size = new System.Drawing.Size(656, 120);
			this.意见2.SourceUri = "";
			this.意见2.TabIndex = 13;
			this.意见2.Value = "";
			// 
			// 签字日期
			// 
			this.签字日期.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.签字日期.CustomFormat = "yyyy-MM-dd";
			this.签字日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.签字日期.IsDataField = true;
			this.签字日期.Location = new System.Drawing.Point(552, 147);
			this.签字日期.Modified = false;
			this.签字日期.MustFill = false;
			this.签字日期.Name = "签字日期";
			this.签字日期.ReadOnly = false;
			this.签字日期.Size = new System.Drawing.Size(112, 21);
			this.签字日期.SourceUri = "";
			this.签字日期.TabIndex = 9;
			this.签字日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 签字人名称
			// 
			this.签字人名称.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.签字人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.签字人名称.IsDataField = true;
			this.签字人名称.Location = new System.Drawing.Point(432, 147);
			this.签字人名称.Modified = false;
			this.签字人名称.MustFill = false;
			this.签字人名称.Name = "签字人名称";
			this.签字人名称.Size = new System.Drawing.Size(120, 21);
			this.签字人名称.SourceUri = "";
			this.签字人名称.TabIndex = 10192;
			this.签字人名称.Value = "";
			// 
			// 签字人
			// 
			this.签字人.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.签字人.CanEdit = true;
			this.签字人.FoundationType = "职员";
			this.签字人.IsDataField = true;
			this.签字人.Location = new System.Drawing.Point(360, 147);
			this.签字人.Modified = true;
			this.签字人.MustFill = true;
			this.签字人.MustSelect = false;
			this.签字人.Name = "签字人";
			this.签字人.ReadOnly = false;
			this.签字人.SelectFilter = " 禁止 = \'N\'";
			this.签字人.Size = new System.Drawing.Size(72, 21);
			this.签字人.SourceUri = "";
			this.签字人.TabIndex = 8;
			this.签字人.Value = "";
			// 
			// 意见1
			// 
			this.意见1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.意见1.IsDataField = true;
			this.意见1.Location = new System.Drawing.Point(8, 171);
			this.意见1.MaxLength = 32767;
			this.意见1.Modified = false;
			this.意见1.Multiline = true;
			this.意见1.MustFill = false;
			this.意见1.Name = "意见1";
			this.意见1.ReadOnly = false;
			this.意见1.Size = new System.Drawing.Size(656, 91);
			this.意见1.SourceUri = "";
			this.意见1.TabIndex = 10;
			this.意见1.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(232, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10199;
			this.label3.Text = "发 出 人";
			// 
			// 发出人名称
			// 
			this.发出人名称.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.发出人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.发出人名称.IsDataField = true;
			this.发出人名称.Location = new System.Drawing.Point(368, 96);
			this.发出人名称.Modified = false;
			this.发出人名称.MustFill = false;
			this.发出人名称.Name = "发出人名称";
			this.发出人名称.Size = new System.Drawing.Size(120, 21);
			this.发出人名称.SourceUri = "";
			this.发出人名称.TabIndex = 10200;
			this.发出人名称.Value = "";
			// 
			// 发出人
			// 
			this.发出人.CanEdit = true;
			this.发出人.FoundationType = "职员";
			this.发出人.IsDataField = true;
			this.发出人.Location = new System.Drawing.Point(296, 96);
			this.发出人.Modified = true;
			this.发出人.MustFill = true;
			this.发出人.MustSelect = false;
			this.发出人.Name = "发出人";
			this.发出人.ReadOnly = false;
			this.发出人.SelectFilter = " 禁止 = \'N\'";
			this.发出人.Size = new System.Drawing.Size(72, 21);
			this.发出人.SourceUri = "";
			this.发出人.TabIndex = 3;
			this.发出人.Value = "";
			// 
			// 发出时间
			// 
			this.发出时间.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.发出时间.CustomFormat = "yyyy-MM-dd";
			this.发出时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.发出时间.IsDataField = true;
			this.发出时间.Location = new System.Drawing.Point(552, 96);
			this.发出时间.Modified = false;
			this.发出时间.MustFill = false;
			this.发出时间.Name = "发出时间";
			this.发出时间.ReadOnly = false;
			this.发出时间.Size = new System.Drawing.Size(112, 21);
			this.发出时间.SourceUri = "";
			this.发出时间.TabIndex = 4;
			this.发出时间.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(496, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10202;
			this.label5.Text = "发出时间";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(496, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10209;
			this.label4.Text = "接收时间";
			// 
			// 接收时间
			// 
			this.接收时间.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.接收时间.CustomFormat = "yyyy-MM-dd";
			this.接收时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.接收时间.IsDataField = true;
			this.接收时间.Location = new System.Drawing.Point(552, 120);
			this.接收时间.Modified = false;
			this.接收时间.MustFill = false;
			this.接收时间.Name = "接收时间";
			this.接收时间.ReadOnly = false;
			this.接收时间.Size = new System.Drawing.Size(112, 21);
			this.接收时间.SourceUri = "";
			this.接收时间.TabIndex = 7;
			this.接收时间.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(232, 120);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10206;
			this.label7.Text = "接 收 人";
			// 
			// 接收人名称
			// 
			this.接收人名称.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.接收人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.接收人名称.IsDataField = true;
			this.接收人名称.Location = new System.Drawing.Point(368, 120);
			this.接收人名称.Modified = false;
			this.接收人名称.MustFill = false;
			this.接收人名称.Name = "接收人名称";
			this.接收人名称.Size = new System.Drawing.Size(120, 21);
			this.接收人名称.SourceUri = "";
			this.接收人名称.TabIndex = 10207;
			this.接收人名称.Value = "";
			// 
			// 接收人
			// 
			this.接收人.CanEdit = true;
			this.接收人.FoundationType = "职员";
			this.接收人.IsDataField = true;
			this.接收人.Location = new System.Drawing.Point(296, 120);
			this.接收人.Modified = true;
			this.接收人.MustFill = true;
			this.接收人.MustSelect = false;
			this.接收人.Name = "接收人";
			this.接收人.ReadOnly = false;
			this.接收人.SelectFilter = " 禁止 = \'N\'";
			this.接收人.Size = new System.Drawing.Size(72, 21);
			this.接收人.SourceUri = "";
			this.接收人.TabIndex = 6;
			this.接收人.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10204;
			this.label8.Text = "接收单位";
			this.label8.Font = new System.Drawing.Font("宋体",9f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(134)));
			// 
			// 接收单位
			// 
			this.接收单位.IsDataField = true;
			this.接收单位.Location = new System.Drawing.Point(64, 120);
			this.接收单位.MaxLength = 32767;
			this.接收单位.Modified = false;
			this.接收单位.Multiline = false;
			this.接收单位.MustFill = true;
			this.接收单位.Name = "接收单位";
			this.接收单位.ReadOnly = false;
			this.接收单位.Size = new System.Drawing.Size(160, 21);
			this.接收单位.SourceUri = "";
			this.接收单位.TabIndex = 5;
			this.接收单位.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(232, 72);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(283, 14);
			this.label9.TabIndex = 10211;
			this.label9.Text = "信息描述(如另附其它资料,请注明载体名称和数量)";
			this.label9.Font = new System.Drawing.Font("宋体",9f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(134)));
			// 
			// xTextBox1
			// 
			this.xTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.xTextBox1.IsDataField = true;
			this.xTextBox1.Location = new System.Drawing.Point(520, 72);
			this.xTextBox1.MaxLength = 32767;
			this.xTextBox1.Modified = false;
			this.xTextBox1.Multiline = false;
			this.xTextBox1.MustFill = false;
			this.xTextBox1.Name = "xTextBox1";
			this.xTextBox1.ReadOnly = false;
			this.xTextBox1.Size = new System.Drawing.Size(144, 21);
			this.xTextBox1.SourceUri = "";
			this.xTextBox1.TabIndex = 1;
			this.xTextBox1.Value = "";
			// 
			// Proof信息联系处理单
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 469);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.xTextBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.接收时间);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.接收人名称);
			this.Controls.Add(this.接收人);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.接收单位);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.发出时间);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.发出人名称);
			this.Controls.Add(this.发出人);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.l);
			this.Controls.Add(this.签字日期1);
			this.Controls.Add(this.签字人1名称);
			this.Controls.Add(this.签字人1);
			this.Controls.Add(this.意见2);
			this.Controls.Add(this.签字日期);
			this.Controls.Add(this.签字人名称);
			this.Controls.Add(this.签字人);
			this.Controls.Add(this.意见1);
			this.Controls.Add(this.发出单位);
			this.Controls.Add(this.自编号);
			this.MinimumSize = new System.Drawing.Size(680, 496);
			this.Name = "Proof信息联系处理单";
			this.Text = "Proof信息联系处理单";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaces the base red-reversal action with an information box, so nothing else happens.
		/// </summary>
		protected override void RedBack()// 红冲
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}


	}
}
