/*
 * Edits one customer record in a Windows Forms dialog that sits on the XFormFoundation base.
 * Thirteen business-scope categories are each stored twice: as a hidden XLabel data field holding
 * "Y" or "N", and as a visible checkbox the user clicks. InitForm and the Load handler copy label
 * values into the checkboxes. The shared click handler copies every checkbox back into its label
 * and marks the form modified. BeforeSaveData refuses the save when no category is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XControls;
using Common;

namespace 基础信息
{
	/// <summary>
	/// 客商基础信息窗体
	/// </summary>
	public class FormCustomer : XControls.XFormFoundation
	{
		#region 系统自动生成内容
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label9;
		private XControls.XTextBox 备注;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 电话;
		private System.Windows.Forms.Label label3;
		private XControls.XTextBox 业务代表;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private XControls.XTextBox 邮编;
		private XControls.XTextBox 地址;
		private XControls.XTextBox 税号;
		private XControls.XTextBox 账号;
		private XControls.XTextBox 开户行;
		private XControls.XTextBox 法人代表;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label werer;
		private System.Windows.Forms.Label we;
		private System.Windows.Forms.Label label15;
		private XControls.XTextBox 信用等级;
		private XControls.XTextBox 发货地;
		private XControls.XComboBox 认证;
		private System.Windows.Forms.Label label16;
		private XControls.XTextBox 经营许可证;
		private XControls.XTextBox 卫生许可证;
		private XControls.XTextBox 手机号码;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label rrr;
		private System.Windows.Forms.Label label18;
		private XControls.XNumberBox 折扣率;
		private XControls.XTextBox 回款期限;
		private System.Windows.Forms.Label label19;
		/// <summary>
		/// Hidden data fields: InitializeComponent sets Visible to false and Text/Value to "N".
		/// Each one pairs with the checkbox of the same name plus a "cb" prefix.
		/// </summary>
		private XControls.XLabel 化学药制剂;
		private XControls.XLabel 化学原料药;
		private XControls.XLabel 抗生素;
		private XControls.XLabel 精神药品;
		private XControls.XLabel 生化药品;
		private XControls.XLabel 中药材;
		private XControls.XLabel 生物制品;
		private XControls.XLabel 中药饮片;
		private XControls.XLabel 诊断药品;
		private XControls.XLabel 其他;
		private XControls.XLabel 中成药;
		private XControls.XLabel 毒麻药品;
		private XControls.XLabel 放射性药品;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Every one of these checkboxes has its Click event wired to cb精神药品_Click, not only
		/// cb精神药品.
		/// </summary>
		private System.Windows.Forms.CheckBox cb中药材;
		private System.Windows.Forms.CheckBox cb中药饮片;
		private System.Windows.Forms.CheckBox cb化学原料药;
		private System.Windows.Forms.CheckBox cb化学药制剂;
		private System.Windows.Forms.CheckBox cb中成药;
		private System.Windows.Forms.CheckBox cb抗生素;
		private System.Windows.Forms.CheckBox cb生化药品;
		private System.Windows.Forms.CheckBox cb放射性药品;
		private System.Windows.Forms.CheckBox cb生物制品;
		private System.Windows.Forms.CheckBox cb诊断药品;
		private System.Windows.Forms.CheckBox cb毒麻药品;
		private System.Windows.Forms.CheckBox cb其他;
		private System.Windows.Forms.CheckBox cb精神药品;
		private XControls.XNumberBox 每单开票限额;
		private XControls.XNumberBox 信用额度;
		private XControls.XNumberBox 应收限额;
		private System.Windows.Forms.Label label20;
		private XControls.XComboBox 默认价格;
		private System.ComponentModel.IContainer components = null;
		public FormCustomer()
		{
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 返回当前界面的类型
		/// </summary>
		public override string ClassType 
		{ 
			get 
			{
				return "客商"; 
			} 
		}

		public override string FoundationSubType
		{
			get
			{
				return "客商"; 
			}
		}

		public override string FoundationType
		{
			get
			{
				return "商户";
			}
		}

        /// <summary>
        /// Order matters here. The price and certification lists are filled first, each selecting
        /// index 0. Then all labels are forced to "N", so the sync that follows leaves every
        /// checkbox unchecked.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();
			Init默认价格();
			认证.Items.Clear();
			认证.Items.Add("GSP认证");
			认证.Items.Add("非GSP认证");
			认证.SelectedIndex = 0;
			init经营范围标签();
			init经营范围(cb中药材, 中药材);
			init经营范围(cb化学药制剂, 化学药制剂);
			init经营范围(cb中成药, 中成药);
			init经营范围(cb中药饮片, 中药饮片);
			init经营范围(cb化学原料药, 化学原料药);
			init经营范围(cb抗生素, 抗生素);
			init经营范围(cb生化药品, 生化药品);
			init经营范围(cb放射性药品, 放射性药品);
			init经营范围(cb生物制品, 生物制品);
			init经营范围(cb诊断药品, 诊断药品);
			init经营范围(cb精神药品, 精神药品);
			init经营范围(cb毒麻药品, 毒麻药品);
			init经营范围(cb其他, 其他);
			// The setup above changes selections and checkbox states. Resetting Modified here
			// means the new form does not start out flagged as edited.
			this.Modified = false;
        }

		//初始化默认价格的下拉框
		void Init默认价格()
		{
			// Clearing first keeps a second call from duplicating the seven entries.
			默认价格.Items.Clear();
			默认价格.Items.Add("批发价");
			默认价格.Items.Add("销售价一");
			默认价格.Items.Add("销售价二");
			默认价格.Items.Add("销售价三");
			默认价格.Items.Add("销售价四");
			默认价格.Items.Add("销售价五");
			默认价格.Items.Add("最近销价");
			// Index 0 makes 批发价 the default. The field is MustFill, so it starts with a selection.
			默认价格.SelectedIndex = 0; 
		
		}		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is disposed here; the base class handles the
			// rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label13 = new System.Windows.Forms.Label();
			this.回款期限 = new XControls.XTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.经营许可证 = new XControls.XTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.电话 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.业务代表 = new XControls.XTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.发货地 = new XControls.XTextBox();
			this.手机号码 = new XControls.XTextBox();
			this.邮编 = new XControls.XTextBox();
			this.地址 = new XControls.XTextBox();
			this.税号 = new XControls.XTextBox();
			this.账号 = new XControls.XTextBox();
			this.开户行 = new XControls.XTextBox();
			this.法人代表 = new XControls.XTextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.werer = new System.Windows.Forms.Label();
			this.we = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.信用等级 = new XControls.XTextBox();
			this.认证 = new XControls.XComboBox();
			this.卫生许可证 = new XControls.XTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.rrr = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.折扣率 = new XControls.XNumberBox();
			this.label19 = new System.Windows.Forms.Label();
			this.化学药制剂 = new XControls.XLabel();
			this.化学原料药 = new XControls.XLabel();
			this.抗生素 = new XControls.XLabel();
			this.精神药品 = new XControls.XLabel();
			this.生化药品 = new XControls.XLabel();
			this.中药材 = new XControls.XLabel();
			this.生物制品 = new XControls.XLabel();
			this.中药饮片 = new XControls.XLabel();
			this.诊断药品 = new XControls.XLabel();
			this.其他 = new XControls.XLabel();
			this.中成药 = new XControls.XLabel();
			this.毒麻药品 = new XControls.XLabel();
			this.放射性药品 = new XControls.XLabel();
			this.cb中药材 = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cb抗生素 = new System.Windows.Forms.CheckBox();
			this.cb诊断药品 = new System.Windows.Forms.CheckBox();
			this.cb精神药品 = new System.Windows.Forms.CheckBox();
			this.cb其他 = new System.Windows.Forms.CheckBox();
			this.cb中成药 = new System.Windows.Forms.CheckBox();
			this.cb化学药制剂 = new System.Windows.Forms.CheckBox();
			this.cb生物制品 = new System.Windows.Forms.CheckBox();
			this.cb毒麻药品 = new System.Windows.Forms.CheckBox();
			this.cb放射性药品 = new System.Windows.Forms.CheckBox();
			this.cb生化药品 = new System.Windows.Forms.CheckBox();
			this.cb化学原料药 = new System.Windows.Forms.CheckBox();
			this.cb中药饮片 = new System.Windows.Forms.CheckBox();
			this.每单开票限额 = new XControls.XNumberBox();
			this.信用额度 = new XControls.XNumberBox();
			this.应收限额 = new XControls.XNumberBox();
			this.label20 = new System.Windows.Forms.Label();
			this.默认价格 = new XControls.XComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.ButtonSize = new System.Drawing.Size(69, 22);
			this.toolBar.Visible = true;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label13.Location = new System.Drawing.Point(288, 312);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 40;
			this.label13.Text = "回款期限";
			// 
			// 回款期限
			// 
			this.回款期限.IsDataField = true;
			this.回款期限.Location = new System.Drawing.Point(344, 312);
			this.回款期限.MaxLength = 20;
			this.回款期限.Modified = false;
			this.回款期限.Multiline = false;
			this.回款期限.MustFill = false;
			this.回款期限.Name = "回款期限";
			this.回款期限.ReadOnly = false;
			this.回款期限.Size = new System.Drawing.Size(120, 24);
			this.回款期限.SourceUri = "";
			this.回款期限.TabIndex = 27;
			this.回款期限.Value = "";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label14.Location = new System.Drawing.Point(464, 312);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 42;
			this.label14.Text = "应收限额";
			// 
			// 经营许可证
			// 
			this.经营许可证.IsDataField = true;
			this.经营许可证.Location = new System.Drawing.Point(408, 216);
			this.经营许可证.MaxLength = 100;
			this.经营许可证.Modified = false;
			this.经营许可证.Multiline = false;
			this.经营许可证.MustFill = false;
			this.经营许可证.Name = "经营许可证";
			this.经营许可证.ReadOnly = false;
			this.经营许可证.Size = new System.Drawing.Size(216, 21);
			this.经营许可证.SourceUri = "";
			this.经营许可证.TabIndex = 18;
			this.经营许可证.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(336, 216);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(66, 14);
			this.label10.TabIndex = 28;
			this.label10.Text = "经营许可证";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 216);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 14);
			this.label4.TabIndex = 26;
			this.label4.Text = "认证（GSP）";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 416);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 44;
			this.label9.Text = "备　　注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(72, 416);
			this.备注.MaxLength = 200;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(552, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 26;
			this.备注.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(8, 191);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 20;
			this.label2.Text = "电　　话";
			// 
			// 电话
			// 
			this.电话.IsDataField = true;
			this.电话.Location = new System.Drawing.Point(64, 191);
			this.电话.MaxLength = 15;
			this.电话.Modified = false;
			this.电话.Multiline = false;
			this.电话.MustFill = true;
			this.电话.Name = "电话";
			this.电话.ReadOnly = false;
			this.电话.Size = new System.Drawing.Size(216, 21);
			this.电话.SourceUri = "";
			this.电话.TabIndex = 14;
			this.电话.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(168, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 12;
			this.label3.Text = "业务代表";
			// 
			// 业务代表
			// 
			this.业务代表.IsDataField = true;
			this.业务代表.Location = new System.Drawing.Point(224, 144);
			this.业务代表.MaxLength = 10;
			this.业务代表.Modified = false;
			this.业务代表.Multiline = false;
			this.业务代表.MustFill = false;
			this.业务代表.Name = "业务代表";
			this.业务代表.ReadOnly = false;
			this.业务代表.Size = new System.Drawing.Size(104, 21);
			this.业务代表.SourceUri = "";
			this.业务代表.TabIndex = 10;
			this.业务代表.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(288, 191);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 22;
			this.label1.Text = "手机号码";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label11.Location = new System.Drawing.Point(496, 191);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 24;
			this.label11.Text = "邮　　编";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label27.Location = new System.Drawing.Point(8, 168);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(54, 14);
			this.label27.TabIndex = 16;
			this.label27.Text = "帐　　号";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label28.Location = new System.Drawing.Point(8, 144);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(54, 14);
			this.label28.TabIndex = 10;
			this.label28.Text = "法人代表";
			// 
			// 发货地
			// 
			this.发货地.IsDataField = true;
			this.发货地.Location = new System.Drawing.Point(64, 262);
			this.发货地.MaxLength = 100;
			this.发货地.Modified = false;
			this.发货地.Multiline = false;
			this.发货地.MustFill = false;
			this.发货地.Name = "发货地";
			this.发货地.ReadOnly = false;
			this.发货地.Size = new System.Drawing.Size(392, 21);
			this.发货地.SourceUri = "";
			this.发货地.TabIndex = 21;
			this.发货地.Value = "";
			// 
			// 手机号码
			// 
			this.手机号码.IsDataField = true;
			this.手机号码.Location = new System.Drawing.Point(344, 191);
			this.手机号码.MaxLength = 15;
			this.手机号码.Modified = false;
			this.手机号码.Multiline = false;
			this.手机号码.MustFill = true;
			this.手机号码.Name = "手机号码";
			this.手机号码.ReadOnly = false;
			this.手机号码.Size = new System.Drawing.Size(152, 21);
			this.手机号码.SourceUri = "";
			this.手机号码.TabIndex = 15;
			this.手机号码.Value = "";
			// 
			// 邮编
			// 
			this.邮编.IsDataField = true;
			this.邮编.Location = new System.Drawing.Point(552, 191);
			this.邮编.MaxLength = 6;
			this.邮编.Modified = false;
			this.邮编.Multiline = false;
			this.邮编.MustFill = false;
			this.邮编.Name = "邮编";
			this.邮编.ReadOnly = false;
			this.邮编.Size = new System.Drawing.Size(72, 21);
			this.邮编.SourceUri = "";
			this.邮编.TabIndex = 16;
			this.邮编.Value = "";
			// 
			// 地址
			// 
			this.地址.IsDataField = true;
			this.地址.Location = new System.Drawing.Point(408, 240);
			this.地址.MaxLength = 100;
			this.地址.Modified = false;
			this.地址.Multiline = false;
			this.地址.MustFill = false;
			this.地址.Name = "地址";
			this.地址.ReadOnly = false;
			this.地址.Size = new System.Drawing.Size(216, 21);
			this.地址.SourceUri = "";
			this.地址.TabIndex = 20;
			this.地址.Value = "";
			// 
			// 税号
			// 
			this.税号.IsDataField = true;
			this.税号.Location = new System.Drawing.Point(392, 168);
			this.税号.MaxLength = 50;
			this.税号.Modified = false;
			this.税号.Multiline = false;
			this.税号.MustFill = false;
			this.税号.Name = "税号";
			this.税号.ReadOnly = false;
			this.税号.Size = new System.Drawing.Size(232, 21);
			this.税号.SourceUri = "";
			this.税号.TabIndex = 13;
			this.税号.Value = "";
			// 
			// 账号
			// 
			this.账号.IsDataField = true;
			this.账号.Location = new System.Drawing.Point(64, 168);
			this.账号.MaxLength = 50;
			this.账号.Modified = false;
			this.账号.Multiline = false;
			this.账号.MustFill = false;
			this.账号.Name = "账号";
			this.账号.ReadOnly = false;
			this.账号.Size = new System.Drawing.Size(264, 21);
			this.账号.SourceUri = "";
			this.账号.TabIndex = 12;
			this.账号.Value = "";
			// 
			// 开户行
			// 
			this.开户行.IsDataField = true;
			this.开户行.Location = new System.Drawing.Point(392, 144);
			this.开户行.MaxLength = 30;
			this.开户行.Modified = false;
			this.开户行.Multiline = false;
			this.开户行.MustFill = true;
			this.开户行.Name = "开户行";
			this.开户行.ReadOnly = false;
			this.开户行.Size = new System.Drawing.Size(232, 21);
			this.开户行.SourceUri = "";
			this.开户行.TabIndex = 11;
			this.开户行.Value = "";
			// 
			// 法人代表
			// 
			this.法人代表.IsDataField = true;
			this.法人代表.Location = new System.Drawing.Point(64, 144);
			this.法人代表.MaxLength = 10;
			this.法人代表.Modified = false;
			this.法人代表.Multiline = false;
			this.法人代表.MustFill = true;
			this.法人代表.Name = "法人代表";
			this.法人代表.ReadOnly = false;
			this.法人代表.Size = new System.Drawing.Size(104, 21);
			this.法人代表.SourceUri = "";
			this.法人代表.TabIndex = 9;
			this.法人代表.Value = "";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label24.Location = new System.Drawing.Point(336, 144);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(54, 14);
			this.label24.TabIndex = 14;
			this.label24.Text = "开 户 行";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label12.Location = new System.Drawing.Point(344, 240);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 34;
			this.label12.Text = "地　　址";
			// 
			// werer
			// 
			this.werer.AutoSize = true;
			this.werer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.werer.Location = new System.Drawing.Point(8, 262);
			this.werer.Name = "werer";
			this.werer.Size = new System.Drawing.Size(54, 14);
			this.werer.TabIndex = 36;
			this.werer.Text = "发 货 地";
			// 
			// we
			// 
			this.we.AutoSize = true;
			this.we.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.we.Location = new System.Drawing.Point(336, 168);
			this.we.Name = "we";
			this.we.Size = new System.Drawing.Size(54, 14);
			this.we.TabIndex = 18;
			this.we.Text = "税　　号";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label15.Location = new System.Drawing.Point(8, 312);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 38;
			this.label15.Text = "信用等级";
			// 
			// 信用等级
			// 
			this.信用等级.IsDataField = true;
			this.信用等级.Location = new System.Drawing.Point(64, 312);
			this.信用等级.MaxLength = 20;
			this.信用等级.Modified = false;
			this.信用等级.Multiline = false;
			this.信用等级.MustFill = false;
			this.信用等级.Name = "信用等级";
			this.信用等级.ReadOnly = false;
			this.信用等级.Size = new System.Drawing.Size(200, 24);
			this.信用等级.SourceUri = "";
			this.信用等级.TabIndex = 26;
			this.信用等级.Value = "";
			// 
			// 认证
			// 
			this.认证.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.认证.IsDataField = true;
			this.认证.Location = new System.Drawing.Point(80, 216);
			this.认证.Modified = false;
			this.认证.MustFill = false;
			this.认证.Name = "认证";
			this.认证.ReadOnly = false;
			this.认证.SelectedIndex = -1;
			this.认证.SelectedItem = null;
			this.认证.Size = new System.Drawing.Size(256, 20);
			this.认证.SourceUri = "";
			this.认证.TabIndex = 17;
			this.认证.Value = "";
			// 
			// 卫生许可证
			// 
			this.卫生许可证.IsDataField = true;
			this.卫生许可证.Location = new System.Drawing.Point(80, 240);
			this.卫生许可证.MaxLength = 100;
			this.卫生许可证.Modified = false;
			this.卫生许可证.Multiline = false;
			this.卫生许可证.MustFill = false;
			this.卫生许可证.Name = "卫生许可证";
			this.卫生许可证.ReadOnly = false;
			this.卫生许可证.Size = new System.Drawing.Size(256, 21);
			this.卫生许可证.SourceUri = "";
			this.卫生许可证.TabIndex = 19;
			this.卫生许可证.Value = "";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 240);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(66, 14);
			this.label16.TabIndex = 30;
			this.label16.Text = "卫生许可证";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label17.Location = new System.Drawing.Point(8, 288);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 31;
			this.label17.Text = "信用额度";
			// 
			// rrr
			// 
			this.rrr.AutoSize = true;
			this.rrr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rrr.Location = new System.Drawing.Point(264, 288);
			this.rrr.Name = "rrr";
			this.rrr.Size = new System.Drawing.Size(79, 14);
			this.rrr.TabIndex = 10010;
			this.rrr.Text = "每单开票限额";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label18.Location = new System.Drawing.Point(504, 288);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(42, 14);
			this.label18.TabIndex = 10011;
			this.label18.Text = "折扣率";
			// 
			// 折扣率
			// 
			this.折扣率.Decimals = 2;
			this.折扣率.IsDataField = true;
			this.折扣率.IsNumber = true;
			this.折扣率.Location = new System.Drawing.Point(552, 288);
			this.折扣率.MaxLength = 50;
			this.折扣率.Modified = true;
			this.折扣率.Multiline = false;
			this.折扣率.MustFill = false;
			this.折扣率.Name = "折扣率";
			this.折扣率.ReadOnly = false;
			this.折扣率.Size = new System.Drawing.Size(56, 24);
			this.折扣率.SourceUri = "";
			this.折扣率.TabIndex = 25;
			this.折扣率.Value = new decimal(new int[] {
															  0,
															  0,
															  0,
															  0});
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(608, 292);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(11, 14);
			this.label19.TabIndex = 30;
			this.label19.Text = "%";
			// 
			// 化学药制剂
			// 
			this.化学药制剂.AutoSize = true;
			this.化学药制剂.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.化学药制剂.IsDataField = true;
			this.化学药制剂.Location = new System.Drawing.Point(56, 440);
			this.化学药制剂.Modified = false;
			this.化学药制剂.MustFill = false;
			this.化学药制剂.Name = "化学药制剂";
			this.化学药制剂.Size = new System.Drawing.Size(13, 16);
			this.化学药制剂.SourceUri = "";
			this.化学药制剂.TabIndex = 10016;
			this.化学药制剂.Text = "N";
			this.化学药制剂.Value = "N";
			this.化学药制剂.Visible = false;
			// 
			// 化学原料药
			// 
			this.化学原料药.AutoSize = true;
			this.化学原料药.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.化学原料药.IsDataField = true;
			this.化学原料药.Location = new System.Drawing.Point(72, 440);
			this.化学原料药.Modified = false;
			this.化学原料药.MustFill = false;
			this.化学原料药.Name = "化学原料药";
			this.化学原料药.Size = new System.Drawing.Size(13, 16);
			this.化学原料药.SourceUri = "";
			this.化学原料药.TabIndex = 10017;
			this.化学原料药.Text = "N";
			this.化学原料药.Value = "N";
			this.化学原料药.Visible = false;
			// 
			// 抗生素
			// 
			this.抗生素.AutoSize = true;
			this.抗生素.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.抗生素.IsDataField = true;
			this.抗生素.Location = new System.Drawing.Point(120, 440);
			this.抗生素.Modified = false;
			this.抗生素.MustFill = false;
			this.抗生素.Name = "抗生素";
			this.抗生素.Size = new System.Drawing.Size(13, 16);
			this.抗生素.SourceUri = "";
			this.抗生素.TabIndex = 10018;
			this.抗生素.Text = "N";
			this.抗生素.Value = "N";
			this.抗生素.Visible = false;
			// 
			// 精神药品
			// 
			this.精神药品.AutoSize = true;
			this.精神药品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.精神药品.IsDataField = true;
			this.精神药品.Location = new System.Drawing.Point(96, 440);
			this.精神药品.Modified = false;
			this.精神药品.MustFill = false;
			this.精神药品.Name = "精神药品";
			this.精神药品.Size = new System.Drawing.Size(13, 16);
			this.精神药品.SourceUri = "";
			this.精神药品.TabIndex = 10019;
			this.精神药品.Text = "N";
			this.精神药品.Value = "N";
			this.精神药品.Visible = false;
			// 
			// 生化药品
			// 
			this.生化药品.AutoSize = true;
			this.生化药品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生化药品.IsDataField = true;
			this.生化药品.Location = new System.Drawing.Point(144, 440);
			this.生化药品.Modified = false;
			this.生化药品.MustFill = false;
			this.生化药品.Name = "生化药品";
			this.生化药品.Size = new System.Drawing.Size(13, 16);
			this.生化药品.SourceUri = "";
			this.生化药品.TabIndex = 10020;
			this.生化药品.Text = "N";
			this.生化药品.Value = "N";
			this.生化药品.Visible = false;
			// 
			// 中药材
			// 
			this.中药材.AutoSize = true;
			this.中药材.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.中药材.IsDataField = true;
			this.中药材.Location = new System.Drawing.Point(240, 440);
			this.中药材.Modified = false;
			this.中药材.MustFill = false;
			this.中药材.Name = "中药材";
			this.中药材.Size = new System.Drawing.Size(13, 16);
			this.中药材.SourceUri = "";
			this.中药材.TabIndex = 10021;
			this.中药材.Text = "N";
			this.中药材.Value = "N";
			this.中药材.Visible = false;
			// 
			// 生物制品
			// 
			this.生物制品.AutoSize = true;
			this.生物制品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生物制品.IsDataField = true;
			this.生物制品.Location = new System.Drawing.Point(168, 440);
			this.生物制品.Modified = false;
			this.生物制品.MustFill = false;
			this.生物制品.Name = "生物制品";
			this.生物制品.Size = new System.Drawing.Size(13, 16);
			this.生物制品.SourceUri = "";
			this.生物制品.TabIndex = 10022;
			this.生物制品.Text = "N";
			this.生物制品.Value = "N";
			this.生物制品.Visible = false;
			// 
			// 中药饮片
			// 
			this.中药饮片.AutoSize = true;
			this.中药饮片.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.中药饮片.IsDataField = true;
			this.中药饮片.Location = new System.Drawing.Point(264, 440);
			this.中药饮片.Modified = false;
			this.中药饮片.MustFill = false;
			this.中药饮片.Name = "中药饮片";
			this.中药饮片.Size = new System.Drawing.Size(13, 16);
			this.中药饮片.SourceUri = "";
			this.中药饮片.TabIndex = 10023;
			this.中药饮片.Text = "N";
			this.中药饮片.Value = "N";
			this.中药饮片.Visible = false;
			// 
			// 诊断药品
			// 
			this.诊断药品.AutoSize = true;
			this.诊断药品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.诊断药品.IsDataField = true;
			this.诊断药品.Location = new System.Drawing.Point(192, 440);
			this.诊断药品.Modified = false;
			this.诊断药品.MustFill = false;
			this.诊断药品.Name = "诊断药品";
			this.诊断药品.Size = new System.Drawing.Size(13, 16);
			this.诊断药品.SourceUri = "";
			this.诊断药品.TabIndex = 10024;
			this.诊断药品.Text = "N";
			this.诊断药品.Value = "N";
			this.诊断药品.Visible = false;
			// 
			// 其他
			// 
			this.其他.AutoSize = true;
			this.其他.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.其他.IsDataField = true;
			this.其他.Location = new System.Drawing.Point(288, 440);
			this.其他.Modified = false;
			this.其他.MustFill = false;
			this.其他.Name = "其他";
			this.其他.Size = new System.Drawing.Size(13, 16);
			this.其他.SourceUri = "";
			this.其他.TabIndex = 10025;
			this.其他.Text = "N";
			this.其他.Value = "N";
			this.其他.Visible = false;
			// 
			// 中成药
			// 
			this.中成药.AutoSize = true;
			this.中成药.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.中成药.IsDataField = true;
			this.中成药.Location = new System.Drawing.Point(216, 440);
			this.中成药.Modified = false;
			this.中成药.MustFill = false;
			this.中成药.Name = "中成药";
			this.中成药.Size = new System.Drawing.Size(13, 16);
			this.中成药.SourceUri = "";
			this.中成药.TabIndex = 10026;
			this.中成药.Text = "N";
			this.中成药.Value = "N";
			this.中成药.Visible = false;
			// 
			// 毒麻药品
			// 
			this.毒麻药品.AutoSize = true;
			this.毒麻药品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.毒麻药品.IsDataField = true;
			this.毒麻药品.Location = new System.Drawing.Point(16, 440);
			this.毒麻药品.Modified = false;
			this.毒麻药品.MustFill = false;
			this.毒麻药品.Name = "毒麻药品";
			this.毒麻药品.Size = new System.Drawing.Size(13, 16);
			this.毒麻药品.SourceUri = "";
			this.毒麻药品.TabIndex = 10027;
			this.毒麻药品.Text = "N";
			this.毒麻药品.Value = "N";
			this.毒麻药品.Visible = false;
			// 
			// 放射性药品
			// 
			this.放射性药品.AutoSize = true;
			this.放射性药品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.放射性药品.IsDataField = true;
			this.放射性药品.Location = new System.Drawing.Point(40, 440);
			this.放射性药品.Modified = false;
			this.放射性药品.MustFill = false;
			this.放射性药品.Name = "放射性药品";
			this.放射性药品.Size = new System.Drawing.Size(13, 16);
			this.放射性药品.SourceUri = "";
			this.放射性药品.TabIndex = 10028;
			this.放射性药品.Text = "N";
			this.放射性药品.Value = "N";
			this.放射性药品.Visible = false;
			// 
			// cb中药材
			// 
			this.cb中药材.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb中药材.Location = new System.Drawing.Point(16, 15);
			this.cb中药材.Name = "cb中药材";
			this.cb中药材.Size = new System.Drawing.Size(64, 24);
			this.cb中药材.TabIndex = 0;
			this.cb中药材.Text = "中药材";
			this.cb中药材.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cb抗生素,
																					this.cb诊断药品,
																					this.cb精神药品,
																					this.cb其他,
																					this.cb中成药,
																					this.cb化学药制剂,
																					this.cb生物制品,
																					this.cb毒麻药品,
																					this.cb放射性药品,
																					this.cb生化药品,
																					this.cb化学原料药,
																					this.cb中药饮片,
																					this.cb中药材});
			this.groupBox1.Location = new System.Drawing.Point(8, 334);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(616, 78);
			this.groupBox1.TabIndex = 10031;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "经营范围";
			// 
			// cb抗生素
			// 
			this.cb抗生素.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb抗生素.Location = new System.Drawing.Point(184, 15);
			this.cb抗生素.Name = "cb抗生素";
			this.cb抗生素.Size = new System.Drawing.Size(64, 24);
			this.cb抗生素.TabIndex = 2;
			this.cb抗生素.Text = "抗生素";
			this.cb抗生素.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb诊断药品
			// 
			this.cb诊断药品.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb诊断药品.Location = new System.Drawing.Point(16, 52);
			this.cb诊断药品.Name = "cb诊断药品";
			this.cb诊断药品.Size = new System.Drawing.Size(80, 24);
			this.cb诊断药品.TabIndex = 6;
			this.cb诊断药品.Text = "诊断药品";
			this.cb诊断药品.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb精神药品
			// 
			this.cb精神药品.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb精神药品.Location = new System.Drawing.Point(184, 52);
			this.cb精神药品.Name = "cb精神药品";
			this.cb精神药品.Size = new System.Drawing.Size(80, 24);
			this.cb精神药品.TabIndex = 3;
			this.cb精神药品.Text = "精神药品";
			this.cb精神药品.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb其他
			// 
			this.cb其他.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb其他.Location = new System.Drawing.Point(480, 52);
			this.cb其他.Name = "cb其他";
			this.cb其他.Size = new System.Drawing.Size(64, 24);
			this.cb其他.TabIndex = 12;
			this.cb其他.Text = "其他";
			this.cb其他.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb中成药
			// 
			this.cb中成药.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb中成药.Location = new System.Drawing.Point(96, 15);
			this.cb中成药.Name = "cb中成药";
			this.cb中成药.Size = new System.Drawing.Size(64, 24);
			this.cb中成药.TabIndex = 1;
			this.cb中成药.Text = "中成药";
			this.cb中成药.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb化学药制剂
			// 
			this.cb化学药制剂.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb化学药制剂.Location = new System.Drawing.Point(480, 15);
			this.cb化学药制剂.Name = "cb化学药制剂";
			this.cb化学药制剂.Size = new System.Drawing.Size(88, 24);
			this.cb化学药制剂.TabIndex = 10;
			this.cb化学药制剂.Text = "化学药制剂";
			this.cb化学药制剂.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb生物制品
			// 
			this.cb生物制品.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb生物制品.Location = new System.Drawing.Point(480, 34);
			this.cb生物制品.Name = "cb生物制品";
			this.cb生物制品.Size = new System.Drawing.Size(80, 24);
			this.cb生物制品.TabIndex = 11;
			this.cb生物制品.Text = "生物制品";
			this.cb生物制品.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb毒麻药品
			// 
			this.cb毒麻药品.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb毒麻药品.Location = new System.Drawing.Point(312, 52);
			this.cb毒麻药品.Name = "cb毒麻药品";
			this.cb毒麻药品.Size = new System.Drawing.Size(80, 24);
			this.cb毒麻药品.TabIndex = 4;
			this.cb毒麻药品.Text = "毒麻药品";
			this.cb毒麻药品.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb放射性药品
			// 
			this.cb放射性药品.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb放射性药品.Location = new System.Drawing.Point(312, 34);
			this.cb放射性药品.Name = "cb放射性药品";
			this.cb放射性药品.Size = new System.Drawing.Size(88, 24);
			this.cb放射性药品.TabIndex = 8;
			this.cb放射性药品.Text = "放射性药品";
			this.cb放射性药品.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb生化药品
			// 
			this.cb生化药品.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb生化药品.Location = new System.Drawing.Point(16, 34);
			this.cb生化药品.Name = "cb生化药品";
			this.cb生化药品.Size = new System.Drawing.Size(88, 24);
			this.cb生化药品.TabIndex = 5;
			this.cb生化药品.Text = "生化药品";
			this.cb生化药品.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb化学原料药
			// 
			this.cb化学原料药.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb化学原料药.Location = new System.Drawing.Point(312, 15);
			this.cb化学原料药.Name = "cb化学原料药";
			this.cb化学原料药.Size = new System.Drawing.Size(88, 24);
			this.cb化学原料药.TabIndex = 7;
			this.cb化学原料药.Text = "化学原料药";
			this.cb化学原料药.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// cb中药饮片
			// 
			this.cb中药饮片.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb中药饮片.Location = new System.Drawing.Point(184, 34);
			this.cb中药饮片.Name = "cb中药饮片";
			this.cb中药饮片.Size = new System.Drawing.Size(76, 24);
			this.cb中药饮片.TabIndex = 9;
			this.cb中药饮片.Text = "中药饮片";
			this.cb中药饮片.Click += new System.EventHandler(this.cb精神药品_Click);
			// 
			// 每单开票限额
			// 
			this.每单开票限额.Decimals = 2;
			this.每单开票限额.IsDataField = true;
			this.每单开票限额.IsNumber = true;
			this.每单开票限额.Location = new System.Drawing.Point(344, 288);
			this.每单开票限额.MaxLength = 18;
			this.每单开票限额.Modified = true;
			this.每单开票限额.Multiline = false;
			this.每单开票限额.MustFill = false;
			this.每单开票限额.Name = "每单开票限额";
			this.每单开票限额.ReadOnly = false;
			this.每单开票限额.Size = new System.Drawing.Size(160, 24);
			this.每单开票限额.SourceUri = "";
			this.每单开票限额.TabIndex = 24;
			this.每单开票限额.Value = new decimal(new int[] {
																0,
																0,
																0,
																0});
			// 
			// 信用额度
			// 
			this.信用额度.Decimals = 2;
			this.信用额度.IsDataField = true;
			this.信用额度.IsNumber = true;
			this.信用额度.Location = new System.Drawing.Point(64, 288);
			this.信用额度.MaxLength = 18;
			this.信用额度.Modified = true;
			this.信用额度.Multiline = false;
			this.信用额度.MustFill = false;
			this.信用额度.Name = "信用额度";
			this.信用额度.ReadOnly = false;
			this.信用额度.Size = new System.Drawing.Size(200, 24);
			this.信用额度.SourceUri = "";
			this.信用额度.TabIndex = 23;
			this.信用额度.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// 应收限额
			// 
			this.应收限额.Decimals = 2;
			this.应收限额.IsDataField = true;
			this.应收限额.IsNumber = true;
			this.应收限额.Location = new System.Drawing.Point(520, 312);
			this.应收限额.MaxLength = 18;
			this.应收限额.Modified = true;
			this.应收限额.Multiline = false;
			this.应收限额.MustFill = false;
			this.应收限额.Name = "应收限额";
			this.应收限额.ReadOnly = false;
			this.应收限额.Size = new System.Drawing.Size(104, 24);
			this.应收限额.SourceUri = "";
			this.应收限额.TabIndex = 28;
			this.应收限额.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label20.Location = new System.Drawing.Point(464, 264);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(54, 14);
			this.label20.TabIndex = 29;
			this.label20.Text = "默认价格";
			// 
			// 默认价格
			// 
			this.默认价格.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.默认价格.IsDataField = true;
			this.默认价格.Location = new System.Drawing.Point(520, 264);
			this.默认价格.Modified = false;
			this.默认价格.MustFill = true;
			this.默认价格.Name = "默认价格";
			this.默认价格.ReadOnly = false;
			this.默认价格.SelectedIndex = -1;
			this.默认价格.SelectedItem = null;
			this.默认价格.Size = new System.Drawing.Size(104, 21);
			this.默认价格.SourceUri = "";
			this.默认价格.TabIndex = 22;
			this.默认价格.Value = "";
			// 
			// FormCustomer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(634, 467);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label20,
																		  this.默认价格,
																		  this.放射性药品,
																		  this.毒麻药品,
																		  this.中成药,
																		  this.其他,
																		  this.诊断药品,
																		  this.中药饮片,
																		  this.生物制品,
																		  this.中药材,
																		  this.生化药品,
																		  this.精神药品,
																		  this.抗生素,
																		  this.化学原料药,
																		  this.化学药制剂,
																		  this.label19,
																		  this.label18,
																		  this.rrr,
																		  this.label17,
																		  this.label16,
																		  this.label15,
																		  this.label13,
																		  this.label9,
																		  this.label2,
																		  this.label3,
																		  this.label1,
																		  this.label11,
																		  this.label27,
																		  this.label28,
																		  this.label12,
																		  this.werer,
																		  this.toolBar,
																		  this.label10,
																		  this.label24,
																		  this.we,
																		  this.label14,
																		  this.label4,
																		  this.信用额度,
																		  this.每单开票限额,
																		  this.groupBox1,
																		  this.折扣率,
																		  this.卫生许可证,
																		  this.认证,
																		  this.信用等级,
																		  this.回款期限,
																		  this.经营许可证,
																		  this.备注,
																		  this.电话,
																		  this.业务代表,
																		  this.发货地,
																		  this.手机号码,
																		  this.邮编,
																		  this.地址,
																		  this.税号,
																		  this.账号,
																		  this.开户行,
																		  this.法人代表,
																		  this.应收限额});
			this.Name = "FormCustomer";
			this.Text = "基础信息";
			this.Load += new System.EventHandler(this.FormCustomer_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Unlike InitForm, this does not reset the labels to "N". Whatever values the labels hold
		/// at load time are shown in the checkboxes, and Modified is cleared afterwards.
		/// </summary>
		private void FormCustomer_Load(object sender, System.EventArgs e)
		{
			init经营范围(cb中药材, 中药材);
			init经营范围(cb化学药制剂, 化学药制剂);
			init经营范围(cb中成药, 中成药);
			init经营范围(cb中药饮片, 中药饮片);
			init经营范围(cb化学原料药, 化学原料药);
			init经营范围(cb抗生素, 抗生素);
			init经营范围(cb生化药品, 生化药品);
			init经营范围(cb放射性药品, 放射性药品);
			init经营范围(cb生物制品, 生物制品);
			init经营范围(cb诊断药品, 诊断药品);
			init经营范围(cb精神药品, 精神药品);
			init经营范围(cb毒麻药品, 毒麻药品);
			init经营范围(cb其他, 其他);
			this.Modified = false;
		}

		#region 经营范围
		/// <summary>
		/// Sets Modified to true on every call, even when the label already matches the checkbox.
		/// Checked is a bool, so the label always ends as "Y" or "N".
		/// </summary>
		void boollabel(System.Windows.Forms.CheckBox cb, XLabel xl)
		{
			this.Modified = true;
			if (cb.Checked == true)
				xl.Text = "Y";
			else if (cb.Checked == false)
				xl.Text = "N";
		}		

		/// <summary>
		/// Only the exact texts "Y" and "N" are recognised. Any other label text leaves the
		/// checkbox in its current state.
		/// </summary>
		void init经营范围(System.Windows.Forms.CheckBox CB, XLabel XL)
		{
			if (XL.Text == "Y")
				CB.Checked = true;
			else if (XL.Text == "N")
				CB.Checked = false;

		}
		void init经营范围标签()
		{
			中药材.Text = "N";
			化学药制剂.Text = "N";
			中成药.Text = "N";
			中药饮片.Text = "N";
			化学原料药.Text = "N";
			抗生素.Text = "N";
			生化药品.Text = "N";
			放射性药品.Text = "N";
			生物制品.Text = "N";
			诊断药品.Text = "N";
			精神药品.Text = "N";
			毒麻药品.Text = "N";
			其他.Text = "N";
		}
		#endregion
		public override bool BeforeSaveData()
		{
			// The test reads the checkboxes, not the labels. If all thirteen are unchecked, a
			// warning is shown and false is returned.
			if (cb中药材.Checked != true && cb化学药制剂.Checked != true && cb中成药.Checked != true && cb中药饮片.Checked != true && cb化学原料药.Checked != true && cb抗生素.Checked != true && cb生化药品.Checked != true && cb放射性药品.Checked != true && cb生物制品.Checked != true && cb诊断药品.Checked != true && cb精神药品.Checked != true && cb毒麻药品.Checked != true && cb其他.Checked != true)
			{
				MessageBox.Show(this, "经营范围中至少选中一个！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			else
				return true;
		}
		/// <summary>
		/// One handler serves all thirteen checkboxes and ignores the sender. It rewrites every
		/// label, not just the clicked one, so any click leaves all labels in step with their
		/// checkboxes and sets Modified to true.
		/// </summary>
		private void cb精神药品_Click(object sender, System.EventArgs e)
		{
			boollabel(cb中药材, 中药材);
			boollabel(cb化学药制剂, 化学药制剂);
			boollabel(cb中成药, 中成药);
			boollabel(cb中药饮片, 中药饮片);
			boollabel(cb化学原料药, 化学原料药);
			boollabel(cb抗生素, 抗生素);
			boollabel(cb生化药品, 生化药品);
			boollabel(cb放射性药品, 放射性药品);
			boollabel(cb生物制品, 生物制品);
			boollabel(cb诊断药品, 诊断药品);
			boollabel(cb精神药品, 精神药品);
			boollabel(cb毒麻药品, 毒麻药品);
			boollabel(cb其他, 其他);
		}
	}
}
