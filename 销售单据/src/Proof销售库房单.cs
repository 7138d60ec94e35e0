/*
 * A sales warehouse voucher form built on XFormProof: a header holds the customer, salesperson,
 * payment and default-price fields, and a detail grid holds rows edited through a separate row
 * form. Picking a customer or employee fills the name, department and hidden limit fields through
 * RelatedItems. Before audit, the employee's per-voucher cap is checked first and the customer's
 * receivable limit second, and the user can override either one by answering Yes. After audit, a
 * 销售出库单 is submitted from this voucher's XML, and before printing each detail row gets wholesale
 * and retail amounts.
 */
namespace 销售单据
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using XControls;
	using Common;

	public class Proof销售库房单 : XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 价税合计;
		private System.Windows.Forms.Label label14;
		private XControls.XLabel 货款合计;
		private System.Windows.Forms.Label label15;
		private XControls.XLabel 税额合计;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label l;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label7;
		private XControls.XNumberBox 付款期限;
		private XControls.XTextBox 支票号;
		private XControls.XComboBox 付款方式;
		private XControls.XTextBox 收货地址;
		private XControls.XLabel 部门;
		private System.Windows.Forms.Label 业务员名称;
		private XControls.XFoundation 业务员;
		private System.Windows.Forms.Label label5;
		private XControls.XFoundation 商户;
		private XControls.XTextBox 客商名称;
		private XControls.XNumberBox 职员折扣率;
		private XControls.XNumberBox 职员每单开票限额;
		private System.Windows.Forms.Label label8;
		private XControls.XComboBox 默认价格;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Proof销售库房单()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Row editing goes to Proof销售库房单行, and each RelatedItems key is paired with a header
			// label; both limit checks later read 价税合计, so that entry must stay.
			明细.RowForm = new Proof销售库房单行();
			明细.RelatedItems.Add("价税合计", 价税合计);
			明细.RelatedItems.Add("货款合计", 货款合计);
			明细.RelatedItems.Add("税额合计", 税额合计);
			商户.RelatedItems.Add("名称", 客商名称);			
			业务员.RelatedItems.Add("名称", 业务员名称);
			// 职员记录里可以没有这两项(每单开票限额在客商里): 这两个隐藏的字段不是必填的, 没有就不限
			业务员.RelatedItems.Add("每单开票限额", 职员每单开票限额);
			业务员.RelatedItems.Add("最低折扣率", 职员折扣率);
			业务员.RelatedItems.Add("级别名称", 部门);
		}

		protected override void InitForm()
		{
			base.InitForm();

			// These run after base.InitForm, so the lists and selections set here are the last
			// ones this method applies.
			InitOtherInformation();
			Init付款方式();
		}

		private void InitOtherInformation()
		{
			付款期限.Value = 0m;

			// Clearing first keeps a repeated InitForm from duplicating entries; index 0, 上次销价,
			// becomes the default.
			默认价格.Items.Clear();
			默认价格.Items.Add("上次销价");
			默认价格.Items.Add("批发价");
			默认价格.Items.Add("销价一");
			默认价格.Items.Add("销价二");
			默认价格.Items.Add("销价三");
			默认价格.Items.Add("销价四");
			默认价格.SelectedIndex = 0;
		}

		private void Init付款方式()
		{
			// 付款方式_Changed switches on positions 0 to 2 of this list, so any reordering here must
			// be mirrored in its cases.
			付款方式.Items.Clear();
			付款方式.Items.Add("支票");
			付款方式.Items.Add("银行转帐");
			付款方式.Items.Add("现金");
			付款方式.SelectedIndex = 0;
		}

		private void 付款方式_Changed(IXControl ctrl)
		{
			// An index of -1 (nothing selected) matches no case and leaves 支票号's visibility
			// unchanged.
			switch(付款方式.SelectedIndex)
			{
				case 2: // 现金
					支票号.Visible = false;
					break;
				case 0: // 支票
				case 1: // 银行转帐
					支票号.Visible = true;
					break;
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof销售库房单));
			this.明细 = new XControls.XDetailGrid();
			this.label4 = new System.Windows.Forms.Label();
			this.价税合计 = new XControls.XLabel();
			this.label14 = new System.Windows.Forms.Label();
			this.货款合计 = new XControls.XLabel();
			this.label15 = new System.Windows.Forms.Label();
			this.税额合计 = new XControls.XLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.l = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.付款期限 = new XControls.XNumberBox();
			this.支票号 = new XControls.XTextBox();
			this.付款方式 = new XControls.XComboBox();
			this.收货地址 = new XControls.XTextBox();
			this.部门 = new XControls.XLabel();
			this.业务员名称 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
			this.label5 = new System.Windows.Forms.Label();
			this.商户 = new XControls.XFoundation();
			this.客商名称 = new XControls.XTextBox();
			this.职员折扣率 = new XControls.XNumberBox();
			this.职员每单开票限额 = new XControls.XNumberBox();
			this.label8 = new System.Windows.Forms.Label();
			this.默认价格 = new XControls.XComboBox();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 144);
			this.明细.Modified = false;
			this.明细.MustFill = true;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(672, 204);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 29;
			this.明细.TabIndex = 7;
			this.明细.Value = null;
			this.明细.BeforeRowInput += new DelegateBeforeRowInput(this.明细_BeforeRowInput);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.Location = new System.Drawing.Point(504, 350);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 21;
			this.label4.Text = "价税合计";
			// 
			// 价税合计
			// 
			this.价税合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.价税合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.价税合计.IsDataField = true;
			this.价税合计.Location = new System.Drawing.Point(568, 350);
			this.价税合计.Modified = false;
			this.价税合计.MustFill = false;
			this.价税合计.Name = "价税合计";
			this.价税合计.Size = new System.Drawing.Size(96, 16);
			this.价税合计.SourceUri = "";
			this.价税合计.TabIndex = 22;
			this.价税合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.价税合计.Value = "";
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label14.Location = new System.Drawing.Point(184, 350);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 17;
			this.label14.Text = "货款合计";
			// 
			// 货款合计
			// 
			this.货款合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.货款合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.货款合计.IsDataField = true;
			this.货款合计.Location = new System.Drawing.Point(248, 350);
			this.货款合计.Modified = false;
			this.货款合计.MustFill = false;
			this.货款合计.Name = "货款合计";
			this.货款合计.Size = new System.Drawing.Size(88, 16);
			this.货款合计.SourceUri = "";
			this.货款合计.TabIndex = 18;
			this.货款合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.货款合计.Value = "";
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label15.Location = new System.Drawing.Point(344, 350);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 19;
			this.label15.Text = "税额合计";
			// 
			// 税额合计
			// 
			this.税额合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.税额合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.税额合计.IsDataField = true;
			this.税额合计.Location = new System.Drawing.Point(408, 350);
			this.税额合计.Modified = false;
			this.税额合计.MustFill = false;
			this.税额合计.Name = "税额合计";
			this.税额合计.Size = new System.Drawing.Size(92, 16);
			this.税额合计.SourceUri = "";
			this.税额合计.TabIndex = 20;
			this.税额合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.税额合计.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(312, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 14;
			this.label2.Text = "部　　门";
			// 
			// l
			// 
			this.l.AutoSize = true;
			this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.l.Location = new System.Drawing.Point(8, 96);
			this.l.Name = "l";
			this.l.Size = new System.Drawing.Size(54, 14);
			this.l.TabIndex = 6;
			this.l.Text = "收货地址";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(8, 121);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 11;
			this.label3.Text = "付款方式";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(312, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 8;
			this.label7.Text = "销 售 员";
			// 
			// 付款期限
			// 
			this.付款期限.Decimals = 0;
			this.付款期限.IsDataField = true;
			this.付款期限.IsNumber = true;
			this.付款期限.Location = new System.Drawing.Point(528, 72);
			this.付款期限.MaxLength = 32767;
			this.付款期限.Modified = true;
			this.付款期限.Multiline = false;
			this.付款期限.MustFill = false;
			this.付款期限.Name = "付款期限";
			this.付款期限.ReadOnly = true;
			this.付款期限.Size = new System.Drawing.Size(48, 21);
			this.付款期限.SourceUri = "";
			this.付款期限.TabIndex = 1;
			this.付款期限.TabStop = false;
			this.付款期限.Value = ((decimal)(0));
			this.付款期限.Visible = false;
			// 
			// 支票号
			// 
			this.支票号.IsDataField = true;
			this.支票号.Location = new System.Drawing.Point(138, 119);
			this.支票号.MaxLength = 32767;
			this.支票号.Modified = false;
			this.支票号.Multiline = false;
			this.支票号.MustFill = false;
			this.支票号.Name = "支票号";
			this.支票号.ReadOnly = false;
			this.支票号.Size = new System.Drawing.Size(166, 21);
			this.支票号.SourceUri = "";
			this.支票号.TabIndex = 5;
			this.支票号.Value = "";
			// 
			// 付款方式
			// 
			this.付款方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.付款方式.IsDataField = true;
			this.付款方式.Location = new System.Drawing.Point(64, 119);
			this.付款方式.Modified = false;
			this.付款方式.MustFill = true;
			this.付款方式.Name = "付款方式";
			this.付款方式.ReadOnly = false;
			this.付款方式.SelectedIndex = -1;
			this.付款方式.SelectedItem = null;
			this.付款方式.Size = new System.Drawing.Size(74, 21);
			this.付款方式.SourceUri = "";
			this.付款方式.TabIndex = 4;
			this.付款方式.Value = "";
			// 
			// 收货地址
			// 
			this.收货地址.IsDataField = true;
			this.收货地址.Location = new System.Drawing.Point(64, 96);
			this.收货地址.MaxLength = 32767;
			this.收货地址.Modified = false;
			this.收货地址.Multiline = false;
			this.收货地址.MustFill = false;
			this.收货地址.Name = "收货地址";
			this.收货地址.ReadOnly = false;
			this.收货地址.Size = new System.Drawing.Size(240, 21);
			this.收货地址.SourceUri = "";
			this.收货地址.TabIndex = 2;
			this.收货地址.Value = "";
			// 
			// 部门
			// 
			this.部门.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.部门.IsDataField = true;
			this.部门.Location = new System.Drawing.Point(368, 120);
			this.部门.Modified = false;
			this.部门.MustFill = false;
			this.部门.Name = "部门";
			this.部门.Size = new System.Drawing.Size(88, 21);
			this.部门.SourceUri = "";
			this.部门.TabIndex = 15;
			this.部门.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.部门.Value = "";
			// 
			// 业务员名称
			// 
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务员名称.Location = new System.Drawing.Point(456, 96);
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(144, 21);
			this.业务员名称.TabIndex = 10;
			this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// 业务员
			// 
			this.业务员.BackColor = System.Drawing.SystemColors.Control;
			this.业务员.CanEdit = true;
			this.业务员.FoundationType = "职员";
			this.业务员.IsDataField = true;
			this.业务员.Location = new System.Drawing.Point(368, 96);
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
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.Location = new System.Drawing.Point(8, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 0;
			this.label5.Text = "客　　商";
			// 
			// 商户
			// 
			this.商户.BackColor = System.Drawing.SystemColors.Control;
			this.商户.CanEdit = true;
			this.商户.FoundationType = "客商";
			this.商户.IsDataField = true;
			this.商户.Location = new System.Drawing.Point(64, 72);
			this.商户.Modified = true;
			this.商户.MustFill = true;
			this.商户.MustSelect = false;
			this.商户.Name = "商户";
			this.商户.ReadOnly = false;
			this.商户.SelectFilter = " 禁止 = \'N\'";
			this.商户.Size = new System.Drawing.Size(88, 21);
			this.商户.SourceUri = "";
			this.商户.TabIndex = 0;
			this.商户.Value = "";
			this.商户.Changed += new XControls.ChangedDelegate(this.商户_Changed);
			// 
			// 客商名称
			// 
			this.客商名称.IsDataField = true;
			this.客商名称.Location = new System.Drawing.Point(152, 72);
			this.客商名称.MaxLength = 32767;
			this.客商名称.Modified = false;
			this.客商名称.Multiline = false;
			this.客商名称.MustFill = false;
			this.客商名称.Name = "客商名称";
			this.客商名称.ReadOnly = true;
			this.客商名称.Size = new System.Drawing.Size(448, 21);
			this.客商名称.SourceUri = "";
			this.客商名称.TabIndex = 10001;
			this.客商名称.TabStop = false;
			this.客商名称.Value = "";
			// 
			// 职员折扣率
			// 
			this.职员折扣率.Decimals = 2;
			this.职员折扣率.IsDataField = true;
			this.职员折扣率.IsNumber = true;
			this.职员折扣率.Location = new System.Drawing.Point(608, 72);
			this.职员折扣率.MaxLength = 32767;
			this.职员折扣率.Modified = true;
			this.职员折扣率.Multiline = false;
			this.职员折扣率.MustFill = false;
			this.职员折扣率.Name = "职员折扣率";
			this.职员折扣率.ReadOnly = false;
			this.职员折扣率.Size = new System.Drawing.Size(40, 21);
			this.职员折扣率.SourceUri = "";
			this.职员折扣率.TabIndex = 10004;
			this.职员折扣率.Value = ((decimal)(0));
			this.职员折扣率.Visible = false;
			// 
			// 职员每单开票限额
			// 
			this.职员每单开票限额.Decimals = 2;
			this.职员每单开票限额.IsDataField = true;
			this.职员每单开票限额.IsNumber = true;
			this.职员每单开票限额.Location = new System.Drawing.Point(608, 96);
			this.职员每单开票限额.MaxLength = 32767;
			this.职员每单开票限额.Modified = true;
			this.职员每单开票限额.Multiline = false;
			this.职员每单开票限额.MustFill = false;
			this.职员每单开票限额.Name = "职员每单开票限额";
			this.职员每单开票限额.ReadOnly = false;
			this.职员每单开票限额.Size = new System.Drawing.Size(40, 21);
			this.职员每单开票限额.SourceUri = "";
			this.职员每单开票限额.TabIndex = 10005;
			this.职员每单开票限额.Value = ((decimal)(0));
			this.职员每单开票限额.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label8.Location = new System.Drawing.Point(464, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10152;
			this.label8.Text = "默认价格";
			// 
			// 默认价格
			// 
			this.默认价格.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.默认价格.IsDataField = true;
			this.默认价格.Location = new System.Drawing.Point(520, 120);
			this.默认价格.Modified = false;
			this.默认价格.MustFill = true;
			this.默认价格.Name = "默认价格";
			this.默认价格.ReadOnly = false;
			this.默认价格.SelectedIndex = -1;
			this.默认价格.SelectedItem = null;
			this.默认价格.Size = new System.Drawing.Size(80, 21);
			this.默认价格.SourceUri = "";
			this.默认价格.TabIndex = 6;
			this.默认价格.Value = "";
			// 
			// Proof销售库房单
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 397);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.label8,
                                                                          this.label2,
                                                                          this.l,
                                                                          this.label3,
                                                                          this.label7,
                                                                          this.label5,
                                                                          this.label15,
                                                                          this.label14,
                                                                          this.label4,
                                                                          this.默认价格,
                                                                          this.职员每单开票限额,
                                                                          this.职员折扣率,
                                                                          this.客商名称,
                                                                          this.付款期限,
                                                                          this.支票号,
                                                                          this.付款方式,
                                                                          this.收货地址,
                                                                          this.部门,
                                                                          this.业务员名称,
                                                                          this.业务员,
                                                                          this.商户,
                                                                          this.税额合计,
                                                                          this.货款合计,
                                                                          this.明细,
                                                                          this.价税合计});
			this.MinimumSize = new System.Drawing.Size(680, 424);
			this.Name = "Proof销售库房单";
			this.ResumeLayout(false);

		}
		#endregion

		private void 商户_Changed(XControls.IXControl ctrl)
		{
		}

		/// <summary>
		/// 审核后生成本单的销售出库单(源单编号是本单), 销售退货时选择它
		/// </summary>
		protected override void AfterAuditProof()
		{
			// The voucher's own XML is reused as the outbound document, with the root renamed, 编号
			// and 原单退货编号 cleared, 状态 reset, and 源单编号 set to m_sProofNo so a later return can find
			// this voucher; a failure only shows sError.
			System.Xml.XmlDocument xd = this.GetXmlDoc();
			System.Xml.XmlElement root = xd.DocumentElement;
			root.SetAttribute("名称", "销售出库单");
			root.SetAttribute("编号", "");
			root.SetAttribute("状态", "普");
			root.SetAttribute("源单编号", m_sProofNo);
			root.SetAttribute("原单退货编号", "");
			string sError;
			if(!Global.Request.ProofNewAudit(xd.OuterXml, out sError))
				MessageBox.Show(this, sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		protected override bool BeforePrint()
		{
			System.Xml.XmlDocument xd = this.GetProofXml;
			System.Xml.XmlNodeList nodeList;
			nodeList = xd.DocumentElement.SelectNodes("明细/行");
			foreach(System.Xml.XmlNode node in nodeList)
			{
				System.Xml.XmlElement el = (System.Xml.XmlElement)node;
				// decimal.Parse throws on an empty or non-numeric attribute, so every row needs
				// numeric 单价, 零售价 and 数量; for example, 单价 2.5 and 数量 3 give 批发金额 "7.50".
				decimal UnitPrice = decimal.Parse(el.GetAttribute("单价"));
				decimal SaleUnitPrice = decimal.Parse(el.GetAttribute("零售价"));
				decimal Quantity = decimal.Parse(el.GetAttribute("数量"));
				decimal BatchAmount = Common.Global.Round(UnitPrice * Quantity, 2);
				decimal SaleAmount = Common.Global.Round(SaleUnitPrice * Quantity, 2);
				el.SetAttribute("批发金额", BatchAmount.ToString("0.00"));
				el.SetAttribute("零售金额", SaleAmount.ToString("0.00"));
			}
			// Assigning xd back through GetProofXml hands the amended rows to printing, and
			// returning true lets the print go ahead.
			this.GetProofXml = xd;
			return true; // 不取消打印
		}

		protected override bool BeforeAuditProof()
		{
			// 是否职员超开发票
			if(!LimitEmployeeMoney()) return false;
			// 是否超过应收限额
			if(!LimitCustomerAmount()) return false;

			return true;
		}

		private bool LimitCustomerAmount()
		{
			decimal value1;

			try
			{
				// A missing or non-numeric 应收限额 falls to 0 through the catch, and the next line
				// treats 0 as no limit.
				value1 = decimal.Parse(Foundation.Property("客商", 商户.Text, "应收限额"));
			}
			catch
			{
				value1 = 0;
			}

			if(value1 == 0) return true;

			// fa sums this customer's 应收应付账款 amounts, fc sums its 销售单 amounts and fb is its
			// advance receipts; single quotes in the code are doubled for the SQL literal.
			decimal fa = FirstManage.Manage.GetDecimal("通用查询",
				"select sum(金额) 金额 from 应收应付账款 e \r\n" +
				"\t\t\t\tleft join 基本信息 j on e.商户ID = j.ID where j.编号 = '" +
				商户.Text.Replace("'", "''") + "'");

			decimal fb = FirstManage.Manage.GetDecimal("客商预收款", 商户.Text);

			decimal fc = FirstManage.Manage.GetDecimal("通用查询",
				"select sum(金额) 金额 from 销售单 s \r\n" +
				"\t\t\t\tleft join 基本信息 j on s.商户ID = j.ID where j.编号 = '" +
				商户.Text.Replace("'", "''") + "'");

			// For example, fa 5000, fc 2000, 价税合计 1500 and fb 1000 give fd 7500, which passes a
			// limit of 8000 but warns at 7500 because the test is strictly less than; 价税合计.Text
			// must parse as a decimal.
			decimal fd = fa + fc + decimal.Parse(价税合计.Text) - fb;
			if(fd < value1) return true;

			return MessageBox.Show(this, "客商:  " + 客商名称.Text + 
				"  已超过应收限额. 具体为:\n\n应收金额:　　　" + fa.ToString("0.00") +
				"\n销售未出金额:　" + fc.ToString("0.00") +
				"\n本单销售金额:　" + 价税合计.Text +
				"\n预收金额:　　　" + fb.ToString("0.00") +
				"\n累计金额:　　　" + fd.ToString("0.00") +
				"\n应收限额:　　　" + value1.ToString("0.00") +
				"\n\n是否开票?", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
				== DialogResult.Yes;
		}

		private bool 明细_BeforeRowInput()
		{
			// Rows can only be entered once both the customer and the salesperson are valid;
			// returning false blocks the input.
			if(!商户.IsValid)
			{
				MessageBox.Show(this, "请选择客商", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			if(!业务员.IsValid)
			{
				MessageBox.Show(this, "请选择业务员", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			return true;
		}
	
		bool LimitEmployeeMoney()
		{
			// The cast unboxes Value and needs it to hold a decimal. With a cap of 10000, a total
			// of 9999.99 passes and a total of 10000 prompts.
			if((decimal)职员每单开票限额.Value == 0) return true;
			if(Convert.ToDecimal(价税合计.Value) < Convert.ToDecimal(职员每单开票限额.Value)) return true;

			if(MessageBox.Show(this, "职员 " + 业务员名称.Text + " 超出每单开票限额, 具体为:\n\n开票限额: " + 职员每单开票限额.Text + "\n此单金额: " + 价税合计.Text + "\n\n是否开票审核?",
				"警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
				!= DialogResult.Yes) return false;

			return true;
		}

		/// <summary>
		/// Each row's quantity is scaled by GetArticleUnitRate and compared with the stock
		/// available: the 销售单数量汇总 result, or the 货位商品 quantity when that result is -1 (a -1 there
		/// counts as 0). For example, 数量 2 at rate 12 needs 24, which a stock of 20 blocks. On the
		/// first shortfall the available amount is shown in the row's unit, the grid moves to that
		/// row's 行号, and false is returned.
		/// </summary>
		private bool  CheckStoreALL()
		{
			System.Xml.XmlDocument xd = this.GetXmlDoc();
			System.Xml.XmlNodeList nodeList;
			nodeList = xd.DocumentElement.SelectNodes("明细/行");
			foreach(System.Xml.XmlNode n in nodeList)
			{
				System.Xml.XmlElement el = (System.Xml.XmlElement)n;
				decimal dStore;
				string strFlag = null;
				dStore = Global.Request.QueryDecimal("销售单数量汇总",el.GetAttribute("编号"), 
					el.GetAttribute("批号"),el.GetAttribute("货位"), out strFlag);
				decimal StandQuantity = Global.Request.QueryDecimal("通用查询",
					"SELECT dbo.货位商品.数量 FROM dbo.基本信息 INNER JOIN dbo.货位商品 ON " + 
					"dbo.基本信息.ID = dbo.货位商品.商品ID WHERE (dbo.基本信息.编号 = '" + 
					el.GetAttribute("编号").Replace("'", "''") + "') AND (dbo.货位商品.批号 = '" +
					el.GetAttribute("批号").Replace("'", "''") + "') AND (dbo.货位商品.货位 = '" +
					el.GetAttribute("货位").Replace("'", "''") + "')",out strFlag);
				decimal DeQuantity =  Common.Customer.Invoke.GetArticleUnitRate(el.GetAttribute("编号"),  
					el.GetAttribute("单位") );
				if(StandQuantity == -1)
					StandQuantity = 0;
				if(dStore == -1)
				{
					if(Convert.ToDecimal(el.GetAttribute("数量"))*DeQuantity > StandQuantity )
					{
						dStore = StandQuantity;
						MessageBox.Show(this,"不可以审核，商品(" + el.GetAttribute("名称") + 
							")，货位(" + el.GetAttribute("货位") + "），批次("
							+ el.GetAttribute("批号") + ")可销售数量只有：" + dStore / DeQuantity + 
							"(" + el.GetAttribute("单位") + ")");
						明细.DesGrid.CurrentRowIndex = Convert.ToInt32(el.GetAttribute("行号"));
						return false;
					}
				}
				else if( Convert.ToDecimal(el.GetAttribute("数量"))*DeQuantity > dStore || dStore == 0)
				{
					MessageBox.Show(this,"不可以审核，商品(" + el.GetAttribute("名称") + 
						")，货位(" + el.GetAttribute("货位") + "），批次("
						+ el.GetAttribute("批号") + ")可销售数量只有：" + dStore / DeQuantity + 
						"(" + el.GetAttribute("单位") + ")");
					明细.DesGrid.CurrentRowIndex = Convert.ToInt32(el.GetAttribute("行号"));
					return false;
				}
			}
			return true;
		}
	}
}
