/*
 * A dialog that shows one article's details, its shelf distribution and several candidate prices,
 * and lets the user pick one by clicking it. It is built either from an article number, unit and
 * storage location, or from a form input row whose values are read when the dialog loads. On Load
 * it sets the article control, which fills name, spec, origin and manufacturer through its related
 * items, then fills the unit list and runs the stock-limit, shelf and price queries in that order.
 * Clicking a price link parses that link's text into m_dPrice, which Price exposes after the OK
 * button closes the dialog.
 */
using System ;
using System.Drawing ;
using System.Windows.Forms;
using System.Data ;
using XControls ;
using System.Xml ;
namespace Common.Customer
{
	/// <summary>
	/// SaleInfo 的摘要说明。
	/// </summary>
	public class SaleInfo : System.Windows.Forms.Form
	{

        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private XLabel 产地;
        private XLabel 规格;
        private XLabel 名称;
        private Label label4;
        private Line line1;
        private Label label6;
        private Line line2;
        private Line line3;
        private Label label7;
        private Line line4;
        private Label label9;
        private Label label10;
        private Label label16;
        private LinkLabel 零售价;
        private Button button1;
        private LinkLabel 最近进货价;
        /// <summary>
        /// Article key passed to every query and price lookup below; it is set by the first
        /// constructor or taken from the form row in SaleInfo_Load.
        /// </summary>
        private string m_sArticleNo;
        /// <summary>
        /// Unit the store, retail and tax-inclusive prices are fetched in; changing the unit combo
        /// later does not update it.
        /// </summary>
        private string m_sArticleUnit;
        private string m_sStorage;
        private Label label15;
        private LinkLabel 含税成本价;
        private DataViewGrid dataViewGrid1;
        private LinkLabel 库存均价;
        private Line line6;
        private Line line7;
        private Label label8;
        /// <summary>
        /// Written only by the price link handlers and returned by Price.
        /// </summary>
        private decimal m_dPrice = 0;
        /// <summary>
        /// Null when the three-string constructor is used; SaleInfo_Load and the recent purchase
        /// price lookup in CalcPrice read from it.
        /// </summary>
        private XFormInputRow m_fFormRow;
        private Label label17;
        private Label label18;
        private XLabel 库存下限;
        private XLabel 库存上限;
        private Label label11;
        private LinkLabel 最新进货价;
        private Label label19;
        private Label label20;
        private Label label21;
        private LinkLabel 最低进货价;
        private Label label22;
        private Label label23;
        private XComboBox 单位;
        private XLabel xLabel1;
        private XArticle 编号;
        private Label label24;
        private XTextBox 生产厂商;
        /// <summary>
        /// Overwritten by each purchase price query in CalcPrice that succeeds, so after loading it
        /// holds the value of the last one that did.
        /// </summary>
        private decimal basePrice;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Takes the article number, unit and storage location directly.
        /// </summary>
        public SaleInfo(string ArticleNo,string ArticleUnit,string Storage)
		{

			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            m_sArticleNo = ArticleNo;
            m_sArticleUnit = ArticleUnit;
            m_sStorage = Storage;
		}
        /// <summary>
        /// In this form the article number, unit and storage location are read from the row when
        /// the dialog loads.
        /// </summary>
        public SaleInfo(XControls.XFormInputRow xFormRow)
        {
            InitializeComponent();
            m_fFormRow = xFormRow;
        }
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components only on an explicit dispose, not on finalization.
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
            this.label5 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.产地 = new XControls.XLabel();
            this.规格 = new XControls.XLabel();
            this.名称 = new XControls.XLabel();
            this.label4 = new Label();
            this.line1 = new XControls.Line();
            this.label6 = new Label();
            this.line2 = new XControls.Line();
            this.line3 = new XControls.Line();
            this.label7 = new Label();
            this.line4 = new XControls.Line();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label16 = new Label();
            this.最近进货价 = new LinkLabel();
            this.库存均价 = new LinkLabel();
            this.零售价 = new LinkLabel();
            this.button1 = new Button();
            this.label15 = new Label();
            this.含税成本价 = new LinkLabel();
            this.dataViewGrid1 = new DataViewGrid();
            this.line6 = new XControls.Line();
            this.line7 = new XControls.Line();
            this.label8 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.库存下限 = new XControls.XLabel();
            this.库存上限 = new XControls.XLabel();
            this.label11 = new Label();
            this.最新进货价 = new LinkLabel();
            this.label19 = new Label();
            this.label20 = new Label();
            this.最低进货价 = new LinkLabel();
            this.label21 = new Label();
            this.label22 = new Label();
            this.生产厂商 = new XControls.XTextBox();
            this.label23 = new Label();
            this.单位 = new XControls.XComboBox();
            this.xLabel1 = new XControls.XLabel();
            this.编号 = new XControls.XArticle();
            this.label24 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(232, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10030;
            this.label5.Text = "产\u3000\u3000地";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10028;
            this.label3.Text = "规\u3000\u3000格";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(232, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10027;
            this.label2.Text = "商品名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10026;
            this.label1.Text = "商品编号";
            // 
            // 产地
            // 
            this.产地.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.产地.IsDataField = true;
            this.产地.Location = new System.Drawing.Point(288, 56);
            this.产地.Modified = false;
            this.产地.MustFill = false;
            this.产地.Name = "产地";
            this.产地.Size = new System.Drawing.Size(152, 21);
            this.产地.SourceUri = "";
            this.产地.TabIndex = 10029;
            this.产地.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.产地.Value = "";
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(96, 56);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(128, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 10025;
            this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.规格.Value = "";
            // 
            // 名称
            // 
            this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.名称.IsDataField = true;
            this.名称.Location = new System.Drawing.Point(288, 32);
            this.名称.Modified = false;
            this.名称.MustFill = false;
            this.名称.Name = "名称";
            this.名称.Size = new System.Drawing.Size(152, 21);
            this.名称.SourceUri = "";
            this.名称.TabIndex = 10024;
            this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.名称.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(168, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 19);
            this.label4.TabIndex = 10032;
            this.label4.Text = "商品基本信息";
            // 
            // line1
            // 
            this.line1.Enabled = false;
            this.line1.Location = new System.Drawing.Point(112, 128);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(400, 2);
            this.line1.TabIndex = 10033;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(34, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 16);
            this.label6.TabIndex = 10034;
            this.label6.Text = "商品货架分布";
            // 
            // line2
            // 
            this.line2.Enabled = false;
            this.line2.Location = new System.Drawing.Point(0, 128);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(32, 2);
            this.line2.TabIndex = 10036;
            // 
            // line3
            // 
            this.line3.Enabled = false;
            this.line3.Location = new System.Drawing.Point(4, 256);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(24, 2);
            this.line3.TabIndex = 10039;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.Location = new System.Drawing.Point(32, 248);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 16);
            this.label7.TabIndex = 10038;
            this.label7.Text = "商品价格分布";
            // 
            // line4
            // 
            this.line4.Enabled = false;
            this.line4.Location = new System.Drawing.Point(112, 256);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(392, 2);
            this.line4.TabIndex = 10037;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 408);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 14);
            this.label9.TabIndex = 10041;
            this.label9.Text = "最近进货价";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(32, 272);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 14);
            this.label10.TabIndex = 10042;
            this.label10.Text = "库存均价";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(32, 320);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 10048;
            this.label16.Text = "零 售 价";
            // 
            // 最近进货价
            // 
            this.最近进货价.Location = new System.Drawing.Point(96, 408);
            this.最近进货价.Name = "最近进货价";
            this.最近进货价.Size = new System.Drawing.Size(120, 16);
            this.最近进货价.TabIndex = 10053;
            this.最近进货价.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.最近进货价_LinkClicked);
            // 
            // 库存均价
            // 
            this.库存均价.Location = new System.Drawing.Point(96, 272);
            this.库存均价.Name = "库存均价";
            this.库存均价.Size = new System.Drawing.Size(96, 16);
            this.库存均价.TabIndex = 10054;
            this.库存均价.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.库存均价_LinkClicked);
            // 
            // 零售价
            // 
            this.零售价.Location = new System.Drawing.Point(88, 320);
            this.零售价.Name = "零售价";
            this.零售价.Size = new System.Drawing.Size(104, 16);
            this.零售价.TabIndex = 10060;
            this.零售价.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.零售价_LinkClicked);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(400, 432);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 24);
            this.button1.TabIndex = 10062;
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 296);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 14);
            this.label15.TabIndex = 10064;
            this.label15.Text = "含税成本价";
            // 
            // 含税成本价
            // 
            this.含税成本价.Location = new System.Drawing.Point(96, 296);
            this.含税成本价.Name = "含税成本价";
            this.含税成本价.Size = new System.Drawing.Size(96, 16);
            this.含税成本价.TabIndex = 10065;
            this.含税成本价.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.含税成本价_LinkClicked);
            // 
            // dataViewGrid1
            // 
            this.dataViewGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataViewGrid1.CaptionVisible = false;
            this.dataViewGrid1.DataMember = "";
            this.dataViewGrid1.DataTable = null;
            this.dataViewGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataViewGrid1.Location = new System.Drawing.Point(0, 136);
            this.dataViewGrid1.Name = "dataViewGrid1";
            this.dataViewGrid1.ReadOnly = true;
            this.dataViewGrid1.Size = new System.Drawing.Size(504, 112);
            this.dataViewGrid1.TabIndex = 10066;
            // 
            // line6
            // 
            this.line6.Enabled = false;
            this.line6.Location = new System.Drawing.Point(136, 392);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(392, 2);
            this.line6.TabIndex = 10069;
            // 
            // line7
            // 
            this.line7.Enabled = false;
            this.line7.Location = new System.Drawing.Point(0, 392);
            this.line7.Name = "line7";
            this.line7.Size = new System.Drawing.Size(29, 2);
            this.line7.TabIndex = 10071;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.Location = new System.Drawing.Point(32, 384);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 16);
            this.label8.TabIndex = 10070;
            this.label8.Text = "与供应商相关价格";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(232, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 14);
            this.label17.TabIndex = 10078;
            this.label17.Text = "库存下限";
            this.label17.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(40, 104);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.TabIndex = 10076;
            this.label18.Text = "库存上限";
            this.label18.Visible = false;
            // 
            // 库存下限
            // 
            this.库存下限.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.库存下限.IsDataField = true;
            this.库存下限.Location = new System.Drawing.Point(288, 104);
            this.库存下限.Modified = false;
            this.库存下限.MustFill = false;
            this.库存下限.Name = "库存下限";
            this.库存下限.Size = new System.Drawing.Size(152, 21);
            this.库存下限.SourceUri = "";
            this.库存下限.TabIndex = 10077;
            this.库存下限.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.库存下限.Value = "";
            this.库存下限.Visible = false;
            // 
            // 库存上限
            // 
            this.库存上限.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.库存上限.IsDataField = true;
            this.库存上限.Location = new System.Drawing.Point(96, 104);
            this.库存上限.Modified = false;
            this.库存上限.MustFill = false;
            this.库存上限.Name = "库存上限";
            this.库存上限.Size = new System.Drawing.Size(128, 21);
            this.库存上限.SourceUri = "";
            this.库存上限.TabIndex = 10075;
            this.库存上限.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.库存上限.Value = "";
            this.库存上限.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 344);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 14);
            this.label11.TabIndex = 10079;
            this.label11.Text = "最新进货价";
            // 
            // 最新进货价
            // 
            this.最新进货价.Location = new System.Drawing.Point(96, 344);
            this.最新进货价.Name = "最新进货价";
            this.最新进货价.Size = new System.Drawing.Size(96, 16);
            this.最新进货价.TabIndex = 10080;
            this.最新进货价.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.最新进货价_LinkClicked);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(200, 344);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(103, 14);
            this.label19.TabIndex = 10081;
            this.label19.Text = "（与供应商无关）";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(200, 368);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(103, 14);
            this.label20.TabIndex = 10084;
            this.label20.Text = "（与供应商无关）";
            // 
            // 最低进货价
            // 
            this.最低进货价.Location = new System.Drawing.Point(96, 368);
            this.最低进货价.Name = "最低进货价";
            this.最低进货价.Size = new System.Drawing.Size(96, 16);
            this.最低进货价.TabIndex = 10083;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 368);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(66, 14);
            this.label21.TabIndex = 10082;
            this.label21.Text = "最低进货价";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(40, 80);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 14);
            this.label22.TabIndex = 10086;
            this.label22.Text = "生产厂商";
            // 
            // 生产厂商
            // 
            this.生产厂商.IsDataField = true;
            this.生产厂商.Location = new System.Drawing.Point(96, 80);
            this.生产厂商.MaxLength = 32767;
            this.生产厂商.Modified = false;
            this.生产厂商.Multiline = false;
            this.生产厂商.MustFill = false;
            this.生产厂商.Name = "生产厂商";
            this.生产厂商.ReadOnly = true;
            this.生产厂商.Size = new System.Drawing.Size(128, 21);
            this.生产厂商.SourceUri = "";
            this.生产厂商.TabIndex = 10087;
            this.生产厂商.TabStop = false;
            this.生产厂商.Value = "";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(232, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 14);
            this.label23.TabIndex = 10088;
            this.label23.Text = "单\u3000\u3000位";
            // 
            // 单位
            // 
            this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.单位.IsDataField = true;
            this.单位.Location = new System.Drawing.Point(288, 80);
            this.单位.Modified = false;
            this.单位.MustFill = true;
            this.单位.Name = "单位";
            this.单位.ReadOnly = false;
            this.单位.SelectedIndex = -1;
            this.单位.SelectedItem = null;
            this.单位.Size = new System.Drawing.Size(72, 20);
            this.单位.SourceUri = "";
            this.单位.TabIndex = 10089;
            this.单位.Value = "";
            this.单位.Changed += new XControls.ChangedDelegate(this.单位_Changed);
            // 
            // xLabel1
            // 
            this.xLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.xLabel1.IsDataField = true;
            this.xLabel1.Location = new System.Drawing.Point(360, 80);
            this.xLabel1.Modified = false;
            this.xLabel1.MustFill = false;
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(80, 21);
            this.xLabel1.SourceUri = "";
            this.xLabel1.TabIndex = 10090;
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel1.Value = "";
            // 
            // 编号
            // 
            this.编号.CanEdit = true;
            this.编号.ChainStyle = Common.ChainStyle.None;
            this.编号.FoundationType = "商品";
            this.编号.IsDataField = true;
            this.编号.Location = new System.Drawing.Point(96, 32);
            this.编号.Modified = true;
            this.编号.MustFill = false;
            this.编号.MustSelect = false;
            this.编号.Name = "编号";
            this.编号.ReadOnly = true;
            this.编号.SelectFilter = " 禁止 = \'N\'";
            this.编号.Size = new System.Drawing.Size(128, 21);
            this.编号.SourceUri = "";
            this.编号.TabIndex = 10091;
            this.编号.TabStop = false;
            this.编号.Value = "";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(208, 408);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 14);
            this.label24.TabIndex = 10092;
            this.label24.Text = "\"\"";
            // 
            // SaleInfo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(506, 471);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.编号);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.单位);
            this.Controls.Add(this.生产厂商);
            this.Controls.Add(this.最低进货价);
            this.Controls.Add(this.最新进货价);
            this.Controls.Add(this.库存下限);
            this.Controls.Add(this.库存上限);
            this.Controls.Add(this.line6);
            this.Controls.Add(this.line7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dataViewGrid1);
            this.Controls.Add(this.line4);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.含税成本价);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.零售价);
            this.Controls.Add(this.库存均价);
            this.Controls.Add(this.最近进货价);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.产地);
            this.Controls.Add(this.规格);
            this.Controls.Add(this.名称);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "商品基本信息";
            this.Load += new System.EventHandler(this.SaleInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataViewGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Stays 0 until one of the price links is clicked.
        /// </summary>
        public decimal Price
        {
            get
            {
                return m_dPrice;
            }
        }
        private void SaleInfo_Load(object sender, System.EventArgs e)
        {
            // The related fields are registered before the number is set further down. Keep this
            // order.
            编号.RelatedItems.Add("名称", 名称);
            编号.RelatedItems.Add("规格", 规格);
            编号.RelatedItems.Add("产地", 产地);
            编号.RelatedItems.Add("生产厂商", 生产厂商);
            // A row given to the constructor overrides the number, unit and storage fields;
            // without one the constructor's values stay.
            if (m_fFormRow != null)
            {
                m_sArticleNo = m_fFormRow.GetValue("编号").ToString();
                m_sArticleUnit = m_fFormRow.GetValue("单位").ToString();
                try
                {
                    // A row without a storage location leaves the location empty.
                    m_sStorage = m_fFormRow.GetValue("货位").ToString();
                }
                catch
                {
                    m_sStorage = "";
                }
            }
            // The number must be set before the units and prices are loaded, since they read it
            // back.
            this.编号.ChangeValue( m_sArticleNo);
            callUnitadd();
            CalcArticleStoreScope();
            CalcStorageDistribute();
            CalcPrice();
        }

        private void callUnitadd()
        {
            // Each child of the returned element is taken as one unit, named by its 名称 attribute.
            XmlElement unitElement = Foundation.ArticleUnit(编号.Text);
            单位.Items.Clear();
            // The same unit name can occur more than once, so only its first occurrence is added.
            foreach (XmlNode xmlnode in unitElement.ChildNodes)
            {
                XmlElement element = (XmlElement)xmlnode;
                string name = element.GetAttribute("名称");
                bool flag = true;
                for (int i = 0; i < 单位.Items.Count; i++)
                    if (name == 单位.Items[i].ToString())
                    {
                        flag = false;
                        break;
                    }
                if (flag)
                    单位.Items.Add(name);
            }
            try
            {
                // The unit given, or the row's; without one this throws and falls back to the
                // article's default unit.
                this.单位.Text = m_sArticleUnit.ToString();
            }
            catch
            {
                // The article control's default unit property is used here only when setting the
                // given unit throws.
                this.单位.Text = this.编号.Property( "默认单位").ToString();
            }
        }
        private void CalcArticleStoreScope()
        {
            // These defaults stay shown when the query returns nothing.
            库存上限.Text = "0.00";
            库存下限.Text = "0.00";
            string sError;
            // The query takes the article number and the unit returned by GetArticleStoreUnit as
            // its parameters.
            DataSet ds = Global.Request.QueryList("商品库存上下限", out sError, m_sArticleNo, Customer.Invoke.GetArticleStoreUnit(m_sArticleNo));
            if (ds == null)
                return;
            DataTable dt = ds.Tables[0];
            // Only the first row is used; more rows are ignored.
            if (dt.Rows.Count <= 0)
                return;
            DataRow dr = dt.Rows[0];
            // Both limit controls are set invisible in InitializeComponent, so these values are
            // loaded but not seen unless that changes.
            库存上限.Text = dr["上限"].ToString();
            库存下限.Text = dr["下限"].ToString();
        }
        private void CalcStorageDistribute()
        {
            string sError;
            // On failure the query returns null and puts its message into sError, which the next
            // lines show.
            DataSet ds = Global.Request.QueryList("商品货位分布", out sError, m_sArticleNo);
            // A null result means the query failed, and its error text is shown instead of the
            // grid.
            if (ds == null)
                MessageBox.Show(this, sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                dataViewGrid1.DataSource = ds.Tables[0].DefaultView;
        }
        private void CalcPrice()
        {
            // Each price is fetched in its own try block so that one failing lookup shows "0.0000"
            // without hiding the others.
            try
            {
                // Prices are shown with four decimals, e.g. 12.5 shows as 12.5000; the link
                // handlers parse this text back.
                库存均价.Text = Customer.Invoke.GetStorePrice(m_sArticleNo, m_sArticleUnit).ToString("0.0000");
            }
            catch
            {
                库存均价.Text = "0.0000";
            }
            try
            {
                含税成本价.Text = GetTaxStorePrice().ToString("0.0000");
            }
            catch
            {
                含税成本价.Text = "0.0000";
            }
            try
            {
                零售价.Text = Customer.Invoke.GetRetailPrice(m_sArticleNo, m_sArticleUnit).ToString("0.0000");
            }
            catch
            {
                零售价.Text = "0.0000";
            }
            string sError;
            try
            {
                DataSet ds = Global.Request.QueryList("最新进货价", out sError, m_sArticleNo);
                // An empty result is thrown so that it falls into the same catch as a failed
                // query.
                if (ds == null) throw new System.Exception();
                if (ds.Tables[0].Rows.Count <= 0) throw new System.Exception();
                DataRow dr = ds.Tables[0].Rows[0];
                // A value that is not a boxed decimal, such as a database null, also throws here
                // and shows 0.0000.
                basePrice = (decimal)dr["进货价"];
                最新进货价.Text = basePrice.ToString("0.0000");
            }
            catch
            {
                最新进货价.Text = "0.0000";
                // The note beside the price is cleared when there is no value to qualify.
                label19.Text = "";
            }
            try
            {
                DataSet ds = Global.Request.QueryList("最低进货价", out sError, m_sArticleNo);
                if (ds == null) throw new System.Exception();
                if (ds.Tables[0].Rows.Count <= 0) throw new System.Exception();
                DataRow dr = ds.Tables[0].Rows[0];
                // Starts from the first row and keeps whichever row is cheapest per default unit.
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                    // The first pass compares the first row with itself, which returns false, so
                    // that row stays until a cheaper one is found.
                    if (isLt(m_sArticleNo, dr, dr2)) dr = dr2;
                }
                // The shown value is the chosen row's raw 进货价 in its own unit, not the
                // per-default-unit figure used to compare: with rows 12.00 at rate 12 and 1.50 at
                // rate 1, 12.0000 is shown.
                basePrice = (decimal)dr["进货价"];
                最低进货价.Text = basePrice.ToString("0.0000");
            }
            catch
            {
                最低进货价.Text = "0.0000";
                // Cleared for the same reason as the note beside the newest price.
                label20.Text = "";
            }
            try
            {
                // This price is tied to the merchant taken from the form header, unlike the two
                // prices above.
                DataSet ds = Global.Request.QueryList("最近进货价", out sError, m_fFormRow.GetMainValue("商户").ToString(), m_sArticleNo);
                // When the dialog was built from the three strings, m_fFormRow is null, so the
                // call above throws and this price shows 0.0000 with an empty unit note.
                if (ds == null) throw new System.Exception();
                if (ds.Tables[0].Rows.Count <= 0) throw new System.Exception();
                DataRow dr = ds.Tables[0].Rows[0];
                basePrice = (decimal)dr["单价"];
                最近进货价.Text = basePrice.ToString("0.0000");
                // Shows the unit the supplier price was given in, which may differ from the
                // selected unit.
                label24.Text = dr["单位"].ToString();
            }
            catch
            {
                最近进货价.Text = "0.0000";
                label24.Text = "";
            }
        }
        /// <summary>
        /// Returns true when dr2 is strictly cheaper than dr per default unit. Prices are parsed
        /// from their text, and a rate of 0 throws a DivideByZeroException that reaches the catch
        /// in CalcPrice, which then shows 0.0000 for the lowest price.
        /// </summary>
        private bool isLt(string No, DataRow dr, DataRow dr2)
        {
            decimal amt = decimal.Parse(dr["进货价"].ToString());
            decimal rate = Customer.Invoke.GetArticleDefaultUnitRate(No, dr["单位"].ToString());
            decimal amt2 = decimal.Parse(dr2["进货价"].ToString());
            decimal rate2 = Customer.Invoke.GetArticleDefaultUnitRate(No, dr2["单位"].ToString());
            // Both prices are divided by their unit's rate to the default unit so rows in
            // different units compare fairly, e.g. 12.00 per unit of rate 12 is 1.00, which is
            // lower than 1.50 per unit of rate 1. Only a strictly lower price returns true, so on
            // a tie the earlier row stays.
            if (amt2 / rate2 < amt / rate) return true;
            else
                return false;
        }
        private decimal GetTaxStorePrice()
        {
            // This fetches the store price again, apart from the call in CalcPrice; a failure here
            // or in the tax query propagates to CalcPrice, which shows 0.0000.
            decimal amt = Customer.Invoke.GetStorePrice(m_sArticleNo, m_sArticleUnit);
            string sError;
            decimal taxRate = Global.Request.QueryDecimal("商品税率", m_sArticleNo, out sError);
            // A tax rate of -1 is treated as no tax. The rate is a percentage, e.g. a cost of 100
            // at rate 13 gives 100 * (1 + 13/100) = 113.
            if (taxRate == -1) taxRate = 0;
            return amt * (1 + taxRate / 100);
        }
        #region 判断选择了那种价格
        private void 最近进货价_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The price is parsed from the shown text, so it carries the four decimals it was
                // displayed with. Text that cannot be parsed yields 0.
                m_dPrice =decimal.Parse(((LinkLabel)sender).Text);
            }
            catch
            {
                m_dPrice = 0;
            }
        }
        /// <summary>
        /// Same as the other handlers: each click replaces m_dPrice, so the last link clicked
        /// before closing decides Price.
        /// </summary>
        private void 库存均价_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                m_dPrice = decimal.Parse(((LinkLabel)sender).Text);
            }
            catch
            {
                m_dPrice = 0;
            }
        }
        private void 含税成本价_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                m_dPrice = decimal.Parse(((LinkLabel)sender).Text);
            }
            catch
            {
                m_dPrice = 0;
            }
        }
        private void 零售价_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                m_dPrice = decimal.Parse(((LinkLabel)sender).Text);
            }
            catch
            {
                m_dPrice = 0;
            }
        }
        private void 最新进货价_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                m_dPrice = decimal.Parse(((LinkLabel)sender).Text);
            }
            catch
            {
                m_dPrice = 0;
            }
        }

        /// <summary>
        /// Changing the unit updates only this rate display; the prices from CalcPrice stay in the
        /// unit the dialog was opened with.
        /// </summary>
        private void 单位_Changed(IXControl ctrl)
        {
            // Shows the conversion rate of the selected unit.
            xLabel1.Text = Customer.Invoke.GetArticleUnitRate(编号.Text, ctrl.Value.ToString()).ToString();
        }
        #endregion

        /// <summary>
        /// The button's DialogResult is OK, so clicking it closes a modally shown dialog with that
        /// result and this handler needs no code.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

        }
	}
}
