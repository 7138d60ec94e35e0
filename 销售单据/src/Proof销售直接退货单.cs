/*
 * A form for a sales direct-return document, with a customer, a salesperson, a return address, a
 * default-price choice and a detail grid whose rows are edited through Proof销售直接退货单行. Detail rows
 * come from one of two paths. LoadSample lets the user pick a sales-outbound document and hands
 * its XML to FillSourceProof, which rebuilds the rows from the stored content of that document's
 * source. BatchProofProcess instead fills the grid from a filtered ledger query. BeforePrint adds
 * retail price and amount to each row, and BeforeSaveProof adds an inbound cost price, read
 * against 原单退货编号 when a source was picked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using XControls;
using UserInterfaceTools;
using Common;
using System.Xml;
using FirstManage;

namespace 销售单据
{
    public class Proof销售直接退货单 : XFormProof
    {
        private XControls.XDetailGrid 明细;
        private System.Windows.Forms.Label label5;
        private XControls.XFoundation 商户;
        private System.Windows.Forms.Label 供应商名称;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label 业务员名称;
        private System.Windows.Forms.Label l;
        private XControls.XTextBox 退货地址;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private XControls.XLabel 税额合计;
        private XControls.XLabel 货款合计;
        private XControls.XLabel 价税合计;
        private XControls.XFoundation 业务员;
        /// <summary>
        /// Hidden label holding the picked outbound document's number. FillSourceProof sets it, and
        /// BeforeSaveProof treats empty as "no source document".
        /// </summary>
        private XControls.XLabel 原单退货编号;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Filled with its six choices in InitForm rather than in the designer code.
        /// </summary>
        private XComboBox 默认价格;
        private System.ComponentModel.IContainer components = null;

        public Proof销售直接退货单()
        {
            InitializeComponent();

            // Set after InitializeComponent, which assigns RowForm = null; doing it earlier would
            // be overwritten.
            明细.RowForm = new Proof销售直接退货单行();

            // InitializeComponent replaces RelatedItems with a Hashtable from resources, so these
            // links to the three total labels must be added afterwards.
            明细.RelatedItems.Add("价税合计", 价税合计);
            明细.RelatedItems.Add("货款合计", 货款合计);
            明细.RelatedItems.Add("税额合计", 税额合计);

            // Links each foundation picker to the label beside it that shows the chosen record's
            // name.
            this.商户.RelatedItems.Add("名称",this.供应商名称);
            this.业务员.RelatedItems.Add("名称",this.业务员名称);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the child controls go through
            // base.Dispose.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof销售直接退货单));
            this.明细 = new XControls.XDetailGrid();
            this.label5 = new System.Windows.Forms.Label();
            this.商户 = new XControls.XFoundation();
            this.供应商名称 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.业务员名称 = new System.Windows.Forms.Label();
            this.业务员 = new XControls.XFoundation();
            this.l = new System.Windows.Forms.Label();
            this.退货地址 = new XControls.XTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.税额合计 = new XControls.XLabel();
            this.货款合计 = new XControls.XLabel();
            this.价税合计 = new XControls.XLabel();
            this.原单退货编号 = new XControls.XLabel();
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
            this.明细.Location = new System.Drawing.Point(0, 120);
            this.明细.Modified = false;
            this.明细.MustFill = true;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 224);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 34;
            this.明细.TabIndex = 4;
            this.明细.Value = null;
            this.明细.BeforeRowInput += new DelegateBeforeRowInput(this.明细_BeforeRowInput);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label5.Location = new System.Drawing.Point(8,72);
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
            this.商户.Location = new System.Drawing.Point(64,72);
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
            // 供应商名称
            // 
            this.供应商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.供应商名称.Location = new System.Drawing.Point(152,72);
            this.供应商名称.Name = "供应商名称";
            this.供应商名称.Size = new System.Drawing.Size(480, 21);
            this.供应商名称.TabIndex = 1;
            this.供应商名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label7.Location = new System.Drawing.Point(240,96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 4;
            this.label7.Text = "退 货 员";
            // 
            // 业务员名称
            // 
            this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.业务员名称.Location = new System.Drawing.Point(384,96);
            this.业务员名称.Name = "业务员名称";
            this.业务员名称.Size = new System.Drawing.Size(104, 21);
            this.业务员名称.TabIndex = 6;
            this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 业务员
            // 
            this.业务员.BackColor = System.Drawing.SystemColors.Control;
            this.业务员.CanEdit = true;
            this.业务员.FoundationType = "职员";
            this.业务员.IsDataField = true;
            this.业务员.Location = new System.Drawing.Point(296,96);
            this.业务员.Modified = true;
            this.业务员.MustFill = true;
            this.业务员.MustSelect = false;
            this.业务员.Name = "业务员";
            this.业务员.ReadOnly = false;
            this.业务员.SelectFilter = " 禁止 = \'N\'";
            this.业务员.Size = new System.Drawing.Size(88, 21);
            this.业务员.SourceUri = "";
            this.业务员.TabIndex = 2;
            this.业务员.Value = "";
            // 
            // l
            // 
            this.l.AutoSize = true;
            this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.l.Location = new System.Drawing.Point(8,96);
            this.l.Name = "l";
            this.l.Size = new System.Drawing.Size(54, 14);
            this.l.TabIndex = 2;
            this.l.Text = "退货地址";
            // 
            // 退货地址
            // 
            this.退货地址.IsDataField = true;
            this.退货地址.Location = new System.Drawing.Point(64,96);
            this.退货地址.MaxLength = 32767;
            this.退货地址.Modified = false;
            this.退货地址.Multiline = false;
            this.退货地址.MustFill = false;
            this.退货地址.Name = "退货地址";
            this.退货地址.ReadOnly = false;
            this.退货地址.Size = new System.Drawing.Size(168, 21);
            this.退货地址.SourceUri = "";
            this.退货地址.TabIndex = 1;
            this.退货地址.Value = "";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label15.Location = new System.Drawing.Point(344,348);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10;
            this.label15.Text = "税额合计";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label14.Location = new System.Drawing.Point(184,348);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 8;
            this.label14.Text = "货款合计";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label4.Location = new System.Drawing.Point(504,348);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 12;
            this.label4.Text = "价税合计";
            // 
            // 税额合计
            // 
            this.税额合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.税额合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.税额合计.IsDataField = true;
            this.税额合计.Location = new System.Drawing.Point(408,348);
            this.税额合计.Modified = false;
            this.税额合计.MustFill = false;
            this.税额合计.Name = "税额合计";
            this.税额合计.Size = new System.Drawing.Size(92,16);
            this.税额合计.SourceUri = "";
            this.税额合计.TabIndex = 11;
            this.税额合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.税额合计.Value = "";
            // 
            // 货款合计
            // 
            this.货款合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.货款合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.货款合计.IsDataField = true;
            this.货款合计.Location = new System.Drawing.Point(248,348);
            this.货款合计.Modified = false;
            this.货款合计.MustFill = false;
            this.货款合计.Name = "货款合计";
            this.货款合计.Size = new System.Drawing.Size(88,16);
            this.货款合计.SourceUri = "";
            this.货款合计.TabIndex = 9;
            this.货款合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.货款合计.Value = "";
            // 
            // 价税合计
            // 
            this.价税合计.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.价税合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.价税合计.IsDataField = true;
            this.价税合计.Location = new System.Drawing.Point(568,348);
            this.价税合计.Modified = false;
            this.价税合计.MustFill = false;
            this.价税合计.Name = "价税合计";
            this.价税合计.Size = new System.Drawing.Size(96,16);
            this.价税合计.SourceUri = "";
            this.价税合计.TabIndex = 13;
            this.价税合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.价税合计.Value = "";
            // 
            // 原单退货编号
            // 
            this.原单退货编号.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.原单退货编号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.原单退货编号.IsDataField = true;
            this.原单退货编号.Location = new System.Drawing.Point(632,72);
            this.原单退货编号.Modified = false;
            this.原单退货编号.MustFill = false;
            this.原单退货编号.Name = "原单退货编号";
            this.原单退货编号.Size = new System.Drawing.Size(32,16);
            this.原单退货编号.SourceUri = "";
            this.原单退货编号.TabIndex = 10001;
            this.原单退货编号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.原单退货编号.Value = "";
            this.原单退货编号.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label8.Location = new System.Drawing.Point(496, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10154;
            this.label8.Text = "默认价格";
            // 
            // 默认价格
            // 
            this.默认价格.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.默认价格.IsDataField = true;
            this.默认价格.Location = new System.Drawing.Point(552, 96);
            this.默认价格.Modified = false;
            this.默认价格.MustFill = true;
            this.默认价格.Name = "默认价格";
            this.默认价格.ReadOnly = false;
            this.默认价格.SelectedIndex = -1;
            this.默认价格.SelectedItem = null;
            this.默认价格.Size = new System.Drawing.Size(80, 21);
            this.默认价格.SourceUri = "";
            this.默认价格.TabIndex = 3;
            this.默认价格.Value = "";
            // 
            // Proof销售直接退货单
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 397);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.l);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.默认价格);
            this.Controls.Add(this.原单退货编号);
            this.Controls.Add(this.税额合计);
            this.Controls.Add(this.货款合计);
            this.Controls.Add(this.价税合计);
            this.Controls.Add(this.退货地址);
            this.Controls.Add(this.业务员名称);
            this.Controls.Add(this.业务员);
            this.Controls.Add(this.商户);
            this.Controls.Add(this.供应商名称);
            this.Controls.Add(this.明细);
            this.MinimumSize = new System.Drawing.Size(680, 424);
            this.Name = "Proof销售直接退货单";
            this.ResumeLayout(false);
        }
		#endregion
        /// <summary>
        /// Runs the base setup first, then fills the default-price list.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm ();
            // Clearing first keeps a second InitForm call from adding the six entries twice.
            this.默认价格.Items.Clear();
            this.默认价格.Items.Add("上次销价");
            this.默认价格.Items.Add("批发价");
            this.默认价格.Items.Add("销价一");
            this.默认价格.Items.Add("销价二");
            this.默认价格.Items.Add("销价三");
            this.默认价格.Items.Add("销价四");
            // Index 0 selects 上次销价, so this MustFill combo starts with a value.
            this.默认价格.SelectedIndex = 0;

        }
        //选择源销售出库单
        protected override void LoadSample()
        {
            // The selector is loaded with the sales-outbound template and limited to 客商.
            // Cancelling leaves the form unchanged.
            FormProofSelect dialog = new FormProofSelect();
            System.Xml.XmlDocument doc = new XmlDocument();
            doc.Load(Path.Template + "Proof销售出库单.xml");
            dialog.LoadTemplate(doc.DocumentElement);
            dialog.FoundationType = "客商";
            if( dialog.ShowDialog(this) != DialogResult.OK )
                return;
            FillSourceProof(dialog.SelectedProof);
        }

        /// <summary>
        /// Escapes a value for a quoted SQL literal by doubling single quotes, e.g. O'Neil becomes
        /// O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlQuote(string s)
        {
            if(s==null)
                return "";
            return s.Replace("'","''");
        }

        /// <summary>
        /// Shows the filter dialog, then lists ledger lines of audited 销售单 records for the current
        /// customer code. Only lines whose document has a positive total 销售数量 under 销售出库 are
        /// included. The result replaces the grid, and the three totals are set directly.
        /// </summary>
        protected void BatchProofProcess()
        {
            DateToDate date=new DateToDate();
            if(date.ShowDialog()!=DialogResult.OK)
                return;
            string ProofNo = date.ProofNo.Trim();
            string ArticleNo = date.ArticleNo.Trim();
            string ArticleName = date.ArticleName.Trim();
            string Batch = date.Batch.Trim();
            string sError="";
            string StartDate=date.StartlDate;
            string EndDate=date.EndDate;
            string sSQl="SELECT A.单价 含税单价,B.名称,A.[货位],A.[日期], C.产地,A.[商品ID],B.编号, A.货款,A.税额 ,A.销售金额 金额 ,C.[规格], A.[单位],";
            sSQl=sSQl+" A.[批号],Convert(nvarchar(10),A.[失效期],20) as 失效期, A.[销售数量] 数量,'' 说明 FROM 进销存台账 A";
            sSQl=sSQl+" Left Join (基本信息 B Left Join 商品信息 C On B.ID=C.ID) On A.商品ID=B.ID";
            sSQl=sSQl+" left Join 基本信息 D On D.ID=A.商户ID";
            sSQl=sSQl+" left Join 单据 E On E.ID=A.单据ID";
            sSQl=sSQl+" where A.业务 in ('销售单') and E.状态 in ('审')";
            sSQl=sSQl+" and A.单据ID in (select 相关单据ID from  进销存台账 where 业务 in ('销售出库') group by 相关单据ID having sum(销售数量)>0 )";
            sSQl=sSQl+" and D.编号='"+SqlQuote(商户.Text)+"'";
            // If either end equals "9999-01-01", no date range is applied. Both ends must differ
            // from it for the between clause to be added.
            if(EndDate!="9999-01-01"&&StartDate!="9999-01-01")
                sSQl=sSQl+ " and A.日期 between '"+ SqlQuote(StartDate)+"' and '"+SqlQuote(EndDate)+"'";
            // The document number uses like with no added wildcards, so it matches exactly unless
            // the user types % or _ themselves. The other three filters are wrapped in % and match
            // a substring.
            if(ProofNo!="")
                sSQl=sSQl+" and E.编号 like '"+SqlQuote(ProofNo)+"'";
            if(ArticleNo!="")
                sSQl=sSQl+" and B.编号 like '%"+SqlQuote(ArticleNo)+"%'";
            if(ArticleName!="")
                sSQl=sSQl+" and B.名称 like '%"+SqlQuote(ArticleName)+"%'";
            if(Batch!="")
                sSQl=sSQl+" and A.批号 like '%"+SqlQuote(Batch)+"%'";
            DataSet MyDataSet = Global.Request.QueryList("通用查询", out sError,sSQl);
            // A null result returns with the grid and totals untouched.
            if(MyDataSet==null)
                return;
            DataTable dt=MyDataSet.Tables[0];
            // Row numbers start at 0, so three result rows get 0, 1 and 2.
            dt.Columns.Add("行号");
            decimal tax =0;
            decimal sum=0; decimal tsum =0;
            int ii=0;
            foreach(DataRow r2 in dt.Rows)
            {
                // 金额 here is the query's alias for 销售金额, so 价税合计 sums sales amounts while the
                // other totals sum 税额 and 货款.
                r2["行号"]=ii++; tax+=(decimal)r2["税额"];
                sum +=(decimal)r2["货款"]; tsum+=(decimal)r2["金额"];
            }
            明细.SetDataTableToDetails(dt);
            this.税额合计.Value=tax;
            this.货款合计.Value=sum;
            this.价税合计.Value=tsum;
        }

        /// <summary>
        /// Takes the picked outbound document's XML. It stores that document's number, sets the
        /// customer from its 商户 element, then loads the 内容 XML of the document named by its 源单编号.
        /// Each 明细/行 of that content becomes a grid row.
        /// </summary>
        private void FillSourceProof( string sXml )
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( sXml );
            if(doc==null)
                return;
            this.原单退货编号.Text=doc.DocumentElement.GetAttribute("编号");
            XmlElement el=(XmlElement)doc.DocumentElement.SelectSingleNode("商户");
            this.商户.ChangeValue(el.GetAttribute("编号"));

            // Column order here must match the order of values in both Rows.Add calls below.
            DataTable tb=new DataTable("退货单表");
            tb.Columns.AddRange(new DataColumn[]{
                                                    new DataColumn("行号",typeof(Object)),
                                                    new DataColumn("编号",typeof(Object)),
                                                    new DataColumn("名称",typeof(Object)),
                                                    new DataColumn("规格",typeof(Object)), 
                                                    new DataColumn("产地",typeof(Object)),
                                                    new DataColumn("货位",typeof(Object)),
                                                    new DataColumn("批号",typeof(Object)),
                                                    new DataColumn("失效期",typeof(Object)), 
                                                    new DataColumn("单位",typeof(Object)),
                                                    new DataColumn("税率",typeof(Object)),
                                                    new DataColumn("单价",typeof(Object)), 
                                                    new DataColumn("折前含税金额",typeof(Object)),
                                                    new DataColumn("折前除税单价",typeof(Object)),
                                                    new DataColumn("折前除税金额",typeof(Object)), 
                                                    new DataColumn("折扣率",typeof(Object)), 
                                                    new DataColumn("含税单价",typeof(Object)),
                                                    new DataColumn("不含税单价",typeof(Object)),
                                                    new DataColumn("数量",typeof(Object)),
                                                    new DataColumn("货款",typeof(Object)),
                                                    new DataColumn("税额",typeof(Object)),
                                                    new DataColumn("金额",typeof(Object)),
                                                    new DataColumn("说明",typeof(Object))
                                                });
            //按原单
            string ProofNo=doc.DocumentElement.GetAttribute("源单编号");
            // The query result string is parsed directly as XML, so it must be a well-formed
            // document with a 明细 element holding 行 children.
            string Query=" select 内容 from 单据 where 编号='"+SqlQuote(ProofNo)+"'";
            string sError=null;
            XmlDocument xmlDoc_detail=new XmlDocument();
            xmlDoc_detail.LoadXml(Global.Request.QueryString("通用查询",Query,out sError));
            if(xmlDoc_detail==null)
                return;
            XmlNodeList myList=xmlDoc_detail.DocumentElement.SelectNodes("明细/行");
            foreach(XmlNode no in myList)
            {
                string 行号,编号,名称,规格,产地,货位,批号,失效期,单位,税率,单价,折前含税金额,折前除税单价,折前除税金额,折扣率,含税单价,不含税单价,数量,货款,税额,金额,说明;

                el=(XmlElement)no;
                行号=el.GetAttribute("行号");
                编号=el.GetAttribute("编号");
                名称=el.GetAttribute("名称");
                规格=el.GetAttribute("规格");
                产地=el.GetAttribute("产地");
                货位=el.GetAttribute("货位");
                批号=el.GetAttribute("批号");
                失效期=el.GetAttribute("失效期");
                单位=el.GetAttribute("单位");
                税率=el.GetAttribute("税率");
                单价=el.GetAttribute("单价");
                折前含税金额=el.GetAttribute("折前含税金额");
                折前除税单价=el.GetAttribute("折前除税单价");
                折前除税金额=el.GetAttribute("折前除税金额");
                折扣率=el.GetAttribute("折扣率");
                不含税单价=el.GetAttribute("不含税单价");
                含税单价=el.GetAttribute("含税单价");
                数量=el.GetAttribute("数量");
                货款=el.GetAttribute("货款");
                税额=el.GetAttribute("税额");
                金额=el.GetAttribute("金额");
                说明=el.GetAttribute("说明");
                // Rows that already carry 折前含税金额 are copied as they are. Otherwise the
                // pre-discount figures are derived from 单价, 数量 and the product's current tax rate.
                if(折前含税金额.ToString()!="")
                {
                    tb.Rows.Add(new Object[]{行号,编号,名称,规格,产地,货位,批号,失效期,
                                                单位,税率,单价,折前含税金额,折前除税单价,折前除税金额,
                                                折扣率,含税单价,不含税单价,数量,货款,税额,金额,说明});
                }
                else
                {
                    // Tax is a percentage. Example: 单价 11.3, 数量 2, Tax 13 gives Rate 22.6, Rate1
                    // 10, Rate2 20; a 含税单价 of 11.3 gives Rate3 10. The looked-up Tax replaces the
                    // row's 税率 in the new row.
                    decimal Tax=Manage.GetDecimal("通用查询","select 税率 from 商品信息 where 商品编号='"+SqlQuote(编号)+"'");
                    decimal Rate=Convert.ToDecimal(单价)*Convert.ToDecimal(数量);
                    decimal Rate1=Convert.ToDecimal(单价)/((decimal)1+Tax/100);
                    decimal Rate2 =Convert.ToDecimal(单价)/((decimal)1+Tax/100)*Convert.ToDecimal(数量);
                    decimal Rate3=Convert.ToDecimal(含税单价)/((decimal)1+Tax/100);
                    tb.Rows.Add(new Object[]{行号,编号,名称,规格,产地,货位,批号,失效期,
                                                单位,Tax,单价,Rate,Rate1,Rate2,
                                                折扣率,含税单价,Rate3,数量,货款,税额,金额,说明});
                 }
            }
            // After the rows are loaded, focus moves to the return address field.
            this.明细.SetDataTableToDetails(tb);
            退货地址.Select();
        }
        //销售零价
        protected override bool BeforePrint()
        {
            // For each row, the unit retail price for its product code and unit is multiplied by
            // 数量 and rounded to 2 places, e.g. 12.5 × 3 gives 37.50. Both values are written back
            // as attributes. The method always returns true.
            XmlDocument doc = GetProofXml;
            XmlNodeList nodelist = doc.DocumentElement.SelectNodes("明细/行");
            foreach(XmlNode no in nodelist)
            {
                XmlElement el=(XmlElement)no;
                decimal ss=Common.Customer.Invoke.GetRetailPrice(el.GetAttribute("编号"),el.GetAttribute("单位"));
                decimal number=decimal.Parse(el.GetAttribute("数量"));
                decimal sum=Global.Round(ss*number,2);//算出来的汇总金额
                el.SetAttribute("零售单价",ss.ToString("0.00"));
                el.SetAttribute("零售金额",sum.ToString("0.00"));
                }
            GetProofXml=doc;
            return true;
        }

        /// <summary>
        /// 退回入库的成本: 所选销售出库单出库时的成本价格, 没有源单时是库存成本价
        /// </summary>
        protected override bool BeforeSaveProof()
        {
            // -1 marks "no price found". With a source document, its outbound cost for the row's
            // code, unit and batch is tried first. If there is no source, or the lookup yields -1,
            // the store cost price is used.
            XmlDocument doc = GetProofXml;
            foreach(XmlNode no in doc.DocumentElement.SelectNodes("明细/行"))
            {
                XmlElement el=(XmlElement)no;
                decimal price=-1;
                string sError;
                if(原单退货编号.Text!="")
                    price=Global.Request.QueryDecimal("销售出库库存成本价格",原单退货编号.Text,el.GetAttribute("编号"),el.GetAttribute("单位"),el.GetAttribute("批号"),out sError);
                if(price==-1)
                    price=Common.Customer.Invoke.GetStorePrice(el.GetAttribute("编号"),el.GetAttribute("单位"));
                el.SetAttribute("入库单价",price.ToString());
                // 入库金额 is price × 数量 rounded to 2 places, e.g. 8.333 × 3 = 24.999 gives 25.00.
                el.SetAttribute("入库金额",Global.Round(price*decimal.Parse(el.GetAttribute("数量")),2).ToString());
            }
            GetProofXml=doc;
            return true;
        }

        /// <summary>
        /// Returns false, after a message and a focus change, when the customer or the salesperson
        /// is not a valid selection. It checks the customer first.
        /// </summary>
        private bool 明细_BeforeRowInput()
        {
            if (!商户.IsValid)
            {
                MessageBox.Show(this,"请选择客商", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                商户.Select();
                return false;
            }
            if (!业务员.IsValid)
            {
                MessageBox.Show(this,"请选择业务员", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                业务员.Select();
                return false;
            }
            return true;
        }
        #region 类FormProofSelect
        /// <summary>
        /// Selector used by LoadSample. After the document list loads, it rewrites any 状态 of 红 or 冲
        /// to 删.
        /// </summary>
        private class FormProofSelect : FormProofSelector
        {
            public FormProofSelect()
            {
            }

            public override void AfterLoadProofDir()
            {
                base.AfterLoadProofDir ();
                foreach ( DataRow dr in base.LoadDirTable.Rows )
                    if ( dr["状态"].ToString() == "红" || dr["状态"].ToString() == "冲" )
                        dr["状态"] = "删";
            }
        }
        #endregion
    }
}
