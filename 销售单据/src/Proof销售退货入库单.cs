/*
 * A return-to-stock form for goods coming back from a sale, built on the XFormProof base form. The
 * constructor links the detail grid and three lookup controls to their display labels. AllDetails
 * takes the grid's source rows, works out a pre-tax price, goods amount, tax and stock-in cost for
 * each line, and loads them into the grid. The stock-in cost depends on the hidden 原单退货编号 label:
 * if it is empty the current cost is used, otherwise the cost from the earlier issue is queried.
 * BeforePrint adds retail price and retail amount attributes to each detail row of the document
 * XML before it is printed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Xml;
using XControls;

namespace 销售单据
{
    public class Proof销售退货入库单 : XControls.XFormProof
    {
        private XControls.XDetailGrid 明细;
        private System.Windows.Forms.Label 供应商名称;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label 业务员名称;
        private XControls.XFoundation 商户;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private XControls.XLabel 税额合计;
        private XControls.XLabel 货款合计;
        private XControls.XLabel 价税合计;
        private XControls.XLabel 原单退货编号;
        private System.Windows.Forms.Label label2;
        private XControls.XFoundation 入库员;
        private XControls.XFoundation 业务员;
        private System.Windows.Forms.Label 入库员名称;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Proof销售退货入库单()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // The totals labels are linked to the grid's columns of the same name.
            明细.RowForm = new Proof销售退货入库单行();
            明细.RelatedItems.Add("价税合计", 价税合计);
            明细.RelatedItems.Add("货款合计", 货款合计);
            明细.RelatedItems.Add("税额合计", 税额合计);

            // The 名称 item of each lookup control is tied to the label beside it; 商户 fills 供应商名称
            // even though its caption reads 客商.
            商户.RelatedItems.Add("名称", 供应商名称);
            入库员.RelatedItems.Add("名称", 入库员名称);
            业务员.RelatedItems.Add("名称", 业务员名称);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is released here; the base form handles the rest.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        protected override void AllDetails()
        {
            #region 写入标准单据的所有明细
            DataTable SrcTable=明细.SrcTable;
            // With no source table, nothing is loaded into the grid.
            if(SrcTable==null) return;

            // These column names must match the fields the row form of 明细 expects.
            SrcTable.Columns.Add("货位");			//货位
            SrcTable.Columns.Add("单价");				//单价
            SrcTable.Columns.Add("货款");				//货款
            SrcTable.Columns.Add("税额");				//税额
            SrcTable.Columns.Add("入库单价");	//入库单价
            SrcTable.Columns.Add("入库金额");	//入库金额

            foreach(DataRow dr in SrcTable.Rows)
            {
                // 货位 is set to an empty string on every row.
                dr["货位"]="";
                // The tax-inclusive price is converted using the article's own 税率, so different
                // lines can use different rates.
                dr["单价"]=GetNoTaxPrice(dr["编号"].ToString(),dr["含税单价"]);
                // Each line is derived in order: pre-tax unit price from the tax-inclusive price,
                // then goods amount, then tax as the gap to the line total. Example: 含税单价 11.3 at
                // 13% gives 单价 10; 数量 3 gives 货款 30; with 金额 33.9, 税额 is 3.9.
                dr["货款"]=decimal.Parse(dr["数量"].ToString())*decimal.Parse(dr["单价"].ToString());
                // Taking 税额 as the remainder makes 货款 plus 税额 equal 金额 exactly, whatever precision
                // 单价 has.
                dr["税额"]=decimal.Parse(dr["金额"].ToString())-decimal.Parse(dr["货款"].ToString());
                // Cost of goods returned to stock. It is the original issue cost when the return
                // refers to an earlier sale, otherwise the current system cost.
                dr["入库单价"]=GetStoreOrLastStorePrice(dr["编号"].ToString(),dr["单位"].ToString(),dr["批号"].ToString());
                // Example: 数量 3 at 入库单价 8.5 gives 入库金额 25.5.
                dr["入库金额"]=decimal.Parse(dr["数量"].ToString())*decimal.Parse(dr["入库单价"].ToString());
            }

            // The extra columns exist only long enough for the rows to be pushed into the grid.
            // They are then removed and the rows cleared, so SrcTable keeps its own schema and is
            // not reloaded.
            明细.SetDataTableToDetails(SrcTable);
            SrcTable.Columns.Remove("货位");			//商品销售出库单行表.货位
            SrcTable.Columns.Remove("单价");			//商品销售出库单行表.单价
            SrcTable.Columns.Remove("货款");			//商品销售出库单行表.零售金额
            SrcTable.Columns.Remove("税额");			//商品销售出库单行表.税额
            SrcTable.Columns.Remove("入库单价");		//商品销售出库单行表.入库单价
            SrcTable.Columns.Remove("入库金额");		//商品销售出库单行表.入库金额
            // 明细.SrcTable is the same table as SrcTable, so this empties the rows just processed.
            明细.SrcTable.Clear();

            #endregion
        }

        private object GetNoTaxPrice(string articleNo,object TaxPrice)
        {
            // The rate is read as a string and parsed, so an empty or non-numeric 税率 throws here.
            decimal TaxRate=decimal.Parse(Common.Foundation.Property("商品",articleNo,"税率"));
            // The rate is a percentage, so it is divided by 100 first. The cast requires TaxPrice
            // to be a boxed decimal.
            return (decimal)TaxPrice/(1+TaxRate/100);
        }

        /// <summary>
        /// Returns a per-unit cost; AllDetails multiplies it by 数量.
        /// </summary>
        private decimal GetStoreOrLastStorePrice(string ArticleNo,string UnitName,string BatchNo)
        {
            // This hidden label is bound to @原单退货编号. It is empty when the return has no source
            // sale.
            if(原单退货编号.Text=="")				//如果没有源单来源,则返回系统成本价
                return Common.Customer.Invoke.GetStorePrice(ArticleNo,UnitName);
            else									//有源单来源,返回原来出库时的参照价格
                return GetLastStorePrice(ArticleNo,UnitName,BatchNo);
        }

        private decimal GetLastStorePrice(string ArticleNo,string UnitName,string BatchNo)
        {
            #region 得到历史拿货成本价
            //存参照源单的查询
            decimal RefPrice=decimal.MinValue;
            string ErrorString;
            // The lookup is keyed by the source document number, article, unit and batch;
            // ErrorString is not read afterwards.
            RefPrice=Common.Global.Request.QueryDecimal("销售出库库存成本价格",原单退货编号.Text,ArticleNo,UnitName,BatchNo,out ErrorString);

            //如果有错误(服务器找不到值时返回-1)
            if(RefPrice==-1) return 0;

            return RefPrice;

            #endregion
        }


        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof销售退货入库单));
            this.明细 = new XControls.XDetailGrid();
            this.供应商名称 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.业务员名称 = new System.Windows.Forms.Label();
            this.商户 = new XControls.XFoundation();
            this.入库员 = new XControls.XFoundation();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.税额合计 = new XControls.XLabel();
            this.货款合计 = new XControls.XLabel();
            this.价税合计 = new XControls.XLabel();
            this.原单退货编号 = new XControls.XLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.入库员名称 = new System.Windows.Forms.Label();
            this.业务员 = new XControls.XFoundation();
            this.SuspendLayout();
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.明细.CanDelete = true;
            this.明细.CaseLeft = false;
            this.明细.Cursor = System.Windows.Forms.Cursors.Default;
            this.明细.IsCouple = true;
            this.明细.IsDataField = true;
            this.明细.Location = new System.Drawing.Point(6, 120);
            this.明细.Modified = false;
            this.明细.MustFill = true;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(660, 232);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 50;
            this.明细.TabIndex = 29;
            this.明细.Value = null;
            // 
            // 供应商名称
            // 
            this.供应商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.供应商名称.Location = new System.Drawing.Point(144, 72);
            this.供应商名称.Name = "供应商名称";
            this.供应商名称.Size = new System.Drawing.Size(368, 21);
            this.供应商名称.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 7;
            this.label7.Text = "入库员";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "客　商";
            // 
            // 业务员名称
            // 
            this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.业务员名称.Location = new System.Drawing.Point(416, 96);
            this.业务员名称.Name = "业务员名称";
            this.业务员名称.Size = new System.Drawing.Size(96, 21);
            this.业务员名称.TabIndex = 12;
            // 
            // 商户
            // 
            this.商户.BackColor = System.Drawing.SystemColors.Control;
            this.商户.CanEdit = true;
            this.商户.FoundationType = "客商";
            this.商户.IsDataField = true;
            this.商户.Location = new System.Drawing.Point(56, 72);
            this.商户.Modified = true;
            this.商户.MustFill = false;
            this.商户.MustSelect = false;
            this.商户.Name = "商户";
            this.商户.ReadOnly = true;
            this.商户.SelectFilter = " 禁止 = \'N\'";
            this.商户.Size = new System.Drawing.Size(88, 21);
            this.商户.SourceUri = "商户/@编号";
            this.商户.TabIndex = 0;
            this.商户.TabStop = false;
            this.商户.Value = "";
            // 
            // 入库员
            // 
            this.入库员.BackColor = System.Drawing.SystemColors.Control;
            this.入库员.CanEdit = true;
            this.入库员.FoundationType = "职员";
            this.入库员.IsDataField = true;
            this.入库员.Location = new System.Drawing.Point(56, 96);
            this.入库员.Modified = true;
            this.入库员.MustFill = true;
            this.入库员.MustSelect = false;
            this.入库员.Name = "入库员";
            this.入库员.ReadOnly = false;
            this.入库员.SelectFilter = " 禁止 = \'N\'";
            this.入库员.Size = new System.Drawing.Size(88, 21);
            this.入库员.SourceUri = "";
            this.入库员.TabIndex = 1;
            this.入库员.Value = "";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label15.Location = new System.Drawing.Point(344, 352);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10090;
            this.label15.Text = "税额合计";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label14.Location = new System.Drawing.Point(184, 352);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 10088;
            this.label14.Text = "货款合计";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label4.Location = new System.Drawing.Point(504, 352);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10086;
            this.label4.Text = "价税合计";
            // 
            // 税额合计
            // 
            this.税额合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.税额合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.税额合计.IsDataField = true;
            this.税额合计.Location = new System.Drawing.Point(408, 352);
            this.税额合计.Modified = false;
            this.税额合计.MustFill = false;
            this.税额合计.Name = "税额合计";
            this.税额合计.Size = new System.Drawing.Size(92, 16);
            this.税额合计.SourceUri = "";
            this.税额合计.TabIndex = 10089;
            this.税额合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.税额合计.Value = "";
            // 
            // 货款合计
            // 
            this.货款合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.货款合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.货款合计.IsDataField = true;
            this.货款合计.Location = new System.Drawing.Point(248, 352);
            this.货款合计.Modified = false;
            this.货款合计.MustFill = false;
            this.货款合计.Name = "货款合计";
            this.货款合计.Size = new System.Drawing.Size(88, 16);
            this.货款合计.SourceUri = "";
            this.货款合计.TabIndex = 10087;
            this.货款合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.货款合计.Value = "";
            // 
            // 价税合计
            // 
            this.价税合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.价税合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.价税合计.IsDataField = true;
            this.价税合计.Location = new System.Drawing.Point(568, 352);
            this.价税合计.Modified = false;
            this.价税合计.MustFill = false;
            this.价税合计.Name = "价税合计";
            this.价税合计.Size = new System.Drawing.Size(96, 16);
            this.价税合计.SourceUri = "";
            this.价税合计.TabIndex = 10085;
            this.价税合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.价税合计.Value = "";
            // 
            // 原单退货编号
            // 
            this.原单退货编号.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.原单退货编号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.原单退货编号.IsDataField = true;
            this.原单退货编号.Location = new System.Drawing.Point(520, 72);
            this.原单退货编号.Modified = false;
            this.原单退货编号.MustFill = false;
            this.原单退货编号.Name = "原单退货编号";
            this.原单退货编号.Size = new System.Drawing.Size(96, 16);
            this.原单退货编号.SourceUri = "@原单退货编号";
            this.原单退货编号.TabIndex = 10091;
            this.原单退货编号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.原单退货编号.Value = "";
            this.原单退货编号.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label2.Location = new System.Drawing.Point(280, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10092;
            this.label2.Text = "退 货 员";
            // 
            // 入库员名称
            // 
            this.入库员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.入库员名称.Location = new System.Drawing.Point(144, 96);
            this.入库员名称.Name = "入库员名称";
            this.入库员名称.Size = new System.Drawing.Size(104, 21);
            this.入库员名称.TabIndex = 10094;
            this.入库员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 业务员
            // 
            this.业务员.BackColor = System.Drawing.SystemColors.Control;
            this.业务员.CanEdit = true;
            this.业务员.FoundationType = "职员";
            this.业务员.IsDataField = true;
            this.业务员.Location = new System.Drawing.Point(336, 96);
            this.业务员.Modified = true;
            this.业务员.MustFill = true;
            this.业务员.MustSelect = false;
            this.业务员.Name = "业务员";
            this.业务员.ReadOnly = true;
            this.业务员.SelectFilter = " 禁止 = \'N\'";
            this.业务员.Size = new System.Drawing.Size(80, 21);
            this.业务员.SourceUri = "业务员/@编号";
            this.业务员.TabIndex = 10093;
            this.业务员.TabStop = false;
            this.业务员.Value = "";
            // 
            // Proof销售退货入库单
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 397);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.label2,
                                                                          this.label15,
                                                                          this.label14,
                                                                          this.label4,
                                                                          this.label7,
                                                                          this.label5,
                                                                          this.入库员名称,
                                                                          this.业务员,
                                                                          this.原单退货编号,
                                                                          this.税额合计,
                                                                          this.货款合计,
                                                                          this.价税合计,
                                                                          this.明细,
                                                                          this.商户,
                                                                          this.业务员名称,
                                                                          this.供应商名称,
                                                                          this.入库员});
            this.MinimumSize = new System.Drawing.Size(680, 424);
            this.Name = "Proof销售退货入库单";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns true once every detail row has been given its retail attributes.
        /// </summary>
        protected override bool BeforePrint()
        {
            #region 取该张单据的数据XML
            //取该张单据的数据XML
            XmlDocument doc=GetProofXml;
            #endregion

            #region 取进货单的明细数据，创建零售相关内容
            // The retail price and amount are written into the document's XML only for printing.
            // The grid rows are not changed.
            XmlNodeList DetailInputNodes=doc.DocumentElement.SelectNodes("明细/行");
            XmlElement detail;
            decimal RetailPrice;
            decimal Num;
            decimal m;
            foreach(XmlNode nd in DetailInputNodes)
            {
                // Each node selected by 明细/行 is treated as an element so its attributes can be
                // read and set.
                detail=(XmlElement)nd;
                RetailPrice = Common.Customer.Invoke.GetRetailPrice(detail.GetAttribute("编号"),detail.GetAttribute("单位"));
                // An empty or non-numeric 数量 attribute makes decimal.Parse throw, and the print
                // does not go ahead.
                Num = decimal.Parse(detail.GetAttribute("数量"));
                // The amount is rounded to 2 places after multiplying. Example: 3.335 × 3 = 10.005
                // becomes 10.01 if Common.Global.Round rounds half up.
                m=Common.Global.Round(RetailPrice*Num,2);
                // The retail price is formatted to two places as it is, without rounding first.
                detail.SetAttribute("零售单价",RetailPrice.ToString("0.00"));			//得到零售价
                detail.SetAttribute("零售金额",m.ToString("0.00"));
            }

            #endregion

            #region 重新设置单据中的XML,进行打印
            // The edited document is assigned back so the print uses the added attributes.
            GetProofXml=doc;
            #endregion

            return true;
        }

    }
}
