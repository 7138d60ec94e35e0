/*
 * A settlement-invoice form that gathers candidate rows from server queries into the detail grid's
 * source table and moves them into its destination table. Rows arrive three ways: a query dialog
 * that loads by document or by article, a batch pass over every document of the current SourceNo
 * capped by a running amount, and Alt+A, which moves the row under the grid cursor. AllDetails
 * then copies the whole source table across. Before printing, each detail row gets a tax-exclusive
 * price and amount, and their sum becomes the settlement amount. The merchant's 子类 property sets
 * the hidden merchant-type and invoice-type fields.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Common;
using XControls;

namespace 结算单据
{
	/// <summary>
	/// Proof发票管理 的摘要说明。
	/// </summary>
	public class Proof发票管理 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label6;
		private XControls.XTextBox 支票号;
		private XControls.XComboBox 付款方式;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label 业务员名称;
		private System.Windows.Forms.Label 供应商名称;
		private XControls.XFoundation 业务员;
		private XControls.XClient 商户;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 结算方式;
		private System.Windows.Forms.Label label4;
		private XControls.XTextBox 商户类型;
		private XControls.XTextBox 发票类型;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof发票管理()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The designer sets RowForm to null, so it has to be assigned after
			// InitializeComponent.
			明细.RowForm = new Proof发票管理行();
			业务员.RelatedItems.Add("名称", 业务员名称);
		}

		protected override void InitForm()
		{
			base.InitForm();
			Init付款方式();
		}

		private void Init付款方式()
		{
			// Clearing first keeps the list at exactly three entries however often this runs.
			付款方式.Items.Clear();
			付款方式.Items.Add("支票");
			付款方式.Items.Add("银行转帐");
			付款方式.Items.Add("现金");
			付款方式.SelectedIndex = 0;
		}
		private void 付款方式_Changed(IXControl ctrl)
		{
			// Index 2 (cash) hides the cheque number and indices 0 and 1 show it; any other index,
			// such as -1, leaves its visibility unchanged.
			switch (付款方式.SelectedIndex)
			{
				case 2:
					支票号.Visible = false;
					break;
				case 0:
				case 1:	
					支票号.Visible = true;
					break;
			}
		}
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		protected override void SelectMultiArticles()
		{
			BatchProofProcess();
		}
		protected override void AllDetails()
		{
			ProofProcess();
		}
		protected override void LoadSample()
		{
			ShowSourceForm();
		}
		//多单据结算
		private void BatchProofProcess()
		{
			// Clearing first makes the batch result replace earlier candidates instead of adding
			// to them.
			明细.SrcTable.Clear();
			string sUri = "";
			DataSet ds = Global.Request.QueryList("商户应收应付账款目录Ex",out sUri,SourceNo);
			if (ds == null)
				return;
			ArrayList alNo = new ArrayList(ds.Tables[0].Rows.Count);
			foreach(DataRow dr in ds.Tables[0].Rows)alNo.Add(dr["单据编号"]);		
			decimal sumAmount = 0;
			// The cap is effectively 100000000, and the loop below stops only if it reaches
			// exactly zero.
			if (sumAmount==0) sumAmount = 100000000;
			foreach(string proofNo in alNo)
			{
				if(sumAmount == 0){break;}
				// Each document's loaded total is taken off the cap, so later documents are
				// checked against a smaller balance.
				sumAmount-= CalcPayAsProof("应收应付账款Ex",proofNo,sumAmount);
			}		
		}
		//根据单据计算支付金额
		private decimal CalcPayAsProof(string sQueryName,string sProofNo,decimal balanceAmount)
		{
			string sUri="";
			DataSet ds = Global.Request.QueryList(sQueryName,out sUri,sProofNo);
			if (ds==null) return 0;
			DataTable dt = ds.Tables[0];
			// Each row is tagged with its document number, and 标记 defaults to Y before the fit
			// test.
			dt.Columns.Add("单据编号");
			dt.Columns.Add("标记");//用来标示是否执行删除操作
			foreach(DataRow dr1 in dt.Rows)
			{
				dr1["单据编号"]=sProofNo;
				dr1["标记"]="Y";
			}
			// A row whose 金额 fits the remaining balance becomes N and is deducted from this local
			// copy of the balance. For a balance of 100 and rows of 30, 80 and 50: 30 fits (70
			// left), 80 does not, 50 fits (20 left). Only the 80 row stays Y.
			foreach(DataRow dr in dt.Rows)if(this.GtEqualAmount(dr,ref balanceAmount))dr["标记"]="N";
			// Clone copies the schema only. Just the rows still marked Y are copied in by column
			// name and loaded.
			DataTable dts = dt.Clone();
			dts.TableName="abc";
			foreach(DataRow dr in dt.Rows)
			{
				if(dr["标记"].ToString()=="N")continue;
				DataRow newRow = dts.NewRow();
				foreach(DataColumn dc in dt.Columns)newRow[dc.ColumnName] = dr[dc.ColumnName];
				dts.Rows.Add(newRow);
			}
			base.LoadSource(dts);			
			return CalcCurrAmount(dts);
		}
		//如果结算金额不小于单据金额，返回假，并修改结算金额变量
		private bool GtEqualAmount(DataRow dr,ref decimal balanceAmount)
		{
			// The unboxing cast needs 金额 to hold a decimal. A DBNull or another numeric type
			// throws.
			if(balanceAmount >= (decimal)dr["金额"])
			{
				balanceAmount = balanceAmount - (decimal)dr["金额"];
				return false;
			}else return true;
		}
		//计算结算金额
		private decimal CalcCurrAmount(DataTable dt)
		{
			decimal sumAmount = 0;
			foreach(DataRow dr in dt.Rows)sumAmount+=(decimal)dr["金额"];
			return sumAmount;
		}
		//源数据集转到目标
		private void ProofProcess()
		{
			DataTable dt = this.明细.SrcTable;
			// A missing or empty source table leaves the details untouched.
			if(dt==null)return;
			if(dt.Rows.Count==0)return;
			明细.SetDataTableToDetails(dt);
			明细.SrcTable.Clear();
			明细.AcceptChanges();
		}		
		//按单据结算
		private void PayAsProof(string sQueryName,string sProofNo)
		{
			string sUri="";
			DataSet ds = Global.Request.QueryList(sQueryName,out sUri,sProofNo);
			if (ds==null) return;
			DataTable dt = ds.Tables[0];
			dt.Columns.Add("单据编号");
			// The document number is stored on each row, so rows loaded from several documents
			// still show where each came from.
			foreach(DataRow dr in dt.Rows) dr["单据编号"]=sProofNo;
			base.LoadSource(dt);
		}
		//按商品结算
		private void PayAsArticle(string sQueryName,string sClientNo,string sArticleNo)
		{										
			string sUri="";
			DataSet ds = Global.Request.QueryList(sQueryName,out sUri,sClientNo,sArticleNo);
			if (ds!=null)  base.LoadSource(ds.Tables[0]); 			
		}
		private void ShowSourceForm()
		{
			// The source dialog opens only while the proof is new.
			if (!m_bNewProof)
				return;
			XFormQuery frm = new XFormQuery(m_QueryXml,SourceNo);
			if(frm.ShowDialog(this)!=DialogResult.OK) return;
			结算方式.Value = frm.QueryType;
			string sQueryName = frm.ResultQuery;
			ArrayList alNo = frm.SelectedItems;
			明细.SrcTable.Clear();
			foreach(string no in alNo)
			{
				// Only the two query types named here load anything. Any other value leaves the
				// source empty.
				switch(结算方式.Value.ToString())
				{
					case "按单据结算":
						this.PayAsProof(sQueryName,no);
						break;
					case "按商品结算":
						this.PayAsArticle(sQueryName,SourceNo,no);
						break;
				}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof发票管理));
			this.明细 = new XControls.XDetailGrid();
			this.label6 = new System.Windows.Forms.Label();
			this.支票号 = new XControls.XTextBox();
			this.付款方式 = new XControls.XComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.业务员名称 = new System.Windows.Forms.Label();
			this.供应商名称 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
			this.商户 = new XControls.XClient();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.结算方式 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.商户类型 = new XControls.XTextBox();
			this.发票类型 = new XControls.XTextBox();
			this.SuspendLayout();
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
			this.明细.Size = new System.Drawing.Size(672, 240);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 40;
			this.明细.TabIndex = 10;
			this.明细.Value = null;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(320, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 6;
			this.label6.Text = "收付方式";
			// 
			// 支票号
			// 
			this.支票号.IsDataField = true;
			this.支票号.Location = new System.Drawing.Point(448, 96);
			this.支票号.MaxLength = 32767;
			this.支票号.Modified = false;
			this.支票号.Multiline = false;
			this.支票号.MustFill = false;
			this.支票号.Name = "支票号";
			this.支票号.ReadOnly = false;
			this.支票号.Size = new System.Drawing.Size(128, 21);
			this.支票号.SourceUri = "";
			this.支票号.TabIndex = 8;
			this.支票号.Value = "";
			// 
			// 付款方式
			// 
			this.付款方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.付款方式.IsDataField = true;
			this.付款方式.Location = new System.Drawing.Point(376, 96);
			this.付款方式.Modified = false;
			this.付款方式.MustFill = true;
			this.付款方式.Name = "付款方式";
			this.付款方式.ReadOnly = false;
			this.付款方式.SelectedIndex = -1;
			this.付款方式.SelectedItem = null;
			this.付款方式.Size = new System.Drawing.Size(72, 24);
			this.付款方式.SourceUri = "";
			this.付款方式.TabIndex = 7;
			this.付款方式.Value = "";
			this.付款方式.Changed += new XControls.ChangedDelegate(this.付款方式_Changed);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(8, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 3;
			this.label7.Text = "开 票 员";
			// 
			// 业务员名称
			// 
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务员名称.Location = new System.Drawing.Point(152, 96);
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(152, 21);
			this.业务员名称.TabIndex = 5;
			this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// 供应商名称
			// 
			this.供应商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.供应商名称.Location = new System.Drawing.Point(152, 72);
			this.供应商名称.Name = "供应商名称";
			this.供应商名称.Size = new System.Drawing.Size(288, 21);
			this.供应商名称.TabIndex = 2;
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
			this.业务员.TabIndex = 4;
			this.业务员.Value = "";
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
			this.商户.TabIndex = 1;
			this.商户.TabStop = false;
			this.商户.Value = "";
			this.商户.Changed += new XControls.ChangedDelegate(this.商户_Changed);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "商　　户";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(448, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10001;
			this.label3.Text = "结算方式";
			// 
			// 结算方式
			// 
			this.结算方式.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.结算方式.IsDataField = true;
			this.结算方式.Location = new System.Drawing.Point(504, 72);
			this.结算方式.Modified = false;
			this.结算方式.MustFill = false;
			this.结算方式.Name = "结算方式";
			this.结算方式.Size = new System.Drawing.Size(72, 21);
			this.结算方式.SourceUri = "";
			this.结算方式.TabIndex = 10002;
			this.结算方式.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.结算方式.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.Location = new System.Drawing.Point(576, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(97, 14);
			this.label4.TabIndex = 10133;
			this.label4.Text = "选择品种(Alt+A)";
			// 
			// 商户类型
			// 
			this.商户类型.IsDataField = true;
			this.商户类型.Location = new System.Drawing.Point(608, 72);
			this.商户类型.MaxLength = 32767;
			this.商户类型.Modified = false;
			this.商户类型.Multiline = false;
			this.商户类型.MustFill = false;
			this.商户类型.Name = "商户类型";
			this.商户类型.ReadOnly = false;
			this.商户类型.Size = new System.Drawing.Size(32, 21);
			this.商户类型.SourceUri = "";
			this.商户类型.TabIndex = 8;
			this.商户类型.Value = "";
			this.商户类型.Visible = false;
			// 
			// 发票类型
			// 
			this.发票类型.IsDataField = true;
			this.发票类型.Location = new System.Drawing.Point(632, 72);
			this.发票类型.MaxLength = 32767;
			this.发票类型.Modified = false;
			this.发票类型.Multiline = false;
			this.发票类型.MustFill = false;
			this.发票类型.Name = "发票类型";
			this.发票类型.ReadOnly = false;
			this.发票类型.Size = new System.Drawing.Size(32, 21);
			this.发票类型.SourceUri = "";
			this.发票类型.TabIndex = 8;
			this.发票类型.Value = "";
			this.发票类型.Visible = false;
			// 
			// Proof发票管理
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 397);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.label7,
																		  this.label6,
																		  this.结算方式,
																		  this.商户,
																		  this.业务员名称,
																		  this.供应商名称,
																		  this.业务员,
																		  this.支票号,
																		  this.付款方式,
																		  this.明细,
																		  this.商户类型,
																		  this.发票类型});
			this.MinimumSize = new System.Drawing.Size(680, 424);
			this.Name = "Proof发票管理";
			this.Text = "Proof结算单";
			this.Load += new System.EventHandler(this.Proof发票管理_Load);
			this.Activated += new System.EventHandler(this.Proof销售结算单_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		#region 打印
		private void 商户_Changed(IXControl ctrl)
		{
			供应商名称.Text = ctrl.PropertyString("名称");
			// A 子类 of 供应商 gives 10 and 采购发票. Any other value, including an empty one, gives 20 and
			// 销售发票.
			商户类型.Text = ctrl.PropertyString("子类")=="供应商" ? "10" : "20";
			发票类型.Text = ctrl.PropertyString("子类")=="供应商" ? "采购发票" : "销售发票";
		}

		protected override bool BeforePrint()
		{
			XmlDocument dom = GetProofXml;
			XmlNodeList nl = dom.DocumentElement.SelectNodes("明细/行");
			decimal amountTotal = 0;
			foreach(XmlNode n in nl)	
			{
				XmlElement e = (XmlElement)n;
				decimal taxrate;
				// A missing or unparsable tax rate falls back to 0, so the tax-exclusive values
				// then equal the tax-inclusive ones.
				try{taxrate = decimal.Parse(Foundation.Property("商品",e.GetAttribute("编号"),"税率"));}catch{taxrate=0;}
				decimal price = decimal.Parse(e.GetAttribute("单价"));
				// For example, a price of 113 at a rate of 13 gives 113/1.13 = 100.0000, and an
				// amount of 226 gives 200.00.
				decimal noTaxprice = Global.Round(price/(1+taxrate/100),4);
				decimal noTaxamount = Global.Round(decimal.Parse(e.GetAttribute("金额"))/(1+taxrate/100),2);
				amountTotal+=noTaxamount;
				e.SetAttribute("不含税单价",noTaxprice.ToString("0.0000"));
				e.SetAttribute("不含税金额",noTaxamount.ToString("0.00"));				
			}		
			// The total adds up the already-rounded row amounts, so it can differ from rounding
			// the full sum once.
			dom.DocumentElement.SetAttribute("结算金额",amountTotal.ToString("0.00"));
			GetProofXml = dom;
			return true;
		}
		private string insertspace(string Formatstring)
		{
			int space,countWidth;
			GetPrintParam(out space,out countWidth);			
			// For "12.34" with a space of 2, the digits 1234 become "  1  2  3  4". The loop ends
			// when indexing past the last digit throws. An empty string throws at amount[0].
			string amount = Formatstring.Replace(".","");
			string str = amount[0].ToString();
			int i = 0;
			while(true)
			{				
				try{str = str + GenSpace(space) + amount[++i];}catch{break;}
			}
			str = GenSpace(space) + str;
			return str;
		}
		private void GetPrintParam(out int space,out int countWidth)
		{
			XmlDocument dom = new XmlDocument();
			try
			{
				dom.Load(Path.SysData+"Receipt.xml");
			}
			catch
			{
				// If Receipt.xml cannot be loaded, the defaults are used instead: a space of 2 and
				// a count width of 30.
				dom.LoadXml("<setting space='2' countWidth='30'/>");
			}
			space = int.Parse(dom.DocumentElement.GetAttribute("space"));
			countWidth = int.Parse(dom.DocumentElement.GetAttribute("countWidth"));			
		}
		private string GenSpace(int spacecount)
		{
			string space = "";
			
			for(int i=0;i<spacecount;i++)space+=" ";
			
			return space;			
		}
		#endregion
		private void Proof销售结算单_Activated(object sender, System.EventArgs e)
		{
			if (!m_bNewProof)return;
			// Each activation of a new proof pushes SourceNo back into the merchant control.
			商户.ChangeValue(base.SourceNo);
		}

		protected override void XFormProof_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The base key handling still runs after Alt+A.
			if(e.KeyCode == Keys.A && e.Alt)stepArticle();
			base.XFormProof_KeyDown (sender, e);
		}
		//找出选中的Item，将其从源数据移走
		private void stepArticle()
		{
			System.Windows.Forms.DataGrid gridSrc = 明细.SrcGrid;
			if(gridSrc==null)return;
			if (明细.SrcTable.DefaultView.Count<=0) return;
			// The row is read through DefaultView at the cursor index, so the grid's sort order
			// decides which row is taken. DesTable must contain every source column, or the copy
			// by name throws.
			DataRow drSrc = 明细.SrcTable.DefaultView[gridSrc.CurrentRowIndex].Row;
			DataRow drDes = 明细.DesTable.NewRow();
			foreach(DataColumn dc in drSrc.Table.Columns) drDes[dc.ColumnName] = drSrc[dc.ColumnName];
			明细.SrcTable.Rows.Remove(drSrc);
			明细.DesTable.Rows.Add(drDes);
			明细.AcceptChanges();
		}

		private void Proof发票管理_Load(object sender, System.EventArgs e)
		{
			商户类型.Text = 商户.PropertyString("子类")=="供应商" ? "10" : "20";
			发票类型.Text = 商户.PropertyString("子类")=="供应商" ? "采购发票" : "销售发票";
		}
	}
}
