/*
 * A Windows Forms record form built on XControls.XFormProof, with text boxes, date pickers and
 * three staff pickers for a problem-and-corrective-action tracking record. The constructor builds
 * the controls in InitializeComponent, then links each staff picker to the label beside it under
 * the key "名称". InitForm runs the base setup first and then sets every date field to
 * Common.Global.LogDate. RedBack is overridden so that it only shows a message.
 */
#pragma warning disable 1591

using System.Windows.Forms;

namespace 台帐人事其它管理记录
{
	public class Proof问题改进和措施跟踪记录 : XControls.XFormProof
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof问题改进和措施跟踪记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			//
			// 在 InitializeComponent 调用后添加任何初始化
			//

			收件人.RelatedItems.Add("名称", this.收件人名称);
			// These registrations must follow InitializeComponent, because the pickers and labels
			// are created there and are null before it runs.
			实施人.RelatedItems.Add("名称", this.实施人名称);
			考核人.RelatedItems.Add("名称", this.考核人名称);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label6 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.自编号 = new XControls.XTextBox();
			this.存在问题及原因 = new XControls.XTextBox();
			this.预防与纠正措施 = new XControls.XTextBox();
			this.实施日期 = new XControls.XDateTimePicker();
			this.label17 = new System.Windows.Forms.Label();
			this.部门负责人意见及签名 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.文件下达部门 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.下达日期 = new XControls.XDateTimePicker();
			this.label16 = new System.Windows.Forms.Label();
			this.实施人 = new XControls.XFoundation();
			this.label4 = new System.Windows.Forms.Label();
			this.收件部门 = new XControls.XTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.收件人 = new XControls.XFoundation();
			this.实施人名称 = new XControls.XLabel();
			this.收件人名称 = new XControls.XLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.实施情况反馈 = new XControls.XTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.验证 = new XControls.XTextBox();
			this.考核人名称 = new XControls.XLabel();
			this.label11 = new System.Windows.Forms.Label();
			this.考核人 = new XControls.XFoundation();
			this.考核日期 = new XControls.XDateTimePicker();
			this.label14 = new System.Windows.Forms.Label();
			this.要求完成时间 = new XControls.XDateTimePicker();
			this.label15 = new System.Windows.Forms.Label();
			this.实际完成时间 = new XControls.XDateTimePicker();
			this.SuspendLayout();
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 31;
			this.label6.Text = "自 编 号";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 200);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(91, 14);
			this.label12.TabIndex = 36;
			this.label12.Text = "预防与纠正措施";
			// 
			// 自编号
			// 
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(90, 72);
			this.自编号.MaxLength = 32767;
			this.自编号.Modified = false;
			this.自编号.Multiline = false;
			this.自编号.MustFill = true;
			this.自编号.Name = "自编号";
			this.自编号.ReadOnly = false;
			this.自编号.Size = new System.Drawing.Size(144, 21);
			this.自编号.SourceUri = "";
			this.自编号.TabIndex = 0;
			this.自编号.Value = "";
			// 
			// 存在问题及原因
			// 
			this.存在问题及原因.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.存在问题及原因.IsDataField = true;
			this.存在问题及原因.Location = new System.Drawing.Point(8, 168);
			this.存在问题及原因.MaxLength = 32767;
			this.存在问题及原因.Modified = false;
			this.存在问题及原因.Multiline = false;
			this.存在问题及原因.MustFill = false;
			this.存在问题及原因.Name = "存在问题及原因";
			this.存在问题及原因.ReadOnly = false;
			this.存在问题及原因.Size = new System.Drawing.Size(672, 24);
			this.存在问题及原因.SourceUri = "";
			this.存在问题及原因.TabIndex = 5;
			this.存在问题及原因.Value = "";
			// 
			// 预防与纠正措施
			// 
			this.预防与纠正措施.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.预防与纠正措施.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.预防与纠正措施.IsDataField = true;
			this.预防与纠正措施.Location = new System.Drawing.Point(8, 216);
			this.预防与纠正措施.MaxLength = 32767;
			this.预防与纠正措施.Modified = false;
			this.预防与纠正措施.Multiline = false;
			this.预防与纠正措施.MustFill = false;
			this.预防与纠正措施.Name = "预防与纠正措施";
			this.预防与纠正措施.ReadOnly = false;
			this.预防与纠正措施.Size = new System.Drawing.Size(672, 24);
			this.预防与纠正措施.SourceUri = "";
			this.预防与纠正措施.TabIndex = 6;
			this.预防与纠正措施.Value = "";
			// 
			// 实施日期
			// 
			this.实施日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.实施日期.CustomFormat = "yyyy-MM-dd";
			this.实施日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.实施日期.IsDataField = true;
			this.实施日期.Location = new System.Drawing.Point(368, 304);
			this.实施日期.Modified = false;
			this.实施日期.MustFill = false;
			this.实施日期.Name = "实施日期";
			this.实施日期.ReadOnly = false;
			this.实施日期.Size = new System.Drawing.Size(112, 21);
			this.实施日期.SourceUri = "";
			this.实施日期.TabIndex = 9;
			this.实施日期.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 248);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(128, 14);
			this.label17.TabIndex = 10024;
			this.label17.Text = "部门负责人意见及签名";
			// 
			// 部门负责人意见及签名
			// 
			this.部门负责人意见及签名.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.部门负责人意见及签名.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.部门负责人意见及签名.IsDataField = true;
			this.部门负责人意见及签名.Location = new System.Drawing.Point(8, 272);
			this.部门负责人意见及签名.MaxLength = 32767;
			this.部门负责人意见及签名.Modified = false;
			this.部门负责人意见及签名.Multiline = false;
			this.部门负责人意见及签名.MustFill = false;
			this.部门负责人意见及签名.Name = "部门负责人意见及签名";
			this.部门负责人意见及签名.ReadOnly = false;
			this.部门负责人意见及签名.Size = new System.Drawing.Size(672, 24);
			this.部门负责人意见及签名.SourceUri = "";
			this.部门负责人意见及签名.TabIndex = 7;
			this.部门负责人意见及签名.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 14);
			this.label2.TabIndex = 10029;
			this.label2.Text = "文件下达部门";
			// 
			// 文件下达部门
			// 
			this.文件下达部门.IsDataField = true;
			this.文件下达部门.Location = new System.Drawing.Point(90, 96);
			this.文件下达部门.MaxLength = 32767;
			this.文件下达部门.Modified = false;
			this.文件下达部门.Multiline = false;
			this.文件下达部门.MustFill = true;
			this.文件下达部门.Name = "文件下达部门";
			this.文件下达部门.ReadOnly = false;
			this.文件下达部门.Size = new System.Drawing.Size(144, 21);
			this.文件下达部门.SourceUri = "";
			this.文件下达部门.TabIndex = 1;
			this.文件下达部门.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(242, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10031;
			this.label3.Text = "下达日期";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// 下达日期
			// 
			this.下达日期.CustomFormat = "yyyy-MM-dd";
			this.下达日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.下达日期.IsDataField = true;
			this.下达日期.Location = new System.Drawing.Point(298, 96);
			this.下达日期.Modified = false;
			this.下达日期.MustFill = false;
			this.下达日期.Name = "下达日期";
			this.下达日期.ReadOnly = false;
			this.下达日期.Size = new System.Drawing.Size(112, 21);
			this.下达日期.SourceUri = "";
			this.下达日期.TabIndex = 2;
			this.下达日期.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// label16
			// 
			this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(136, 304);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(66, 14);
			this.label16.TabIndex = 10033;
			this.label16.Text = "实施负责人";
			// 
			// 实施人
			// 
			this.实施人.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.实施人.CanEdit = true;
			this.实施人.FoundationType = "职员";
			this.实施人.IsDataField = true;
			this.实施人.Location = new System.Drawing.Point(208, 304);
			this.实施人.Modified = true;
			this.实施人.MustFill = false;
			this.实施人.MustSelect = false;
			this.实施人.Name = "实施人";
			this.实施人.ReadOnly = false;
			this.实施人.SelectFilter = " 禁止 = \'N\'";
			this.实施人.Size = new System.Drawing.Size(72, 21);
			this.实施人.SourceUri = "";
			this.实施人.TabIndex = 8;
			this.实施人.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10036;
			this.label4.Text = "收件部门";
			// 
			// 收件部门
			// 
			this.收件部门.IsDataField = true;
			this.收件部门.Location = new System.Drawing.Point(90, 120);
			this.收件部门.MaxLength = 32767;
			this.收件部门.Modified = false;
			this.收件部门.Multiline = false;
			this.收件部门.MustFill = true;
			this.收件部门.Name = "收件部门";
			this.收件部门.ReadOnly = false;
			this.收件部门.Size = new System.Drawing.Size(144, 21);
			this.收件部门.SourceUri = "";
			this.收件部门.TabIndex = 3;
			this.收件部门.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(242, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10038;
			this.label5.Text = "收 件 人";
			// 
			// 收件人
			// 
			this.收件人.CanEdit = true;
			this.收件人.FoundationType = "职员";
			this.收件人.IsDataField = true;
			this.收件人.Location = new System.Drawing.Point(298, 120);
			this.收件人.Modified = true;
			this.收件人.MustFill = false;
			this.收件人.MustSelect = false;
			this.收件人.Name = "收件人";
			this.收件人.ReadOnly = false;
			this.收件人.SelectFilter = " 禁止 = \'N\'";
			this.收件人.Size = new System.Drawing.Size(72, 21);
			this.收件人.SourceUri = "";
			this.收件人.TabIndex = 4;
			this.收件人.Value = "";
			// 
			// 实施人名称
			// 
			this.实施人名称.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.实施人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.实施人名称.IsDataField = true;
			this.实施人名称.Location = new System.Drawing.Point(280, 304);
			this.实施人名称.Modified = false;
			this.实施人名称.MustFill = false;
			this.实施人名称.Name = "实施人名称";
			this.实施人名称.Size = new System.Drawing.Size(88, 21);
			this.实施人名称.SourceUri = "";
			this.实施人名称.TabIndex = 10040;
			this.实施人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.实施人名称.Value = "";
			// 
			// 收件人名称
			// 
			this.收件人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.收件人名称.IsDataField = true;
			this.收件人名称.Location = new System.Drawing.Point(370, 120);
			this.收件人名称.Modified = false;
			this.收件人名称.MustFill = false;
			this.收件人名称.Name = "收件人名称";
			this.收件人名称.Size = new System.Drawing.Size(88, 21);
			this.收件人名称.SourceUri = "";
			this.收件人名称.TabIndex = 10041;
			this.收件人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.收件人名称.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(91, 14);
			this.label7.TabIndex = 10042;
			this.label7.Text = "存在问题及原因";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(9, 304);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(79, 14);
			this.label8.TabIndex = 10044;
			this.label8.Text = "实施情况反馈";
			// 
			// 实施情况反馈
			// 
			this.实施情况反馈.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.实施情况反馈.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.实施情况反馈.IsDataField = true;
			this.实施情况反馈.Location = new System.Drawing.Point(9, 328);
			this.实施情况反馈.MaxLength = 32767;
			this.实施情况反馈.Modified = false;
			this.实施情况反馈.Multiline = false;
			this.实施情况反馈.MustFill = false;
			this.实施情况反馈.Name = "实施情况反馈";
			this.实施情况反馈.ReadOnly = false;
			this.实施情况反馈.Size = new System.Drawing.Size(672, 24);
			this.实施情况反馈.SourceUri = "";
			this.实施情况反馈.TabIndex = 10;
			this.实施情况反馈.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(9, 360);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(29, 14);
			this.label9.TabIndex = 10050;
			this.label9.Text = "验证";
			// 
			// 验证
			// 
			this.验证.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.验证.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.验证.IsDataField = true;
			this.验证.Location = new System.Drawing.Point(9, 384);
			this.验证.MaxLength = 32767;
			this.验证.Modified = false;
			this.验证.Multiline = true;
			this.验证.MustFill = false;
			this.验证.Name = "验证";
			this.验证.ReadOnly = false;
			this.验证.Size = new System.Drawing.Size(672, 48);
			this.验证.SourceUri = "";
			this.验证.TabIndex = 14;
			this.验证.Value = "";
			// 
			// 考核人名称
			// 
			this.考核人名称.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.考核人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.考核人名称.IsDataField = true;
			this.考核人名称.Location = new System.Drawing.Point(280, 360);
			this.考核人名称.Modified = false;
			this.考核人名称.MustFill = false;
			this.考核人名称.Name = "考核人名称";
			this.考核人名称.Size = new System.Drawing.Size(88, 21);
			this.考核人名称.SourceUri = "";
			this.考核人名称.TabIndex = 10048;
			this.考核人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.考核人名称.Value = "";
			// 
			// label11
			// 
			this.label11.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(136, 360);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 14);
			this.label11.TabIndex = 10047;
			this.label11.Text = "考  核  人";
			// 
			// 考核人
			// 
			this.考核人.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.考核人.CanEdit = true;
			this.考核人.FoundationType = "职员";
			this.考核人.IsDataField = true;
			this.考核人.Location = new System.Drawing.Point(208, 360);
			this.考核人.Modified = true;
			this.考核人.MustFill = false;
			this.考核人.MustSelect = false;
			this.考核人.Name = "考核人";
			this.考核人.ReadOnly = false;
			this.考核人.SelectFilter = " 禁止 = \'N\'";
			this.考核人.Size = new System.Drawing.Size(72, 21);
			this.考核人.SourceUri = "";
			this.考核人.TabIndex = 11;
			this.考核人.Value = "";
			// 
			// 考核日期
			// 
			this.考核日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.考核日期.CustomFormat = "yyyy-MM-dd";
			this.考核日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.考核日期.IsDataField = true;
			this.考核日期.Location = new System.Drawing.Point(368, 360);
			this.考核日期.Modified = false;
			this.考核日期.MustFill = false;
			this.考核日期.Name = "考核日期";
			this.考核日期.ReadOnly = false;
			this.考核日期.Size = new System.Drawing.Size(112, 21);
			this.考核日期.SourceUri = "";
			this.考核日期.TabIndex = 12;
			this.考核日期.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(488, 304);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(79, 14);
			this.label14.TabIndex = 10052;
			this.label14.Text = "要求完成时间";
			// 
			// 要求完成时间
			// 
			this.要求完成时间.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.要求完成时间.CustomFormat = "yyyy-MM-dd";
			this.要求完成时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.要求完成时间.IsDataField = true;
			this.要求完成时间.Location = new System.Drawing.Point(568, 304);
			this.要求完成时间.Modified = false;
			this.要求完成时间.MustFill = false;
			this.要求完成时间.Name = "要求完成时间";
			this.要求完成时间.ReadOnly = false;
			this.要求完成时间.Size = new System.Drawing.Size(112, 21);
			this.要求完成时间.SourceUri = "";
			this.要求完成时间.TabIndex = 10;
			this.要求完成时间.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(488, 360);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(79, 14);
			this.label15.TabIndex = 10054;
			this.label15.Text = "实际完成时间";
			// 
			// 实际完成时间
			// 
			this.实际完成时间.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.实际完成时间.CustomFormat = "yyyy-MM-dd";
			this.实际完成时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.实际完成时间.IsDataField = true;
			this.实际完成时间.Location = new System.Drawing.Point(568, 360);
			this.实际完成时间.Modified = false;
			this.实际完成时间.MustFill = false;
			this.实际完成时间.Name = "实际完成时间";
			this.实际完成时间.ReadOnly = false;
			this.实际完成时间.Size = new System.Drawing.Size(112, 21);
			this.实际完成时间.SourceUri = "";
			this.实际完成时间.TabIndex = 13;
			this.实际完成时间.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// Proof问题改进和措施跟踪记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(690, 467);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.实际完成时间);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.要求完成时间);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.验证);
			this.Controls.Add(this.考核人名称);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.考核人);
			this.Controls.Add(this.考核日期);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.实施情况反馈);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.收件人名称);
			this.Controls.Add(this.实施人名称);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.收件人);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.收件部门);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.实施人);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.下达日期);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.文件下达部门);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.实施日期);
			this.Controls.Add(this.部门负责人意见及签名);
			this.Controls.Add(this.预防与纠正措施);
			this.Controls.Add(this.存在问题及原因);
			this.Controls.Add(this.自编号);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Proof问题改进和措施跟踪记录";
			this.Text = "";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void InitForm()
		{
			base.InitForm ();
			
			// The designer gives each picker a fixed date, and all five are replaced here by
			// Common.Global.LogDate.
			this.下达日期.Value = Common.Global.LogDate;
			this.实施日期.Value = Common.Global.LogDate;
			this.考核日期.Value = Common.Global.LogDate;
			this.要求完成时间.Value = Common.Global.LogDate;
			this.实际完成时间.Value = Common.Global.LogDate;
		}
		

		protected override void RedBack()
		{
			// base.RedBack is never called, so this form only shows the notice and does nothing
			// else.
			MessageBox.Show(this, "此单据不允许红冲!","提示",
				MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label12;
		private XControls.XTextBox 自编号;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 文件下达部门;
		private System.Windows.Forms.Label label3;
		private XControls.XDateTimePicker 下达日期;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label4;
		private XControls.XTextBox 收件部门;
		private System.Windows.Forms.Label label5;
		private XControls.XFoundation 收件人;
		/// <summary>
		/// Unlike the other fields, this one is protected, so derived forms can reach it.
		/// </summary>
		protected XControls.XTextBox 存在问题及原因;
		private XControls.XTextBox 预防与纠正措施;
		private XControls.XDateTimePicker 实施日期;
		private XControls.XTextBox 部门负责人意见及签名;
		private XControls.XFoundation 实施人;
		private XControls.XLabel 实施人名称;
		private XControls.XLabel 收件人名称;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 实施情况反馈;
		private System.Windows.Forms.Label label9;
		private XControls.XTextBox 验证;
		private XControls.XLabel 考核人名称;
		private System.Windows.Forms.Label label11;
		private XControls.XFoundation 考核人;
		private XControls.XDateTimePicker 考核日期;
		private System.Windows.Forms.Label label14;
		private XControls.XDateTimePicker 要求完成时间;
		private System.Windows.Forms.Label label15;
		private XControls.XDateTimePicker 实际完成时间;
	}
}
#pragma warning restore 1591
