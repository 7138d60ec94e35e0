/*
 * Builds purchase suggestions from shortage data and turns them into purchase orders, one per
 * supplier. A batch selection runs one of two server queries, and each result row gets a supplier,
 * a purchase price and a rounded amount before it fills the grid. On audit, the form's rows are
 * regrouped by supplier number, and each group becomes an order XML that is created and then
 * audited on the server. The result messages pile up in ErrorCoalition, which is written after the
 * audit into the saved sheet's XML as an errorInfo attribute. Once the sheet is built, F11 or a
 * double-click opens the stored information.
 */
namespace 采购单据
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Xml;
	using XControls;
	using UserInterfaceTools;
	using Common;
	/// <summary>
	/// Proof智能采购建议表 的摘要说明。
	/// </summary>
	public class Proof智能采购建议表 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label 业务员名称;
		private XControls.XFoundation 业务员;
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 价税合计;
		private XControls.XTextBox errorInfo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton 零售缺货;
		private System.Windows.Forms.RadioButton 报警缺货;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Collects one message per generated order, each followed by a separator. AfterAuditProof
		/// writes it into the saved sheet.
		/// </summary>
		private		string		ErrorCoalition	= "\n\r\n\r";
		/// <summary>
		/// Number of the most recently created order. AuditedProof sets it, and AuditString reads
		/// it, so it must be set before AuditString is built.
		/// </summary>
		private		string		saveProofNo		="";
		public Proof智能采购建议表()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Gives the grid its row editor and links the total label to the grid. It also links
			// the 名称 item of the salesperson field to the label that shows the name.
			明细.RowForm = new Proof智能采购建议表行();
   			明细.RelatedItems.Add("价税合计",价税合计);

			业务员.RelatedItems.Add("名称",业务员名称);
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

		/// <summary>
		/// 红冲
		/// </summary>
		protected override void RedBack()
		{
			// Reversal is refused outright, and nothing is sent to the server.
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		/// <summary>
		/// 批处理接口
		/// </summary>
		protected override void SelectMultiArticles()
		{
			string	tblName = "零售智能采购查询";
			// The radio buttons decide which server query runs. When neither is checked, the
			// method stops before any query.
			if(this.零售缺货.Checked == true)
			{
				tblName = "零售智能采购查询";
			}
			if(this.报警缺货.Checked == true)
			{
				tblName = "报警智能采购查询";
			}
			if(!this.零售缺货.Checked && !this.报警缺货.Checked)
			{
				MessageBox.Show("请选择零售缺货或报警缺货在进行批选!");
				return;
			}

			string	info = "批选此智能采购建议表时请注意:\n\n　　"+
						   "1."+"智能采购建议表是为智能采购所设,主要根据智能采购参数自动生成采购订单.\n　　"+
						   "2."+"由于根据低于库存下限计算缺货数量,加大了运算量,请用户耐心等待.\n　　" +
						   "3."+"批选出的采购数量允许用户修改,如供应商为空请选择自行选择一供应商.\n";
			MessageBox.Show(this, info ,"提示信息");

			this.Cursor = Cursors.WaitCursor;

			string			strErrInfo = null;
			// A null DataSet means the query failed. The cursor is restored and the grid is left
			// unchanged.
			DataSet			ds = Global.Request.QueryList(tblName,out strErrInfo);
			if(ds == null)
			{
				this.Cursor = Cursors.Default;
				return;
			}

			DataTable		dt = ds.Tables[0];

			// The query result has no price, amount, supplier or row-number columns, so they are
			// added here before mainProcess_send_alert fills them.
			dt.Columns.Add("行号");
			dt.Columns.Add("进货价", typeof(System.Decimal));
			dt.Columns.Add("金额", typeof(System.Decimal));
			dt.Columns.Add("供应商编号");
			dt.Columns.Add("供应商名称");
			
			明细.SetDataTableToDetails(mainProcess_send_alert(dt));
			this.Cursor = Cursors.Default;
		}

		private DataTable mainProcess_send_alert(DataTable dt)
		{
			int				rowCount = 0;
			decimal			buyPrice =	0;
			string			venderNo = "";
			string			venderName="";
			string			ArticleNo="";
			string			unit	 = "";
			foreach(DataRow row in dt.Rows)
			{				
				// Row numbers start at 0. SourceNoCoalition later uses this value to select the
				// grid row that lacks a supplier.
				row["行号"] = rowCount++;
				unit		= row["单位"].ToString();
				ArticleNo	= row["编号"].ToString();
				calcArticle_Vender_buyPrice(ArticleNo,unit,out venderNo,out venderName,out buyPrice);
				row["进货价"	] = buyPrice;
				row["供应商编号"] = venderNo;
				row["供应商名称"] = venderName;
				// The amount is the suggested quantity times the looked-up price, rounded to 2
				// places. For example, 3 × 12.347 = 37.041 becomes 37.04.
				row["金额"] = Roundfor(Convert.ToDecimal(row["建议采购数量"]) * buyPrice,2 );//此商品 我知道 可能有多个供应商,但只有一个进货价			
			}
			return dt;
		}

		private void calcArticle_Vender_buyPrice(string ArticleNo , string unit, out string VenderNo, out string VendorName, out decimal buyPrice)
		{
			string		strErrInfo = null;
			// When the lookup fails or returns no rows, the supplier stays blank. The price then
			// comes from the article's 进货价 property, adjusted by getChangeDefaultPrice.
			DataSet		ds = Global.Request.QueryList("智能采购商品查供应商", out strErrInfo, ArticleNo, unit);
			if(ds == null)
			{
				VenderNo	= "";
				VendorName	= "";
				buyPrice	= Convert.ToDecimal(Foundation.Property("商品", ArticleNo, "进货价")) ;
				buyPrice	= Common.Customer.Invoke.getChangeDefaultPrice("初始化", buyPrice, ArticleNo, "", unit);
				return;
			}
			if(ds.Tables[0].Rows.Count == 0)
			{
				VenderNo	= "";
				VendorName	= "";
				buyPrice	= Convert.ToDecimal(Foundation.Property("商品", ArticleNo, "进货价")) ;
				buyPrice	= Common.Customer.Invoke.getChangeDefaultPrice("初始化", buyPrice, ArticleNo, "", unit);
				return;
			}
			DataTable		dt = ds.Tables[0];
			// Only the first returned row is used for the supplier and the price, even when
			// several suppliers match.
			VenderNo	= dt.Rows[0]["供应商编号"].ToString();
			VendorName	= dt.Rows[0]["供应商名称"].ToString();
			buyPrice	= Convert.ToDecimal(dt.Rows[0]["进货价"]);
			
		}

		protected override bool BeforeAuditProof()
		{
			string	info = "审核此智能采购建议表时请注意:\n\n　　" +
						   "1."+"智能采购建议表是为智能采购所设,主要根据系统资源配置情况自动生成采购订单.\n　　" +
						   "2."+"批选出的建议采购数量允许用户修改,且批选的供应商为空时,必须添上.\n　　" +
						   "3."+"一旦此采购建议表审核,将生成与之的多张采购订单.察看详细请按 F11 或 双击窗体.\n\n　　确认是否审核?";
			DialogResult	result = MessageBox.Show(this, info ,"提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if(result == DialogResult.Yes)
			{
				// BatchAuditProof returns false only when a row has no supplier, so this message
				// covers every failure it can report.
				if(BatchAuditProof())
					return true;
				else
				{
					MessageBox.Show(this, "还有明细行中供应商为空");
					return false;
				}					
			}
			else
				return false;
		}
		
		protected bool BatchAuditProof()
		{
			string		strErrInfo,tmp;
			XmlDocument	xml;
			XmlNodeList	items;
			
			xml	= GetXmlDoc();
			// The grid rows are regrouped by supplier. A null result means some row has an empty
			// supplier number, and no order is created.
			xml = SourceNoCoalition(xml);
			if(xml == null)
				return false;
	
			items = xml.DocumentElement.SelectNodes("Proof");
			 
			foreach(XmlNode node in items)
			{
				// Each supplier group becomes one order, which is created and audited right away.
				// Success text or error text is appended to ErrorCoalition, and the loop continues
				// after a failed order.
				tmp = generateSingleProof(node);
				//使用新的方法写到数据库中
				AuditedProof(tmp, out strErrInfo);
	
				ErrorCoalition += strErrInfo;
				ErrorCoalition += "\n\r\n\r\n\r";
			}
			return true;
		}

		private XmlDocument SourceNoCoalition(XmlDocument xml)
		{
			XmlNodeList items = xml.DocumentElement.SelectNodes("明细/行");

			// The rows are copied into an array first, because AppendChild moves each row out of
			// 明细 while the loop runs.
			XmlNode[] 	nodes = new XmlNode[items.Count];
			for(int i = 0; i < items.Count; i++)
			{
				nodes[i] = items.Item(i);
			}

			for(int i = 0; i < nodes.Length; i++)
			{
				string sourceNo = nodes[i].Attributes["供应商编号"].Value; //get node
				if(sourceNo == "")
				{
					// The grid cursor jumps to the offending row, using its 行号, and the partly
					// regrouped document is thrown away.
					明细.DesGrid.CurrentRowIndex = Convert.ToInt32(nodes[i].Attributes["行号"].Value);
					return null;
				}
				
				//询价方的进货方
				XmlNode oldNode = xml.DocumentElement.SelectSingleNode("Proof[@供应商编号='" + sourceNo + "']");		
				// Rows that share a supplier number go into one Proof element under the root. For
				// example, rows with suppliers A, B and A give Proof[A] rows 0 and 2, and Proof[B]
				// row 1.
				if(oldNode != null)
					oldNode.AppendChild(nodes[i]);
				else
				{
					XmlElement	element = xml.CreateElement("Proof");
					element.SetAttribute("供应商编号", sourceNo);
					xml.DocumentElement.AppendChild(element);
					element.AppendChild(nodes[i]);
				}
			}

			return xml;
		}

		/// <summary>
		/// 审核后
		/// </summary>
		protected override void AfterAuditProof()
		{
			writeErrorInfo(ErrorCoalition);
		}

		private void writeErrorInfo(string errorInfo)
		{
			string	strErrInfo = null;
			// Reads the stored XML content of the current sheet. When the row is missing or the
			// content is empty, nothing is written.
			DataSet	ds = Global.Request.ExecuteSQLQuery("select 内容 from 单据 where 编号 ='"+ChangeDoubleApos(m_sProofNo)+"'" ,out strErrInfo);
			if(ds == null)
				return;
			if(ds.Tables[0].Rows.Count == 0)
				return;

			string	contents	= ds.Tables[0].Rows[0]["内容"].ToString();
			if(contents == ""||contents == null)return;
			XmlDocument	xml ;
			xml = new XmlDocument();
			xml.LoadXml(contents);
			((XmlElement)xml.DocumentElement).SetAttribute("errorInfo", errorInfo);			
			Global.Request.QueryList("通用查询", out strErrInfo,"update 单据 set 内容 ='" + ChangeDoubleApos(xml.OuterXml) + "' where 编号 ='"+ChangeDoubleApos(m_sProofNo)+"'");			
		}

		private string ChangeDoubleApos(string Value)
		{
			//处理字符串中的撒号，使其可以在update语句中使用。
			string	strValue = Value.Replace("'","''");
			// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal. For
			// example, a'b becomes a''b.
			return	strValue;
		}
		
		private string generateSingleProof(XmlNode root)
		{
			XmlDocument	xml	= new XmlDocument();
			// The order header uses fixed values: cash payment, a 90-day term and an empty number.
			// It also uses the log date, the chosen salesperson and the current operator.
			xml.LoadXml(	"<项 名称='采购订单' 编号='' 状态='普' 日期='" + Global.LogDateString +
				"' 付款期限='90' 支票号='' 付款方式='现金' 收货地址='' 部门='' 备注=''>" +
				"<明细 名称='明细'/>\r\n\t\t\t"+
				"<业务员 编号='" + this.业务员.Text + "' 名称='" + 业务员名称.Text + "' />\r\n\t\t\t" +
				"<操作员 编号='" + Global.OperatorNo + "' 名称='" + Global.OperatorName + "' />\r\n\t\t\t" +
				"</项>");
			// The supplier number and name are taken from the group's first row. Every row in the
			// group shares that supplier number.
			xml = Add_VenderInfo(root.FirstChild,xml);

			XmlNode	detail = xml.DocumentElement.SelectSingleNode("明细");
			XmlElement	detailrow;

			int orderNo = 0;

			decimal	sumjshj = 0,//价税合计
					sumhk = 0;	//货款合计

			// Each child must carry every attribute read below. A row without one of them throws
			// on .Value.
			foreach(XmlNode node in root.ChildNodes)
			{
				detailrow = xml.CreateElement("行");
				detailrow.SetAttribute("行号", (orderNo++).ToString());
				detailrow.SetAttribute("编号", node.Attributes["编号"].Value);
				detailrow.SetAttribute("名称", node.Attributes["名称"].Value);
				detailrow.SetAttribute("规格", node.Attributes["规格"].Value);
				detailrow.SetAttribute("产地", node.Attributes["产地"].Value);
				detailrow.SetAttribute("单位", node.Attributes["单位"].Value);

				decimal	hsjg		= Convert.ToDecimal(node.Attributes["进货价"].Value);//含税进货单价
				decimal	sl			= Convert.ToDecimal(node.Attributes["建议采购数量"].Value);
				decimal	hsje		= Convert.ToDecimal(node.Attributes["金额"].Value);//行合计
				sumjshj += hsje;//价税合计 单据合计("金额")

				decimal	rate		= Convert.ToDecimal(node.Attributes["税率"].Value);
				// The tax-exclusive amount is derived from the tax-inclusive amount. For example,
				// 113.00 at a rate of 13 gives 100.00, with a tax of 13.00. A quantity of 0 takes
				// the unit price from the tax-inclusive price instead.
				decimal	noTaxje		= Roundfor(hsje / (1 + (rate / 100)), 2);
				sumhk += noTaxje;//货款合计
				// For example, with a tax-exclusive amount of 100.00 and a quantity of 3, the unit
				// price is 33.3333.
				decimal	noTaxPrice	= sl == 0 ? Roundfor(hsjg / (1 + (rate / 100)), 4) : Roundfor(noTaxje / sl, 4);


				detailrow.SetAttribute("含税单价", hsjg.ToString());
				detailrow.SetAttribute("数量", sl.ToString());
				detailrow.SetAttribute("金额", hsje.ToString());
				detailrow.SetAttribute("单价", noTaxPrice.ToString());
				detailrow.SetAttribute("货款", noTaxje.ToString());
				// Each row's tax is the tax-inclusive amount minus the rounded tax-exclusive
				// amount, so row taxes add up to the header's 税额合计.
				detailrow.SetAttribute("税额", (hsje-noTaxje).ToString());
				detailrow.SetAttribute("税率", rate.ToString());
				detailrow.SetAttribute("说明", node.Attributes["说明"].Value);
				detailrow.SetAttribute("GSP商品", node.Attributes["GSP商品"].Value);
				
				detail.AppendChild(detailrow);
			}
			// The header totals add up the row values that were already rounded, so they match the
			// rows exactly.
			xml.DocumentElement.SetAttribute("价税合计", sumjshj.ToString());
			xml.DocumentElement.SetAttribute("货款合计", sumhk.ToString());
			xml.DocumentElement.SetAttribute("税额合计", (sumjshj-sumhk).ToString());
			
			return xml.OuterXml;
		}
		
		/// <summary>
		/// 四舍五入
		/// </summary>
		/// <param name="quantity"></param>
		/// <param name="i"></param>
		/// <returns></returns>
		private decimal Roundfor(decimal quantity, int i)
		{
			string	formatString = "";
			// The format string keeps i decimal places. Values outside 0 to 4 round to a whole
			// number. For example, Roundfor(2.34567, 4) formats to "2.3457" and parses back to
			// 2.3457.
			switch(i)
			{
				case 0:
					formatString = "0";
					break;
				case 1:
					formatString = "0.0";
					break;
				case 2:
					formatString = "0.00";
					break;
				case 3:
					formatString = "0.000";
					break;
				case 4:
					formatString = "0.0000";
					break;
				default:
					formatString = "0";
					break;
			}			
			// Rounding works by formatting the value to text and parsing it back into a decimal.
			return Convert.ToDecimal(quantity.ToString(formatString));
		}

		private XmlDocument Add_VenderInfo(XmlNode node,XmlDocument xml)
		{
			XmlElement		root		= xml.DocumentElement;
			XmlElement		element		= xml.CreateElement("商户");
			// Appends a 商户 element holding the supplier number and name to the order root. The
			// same document is returned.
			element.SetAttribute("编号", node.Attributes["供应商编号"].Value);
			element.SetAttribute("名称", node.Attributes["供应商名称"].Value);
			root.AppendChild(element);
			
			return xml;
		}

		/// <summary>
		/// 审核XML字符串
		/// </summary>
		private string AuditString
		{
			get
			{
				// The document holds a single 采购订单 entry keyed by saveProofNo and stamped with the
				// current operator and log date.
				return "<单据组><项 名称='采购订单' 类型='采购订单' 编号='" + this.saveProofNo + "' 审核员='"
					+ Global.OperatorName + "' 审核员编号='" + Global.OperatorNo + "' 审核日期='"
					+ Global.LogDateString + "' /></单据组>";
			}
		}

		/// <summary>
		/// 单据审核
		/// 用于批选生成多张订单后直接进行审核
		/// </summary>
		private bool AuditedProof(string sXml, out string sError)
		{
			XmlDocument	xmldoc=new XmlDocument();
			sError = null;
			// On success, the ProofNew call returns XML in sError. Its 项/@编号 is the new order
			// number, which must be stored before AuditString is read.
			if(Global.Request.ProofNew("<单据组>" + sXml + "</单据组>", out sError)) 
			{	
				xmldoc.LoadXml(sError);
				XmlNode node=xmldoc.DocumentElement.SelectSingleNode("项/@编号");
				this.saveProofNo = node.Value;
				if(!Global.Request.ProofAudit(AuditString, out sError))
				{
					// If the audit fails, the error is shown here and sError keeps the audit error
					// text.
					MessageBox.Show(this, sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}	
				// When both calls succeed, sError is replaced with a message that names the order
				// number.
				sError = "已生成采购订单,单号为  " + saveProofNo;
			}
			else
				return false;
			return true;
		}

		protected override void XFormProof_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F11)
			{
				// F11 is handled here and goes no further. All other keys go to the base form.
				ShowInfo();
				e.Handled = true;
			}
			else
			{
				base.XFormProof_KeyDown(sender, e);
			}
		}

		private void ShowInfo()
		{
			switch (State)
			{
				// Information shows only once the sheet is in the AlreadyBuilded state. In any
				// other state, F11 and double-click do nothing.
				case ProofState.AlreadyBuilded:
					Info	info = new Info(this.errorInfo.Text);
					info.ShowDialog(this);
					break;
				default:
					break;
			}	
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof智能采购建议表));
			this.label7 = new System.Windows.Forms.Label();
			this.业务员名称 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
			this.明细 = new XControls.XDetailGrid();
			this.label4 = new System.Windows.Forms.Label();
			this.价税合计 = new XControls.XLabel();
			this.errorInfo = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.零售缺货 = new System.Windows.Forms.RadioButton();
			this.报警缺货 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(8, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 0;
			this.label7.Text = "采 购 员";
			// 
			// 业务员名称
			// 
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务员名称.Location = new System.Drawing.Point(152, 72);
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(160, 21);
			this.业务员名称.TabIndex = 2;
			this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// 业务员
			// 
			this.业务员.BackColor = System.Drawing.SystemColors.Control;
			this.业务员.CanEdit = true;
			this.业务员.FoundationType = "职员";
			this.业务员.IsDataField = true;
			this.业务员.Location = new System.Drawing.Point(64, 72);
			this.业务员.Modified = true;
			this.业务员.MustFill = true;
			this.业务员.MustSelect = false;
			this.业务员.Name = "业务员";
			this.业务员.ReadOnly = false;
			this.业务员.SelectFilter = " 禁止 = 'N'";
			this.业务员.Size = new System.Drawing.Size(88, 21);
			this.业务员.SourceUri = "";
			this.业务员.TabIndex = 1;
			this.业务员.Value = "";
			// 
			// 明细
			// 
			this.明细.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 96);
			this.明细.Modified = false;
			this.明细.MustFill = true;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(672, 224);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 29;
			this.明细.TabIndex = 10012;
			this.明细.Value = null;
			// 
			// label4
			// 
			this.label4.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.Location = new System.Drawing.Point(496, 324);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 6;
			this.label4.Text = "价税合计";
			// 
			// 价税合计
			// 
			this.价税合计.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.价税合计.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.价税合计.IsDataField = true;
			this.价税合计.Location = new System.Drawing.Point(560, 324);
			this.价税合计.Modified = false;
			this.价税合计.MustFill = false;
			this.价税合计.Name = "价税合计";
			this.价税合计.Size = new System.Drawing.Size(96, 16);
			this.价税合计.SourceUri = "";
			this.价税合计.TabIndex = 7;
			this.价税合计.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.价税合计.Value = "";
			// 
			// errorInfo
			// 
			this.errorInfo.IsDataField = true;
			this.errorInfo.Location = new System.Drawing.Point(528, 72);
			this.errorInfo.MaxLength = 32767;
			this.errorInfo.Modified = false;
			this.errorInfo.Multiline = false;
			this.errorInfo.MustFill = false;
			this.errorInfo.Name = "errorInfo";
			this.errorInfo.ReadOnly = false;
			this.errorInfo.Size = new System.Drawing.Size(104, 21);
			this.errorInfo.SourceUri = "";
			this.errorInfo.TabIndex = 5;
			this.errorInfo.Value = "";
			this.errorInfo.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(336, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 16);
			this.label2.TabIndex = 10020;
			this.label2.Visible = false;
			// 
			// 零售缺货
			// 
			this.零售缺货.Location = new System.Drawing.Point(320, 72);
			this.零售缺货.Name = "零售缺货";
			this.零售缺货.Size = new System.Drawing.Size(88, 21);
			this.零售缺货.TabIndex = 3;
			this.零售缺货.Text = "零售缺货";
			// 
			// 报警缺货
			// 
			this.报警缺货.Location = new System.Drawing.Point(416, 72);
			this.报警缺货.Name = "报警缺货";
			this.报警缺货.Size = new System.Drawing.Size(88, 21);
			this.报警缺货.TabIndex = 4;
			this.报警缺货.Text = "报警缺货";
			// 
			// Proof智能采购建议表
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] 
				{
					this.报警缺货,
					this.零售缺货,
					this.label4,
					this.label7,
					this.label2,
					this.errorInfo,
					this.价税合计,
					this.明细,
					this.业务员名称,
					this.业务员});
			this.Name = "Proof智能采购建议表";
			this.Text = "Proof智能采购建议表";
			this.DoubleClick += new System.EventHandler(this.Proof智能采购建议表_DoubleClick);
			this.Activated += new System.EventHandler(this.Proof智能采购建议表_Activated);
			this.ResumeLayout(false);
		}
		#endregion

		private void Proof智能采购建议表_Activated(object sender, System.EventArgs e)
		{
			// The hint about F11 and double-click appears only for a built sheet.
			if(State == ProofState.AlreadyBuilded)
			{
				label2.Text = "按 F11键 或 双击窗体 察看生成的采购订单信息!!";
				label2.Visible = true;
			}
			else
			{
				label2.Visible = false;
			}					
		}

		private void Proof智能采购建议表_DoubleClick(object sender, System.EventArgs e)
		{
			ShowInfo();
		}
	}
}
