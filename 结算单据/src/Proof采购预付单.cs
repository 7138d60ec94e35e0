/*
 * Shows a purchase prepayment voucher form with supplier and salesperson selectors, a prepaid
 * amount, a payment-method list and a cheque number box. The constructor builds the controls, then
 * ties each selector's "名称" value to its read-only name label. InitForm runs the base
 * initialisation before filling the payment methods. The Changed handler on the payment-method
 * list then sets the cheque box's visibility from the selected index.
 */
namespace 结算单据
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// 采购预付单 的摘要说明。
	/// </summary>
	public class Proof采购预付单 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private XControls.XFoundation 商户;
		private System.Windows.Forms.Label 业务员名称;
		private System.Windows.Forms.Label 供应商名称;
		private XControls.XFoundation 业务员;
		private XControls.XNumberBox 金额;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label3;
		private XControls.XTextBox 支票号;
		private XControls.XComboBox 付款方式;

		/// <summary>
		/// The RelatedItems links must come after InitializeComponent, because the selectors and
		/// name labels are null until it creates them.
		/// </summary>
		public Proof采购预付单()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			((XControls.XSelectorBase) this.商户).RelatedItems.Add("名称", this.供应商名称);
			((XControls.XSelectorBase) this.业务员).RelatedItems.Add("名称", this.业务员名称);
		}

		/// <summary>
		/// Payment methods are filled only after base.InitForm, so the base setup runs before the
		/// list gets its items and default.
		/// </summary>
		protected override void InitForm()
		{
			base.InitForm ();
			InitOtherInformation();
			this.Init付款方式();
		}

		private void InitOtherInformation()
		{

		}

		// 初始化付款方式
		private void Init付款方式()
		{
			// Clearing first keeps repeated initialisation from duplicating the three methods.
			this.付款方式.Items.Clear();

			this.付款方式.Items.Add("现金");
			this.付款方式.Items.Add("支票");
			this.付款方式.Items.Add("银行转帐");

			// Index 1 makes cheque the default, so reordering the items above changes both the
			// default and the handler's cases.
			this.付款方式.SelectedIndex = 1;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal is the designer container released, and base.Dispose runs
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
			this.label8 = new System.Windows.Forms.Label();
			this.金额 = new XControls.XNumberBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.商户 = new XControls.XFoundation();
			this.业务员名称 = new System.Windows.Forms.Label();
			this.供应商名称 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
			this.label3 = new System.Windows.Forms.Label();
			this.支票号 = new XControls.XTextBox();
			this.付款方式 = new XControls.XComboBox();
			this.SuspendLayout();
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10019;
			this.label8.Text = "预付金额";
			// 
			// 金额
			// 
			this.金额.Decimals = 2;
			this.金额.IsDataField = true;
			this.金额.IsNumber = true;
			this.金额.Location = new System.Drawing.Point(64, 96);
			this.金额.MaxLength = 32767;
			this.金额.Modified = true;
			this.金额.Multiline = false;
			this.金额.MustFill = true;
			this.金额.Name = "金额";
			this.金额.ReadOnly = false;
			this.金额.Size = new System.Drawing.Size(232, 21);
			this.金额.SourceUri = "";
			this.金额.TabIndex = 2;
			this.金额.Value = new decimal(0);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(304, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10023;
			this.label7.Text = "业 务 员";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.Location = new System.Drawing.Point(8, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10022;
			this.label5.Text = "供 应 商";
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
			// 
			// 业务员名称
			// 
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务员名称.Location = new System.Drawing.Point(440, 72);
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(88, 21);
			this.业务员名称.TabIndex = 10025;
			this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// 供应商名称
			// 
			this.供应商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.供应商名称.Location = new System.Drawing.Point(152, 72);
			this.供应商名称.Name = "供应商名称";
			this.供应商名称.Size = new System.Drawing.Size(144, 21);
			this.供应商名称.TabIndex = 10024;
			this.供应商名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// 业务员
			// 
			this.业务员.BackColor = System.Drawing.SystemColors.Control;
			this.业务员.CanEdit = true;
			this.业务员.FoundationType = "职员";
			this.业务员.IsDataField = true;
			this.业务员.Location = new System.Drawing.Point(360, 72);
			this.业务员.Modified = true;
			this.业务员.MustFill = true;
			this.业务员.MustSelect = false;
			this.业务员.Name = "业务员";
			this.业务员.ReadOnly = false;
			this.业务员.SelectFilter = " 禁止 = \'N\'";
			this.业务员.Size = new System.Drawing.Size(80, 21);
			this.业务员.SourceUri = "";
			this.业务员.TabIndex = 1;
			this.业务员.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(304, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10028;
			this.label3.Text = "付款方式";
			// 
			// 支票号
			// 
			this.支票号.IsDataField = true;
			this.支票号.Location = new System.Drawing.Point(440, 96);
			this.支票号.MaxLength = 32767;
			this.支票号.Modified = false;
			this.支票号.Multiline = false;
			this.支票号.MustFill = false;
			this.支票号.Name = "支票号";
			this.支票号.ReadOnly = false;
			this.支票号.Size = new System.Drawing.Size(88, 21);
			this.支票号.SourceUri = "";
			this.支票号.TabIndex = 4;
			this.支票号.Value = "";
			// 
			// 付款方式
			// 
			this.付款方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.付款方式.IsDataField = true;
			this.付款方式.Location = new System.Drawing.Point(360, 96);
			this.付款方式.Modified = false;
			this.付款方式.MustFill = true;
			this.付款方式.Name = "付款方式";
			this.付款方式.ReadOnly = false;
			this.付款方式.SelectedIndex = -1;
			this.付款方式.SelectedItem = null;
			this.付款方式.Size = new System.Drawing.Size(80, 24);
			this.付款方式.SourceUri = "";
			this.付款方式.TabIndex = 3;
			this.付款方式.Value = "";
			this.付款方式.Changed += new XControls.ChangedDelegate(this.付款方式_Changed_1);
			// 
			// Proof采购预付单
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 203);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.支票号);
			this.Controls.Add(this.付款方式);
			this.Controls.Add(this.商户);
			this.Controls.Add(this.业务员名称);
			this.Controls.Add(this.供应商名称);
			this.Controls.Add(this.业务员);
			this.Controls.Add(this.金额);
			this.MinimumSize = new System.Drawing.Size(680, 250);
			this.Name = "Proof采购预付单";
			this.Text = "Proof采购预付单";
			this.ResumeLayout(false);

		}
		#endregion

		private void 付款方式_Changed_1(XControls.IXControl ctrl)
		{
			// Indices follow the item order in Init付款方式: 0 hides the cheque number, 1 and 2 show
			// it. Any other index, such as -1 with nothing selected, leaves visibility unchanged.
			switch ( this.付款方式.SelectedIndex )
			{
				case 0:
					this.支票号.Visible = false;
					break;
				case 1:
					this.支票号.Visible = true;
					break;
				case 2:
					this.支票号.Visible = true;
					break;
			}
		}
	}
}
