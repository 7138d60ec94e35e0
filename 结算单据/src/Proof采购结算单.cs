/*
 * Builds a purchase settlement voucher. Rows go into the detail grid's source table in one of two
 * ways: documents or items picked in a query dialog, or the supplier's open payables walked
 * against a payment limit. The rows are then moved into the destination table. Payment, prepayment
 * offset and settlement amount are tied together: a detail change resets the payment to settlement
 * minus offset, and edits to the payment or offset recompute the adjustment. A new voucher loads
 * its supplier and prepayment total on activation. Auditing asks for confirmation when the
 * adjustment is nonzero, and printing adds tax-exclusive figures to each detail row of the voucher
 * XML.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Common;

namespace 结算单据
{
	/// <summary>
	/// Voucher form specialised for purchase settlement; the overridden hooks below are called by
	/// the XFormProof base.
	/// </summary>
	public class Proof采购结算单 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 结算方式;
		private System.Windows.Forms.Label label6;
		private XControls.XTextBox 支票号;
		private XControls.XComboBox 付款方式;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 业务员名称;
		private System.Windows.Forms.Label 供应商名称;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label4;
		private XControls.XNumberBox 付款金额;
		private XControls.XNumberBox 预付冲抵;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private XControls.XFoundation 业务员;
		private XControls.Line line1;
		private XControls.XNumberBox 预付总额;
		private XControls.XNumberBox 结算金额;
		private XControls.XNumberBox 调帐金额;
		private XControls.XClient 商户;
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
        public Proof采购结算单()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // The detail grid's 合计金额 is linked to the read-only settlement amount, and the staff
            // member's 名称 to the label beside it, so both update without code here.
            明细.RowForm = new 结算单据.Proof采购结算单行();
            明细.RelatedItems.Add("合计金额", 结算金额);
            业务员.RelatedItems.Add("名称", 业务员名称);
		}

		/// <summary>
		/// The base initialisation runs first; the amounts are then zeroed and the payment methods
		/// refilled.
		/// </summary>
		protected override void InitForm()
		{
			base.InitForm();
			InitOtherInformation();
			Init付款方式();
		}

		private void InitOtherInformation()
		{
            // 预付总额 is not reset here; it is filled when a new voucher is activated.
            预付冲抵.Value = 0m;
			付款金额.Value = 0m;
			结算金额.Value = 0m;
			调帐金额.Value = 0m;
		}

		private void Init付款方式()
		{
			付款方式.Items.Clear();
			付款方式.Items.Add("支票");
			付款方式.Items.Add("银行转帐");
			付款方式.Items.Add("现金");
			// Item order must match the 付款方式单据 values compared in 付款方式_Changed.
			付款方式.SelectedIndex = 0;
		}

		private void 付款方式_Changed(XControls.IXControl ctrl)
		{
			// An index matching no case, such as -1, leaves the cheque number visibility as it
			// was.
			switch(付款方式.SelectedIndex)
			{
				case (int)付款方式单据.现金:
					// The cheque number field is shown for cheque and bank transfer and hidden for
					// cash.
					支票号.Visible = false;
					break;
				case (int)付款方式单据.支票:
					支票号.Visible = true;
					break;
				case (int)付款方式单据.银行转帐:
					支票号.Visible = true;
					break;
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof采购结算单));
            this.label3 = new System.Windows.Forms.Label();
            this.结算方式 = new XControls.XLabel();
            this.明细 = new XControls.XDetailGrid();
            this.label6 = new System.Windows.Forms.Label();
            this.支票号 = new XControls.XTextBox();
            this.付款方式 = new XControls.XComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.业务员名称 = new System.Windows.Forms.Label();
            this.供应商名称 = new System.Windows.Forms.Label();
            this.业务员 = new XControls.XFoundation();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.付款金额 = new XControls.XNumberBox();
            this.预付冲抵 = new XControls.XNumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.line1 = new XControls.Line();
            this.预付总额 = new XControls.XNumberBox();
            this.结算金额 = new XControls.XNumberBox();
            this.调帐金额 = new XControls.XNumberBox();
            this.商户 = new XControls.XClient();
            this.label11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(440, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 31;
            this.label3.Text = "结算方式";
            // 
            // 结算方式
            // 
            this.结算方式.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.结算方式.IsDataField = true;
            this.结算方式.Location = new System.Drawing.Point(496, 72);
            this.结算方式.Modified = false;
            this.结算方式.MustFill = false;
            this.结算方式.Name = "结算方式";
            this.结算方式.Size = new System.Drawing.Size(80, 21);
            this.结算方式.SourceUri = "";
            this.结算方式.TabIndex = 32;
            this.结算方式.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.结算方式.Value = "";
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.明细.CanDelete = true;
            this.明细.CaseLeft = true;
            this.明细.IsCouple = true;
            this.明细.IsDataField = true;
            this.明细.Location = new System.Drawing.Point(0, 120);
            this.明细.Modified = false;
            this.明细.MustFill = true;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 196);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 50;
            this.明细.TabIndex = 3;
            this.明细.Value = null;
            this.明细.Changed += new XControls.ChangedDelegate(this.明细_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(248, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 41;
            this.label6.Text = "付款方式";
            // 
            // 支票号
            // 
            this.支票号.IsDataField = true;
            this.支票号.Location = new System.Drawing.Point(376, 96);
            this.支票号.MaxLength = 32767;
            this.支票号.Modified = false;
            this.支票号.Multiline = false;
            this.支票号.MustFill = false;
            this.支票号.Name = "支票号";
            this.支票号.ReadOnly = false;
            this.支票号.Size = new System.Drawing.Size(112, 21);
            this.支票号.SourceUri = "";
            this.支票号.TabIndex = 2;
            this.支票号.Value = "";
            // 
            // 付款方式
            // 
            this.付款方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.付款方式.IsDataField = true;
            this.付款方式.Location = new System.Drawing.Point(304, 96);
            this.付款方式.Modified = false;
            this.付款方式.MustFill = true;
            this.付款方式.Name = "付款方式";
            this.付款方式.ReadOnly = false;
            this.付款方式.SelectedIndex = -1;
            this.付款方式.SelectedItem = null;
            this.付款方式.Size = new System.Drawing.Size(72, 24);
            this.付款方式.SourceUri = "";
            this.付款方式.TabIndex = 1;
            this.付款方式.Value = "";
            this.付款方式.Changed += new XControls.ChangedDelegate(this.付款方式_Changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(8, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 45;
            this.label7.Text = "结 算 员";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 44;
            this.label2.Text = "供 应 商";
            // 
            // 业务员名称
            // 
            this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.业务员名称.Location = new System.Drawing.Point(152, 96);
            this.业务员名称.Name = "业务员名称";
            this.业务员名称.Size = new System.Drawing.Size(88, 21);
            this.业务员名称.TabIndex = 47;
            this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 供应商名称
            // 
            this.供应商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.供应商名称.Location = new System.Drawing.Point(152, 72);
            this.供应商名称.Name = "供应商名称";
            this.供应商名称.Size = new System.Drawing.Size(272, 21);
            this.供应商名称.TabIndex = 46;
            this.供应商名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 业务员
            // 
            this.业务员.BackColor = System.Drawing.SystemColors.Control;
            this.业务员.CanEdit = true;
            this.业务员.FoundationType = "职员";
            this.业务员.IsDataField = true;
            this.业务员.Location = new System.Drawing.Point(64, 96);
            this.业务员.Modified = true;
            this.业务员.MustFill = true;
            this.业务员.MustSelect = false;
            this.业务员.Name = "业务员";
            this.业务员.ReadOnly = false;
            this.业务员.SelectFilter = " 禁止 = \'N\'";
            this.业务员.Size = new System.Drawing.Size(88, 21);
            this.业务员.SourceUri = "";
            this.业务员.TabIndex = 0;
            this.业务员.Value = "";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(8, 324);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10042;
            this.label15.Text = "付款金额";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(200, 324);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10041;
            this.label4.Text = "预付冲抵";
            // 
            // 付款金额
            // 
            this.付款金额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.付款金额.Decimals = 2;
            this.付款金额.IsDataField = true;
            this.付款金额.IsNumber = true;
            this.付款金额.Location = new System.Drawing.Point(64, 324);
            this.付款金额.MaxLength = 32767;
            this.付款金额.Modified = true;
            this.付款金额.Multiline = false;
            this.付款金额.MustFill = true;
            this.付款金额.Name = "付款金额";
            this.付款金额.ReadOnly = false;
            this.付款金额.Size = new System.Drawing.Size(128, 21);
            this.付款金额.SourceUri = "";
            this.付款金额.TabIndex = 4;
            this.付款金额.Value = 0m;
            this.付款金额.Changed += new XControls.ChangedDelegate(this.付款金额_Changed);
            // 
            // 预付冲抵
            // 
            this.预付冲抵.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.预付冲抵.Decimals = 2;
            this.预付冲抵.IsDataField = true;
            this.预付冲抵.IsNumber = true;
            this.预付冲抵.Location = new System.Drawing.Point(256, 324);
            this.预付冲抵.MaxLength = 32767;
            this.预付冲抵.Modified = true;
            this.预付冲抵.Multiline = false;
            this.预付冲抵.MustFill = true;
            this.预付冲抵.Name = "预付冲抵";
            this.预付冲抵.ReadOnly = false;
            this.预付冲抵.Size = new System.Drawing.Size(128, 21);
            this.预付冲抵.SourceUri = "";
            this.预付冲抵.TabIndex = 5;
            this.预付冲抵.Value = 0m;
            this.预付冲抵.Validating += new System.ComponentModel.CancelEventHandler(this.预付冲抵_Validating);
            this.预付冲抵.Validated += new System.EventHandler(this.预付冲抵_Validated);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(8, 351);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10045;
            this.label5.Text = "预付总额";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(200, 351);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10047;
            this.label8.Text = "结算金额";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(392, 351);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 10049;
            this.label9.Text = "调帐金额";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Enabled = false;
            this.line1.Location = new System.Drawing.Point(0, 348);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(672, 2);
            this.line1.TabIndex = 10149;
            // 
            // 预付总额
            // 
            this.预付总额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.预付总额.Decimals = 2;
            this.预付总额.IsDataField = true;
            this.预付总额.IsNumber = true;
            this.预付总额.Location = new System.Drawing.Point(64, 351);
            this.预付总额.MaxLength = 32767;
            this.预付总额.Modified = true;
            this.预付总额.Multiline = false;
            this.预付总额.MustFill = false;
            this.预付总额.Name = "预付总额";
            this.预付总额.ReadOnly = true;
            this.预付总额.Size = new System.Drawing.Size(128, 21);
            this.预付总额.SourceUri = "";
            this.预付总额.TabIndex = 10150;
            this.预付总额.TabStop = false;
            this.预付总额.Value = 0m;
            // 
            // 结算金额
            // 
            this.结算金额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.结算金额.Decimals = 2;
            this.结算金额.IsDataField = true;
            this.结算金额.IsNumber = true;
            this.结算金额.Location = new System.Drawing.Point(256, 351);
            this.结算金额.MaxLength = 32767;
            this.结算金额.Modified = true;
            this.结算金额.Multiline = false;
            this.结算金额.MustFill = false;
            this.结算金额.Name = "结算金额";
            this.结算金额.ReadOnly = true;
            this.结算金额.Size = new System.Drawing.Size(128, 21);
            this.结算金额.SourceUri = "";
            this.结算金额.TabIndex = 10151;
            this.结算金额.TabStop = false;
            this.结算金额.Value = 0m;
            // 
            // 调帐金额
            // 
            this.调帐金额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.调帐金额.Decimals = 2;
            this.调帐金额.IsDataField = true;
            this.调帐金额.IsNumber = true;
            this.调帐金额.Location = new System.Drawing.Point(454, 351);
            this.调帐金额.MaxLength = 32767;
            this.调帐金额.Modified = true;
            this.调帐金额.Multiline = false;
            this.调帐金额.MustFill = false;
            this.调帐金额.Name = "调帐金额";
            this.调帐金额.ReadOnly = true;
            this.调帐金额.Size = new System.Drawing.Size(128, 21);
            this.调帐金额.SourceUri = "";
            this.调帐金额.TabIndex = 10152;
            this.调帐金额.TabStop = false;
            this.调帐金额.Value = 0m;
            // 
            // 商户
            // 
            this.商户.IsDataField = true;
            this.商户.Location = new System.Drawing.Point(64, 72);
            this.商户.MaxLength = 32767;
            this.商户.Modified = false;
            this.商户.Multiline = false;
            this.商户.MustFill = false;
            this.商户.Name = "商户";
            this.商户.ReadOnly = true;
            this.商户.Size = new System.Drawing.Size(88, 21);
            this.商户.SourceUri = "";
            this.商户.TabIndex = 10153;
            this.商户.TabStop = false;
            this.商户.Value = "";
            this.商户.Changed += new XControls.ChangedDelegate(this.商户_Changed);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(496, 98);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(178, 14);
            this.label11.TabIndex = 10154;
            this.label11.Text = "速查(F11)  选择品种(Alt + A)";
            // 
            // Proof采购结算单
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 397);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.label11,
                                                                           this.label9,
                                                                           this.label8,
                                                                           this.label5,
                                                                           this.label15,
                                                                           this.label4,
                                                                           this.label7,
                                                                           this.label2,
                                                                           this.label6,
                                                                           this.label3,
                                                                           this.商户,
                                                                           this.调帐金额,
                                                                           this.结算金额,
                                                                           this.预付总额,
                                                                           this.line1,
                                                                           this.预付冲抵,
                                                                           this.付款金额,
                                                                           this.业务员名称,
                                                                           this.供应商名称,
                                                                           this.业务员,
                                                                           this.支票号,
                                                                           this.付款方式,
                                                                           this.明细,
                                                                           this.结算方式});
            this.MinimumSize = new System.Drawing.Size(680, 424);
            this.Name = "Proof采购结算单";
            this.Text = "Proof结算单";
            this.Activated += new System.EventHandler(this.Proof采购结算单_Activated);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Multi-select loads open payables limited by the payment amount instead of opening the
        /// query dialog.
        /// </summary>
        protected override void SelectMultiArticles()
        {
            BatchProofProcess();
        }

		/// <summary>
		/// Moves every row of the source table into the detail.
		/// </summary>
		protected override void AllDetails()
		{
			ProofProcess();
		}

		/// <summary>
		/// Opens the query dialog to pick source documents or items.
		/// </summary>
		protected override void LoadSample()
		{
			ShowSourceForm();
		}

		/// <summary>
		/// Returning false blocks the audit when the user declines a nonzero adjustment.
		/// </summary>
		protected override bool BeforeAuditProof()
		{
			if ( !AskQuestAdjust() ) return false;
			return true;
		}

        private void BatchProofProcess()
        {
            // Clearing first means the source table holds only rows from this run.
            明细.SrcTable.Clear();
            结算方式.Value = "按金额结算";
            string sQueryUri = "";
            // The query is keyed by SourceNo; a null result leaves the source table empty.
            DataSet ds = Global.Request.QueryList( "商户应付账款目录", out sQueryUri, SourceNo );
            if ( ds == null ) return;
            // Each payable document is consumed in the order the query returns it; once the
            // remaining balance reaches zero, later documents are not loaded at all.
            ArrayList arrProofNo = new ArrayList( ds.Tables[ 0 ].Rows.Count );
            // All document numbers are collected before any rows are loaded.
            foreach ( DataRow dr in ds.Tables[ 0 ].Rows )
                arrProofNo.Add( dr[ "单据编号" ] );
            decimal balanceAmount = (decimal)付款金额.Value;
            // A zero payment amount means "no limit": the balance is set to 100000000 so every
            // open payable is taken in full.
            if ( balanceAmount == 0 )
                balanceAmount = 100000000;
            // Example: payment 800. Document A settles 500, leaving 300. Document B has rows 400
            // and 200, so only 200 is kept, leaving 100. The loop then goes on to the next
            // document, because it stops only when the balance is exactly zero.
            foreach ( string sProofNo in arrProofNo )
            {
                if ( balanceAmount == 0 ) break;
                // The returned amount is the sum of the rows actually loaded, so the balance falls
                // only by what was settled, never below zero.
                balanceAmount -= CalcPayAsProof( "应收应付账款", sProofNo, balanceAmount );
            }
        }

        /// <summary>
        /// The balance is passed by value, so the reductions made inside do not reach the caller;
        /// the caller subtracts the returned total instead.
        /// </summary>
        private decimal CalcPayAsProof( string sQueryName, string sProofNo, decimal balanceAmount )
        {
            string sQueryUri = "";
            DataSet ds = Global.Request.QueryList( sQueryName, out sQueryUri, sProofNo );
            if ( ds == null ) return 0;
            DataTable dt = ds.Tables[ 0 ];
            // The three added columns are untyped and exist only on this query result.
            dt.Columns.Add( "单据编号" );
            dt.Columns.Add( "标记" );
            dt.Columns.Add( "合同" );
            foreach ( DataRow dr in dt.Rows )
            {
                dr[ "单据编号" ] = sProofNo;
                dr[ "标记" ] = "Y";
                string sOrderNo = dr[ "订单编号" ].ToString();
                // The first four characters of 订单编号 decide whether the line comes from a purchase
                // contract or a purchase order; this assumes the order number has at least four
                // characters.
                if ( sOrderNo.Substring( 0, 4 ) == "HTZC" )
                    dr[ "合同" ] = "采购合同";
                else
                    dr[ "合同" ] = "采购订单";
            }
            // Rows are tested in order against a running balance; a row whose 金额 exceeds what is
            // left is marked "N" and skipped, but later smaller rows can still fit. Example:
            // balance 500, rows 300, 400, 150 keep 300 and 150 and leave 50.
            foreach ( DataRow dr in dt.Rows )
                if ( GtEqualAmount( dr, ref balanceAmount ) )
                    dr[ "标记" ] = "N";
            // 生成新表
            DataTable dt2 = dt.Clone();
            // The filtered copy keeps the schema, including 标记 and the other added columns.
            dt2.TableName = "abc";
            foreach ( DataRow drold in dt.Rows )
            {
                // Rows marked "N" did not fit the balance and are left out of the source.
                if ( drold[ "标记" ].ToString() == "N" ) continue;
                DataRow drnew = dt2.NewRow();
                foreach ( DataColumn dc in dt.Columns )
                    drnew[ dc.ColumnName ] = drold[ dc.ColumnName ];
                dt2.Rows.Add( drnew );
            }
            // Only the rows that fit are handed to the grid's source table.
            base.LoadSource( dt2 );
            // The sum of the kept rows is what the caller deducts from its balance.
            return CalcCurrAmount( dt2 );
        }

        /// <summary>
        /// For example, with balance 300 and a row of 300, the row fits and the balance becomes 0.
        /// </summary>
        private bool GtEqualAmount( DataRow dr, ref decimal balanceAmount )
        {
            // A row is kept only when the whole 金额 fits; rows are never split. Returning true
            // means the row does not fit.
            if ( balanceAmount >= (decimal)dr[ "金额" ] )
            {
                balanceAmount = balanceAmount - (decimal)dr[ "金额" ];
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sums 金额 over the rows; an empty table gives 0. The unboxing cast requires 金额 to hold
        /// decimals.
        /// </summary>
        private decimal CalcCurrAmount( DataTable dt )
        {
            decimal result = 0;
            foreach ( DataRow dr in dt.Rows )
                result += (decimal)dr[ "金额" ];
            return result;
        }

		private void ProofProcess()
		{
			DataTable dt = 明细.SrcTable;
			// With no source rows, nothing moves and the payment amount is left unchanged.
			if ( dt.Rows.Count == 0 ) return;
			// The two difference columns exist only while rows are copied to the detail grid, so
			// every moved row starts with zero differences; they are removed afterwards so the
			// source table keeps its own schema.
			dt.Columns.Add( "单价差额" );
			dt.Columns.Add( "金额差额" );
			foreach ( DataRow dr in dt.Rows )
			{
				dr[ "单价差额" ] = 0;
				dr[ "金额差额" ] = 0;
			}
            明细.SetDataTableToDetails( dt );
			dt.Columns.Remove( "单价差额" );
			dt.Columns.Remove( "金额差额" );
			明细.SrcTable.Clear();
			// Called directly so the payment amount is recalculated from the new settlement total.
			明细_Changed( 明细 );
		}

		/// <summary>
		/// Returns whether the audit may continue.
		/// </summary>
		private bool AskQuestAdjust()
		{
			decimal co = (decimal)调帐金额.Value;
			// A nonzero adjustment needs the user's confirmation before the voucher can be
			// audited; a zero adjustment passes without asking.
			if ( co != 0 )
				if ( MessageBox.Show( this,
					"客户实收款项与应结款项不一致(调账金额计  " + 调帐金额.Value.ToString() + "  元),\n确认调账吗?\n",
					"确认调账",
					MessageBoxButtons.YesNo ) == DialogResult.Yes )
					return true;
				else
					return false;
			else
				return true;
		}

        /// <summary>
        /// Loads every row of one document with no balance limit and no 标记 column, unlike
        /// CalcPayAsProof.
        /// </summary>
        private void PayAsProof(string sQueryName, string sProofNo)
        {
            string sQueryUri = "";
            DataSet ds = Global.Request.QueryList(sQueryName, out sQueryUri, sProofNo);
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            dt.Columns.Add("单据编号");
            dt.Columns.Add("合同");
            foreach (DataRow dr in dt.Rows)
            {
                dr["单据编号"] = sProofNo;
                string sOrderNo = dr["订单编号"].ToString();
                // Same prefix rule as in CalcPayAsProof.
                if (sOrderNo.Substring(0, 4) == "HTZC")
                    dr["合同"] = "采购合同";
                else
                    dr["合同"] = "采购订单";
            }
            base.LoadSource(dt);
        }

        /// <summary>
        /// Loads the rows of one item for the given supplier; only the 合同 column is added.
        /// </summary>
        private void PayAsArticle(string sQueryName, string sClientNo, string sArticleNo)
        {
            string sQueryUri = "";
            DataSet ds = Global.Request.QueryList(
                sQueryName, out sQueryUri, sClientNo, sArticleNo);
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            dt.Columns.Add("合同");
            foreach (DataRow dr in dt.Rows)
            {
                string sOrderNo = dr["订单编号"].ToString();
                if (sOrderNo.Substring(0, 4) == "HTZC")
                    dr["合同"] = "采购合同";
                else
                    dr["合同"] = "采购订单";
            }
            base.LoadSource(dt);
        }

		private void ShowSourceForm()
		{
			// Source documents can only be picked for a new voucher.
			if ( !m_bNewProof ) return;
			XControls.XFormQuery f = new XControls.XFormQuery( m_QueryXml, SourceNo );
			if ( f.ShowDialog( this ) != DialogResult.OK ) return;
			// The query type the user chose is stored in 结算方式, which the switch below reads.
			结算方式.Value = f.QueryType;
            // The dialog's result query becomes the query name used for each selected number.
            string sUri = f.ResultQuery;
			ArrayList arr = f.SelectedItems;
			// Earlier source rows are discarded so only this selection is shown.
			明细.SrcTable.Clear();
			foreach ( string sNo in arr )
			{
				// The query type the user chose decides whether each selected number is a document
				// number or an item number; any other type loads nothing.
				switch ( 结算方式.Value.ToString() )
				{
					case "按单据结算":
                        PayAsProof(sUri, sNo);
						break;
					case "按商品结算":
                        PayAsArticle( sUri, SourceNo, sNo );
						break;
				}
			}
		}

		/// <summary>
		/// Example: settlement 1000 and offset 100 give a payment of 900.
		/// </summary>
		private void 明细_Changed( XControls.IXControl ctrl )
		{
			// After the detail changes, the payment defaults to the settlement total minus the
			// prepayment offset, which makes the adjustment zero.
			付款金额.Value = (decimal)结算金额.Value - (decimal)预付冲抵.Value;
            // The adjustment is zeroed here rather than being left to any recalculation.
            调帐金额.Value = 0m;
		}

		private void 付款金额_Changed( XControls.IXControl ctrl )
		{
			// Adjustment = payment + prepayment offset - settlement. Example: payment 900, offset
			// 100, settlement 1050 gives -50.
			调帐金额.Value = (decimal)付款金额.Value +
				(decimal)预付冲抵.Value - (decimal)结算金额.Value;
		}

		/// <summary>
		/// Same formula as 付款金额_Changed; it runs after Validating has capped the offset.
		/// </summary>
		private void 预付冲抵_Validated( object sender, System.EventArgs e )
		{
			调帐金额.Value = (decimal)付款金额.Value +
				(decimal)预付冲抵.Value - (decimal)结算金额.Value;
		}

		private void 预付冲抵_Validating( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// The offset is capped at the available prepayment total before Validated recomputes
			// the adjustment.
			if ( (decimal)预付冲抵.Value > (decimal)预付总额.Value )
				预付冲抵.Value = 预付总额.Value;
		}

		/// <summary>
		/// Shows the selected supplier's 名称 property next to its code.
		/// </summary>
		private void 商户_Changed( XControls.IXControl ctrl )
		{
			供应商名称.Text = ctrl.PropertyString( "名称" );
		}

		/// <summary>
		/// Runs before printing and returns true so printing proceeds with the enriched XML.
		/// </summary>
		protected override bool BeforePrint()
		{
			XmlDocument doc = GetProofXml;
			XmlNodeList list = doc.DocumentElement.SelectNodes( "明细/行" );
			foreach ( XmlNode node in list )
			{
				XmlElement emt = (XmlElement)node;
				decimal 税率, 单价, 不含税单价, 不含税金额;
				try
				{
					// A missing or unparseable tax rate counts as 0, so the price is printed
					// unchanged.
					税率 = decimal.Parse( Common.Foundation.Property( "商品", emt.GetAttribute( "编号" ), "税率" ) );
				}
				catch
				{
					税率 = 0;
				}
				单价 = decimal.Parse( emt.GetAttribute( "单价" ) );
				// Tax-exclusive price = price / (1 + rate/100), rounded to 4 places; the amount
				// uses that rounded price times quantity, rounded to 2. Example: price 117, rate
				// 17 gives 100.0000, and quantity 3 gives 300.00.
				不含税单价 = Global.Round( 单价 / ( 1 + 税率 / 100 ), 4 );
				不含税金额 = Global.Round( 不含税单价 * decimal.Parse( emt.GetAttribute( "数量" ) ), 2 );
				emt.SetAttribute( "不含税单价", 不含税单价.ToString( "0.0000" ) );
				emt.SetAttribute( "不含税金额", 不含税金额.ToString( "0.00" ) );
			}
			// The modified document is written back so the print uses the new attributes.
			GetProofXml = doc;
			return true;
		}

		/// <summary>
		/// Runs on every activation, so a new voucher reloads its supplier and prepayment each time
		/// the form regains focus.
		/// </summary>
		private void Proof采购结算单_Activated( object sender, System.EventArgs e )
		{
			// Only a new voucher loads the supplier and prepayment; an existing one keeps its
			// saved values.
			if ( !m_bNewProof ) return;
			商户.ChangeValue( SourceNo );
            string sQueryUri = "";
            // The prepayment query uses the supplier code that ChangeValue has just set.
            decimal yfje = Global.Request.QueryDecimal("供应商预付款", 商户.Text, out sQueryUri );
            // The query returns -1 when there is no prepayment result, which is shown as 0.
            if (yfje == -1) yfje = 0;
            预付总额.Value = yfje;
		}

		protected override void XFormProof_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// F11 opens the quantity dialog for the current detail row and skips base key
			// handling.
			if ( e.KeyCode == Keys.F11 )
			{
				DataGrid grid = 明细.DesGrid;
				if ( grid == null ) return;
				// An empty detail view would make the row lookup below fail, so it returns first.
				if ( 明细.DesTable.DefaultView.Count <= 0 ) return;
				// The grid's current index is read through DefaultView, so it matches the sorted
				// or filtered order on screen.
				DataRow dr = 明细.DesTable.DefaultView[ grid.CurrentRowIndex ].Row;
				Quantity q = new Quantity( dr );
				q.ShowDialog( this );
				return;
			}
			// Alt+A moves the current source row; the key is still passed to the base handler
			// afterwards.
			if ( e.KeyCode == Keys.A && e.Alt )
			    stepArticle();
			base.XFormProof_KeyDown( sender, e );
		}

		/// <summary>
		/// Moves the single current source row into the destination table and recalculates the
		/// payment.
		/// </summary>
		private void stepArticle()
		{
			DataGrid grid = 明细.SrcGrid;
			if ( grid == null ) return;
			if ( 明细.SrcTable.DefaultView.Count <= 0 ) return;
			DataTable dt = 明细.SrcTable;
			// Same temporary-column pattern as ProofProcess, but for the single current row; the
			// columns must be removed before the next call, or adding them again would fail on a
			// duplicate name.
			dt.Columns.Add( "单价差额", typeof( System.Decimal ) );
			dt.Columns.Add( "金额差额", typeof( System.Decimal ) );
			// The current row is taken through DefaultView so it matches the row shown selected.
			DataRow src = 明细.SrcTable.DefaultView[ grid.CurrentRowIndex ].Row;
			src[ "单价差额" ] = 0;
			src[ "金额差额" ] = 0;
			// Every source column, including the two temporary ones, is copied by name, so the
			// destination table needs columns with the same names.
			DataRow des = 明细.DesTable.NewRow();
			foreach ( DataColumn dc in src.Table.Columns )
				des[ dc.ColumnName ] = src[ dc.ColumnName ];
			// The row is removed from the source before being added to the destination, so the
			// same item cannot be picked twice.
			明细.SrcTable.Rows.Remove( src );
			dt.Columns.Remove( "单价差额" );
			dt.Columns.Remove( "金额差额" );
			明细.DesTable.Rows.Add( des );
			// Changes are committed so the moved row is not left pending.
			明细.AcceptChanges();
			// Called directly so the payment follows the new settlement total.
			明细_Changed( 明细 );
		}
	}
}
