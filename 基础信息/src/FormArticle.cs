/*
 * Edits one article record on a base-data form. InitForm first fills the fixed choice lists and
 * their defaults. AddJXClass then replaces the lists for dosage form, acceptance class, category
 * and prescription status with the distinct values already stored in 商品信息. After that, Modified is
 * cleared. Two handlers keep hidden state in step while the user types. The category's Changed
 * event sets the hidden GSP商品 flag. Leaving the barcode box checks 商品信息 for a duplicate and
 * records an accepted barcode in the hidden 原条形码 box.
 */
namespace 基础信息
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	using Common;

	public class FormArticle : XControls.XFormFoundation
	{
		private XControls.XTextBox 备注;
		private XControls.XTextBox 规格;
		private System.Windows.Forms.Label label19;
		private XControls.XTextBox 批准文号;
		private System.Windows.Forms.Label label17;
		private XControls.XTextBox 生产厂商;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private XControls.XTextBox 化学名;
		private XControls.XTextBox 通用名;
		private XControls.XTextBox 注册商标;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private XControls.XUnitEditor 单位;
		private XControls.XTextBox 产地;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label13;
		private XControls.XComboBox GMP认证;
		private XControls.XComboBox 税率;
		private XControls.XComboBox 处方药;
		private XControls.XComboBox 报销药;
		private System.Windows.Forms.Label label23;
		private XControls.XComboBox 合格证;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private XControls.XNumberBox 有效期;
		private System.Windows.Forms.Label label26;
		/// <summary>
		/// Its Changed event is wired to 商品类别属性_Changed, which derives GSP商品 from the chosen text.
		/// </summary>
		private XControls.XComboBox 商品类别属性;
		/// <summary>
		/// A hidden, one-character flag holding "Y" or "N". Its only writer here is 商品类别属性_Changed.
		/// </summary>
		private XControls.XLabel GSP商品;
		private XControls.XDateTimePicker 旺季开始时间;
		private XControls.XDateTimePicker 旺季结束时间;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label27;
		private XControls.XNumberBox 淡季调整系数;
		private System.Windows.Forms.Label label28;
		private XControls.XNumberBox 旺季调整系数;
		private System.Windows.Forms.Label label29;
		private XControls.XNumberBox 采购提前期;
		private XControls.XNumberBox 采购周期;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private XControls.XNumberBox 进货价;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private XControls.XNumberBox 零售价;
		private System.Windows.Forms.Label label42;
		private XControls.XTextBox 条形码;
		private XControls.XComboBox 剂型;
		private XControls.XComboBox 验收入库分类标识;
		private System.Windows.Forms.Label label9;
		private XControls.XComboBox 特殊药品;
		/// <summary>
		/// A hidden box holding the last barcode that 条形码_Leave accepted. It is compared against
		/// 条形码 to skip repeated lookups.
		/// </summary>
		private XControls.XTextBox 原条形码;
		private System.Windows.Forms.Label label34;
		/// <summary>
		/// Read-only and out of the tab order in the designer, so the user cannot type into it. It
		/// holds at most 5 characters.
		/// </summary>
		private XControls.XTextBox 店内码;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormArticle()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Both this and FoundationType return the same text, "商品".
		/// </summary>
		public override string ClassType
		{
			get{ return "商品"; }
		}

		/// <summary>
		/// Always true for this form; nothing here switches it.
		/// </summary>
		public override bool 连锁
		{
			get{ return true;}
		}


		public override string FoundationType
		{
			get{ return "商品"; }
		}

		protected override void InitForm()
		{
			// The base setup runs before any list is filled. The lists below therefore start from
			// whatever state the base class leaves.
			base.InitForm ();

			// Each list is cleared before it is filled, so a second InitForm call does not add
			// duplicate items.
			税率.Items.Clear();
			税率.Items.Add("0");
			税率.Items.Add("6");
			税率.Items.Add("13");
			税率.Items.Add("17");
			// The default is index 3, which is "17"; adding or reordering rates changes this
			// default.
			税率.SelectedIndex = 3;

			// The default is index 0, "GMP认证". 合格证 and 报销药 below also default to their first
			// entry.
			GMP认证.Items.Clear();
			GMP认证.Items.Add("GMP认证");
			GMP认证.Items.Add("非GMP认证");
			GMP认证.SelectedIndex = 0;

			处方药.Items.Clear();
			处方药.Items.Add("处方药");
			处方药.Items.Add("非处方药");
			// The default is index 1, "非处方药".
			处方药.SelectedIndex = 1;

			合格证.Items.Clear();
			合格证.Items.Add("有");
			合格证.Items.Add("无");
			合格证.SelectedIndex = 0;

			// The default is index 0, "N".
			特殊药品.Items.Clear();
			特殊药品.Items.Add("N");
			特殊药品.Items.Add("Y");
			特殊药品.SelectedIndex = 0;

			报销药.Items.Clear();
			报销药.Items.Add("报销药");
			报销药.Items.Add("非报销药");
			报销药.SelectedIndex = 0;

			// The default is index 0, "中药材". Any value other than "其他" leads 商品类别属性_Changed to set
			// GSP商品 to "Y".
			商品类别属性.Items.Clear();
			商品类别属性.Items.Add("中药材");
			商品类别属性.Items.Add("中成药");
			商品类别属性.Items.Add("中药饮片");
			商品类别属性.Items.Add("化学原料药");
			商品类别属性.Items.Add("化学药制剂");
			商品类别属性.Items.Add("抗生素");
			商品类别属性.Items.Add("生化药品");
			商品类别属性.Items.Add("放射性药品");
			商品类别属性.Items.Add("生物制品");
			商品类别属性.Items.Add("诊断药品");
			商品类别属性.Items.Add("精神药品");
			商品类别属性.Items.Add("毒麻药品");
			商品类别属性.Items.Add("其他");
			商品类别属性.SelectedIndex = 0;

			// Both season dates start at today, replacing the fixed dates set in the designer.
			旺季开始时间.Value = DateTime.Today;
			旺季结束时间.Value = DateTime.Today;

			// This runs after the fixed lists are set so that stored values can replace them.
			// Modified is cleared afterwards because filling and selecting items counts as an
			// edit.
			AddJXClass();
		

			base.Modified = false;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, and only when it was
			// created.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.备注 = new XControls.XTextBox();
			this.规格 = new XControls.XTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.批准文号 = new XControls.XTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.生产厂商 = new XControls.XTextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.化学名 = new XControls.XTextBox();
			this.通用名 = new XControls.XTextBox();
			this.注册商标 = new XControls.XTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XUnitEditor();
			this.产地 = new XControls.XTextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.GMP认证 = new XControls.XComboBox();
			this.税率 = new XControls.XComboBox();
			this.处方药 = new XControls.XComboBox();
			this.报销药 = new XControls.XComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.合格证 = new XControls.XComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.有效期 = new XControls.XNumberBox();
			this.label26 = new System.Windows.Forms.Label();
			this.商品类别属性 = new XControls.XComboBox();
			this.GSP商品 = new XControls.XLabel();
			this.旺季开始时间 = new XControls.XDateTimePicker();
			this.旺季结束时间 = new XControls.XDateTimePicker();
			this.label14 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.淡季调整系数 = new XControls.XNumberBox();
			this.label28 = new System.Windows.Forms.Label();
			this.旺季调整系数 = new XControls.XNumberBox();
			this.label29 = new System.Windows.Forms.Label();
			this.采购提前期 = new XControls.XNumberBox();
			this.采购周期 = new XControls.XNumberBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.进货价 = new XControls.XNumberBox();
			this.label39 = new System.Windows.Forms.Label();
			this.零售价 = new XControls.XNumberBox();
			this.label40 = new System.Windows.Forms.Label();
			this.条形码 = new XControls.XTextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.剂型 = new XControls.XComboBox();
			this.验收入库分类标识 = new XControls.XComboBox();
			this.特殊药品 = new XControls.XComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.原条形码 = new XControls.XTextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.店内码 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			
			this.labelTitle.Visible = true;
			// 
			// toolBar
			// 
			
			this.toolBar.ButtonSize = new System.Drawing.Size(69, 22);

			this.toolBar.Visible = true;
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(272, 360);
			this.备注.MaxLength = 200;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(336, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 74;
			this.备注.Value = "";
			// 
			// 规格
			// 
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(264, 168);
			this.规格.MaxLength = 50;
			this.规格.Modified = false;
			this.规格.Multiline = false;
			this.规格.MustFill = true;
			this.规格.Name = "规格";
			this.规格.ReadOnly = false;
			this.规格.Size = new System.Drawing.Size(112, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 19;
			this.规格.Value = "";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(208, 240);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 14);
			this.label19.TabIndex = 36;
			this.label19.Text = "批准文号";
			// 
			// 批准文号
			// 
			this.批准文号.IsDataField = true;
			this.批准文号.Location = new System.Drawing.Point(264, 240);
			this.批准文号.MaxLength = 50;
			this.批准文号.Modified = false;
			this.批准文号.Multiline = false;
			this.批准文号.MustFill = false;
			this.批准文号.Name = "批准文号";
			this.批准文号.ReadOnly = false;
			this.批准文号.Size = new System.Drawing.Size(248, 21);
			this.批准文号.SourceUri = "";
			this.批准文号.TabIndex = 37;
			this.批准文号.Value = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(208, 216);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 30;
			this.label17.Text = "生产厂商";
			// 
			// 生产厂商
			// 
			this.生产厂商.IsDataField = true;
			this.生产厂商.Location = new System.Drawing.Point(264, 216);
			this.生产厂商.MaxLength = 100;
			this.生产厂商.Modified = false;
			this.生产厂商.Multiline = false;
			this.生产厂商.MustFill = false;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.ReadOnly = false;
			this.生产厂商.Size = new System.Drawing.Size(248, 21);
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 31;
			this.生产厂商.Value = "";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(8, 288);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(48, 14);
			this.label18.TabIndex = 42;
			this.label18.Text = "GMP认证";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 264);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 38;
			this.label15.Text = "税 率(%)";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 144);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 10;
			this.label16.Text = "通 用 名";
			// 
			// 化学名
			// 
			this.化学名.IsDataField = true;
			this.化学名.Location = new System.Drawing.Point(264, 144);
			this.化学名.MaxLength = 32;
			this.化学名.Modified = false;
			this.化学名.Multiline = false;
			this.化学名.MustFill = false;
			this.化学名.Name = "化学名";
			this.化学名.ReadOnly = false;
			this.化学名.Size = new System.Drawing.Size(112, 21);
			this.化学名.SourceUri = "";
			this.化学名.TabIndex = 13;
			this.化学名.Value = "";
			// 
			// 通用名
			// 
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(64, 144);
			this.通用名.MaxLength = 32;
			this.通用名.Modified = false;
			this.通用名.Multiline = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.ReadOnly = false;
			this.通用名.Size = new System.Drawing.Size(136, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 11;
			this.通用名.Value = "";
			// 
			// 注册商标
			// 
			this.注册商标.IsDataField = true;
			this.注册商标.Location = new System.Drawing.Point(64, 240);
			this.注册商标.MaxLength = 50;
			this.注册商标.Modified = false;
			this.注册商标.Multiline = false;
			this.注册商标.MustFill = false;
			this.注册商标.Name = "注册商标";
			this.注册商标.ReadOnly = false;
			this.注册商标.Size = new System.Drawing.Size(136, 21);
			this.注册商标.SourceUri = "";
			this.注册商标.TabIndex = 35;
			this.注册商标.Value = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(456, 288);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 46;
			this.label11.Text = "商品类别";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(208, 192);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 24;
			this.label12.Text = "剂　　型";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 240);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 34;
			this.label4.Text = "注册商标";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(208, 144);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 12;
			this.label10.Text = "化 学 名";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 192);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 22;
			this.label3.Text = "单　　位";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(392, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 20;
			this.label2.Text = "产　　地";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(208, 168);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 18;
			this.label1.Text = "规　　格";
			// 
			// 单位
			// 
			this.单位.BackColor = System.Drawing.SystemColors.Window;
			this.单位.CanEdit = true;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 192);
			this.单位.Modified = true;
			this.单位.MustFill = true;
			this.单位.MustSelect = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.Size = new System.Drawing.Size(136, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 23;
			this.单位.Value = "";
			// 
			// 产地
			// 
			this.产地.IsDataField = true;
			this.产地.Location = new System.Drawing.Point(456, 168);
			this.产地.MaxLength = 50;
			this.产地.Modified = false;
			this.产地.Multiline = false;
			this.产地.MustFill = true;
			this.产地.Name = "产地";
			this.产地.ReadOnly = false;
			this.产地.Size = new System.Drawing.Size(168, 21);
			this.产地.SourceUri = "";
			this.产地.TabIndex = 21;
			this.产地.Value = "";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(208, 264);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(54, 14);
			this.label20.TabIndex = 40;
			this.label20.Text = "合 格 证";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(208, 288);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(66, 14);
			this.label21.TabIndex = 44;
			this.label21.Text = "报  销  药";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(216, 360);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 73;
			this.label13.Text = "备　　注";
			// 
			// GMP认证
			// 
			this.GMP认证.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.GMP认证.IsDataField = true;
			this.GMP认证.Location = new System.Drawing.Point(64, 288);
			this.GMP认证.Modified = false;
			this.GMP认证.MustFill = false;
			this.GMP认证.Name = "GMP认证";
			this.GMP认证.ReadOnly = false;
			this.GMP认证.SelectedIndex = -1;
			this.GMP认证.SelectedItem = null;
			this.GMP认证.Size = new System.Drawing.Size(136, 20);
			this.GMP认证.SourceUri = "";
			this.GMP认证.TabIndex = 43;
			this.GMP认证.Value = "";
			// 
			// 税率
			// 
			this.税率.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.税率.IsDataField = true;
			this.税率.Location = new System.Drawing.Point(64, 264);
			this.税率.Modified = false;
			this.税率.MustFill = false;
			this.税率.Name = "税率";
			this.税率.ReadOnly = false;
			this.税率.SelectedIndex = -1;
			this.税率.SelectedItem = null;
			this.税率.Size = new System.Drawing.Size(136, 20);
			this.税率.SourceUri = "";
			this.税率.TabIndex = 39;
			this.税率.Value = "";
			// 
			// 处方药
			// 
			this.处方药.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.处方药.IsDataField = true;
			this.处方药.Location = new System.Drawing.Point(512, 288);
			this.处方药.Modified = false;
			this.处方药.MustFill = false;
			this.处方药.Name = "处方药";
			this.处方药.ReadOnly = false;
			this.处方药.SelectedIndex = -1;
			this.处方药.SelectedItem = null;
			this.处方药.Size = new System.Drawing.Size(112, 20);
			this.处方药.SourceUri = "";
			this.处方药.TabIndex = 47;
			this.处方药.Value = "";
			// 
			// 报销药
			// 
			this.报销药.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.报销药.IsDataField = true;
			this.报销药.Location = new System.Drawing.Point(280, 288);
			this.报销药.Modified = false;
			this.报销药.MustFill = false;
			this.报销药.Name = "报销药";
			this.报销药.ReadOnly = false;
			this.报销药.SelectedIndex = -1;
			this.报销药.SelectedItem = null;
			this.报销药.Size = new System.Drawing.Size(168, 20);
			this.报销药.SourceUri = "";
			this.报销药.TabIndex = 45;
			this.报销药.Value = "";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(384, 192);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(103, 14);
			this.label23.TabIndex = 26;
			this.label23.Text = "验收入库分类标识";
			// 
			// 合格证
			// 
			this.合格证.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.合格证.IsDataField = true;
			this.合格证.Location = new System.Drawing.Point(264, 264);
			this.合格证.Modified = false;
			this.合格证.MustFill = false;
			this.合格证.Name = "合格证";
			this.合格证.ReadOnly = false;
			this.合格证.SelectedIndex = -1;
			this.合格证.SelectedItem = null;
			this.合格证.Size = new System.Drawing.Size(80, 20);
			this.合格证.SourceUri = "";
			this.合格证.TabIndex = 41;
			this.合格证.Value = "";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(376, 336);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(85, 14);
			this.label24.TabIndex = 62;
			this.label24.Text = "天   有 效 期";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(600, 337);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(17, 14);
			this.label25.TabIndex = 57;
			this.label25.Text = "月";
			// 
			// 有效期
			// 
			this.有效期.Decimals = 0;
			this.有效期.IsDataField = true;
			this.有效期.IsNumber = true;
			this.有效期.Location = new System.Drawing.Point(464, 336);
			this.有效期.MaxLength = 10;
			this.有效期.Modified = true;
			this.有效期.Multiline = false;
			this.有效期.MustFill = false;
			this.有效期.Name = "有效期";
			this.有效期.ReadOnly = false;
			this.有效期.Size = new System.Drawing.Size(136, 21);
			this.有效期.SourceUri = "";
			this.有效期.TabIndex = 63;
			this.有效期.Value = new System.Decimal(new int[] {
														 0,
														 0,
														 0,
														 0});
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(8, 216);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(54, 14);
			this.label26.TabIndex = 28;
			this.label26.Text = "商品属性";
			// 
			// 商品类别属性
			// 
			this.商品类别属性.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.商品类别属性.IsDataField = true;
			this.商品类别属性.Location = new System.Drawing.Point(64, 216);
			this.商品类别属性.Modified = false;
			this.商品类别属性.MustFill = false;
			this.商品类别属性.Name = "商品类别属性";
			this.商品类别属性.ReadOnly = false;
			this.商品类别属性.SelectedIndex = -1;
			this.商品类别属性.SelectedItem = null;
			this.商品类别属性.Size = new System.Drawing.Size(136, 21);
			this.商品类别属性.SourceUri = "";
			this.商品类别属性.TabIndex = 29;
			this.商品类别属性.Value = "";
			this.商品类别属性.Changed += new XControls.ChangedDelegate(this.商品类别属性_Changed);
			// 
			// GSP商品
			// 
			this.GSP商品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.GSP商品.IsDataField = true;
			this.GSP商品.Location = new System.Drawing.Point(200, 224);
			this.GSP商品.Modified = false;
			this.GSP商品.MustFill = false;
			this.GSP商品.Name = "GSP商品";
			this.GSP商品.Size = new System.Drawing.Size(8, 16);
			this.GSP商品.SourceUri = "";
			this.GSP商品.TabIndex = 26;
			this.GSP商品.Text = "Y";
			this.GSP商品.Value = "Y";
			this.GSP商品.Visible = false;
			// 
			// 旺季开始时间
			// 
			this.旺季开始时间.CustomFormat = "yyyy-MM-dd";
			this.旺季开始时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.旺季开始时间.IsDataField = true;
			this.旺季开始时间.Location = new System.Drawing.Point(88, 312);
			this.旺季开始时间.Modified = false;
			this.旺季开始时间.MustFill = false;
			this.旺季开始时间.Name = "旺季开始时间";
			this.旺季开始时间.ReadOnly = false;
			this.旺季开始时间.Size = new System.Drawing.Size(104, 21);
			this.旺季开始时间.SourceUri = "";
			this.旺季开始时间.TabIndex = 50;
			this.旺季开始时间.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// 旺季结束时间
			// 
			this.旺季结束时间.CustomFormat = "yyyy-MM-dd";
			this.旺季结束时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.旺季结束时间.IsDataField = true;
			this.旺季结束时间.Location = new System.Drawing.Point(208, 312);
			this.旺季结束时间.Modified = false;
			this.旺季结束时间.MustFill = false;
			this.旺季结束时间.Name = "旺季结束时间";
			this.旺季结束时间.ReadOnly = false;
			this.旺季结束时间.Size = new System.Drawing.Size(104, 21);
			this.旺季结束时间.SourceUri = "";
			this.旺季结束时间.TabIndex = 52;
			this.旺季结束时间.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 312);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(79, 14);
			this.label14.TabIndex = 49;
			this.label14.Text = "旺季起止时间";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(192, 312);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(17, 14);
			this.label22.TabIndex = 51;
			this.label22.Text = "至";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(320, 312);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(79, 14);
			this.label27.TabIndex = 53;
			this.label27.Text = "旺季调整系数";
			// 
			// 淡季调整系数
			// 
			this.淡季调整系数.Decimals = 2;
			this.淡季调整系数.IsDataField = true;
			this.淡季调整系数.IsNumber = true;
			this.淡季调整系数.Location = new System.Drawing.Point(552, 312);
			this.淡季调整系数.MaxLength = 4;
			this.淡季调整系数.Modified = true;
			this.淡季调整系数.Multiline = false;
			this.淡季调整系数.MustFill = false;
			this.淡季调整系数.Name = "淡季调整系数";
			this.淡季调整系数.ReadOnly = false;
			this.淡季调整系数.Size = new System.Drawing.Size(56, 21);
			this.淡季调整系数.SourceUri = "";
			this.淡季调整系数.TabIndex = 56;
			this.淡季调整系数.Value = new System.Decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(464, 312);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(79, 14);
			this.label28.TabIndex = 55;
			this.label28.Text = "淡季调整系数";
			// 
			// 旺季调整系数
			// 
			this.旺季调整系数.Decimals = 2;
			this.旺季调整系数.IsDataField = true;
			this.旺季调整系数.IsNumber = true;
			this.旺季调整系数.Location = new System.Drawing.Point(400, 312);
			this.旺季调整系数.MaxLength = 4;
			this.旺季调整系数.Modified = true;
			this.旺季调整系数.Multiline = false;
			this.旺季调整系数.MustFill = false;
			this.旺季调整系数.Name = "旺季调整系数";
			this.旺季调整系数.ReadOnly = false;
			this.旺季调整系数.Size = new System.Drawing.Size(56, 21);
			this.旺季调整系数.SourceUri = "";
			this.旺季调整系数.TabIndex = 54;
			this.旺季调整系数.Value = new System.Decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(608, 290);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(0, 14);
			this.label29.TabIndex = 48;
			// 
			// 采购提前期
			// 
			this.采购提前期.Decimals = 0;
			this.采购提前期.IsDataField = true;
			this.采购提前期.IsNumber = true;
			this.采购提前期.Location = new System.Drawing.Point(88, 336);
			this.采购提前期.MaxLength = 10;
			this.采购提前期.Modified = true;
			this.采购提前期.Multiline = false;
			this.采购提前期.MustFill = false;
			this.采购提前期.Name = "采购提前期";
			this.采购提前期.ReadOnly = false;
			this.采购提前期.Size = new System.Drawing.Size(104, 21);
			this.采购提前期.SourceUri = "";
			this.采购提前期.TabIndex = 59;
			this.采购提前期.Value = new System.Decimal(new int[] {
														 0,
														 0,
														 0,
														 0});
			// 
			// 采购周期
			// 
			this.采购周期.Decimals = 0;
			this.采购周期.IsDataField = true;
			this.采购周期.IsNumber = true;
			this.采购周期.Location = new System.Drawing.Point(272, 336);
			this.采购周期.MaxLength = 10;
			this.采购周期.Modified = true;
			this.采购周期.Multiline = false;
			this.采购周期.MustFill = false;
			this.采购周期.Name = "采购周期";
			this.采购周期.ReadOnly = false;
			this.采购周期.Size = new System.Drawing.Size(104, 21);
			this.采购周期.SourceUri = "";
			this.采购周期.TabIndex = 61;
			this.采购周期.Value = new System.Decimal(new int[] {
														 0,
														 0,
														 0,
														 0});
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(8, 336);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(66, 14);
			this.label30.TabIndex = 58;
			this.label30.Text = "采购提前期";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(192, 336);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(72, 14);
			this.label31.TabIndex = 60;
			this.label31.Text = "天 采购周期";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(8, 360);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(54, 14);
			this.label32.TabIndex = 64;
			this.label32.Text = "进 货 价";
			this.label32.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label32.Visible = false;
			// 
			// 进货价
			// 
			this.进货价.Decimals = 4;
			this.进货价.IsDataField = true;
			this.进货价.IsNumber = true;
			this.进货价.Location = new System.Drawing.Point(64, 360);
			this.进货价.MaxLength = 10;
			this.进货价.Modified = true;
			this.进货价.Multiline = false;
			this.进货价.MustFill = false;
			this.进货价.Name = "进货价";
			this.进货价.ReadOnly = false;
			this.进货价.Size = new System.Drawing.Size(88, 21);
			this.进货价.SourceUri = "";
			this.进货价.TabIndex = 65;
			this.进货价.Value = new System.Decimal(new int[] {
														 0,
														 0,
														 0,
														 0});
			this.进货价.Visible = false;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(8, 360);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(202, 14);
			this.label39.TabIndex = 72;
			this.label39.Text = "（说明：以上价格均基于默认单位）";
			// 
			// 零售价
			// 
			this.零售价.Decimals = 4;
			this.零售价.IsDataField = true;
			this.零售价.IsNumber = true;
			this.零售价.Location = new System.Drawing.Point(216, 360);
			this.零售价.MaxLength = 10;
			this.零售价.Modified = true;
			this.零售价.Multiline = false;
			this.零售价.MustFill = false;
			this.零售价.Name = "零售价";
			this.零售价.ReadOnly = false;
			this.零售价.Size = new System.Drawing.Size(88, 21);
			this.零售价.SourceUri = "";
			this.零售价.TabIndex = 69;
			this.零售价.Value = new System.Decimal(new int[] {
														 0,
														 0,
														 0,
														 0});
			this.零售价.Visible = false;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(160, 360);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(54, 14);
			this.label40.TabIndex = 68;
			this.label40.Text = "零 售 价";
			this.label40.Visible = false;
			// 
			// 条形码
			// 
			this.条形码.IsDataField = true;
			this.条形码.Location = new System.Drawing.Point(456, 144);
			this.条形码.MaxLength = 30;
			this.条形码.Modified = false;
			this.条形码.Multiline = false;
			this.条形码.MustFill = true;
			this.条形码.Name = "条形码";
			this.条形码.ReadOnly = false;
			this.条形码.Size = new System.Drawing.Size(168, 21);
			this.条形码.SourceUri = "";
			this.条形码.TabIndex = 15;
			this.条形码.Value = "";
			this.条形码.Leave += new System.EventHandler(this.条形码_Leave);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(392, 144);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(54, 14);
			this.label42.TabIndex = 14;
			this.label42.Text = "条 形 码";
			// 
			// 剂型
			// 
			this.剂型.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.剂型.IsDataField = true;
			this.剂型.Location = new System.Drawing.Point(264, 192);
			this.剂型.Modified = false;
			this.剂型.MustFill = false;
			this.剂型.Name = "剂型";
			this.剂型.ReadOnly = false;
			this.剂型.SelectedIndex = -1;
			this.剂型.SelectedItem = null;
			this.剂型.Size = new System.Drawing.Size(112, 20);
			this.剂型.SourceUri = "";
			this.剂型.TabIndex = 25;
			this.剂型.Value = "";
			// 
			// 验收入库分类标识
			// 
			this.验收入库分类标识.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.验收入库分类标识.IsDataField = true;
			this.验收入库分类标识.Location = new System.Drawing.Point(488, 192);
			this.验收入库分类标识.Modified = false;
			this.验收入库分类标识.MustFill = false;
			this.验收入库分类标识.Name = "验收入库分类标识";
			this.验收入库分类标识.ReadOnly = false;
			this.验收入库分类标识.SelectedIndex = -1;
			this.验收入库分类标识.SelectedItem = null;
			this.验收入库分类标识.Size = new System.Drawing.Size(136, 20);
			this.验收入库分类标识.SourceUri = "";
			this.验收入库分类标识.TabIndex = 27;
			this.验收入库分类标识.Value = "";
			// 
			// 特殊药品
			// 
			this.特殊药品.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.特殊药品.IsDataField = true;
			this.特殊药品.Location = new System.Drawing.Point(576, 216);
			this.特殊药品.Modified = false;
			this.特殊药品.MustFill = false;
			this.特殊药品.Name = "特殊药品";
			this.特殊药品.ReadOnly = false;
			this.特殊药品.SelectedIndex = -1;
			this.特殊药品.SelectedItem = null;
			this.特殊药品.Size = new System.Drawing.Size(48, 20);
			this.特殊药品.SourceUri = "";
			this.特殊药品.TabIndex = 33;
			this.特殊药品.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(520, 216);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 32;
			this.label9.Text = "特殊药品";
			// 
			// 原条形码
			// 
			this.原条形码.IsDataField = true;
			this.原条形码.Location = new System.Drawing.Point(648, 144);
			this.原条形码.MaxLength = 30;
			this.原条形码.Modified = false;
			this.原条形码.Multiline = false;
			this.原条形码.MustFill = true;
			this.原条形码.Name = "原条形码";
			this.原条形码.ReadOnly = false;
			this.原条形码.Size = new System.Drawing.Size(48, 16);
			this.原条形码.SourceUri = "";
			this.原条形码.TabIndex = 15;
			this.原条形码.Value = "";
			this.原条形码.Visible = false;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(8, 168);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(54, 14);
			this.label34.TabIndex = 16;
			this.label34.Text = "店 内 码";
			// 
			// 店内码
			// 
			this.店内码.IsDataField = true;
			this.店内码.Location = new System.Drawing.Point(64, 168);
			this.店内码.MaxLength = 5;
			this.店内码.Modified = false;
			this.店内码.Multiline = false;
			this.店内码.MustFill = false;
			this.店内码.Name = "店内码";
			this.店内码.ReadOnly = true;
			this.店内码.Size = new System.Drawing.Size(136, 21);
			this.店内码.SourceUri = "";
			this.店内码.TabIndex = 10002;
			this.店内码.TabStop = false;
			this.店内码.Value = "";
			// 
			// FormArticle
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(634, 415);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.店内码,
																		  this.label34,
																		  this.label9,
																		  this.label40,
																		  this.label39,
																		  this.label32,
																		  this.label31,
																		  this.label30,
																		  this.label28,
																		  this.label27,
																		  this.label22,
																		  this.label14,
																		  this.label26,
																		  this.label25,
																		  this.label24,
																		  this.label23,
																		  this.label19,
																		  this.label17,
																		  this.label18,
																		  this.label15,
																		  this.label16,
																		  this.label11,
																		  this.label12,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.label13,
																		  this.toolBar,
																		  this.label20,
																		  this.label10,
																		  this.label1,
																		  this.label21,
																		  this.label42,
																		  this.剂型,
																		  this.零售价,
																		  this.进货价,
																		  this.采购周期,
																		  this.采购提前期,
																		  this.label29,
																		  this.旺季调整系数,
																		  this.淡季调整系数,
																		  this.旺季结束时间,
																		  this.旺季开始时间,
																		  this.GSP商品,
																		  this.商品类别属性,
																		  this.有效期,
																		  this.合格证,
																		  this.报销药,
																		  this.处方药,
																		  this.税率,
																		  this.GMP认证,
																		  this.规格,
																		  this.批准文号,
																		  this.生产厂商,
																		  this.化学名,
																		  this.通用名,
																		  this.注册商标,
																		  this.单位,
																		  this.产地,
																		  this.备注,
																		  this.条形码,
																		  this.验收入库分类标识,
																		  this.特殊药品,
																		  this.原条形码});
			this.Name = "FormArticle";
			this.Text = "基础信息窗口";
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Receives the changed control itself and reads its Value, not the list's selected index.
		/// A typed value therefore counts the same as a picked one. The comparison is exact, so "
		/// 其他" with a leading space still sets "Y".
		/// </summary>
		private void 商品类别属性_Changed(XControls.IXControl ctrl)
		{
			// Only the exact text "其他" clears the hidden GSP flag; every other value, including
			// one typed by hand, sets it to "Y".
			if (ctrl.Value.ToString()=="其他")
				this.GSP商品.Text = "N";
			else 
				this.GSP商品.Text = "Y";
			// Changing the category only recomputes the hidden flag, so the form is not marked as
			// edited by it.
			base.Modified = false;


		}
		/// <summary>
		/// Fills 剂型, 验收入库分类标识, 商品类别属性 and 处方药 from the distinct values already stored, sorted. The
		/// lists are filled in that order, and the first null result or empty table ends the
		/// method. Lists after that point keep their current items, so 商品类别属性 and 处方药 keep the
		/// fixed lists and defaults set in InitForm.
		/// </summary>
		private void AddJXClass()
		{
			string strResult = "";
			// GROUP BY returns one row per distinct stored value. A NULL in the column therefore
			// also becomes one item.
			DataSet objDataSet = Global.Request.ExecuteSQLQuery("select 剂型 from 商品信息 group by 剂型 order by 剂型",out strResult);
			if( objDataSet == null )
				return;
			DataTable objDatables = objDataSet.Tables[0];
			if( objDatables.Rows.Count <= 0 )
				return;
			// The old items are cleared only after rows are confirmed. An empty result leaves the
			// fixed or designer list in place.
			this.剂型.Items.Clear();
			foreach (DataRow objDataRow in objDatables.Rows) 
			{ 
				this.剂型.Items.Add(objDataRow["剂型"]);
			}
			// The first stored value becomes the default, not a blank entry.
			this.剂型.SelectedIndex = 0;
			// 验收入库分类标识
			objDataSet = Global.Request.ExecuteSQLQuery("select 验收入库分类标识 from 商品信息 group by 验收入库分类标识 order by 验收入库分类标识",out strResult);
			if( objDataSet == null )
				return;
			objDatables = objDataSet.Tables[0];
			if( objDatables.Rows.Count <= 0 )
				return;
			this.验收入库分类标识.Items.Clear();
			foreach (DataRow objDataRow in objDatables.Rows) 
			{ 
				this.验收入库分类标识.Items.Add(objDataRow["验收入库分类标识"]);
			}
			// Index 0 is the first value in the query's sort order, not any remembered choice.
			this.验收入库分类标识.SelectedIndex = 0;
			// 商品类别属性
			objDataSet = Global.Request.ExecuteSQLQuery("select 商品类别属性 from 商品信息 group by 商品类别属性 order by 商品类别属性",out strResult);
			if( objDataSet == null )
				return;
			objDatables = objDataSet.Tables[0];
			if( objDatables.Rows.Count <= 0 )
				return;
			// This replaces the fixed category list from InitForm, so "其他" stays selectable only
			// if some record already uses it.
			this.商品类别属性.Items.Clear();
			foreach (DataRow objDataRow in objDatables.Rows) 
			{ 
				this.商品类别属性.Items.Add(objDataRow["商品类别属性"]);
			}
			// This selection replaces the InitForm default "中药材" with the first stored category.
			this.商品类别属性.SelectedIndex = 0;
			
			// 处方药
			objDataSet = Global.Request.ExecuteSQLQuery("select 处方药 from 商品信息 group by 处方药 order by 处方药",out strResult);
			if( objDataSet == null )
				return;
			objDatables = objDataSet.Tables[0];
			if( objDatables.Rows.Count <= 0 )
				return;
			// The InitForm default of index 1 is overwritten here by index 0 of the stored values.
			this.处方药.Items.Clear();
			foreach (DataRow objDataRow in objDatables.Rows) 
			{ 
				this.处方药.Items.Add(objDataRow["处方药"]);
			}
			this.处方药.SelectedIndex = 0;
		}

		private void 条形码_Leave(object sender, System.EventArgs e)
		{
			// A blank or all-space barcode is neither checked nor remembered, so 原条形码 keeps its
			// earlier value.
			if (条形码.Text.Trim()=="")
				return;
			// Leaving the box with the barcode unchanged from the last accepted one skips the
			// lookup, so a record's own barcode is not reported as a duplicate of itself.
			if (条形码.Text.Trim()==原条形码.Text.Trim())
				return;
			// The query's message output is received but not read. Only the returned DataSet
			// decides the outcome.
			string strResult = "";
			// Single quotes are doubled so a quote in the barcode cannot end the SQL string
			// literal.
			DataSet objDataSet = Global.Request.ExecuteSQLQuery("select 条形码 from 商品信息 where 条形码='"+条形码.Text.ToString().Replace("'","''")+"'",out strResult);
			// A missing result or zero matching rows means the barcode is free; it is remembered
			// in 原条形码 so the next Leave with the same text returns early. A record being edited
			// that has no 原条形码 yet may find its own barcode, which is taken as its own; a new
			// article has none, so a barcode found for it is another article's.
			if (objDataSet==null || objDataSet.Tables[0].Rows.Count==0)
				原条形码.Text = 条形码.Text.Trim();
			else
				if (原条形码.Text.Trim()=="" && Editting)
				原条形码.Text = 条形码.Text.Trim();
			else
			{
				// The message and the query both use the untrimmed text, while 原条形码 stores the
				// trimmed text. For " 123", the lookup searches for " 123", but "123" is what gets
				// remembered.
				MessageBox.Show(this,"此条形码 "+条形码.Text.ToString()+" 已经存在!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// Focus goes back to the barcode box, but the duplicate text stays in it and 原条形码
				// keeps the earlier value.
				条形码.Select();
			}
		}
	}
}
