/*
 * Implements a sales settlement form that loads open receivable rows for one customer into a
 * two-sided detail grid, moves them into the settlement, and keeps the payment, advance offset and
 * adjustment amounts consistent with the grid total. Rows reach the grid's source table from
 * server queries in one of three ways: the query dialog (by document or by article), a batch fill
 * limited by the payment amount, or the base form's load hooks. They then move to the destination
 * side all at once or one at a time with Alt+A. After each move, 明细_Changed resets the payment to
 * settlement minus offset, and approval asks the user to confirm any nonzero adjustment. Before
 * printing, each detail row in the document XML gets a price and amount without tax.
 */
using System;
using Common;
using XControls;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using System.Data;
using System.Windows.Forms;

namespace 结算单据
{
	/// <summary>
	/// Proof销售结算单 应收账款,销售账款,收款
	/// </summary>
	public class Proof销售结算单 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label3;
        private XLabel 结算方式;
        private XControls.XDetailGrid 明细;
        private System.Windows.Forms.Label label6;
        private XControls.XTextBox 支票号;
        private XControls.XComboBox 付款方式;
        private System.Windows.Forms.Label label7;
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
        private XControls.XNumberBox 调帐金额;
        private XControls.XNumberBox 结算金额;
        /// <summary>
        /// Read-only total of available advances, filled in Activated; 预付冲抵_Validating uses it as
        /// the upper limit for the offset.
        /// </summary>
        private XControls.XNumberBox 预付总额;
        private XControls.XClient 商户;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
		private System.ComponentModel.Container components = null;

        public Proof销售结算单()
		{
			// InitializeComponent must run first because it sets 明细.RowForm to null and replaces
			// 明细.RelatedItems from resources, which would undo the assignments below.
			InitializeComponent();
            // The row form and related items tie the grid total to the settlement amount and the
            // salesperson code to the name label.
            明细.RowForm = new Proof采购结算单行();
			明细.RelatedItems.Add("合计金额",this.结算金额);
			业务员.RelatedItems.Add("名称",this.业务员名称);
		}
        
        /// <summary>
        /// Runs the base setup before zeroing the four amounts and refilling the payment-method
        /// list.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm ();
            this.InitOtherInformation();
            this.Init付款方式();
        }

        private void InitOtherInformation()
        {
            this.预付冲抵.Value = 0m; 
            this.付款金额.Value = 0m;
            this.结算金额.Value = 0m;
            this.调帐金额.Value = 0m;
        }
        
        /// <summary>
        /// Clearing first keeps the list at exactly three entries if InitForm runs again. The entry
        /// order must match the indexes tested in 付款方式_Changed, and index 0 makes cheque the
        /// default.
        /// </summary>
        private void Init付款方式()
        {
            this.付款方式.Items.Clear();
            this.付款方式.Items.Add("支票");
            this.付款方式.Items.Add("银行转帐");
            this.付款方式.Items.Add("现金");
            this.付款方式.SelectedIndex = 0;
        }
        
        private void 付款方式_Changed(XControls.IXControl ctrl)
        {
            switch(this.付款方式.SelectedIndex)
            {
                // Cash needs no cheque number, so the field is hidden; cheque and bank transfer
                // show it.
                case 2:
                    this.支票号.Visible = false;
                    break;
                case 0:
                case 1:
                    this.支票号.Visible = true;
                    break;
            }
        }
        
        /// <summary>
        /// Each of these three overrides connects a base form action to one of the loaders below:
        /// the batch fill, the move of all rows, and the query dialog.
        /// </summary>
        protected override void SelectMultiArticles()
        {
            this.BatchProofProcess();
        }
        
        protected override void AllDetails()
        {
            this.ProofProcess();
        }

        protected override void LoadSample()
        {
            this.ShowSourceForm();
        }
        /// <summary>
        /// Approval proceeds only when AskQuestAdjust returns true, meaning the adjustment is zero
        /// or the user chose Yes.
        /// </summary>
        protected override bool BeforeAuditProof()
        {
            if (AskQuestAdjust())
                return true;
            else 
                return false;
        }
        /// <summary>
        /// Both grid sides are emptied and the mode is set to by-amount before querying, so a
        /// failed query still leaves an empty grid. Documents are processed in the order the
        /// receivables query returns them.
        /// </summary>
        private void BatchProofProcess()
        {
            this.明细.SrcTable.Clear();
            this.明细.DesTable.Clear();
            this.结算方式.Value = "按金额结算";
            string outInformations = null;
            DataSet ds = Global.Request.QueryList("商户应收账款目录", out outInformations, base.SourceNo );
            if (ds == null) 
                return;
            ArrayList a = new ArrayList(ds.Tables[0].Rows.Count);
            foreach(DataRow dr in ds.Tables[0].Rows)
                a.Add(dr["单据编号"]);
            // A payment of 0 is read as no limit and replaced with a large cap, so every listed
            // document is loaded. For example, a payment of 1000 with documents totalling 600 and
            // 700 loads all of the first and only the rows of the second that fit into the
            // remaining 400.
            decimal balanceAmount = (decimal)this.付款金额.Value;
            if (balanceAmount == 0)
                balanceAmount = 100000000;
            foreach (string strProofNo in a)
            {
                if (balanceAmount == 0)
                    break;
                // CalcPayAsProof returns the total of the rows it loaded, so the remaining balance
                // drops by exactly what was taken; the loop stops once the balance reaches zero.
                balanceAmount -= this.CalcPayAsProof("应收应付账款", strProofNo,balanceAmount);
            }
        }
        /// <summary>
        /// Returns the total of the rows actually loaded, or 0 when the query returns nothing, in
        /// which case the caller's balance is unchanged and the next document is tried.
        /// </summary>
        private decimal CalcPayAsProof(string sQueryName, string sProofNo,decimal balanceAmount)
        {
            string outInformations = null;
            DataSet ds = Global.Request.QueryList( sQueryName, out outInformations, sProofNo ); 
            if (ds == null)
                return 0;
            DataTable dt = ds.Tables[0];
            // Every row is tagged with its document number so that rows from several documents
            // stay distinguishable in the source grid.
            dt.Columns.Add("单据编号");
            dt.Columns.Add("标记");
            for (int i=0; i<dt.Rows.Count; i++)
                dt.Rows[i]["单据编号"] = sProofNo;
            for (int i=0; i<dt.Rows.Count; i++)
                dt.Rows[i]["标记"] = "Y";
            // Greedy fit in row order. With a balance of 500 and rows of 300, 400 and 150, rows
            // 300 and 150 are kept (Y) and row 400 is marked N, leaving a balance of 50.
            foreach (DataRow dr in dt.Rows)
                if (GtEqualAmount(dr, ref balanceAmount))
                    dr["标记"]="N"; 
            
            // Only rows still marked Y are copied into the clone, which gets its own name, before
            // being loaded into the source grid.
            DataTable dtClone = dt.Clone();
            dtClone.TableName = "abc";
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["标记"].ToString()=="N") continue;
                DataRow dr1 = dtClone.NewRow();
                foreach (DataColumn dc in dt.Columns)
                    dr1[dc.ColumnName] = dr[dc.ColumnName];
                dtClone.Rows.Add(dr1);
            }

            base.LoadSource(dtClone);
            return this.CalcCurrAmount(dtClone);
        }
        /// <summary>
        /// Returns true when the row does not fit, meaning it is excluded. An equal amount fits, so
        /// a balance of 300 and a row of 300 leave a balance of 0. The ref decrement changes only
        /// CalcPayAsProof's copy, and BatchProofProcess relies on the returned total instead.
        /// </summary>
        private bool GtEqualAmount(DataRow dr,ref decimal balanceAmount)
        {
            if (balanceAmount >= (decimal)dr["金额"])
            {
                balanceAmount -= (decimal)dr["金额"];
                return false;
            } 
            else 
                return true;
        }
        /// <summary>
        /// Sums 金额 over all rows; an empty table gives 0.
        /// </summary>
        private decimal CalcCurrAmount(DataTable dt)
        {
            decimal amount = 0;
            foreach (DataRow dr in dt.Rows)
                amount += (decimal)dr["金额"];
            return amount;
        }
        /// <summary>
        /// Moves every source row to the destination side in one call. If SrcTable is null, nothing
        /// happens.
        /// </summary>
        private void ProofProcess()
        {
            DataTable dt = this.明细.SrcTable;
            if (dt == null)
                return;
            // These two columns are added only while SetDataTableToDetails runs and are removed
            // afterwards. A second add without the removal would throw on a duplicate column name.
            dt.Columns.Add("单价差额");
            dt.Columns.Add("金额差额");
            foreach (DataRow dr in dt.Rows)
            {
                // The original price and amount are kept so that any later price or amount
                // difference can be measured against them.
                dr["原单价"] = dr["单价"];
                dr["原结算金额"] = dr["金额"];
                dr["单价差额"] = 0m;
                dr["金额差额"] = 0m;
            }
            this.明细.SetDataTableToDetails(dt);
            dt.Columns.Remove("单价差额");
            dt.Columns.Remove("金额差额");
            // Once every row has moved to the detail side, the source is emptied and the totals
            // are recalculated.
            this.明细.SrcTable.Clear();
            // The Changed handler is called directly so that the payment and adjustment follow the
            // new settlement total at once.
            this.明细_Changed(this.明细);
        }
        private bool AskQuestAdjust()
        {
            // A nonzero adjustment needs an explicit Yes from the user, otherwise approval is
            // blocked; a zero adjustment always passes.
            if (((decimal)this.调帐金额.Value )!= 0)
                if(MessageBox.Show(this,"客户实收款项与应结款项不一致(调账金额计  " + this.调帐金额.Value.ToString() +"  元),\n确认调账吗?\n","确认调账",MessageBoxButtons.YesNo)== DialogResult.Yes)
                    return true;
                else 
                    return false;
            else
                return true;
        }
        /// <summary>
        /// By-document loading for the dialog: every row of the document is loaded with no amount
        /// limit, and unlike CalcPayAsProof no 标记 column is added. A null result skips the document
        /// silently.
        /// </summary>
        private void PayAsProof(string sQueryName,string sProofNo)
        {
            string outInformations = null;
            DataSet ds = Global.Request.QueryList( sQueryName, out outInformations, sProofNo ); 
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            dt.Columns.Add("单据编号");
            for (int i=0; i<dt.Rows.Count; i++)
                dt.Rows[i]["单据编号"] = sProofNo;
            base.LoadSource(dt);
        }

        /// <summary>
        /// By-article loading: rows for the given customer and article are loaded as returned, with
        /// no document-number column added.
        /// </summary>
        private void PayAsArticle(string sQueryName, string sClientNo,string sArticleNo)
        {
            string outInformations = null;
            DataSet ds = Global.Request.QueryList(sQueryName, out outInformations, sClientNo, sArticleNo);
            if (ds != null)
                base.LoadSource(ds.Tables[0]);
        }
        /// <summary>
        /// Works only on a new document. The dialog's QueryType becomes the settlement mode, and
        /// each selected item is loaded with the matching loader.
        /// </summary>
        private void ShowSourceForm()
        {
            if (!this.m_bNewProof)
                return;
            XFormQuery form = new XFormQuery(this.m_QueryXml,SourceNo);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            this.结算方式.Value = form.QueryType;
            string sResultQuery = form.ResultQuery;
            ArrayList a = form.SelectedItems;
            // Only the source side is cleared here; rows already on the destination side stay.
            this.明细.SrcTable.Clear();
            foreach (string s in a)
            {
                switch(this.结算方式.Value.ToString())
                {
                    case "按单据结算":
                        this.PayAsProof(sResultQuery,s);
                        break;
                    case "按商品结算":
                        this.PayAsArticle(sResultQuery,this.SourceNo,s);
                        break;
                    // An unrecognised mode loads nothing, but the source side has still been
                    // cleared.
                    default:
                        break;
                }
            }
        }

        
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if (components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }
        private void 明细_Changed(XControls.IXControl ctrl)
        {
            // Recomputing the payment as settlement minus offset resets the adjustment to zero, so
            // a change to the details discards any manual imbalance.
            this.付款金额.Value =  ((decimal)this.结算金额.Value ) - ((decimal)this.预付冲抵.Value);
            this.调帐金额.Value = 0m;
        }
        private void 付款金额_Changed(XControls.IXControl ctrl)
        {
            // Adjustment = payment + offset - settlement. For example, 900 + 100 - 1050 gives -50,
            // which must be confirmed before approval.
            this.调帐金额.Value = (decimal)this.付款金额.Value + (decimal)this.预付冲抵.Value - (decimal)this.结算金额.Value;
        }
        private void 预付冲抵_Validated(object sender, System.EventArgs e)
        {
            this.调帐金额.Value = (decimal)this.付款金额.Value + (decimal)this.预付冲抵.Value - (decimal)this.结算金额.Value;
        }

        private void 预付冲抵_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The offset is clamped to the available advance total before Validated recomputes the
            // adjustment. The Validating handler never cancels.
            if ( (decimal) this.预付冲抵.Value > (decimal)this.预付总额.Value )
                this.预付冲抵.Value = this.预付总额.Value;
        }
        #region 组件设计器生成的代码
		/// <summary>
		/// Besides layout, this wires the handlers that keep the amounts in step: grid and payment
		/// Changed, offset Validating and Validated, customer Changed, payment method Changed, and
		/// form Activated. The settlement, adjustment and advance total boxes are read-only and
		/// skipped by tab, so only code sets them.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof销售结算单));
            this.label3 = new System.Windows.Forms.Label();
            this.结算方式 = new XControls.XLabel();
            this.明细 = new XControls.XDetailGrid();
            this.label6 = new System.Windows.Forms.Label();
            this.支票号 = new XControls.XTextBox();
            this.付款方式 = new XControls.XComboBox();
            this.label7 = new System.Windows.Forms.Label();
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
            this.调帐金额 = new XControls.XNumberBox();
            this.结算金额 = new XControls.XNumberBox();
            this.预付总额 = new XControls.XNumberBox();
            this.商户 = new XControls.XClient();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(448, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 31;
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
            this.结算方式.TabIndex = 32;
            this.结算方式.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.结算方式.Value = "";
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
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
            this.明细.Size = new System.Drawing.Size(672, 188);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 56;
            this.明细.TabIndex = 36;
            this.明细.Value = null;
            this.明细.Changed += new XControls.ChangedDelegate(this.明细_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label6.Location = new System.Drawing.Point(240, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 41;
            this.label6.Text = "收款方式";
            // 
            // 支票号
            // 
            this.支票号.IsDataField = true;
            this.支票号.Location = new System.Drawing.Point(368, 96);
            this.支票号.MaxLength = 32767;
            this.支票号.Modified = false;
            this.支票号.Multiline = false;
            this.支票号.MustFill = false;
            this.支票号.Name = "支票号";
            this.支票号.ReadOnly = false;
            this.支票号.Size = new System.Drawing.Size(128, 21);
            this.支票号.SourceUri = "";
            this.支票号.TabIndex = 3;
            this.支票号.Value = "";
            // 
            // 付款方式
            // 
            this.付款方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.付款方式.IsDataField = true;
            this.付款方式.Location = new System.Drawing.Point(296, 96);
            this.付款方式.Modified = false;
            this.付款方式.MustFill = true;
            this.付款方式.Name = "付款方式";
            this.付款方式.ReadOnly = false;
            this.付款方式.SelectedIndex = -1;
            this.付款方式.SelectedItem = null;
            this.付款方式.Size = new System.Drawing.Size(72, 24);
            this.付款方式.SourceUri = "";
            this.付款方式.TabIndex = 2;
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
            this.label7.TabIndex = 45;
            this.label7.Text = "结 算 员";
            // 
            // 业务员名称
            // 
            this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.业务员名称.Location = new System.Drawing.Point(152, 96);
            this.业务员名称.Name = "业务员名称";
            this.业务员名称.Size = new System.Drawing.Size(80, 21);
            this.业务员名称.TabIndex = 47;
            this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 供应商名称
            // 
            this.供应商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.供应商名称.Location = new System.Drawing.Point(152, 72);
            this.供应商名称.Name = "供应商名称";
            this.供应商名称.Size = new System.Drawing.Size(288, 21);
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
            this.业务员.TabIndex = 1;
            this.业务员.Value = "";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label15.Location = new System.Drawing.Point(8, 316);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10042;
            this.label15.Text = "收款金额";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label4.Location = new System.Drawing.Point(200, 316);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10041;
            this.label4.Text = "预收冲抵";
            // 
            // 付款金额
            // 
            this.付款金额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.付款金额.Decimals = 2;
            this.付款金额.IsDataField = true;
            this.付款金额.IsNumber = true;
            this.付款金额.Location = new System.Drawing.Point(64, 316);
            this.付款金额.MaxLength = 32767;
            this.付款金额.Modified = true;
            this.付款金额.Multiline = false;
            this.付款金额.MustFill = true;
            this.付款金额.Name = "付款金额";
            this.付款金额.ReadOnly = false;
            this.付款金额.Size = new System.Drawing.Size(128, 21);
            this.付款金额.SourceUri = "";
            this.付款金额.TabIndex = 4;
            this.付款金额.Value = new decimal(new int[] {
                                                            0,
                                                            0,
                                                            0,
                                                            0});
            this.付款金额.Changed += new XControls.ChangedDelegate(this.付款金额_Changed);
            // 
            // 预付冲抵
            // 
            this.预付冲抵.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.预付冲抵.Decimals = 2;
            this.预付冲抵.IsDataField = true;
            this.预付冲抵.IsNumber = true;
            this.预付冲抵.Location = new System.Drawing.Point(256, 316);
            this.预付冲抵.MaxLength = 32767;
            this.预付冲抵.Modified = true;
            this.预付冲抵.Multiline = false;
            this.预付冲抵.MustFill = true;
            this.预付冲抵.Name = "预付冲抵";
            this.预付冲抵.ReadOnly = false;
            this.预付冲抵.Size = new System.Drawing.Size(128, 21);
            this.预付冲抵.SourceUri = "";
            this.预付冲抵.TabIndex = 5;
            this.预付冲抵.Value = new decimal(new int[] {
                                                            0,
                                                            0,
                                                            0,
                                                            0});
            this.预付冲抵.Validating += new System.ComponentModel.CancelEventHandler(this.预付冲抵_Validating);
            this.预付冲抵.Validated += new System.EventHandler(this.预付冲抵_Validated);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label5.Location = new System.Drawing.Point(8, 347);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10045;
            this.label5.Text = "预收总额";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label8.Location = new System.Drawing.Point(200, 347);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10047;
            this.label8.Text = "结算金额";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label9.Location = new System.Drawing.Point(392, 347);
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
            this.line1.Location = new System.Drawing.Point(0, 340);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(672, 2);
            this.line1.TabIndex = 10150;
            // 
            // 调帐金额
            // 
            this.调帐金额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.调帐金额.Decimals = 2;
            this.调帐金额.IsDataField = true;
            this.调帐金额.IsNumber = true;
            this.调帐金额.Location = new System.Drawing.Point(448, 344);
            this.调帐金额.MaxLength = 32767;
            this.调帐金额.Modified = true;
            this.调帐金额.Multiline = false;
            this.调帐金额.MustFill = false;
            this.调帐金额.Name = "调帐金额";
            this.调帐金额.ReadOnly = true;
            this.调帐金额.Size = new System.Drawing.Size(128, 21);
            this.调帐金额.SourceUri = "";
            this.调帐金额.TabIndex = 10155;
            this.调帐金额.TabStop = false;
            this.调帐金额.Value = new decimal(new int[] {
                                                            0,
                                                            0,
                                                            0,
                                                            0});
            // 
            // 结算金额
            // 
            this.结算金额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.结算金额.Decimals = 2;
            this.结算金额.IsDataField = true;
            this.结算金额.IsNumber = true;
            this.结算金额.Location = new System.Drawing.Point(256, 344);
            this.结算金额.MaxLength = 32767;
            this.结算金额.Modified = true;
            this.结算金额.Multiline = false;
            this.结算金额.MustFill = false;
            this.结算金额.Name = "结算金额";
            this.结算金额.ReadOnly = true;
            this.结算金额.Size = new System.Drawing.Size(128, 21);
            this.结算金额.SourceUri = "";
            this.结算金额.TabIndex = 10154;
            this.结算金额.TabStop = false;
            this.结算金额.Value = new decimal(new int[] {
                                                            0,
                                                            0,
                                                            0,
                                                            0});
            // 
            // 预付总额
            // 
            this.预付总额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.预付总额.Decimals = 2;
            this.预付总额.IsDataField = true;
            this.预付总额.IsNumber = true;
            this.预付总额.Location = new System.Drawing.Point(64, 344);
            this.预付总额.MaxLength = 32767;
            this.预付总额.Modified = true;
            this.预付总额.Multiline = false;
            this.预付总额.MustFill = false;
            this.预付总额.Name = "预付总额";
            this.预付总额.ReadOnly = true;
            this.预付总额.Size = new System.Drawing.Size(128, 21);
            this.预付总额.SourceUri = "";
            this.预付总额.TabIndex = 10153;
            this.预付总额.TabStop = false;
            this.预付总额.Value = new decimal(new int[] {
                                                            0,
                                                            0,
                                                            0,
                                                            0});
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
            this.商户.TabIndex = 10157;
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
            this.label2.TabIndex = 10156;
            this.label2.Text = "客　　商";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label11.Location = new System.Drawing.Point(504, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(134, 14);
            this.label11.TabIndex = 10158;
            this.label11.Text = "直接选择品种(Alt + A)";
            // 
            // Proof销售结算单
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 397);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.label11,
                                                                          this.label2,
                                                                          this.label9,
                                                                          this.label8,
                                                                          this.label5,
                                                                          this.label15,
                                                                          this.label4,
                                                                          this.label7,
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
            this.Name = "Proof销售结算单";
            this.Text = "Proof结算单";
            this.Activated += new System.EventHandler(this.Proof销售结算单_Activated);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Shows the customer's 名称 property in the name label whenever the customer code changes,
        /// including through ChangeValue in Activated.
        /// </summary>
        private void 商户_Changed(XControls.IXControl ctrl)
        {
            this.供应商名称.Text = ctrl.PropertyString("名称");
        }

        protected override bool BeforePrint()
        {
            //加上不含税金额
            XmlDocument doc = GetProofXml;
            // Each 明细/行 element is one detail row whose 编号 looks up the article's tax rate.
            XmlNodeList nodes = doc.DocumentElement.SelectNodes("明细/行");
            foreach (XmlNode node in nodes)
            {
                XmlElement element = (XmlElement)node;
                //获得税率
                decimal taxrate=0;
                try
                {
                    // A missing or unparsable tax rate falls back to 0, so the price without tax
                    // equals the price with tax.
                    taxrate	= decimal.Parse(Foundation.Property("商品", element.GetAttribute("编号"), "税率"));
                }
                catch{}
                //含税单价
                decimal price = decimal.Parse(element.GetAttribute("单价"));
                //不含税单价	=含税单价 / ( 1 + 税率 )
                decimal priceXST = Global.Round(price / (1 + taxrate / 100), 4);
                //不含税金额
                decimal amount = Global.Round(priceXST * decimal.Parse(element.GetAttribute("数量")), 2);

                // With a 单价 of 117, a 税率 of 17 and a 数量 of 3, the price without tax is 117 / 1.17
                // = 100.0000 and the amount is 300.00. Unlike the tax rate, an unparsable price or
                // quantity is not caught and propagates out of BeforePrint.
                element.SetAttribute("不含税单价", priceXST.ToString("0.0000"));
                element.SetAttribute("不含税金额", amount.ToString("0.00"));
            }
            // The modified XML is written back so that the printout includes the new attributes.
            GetProofXml = doc;
            // Always returns true, so printing is never blocked here.
            return true;
        }

        private void Proof销售结算单_Activated(object sender, System.EventArgs e)
        {
            // The customer and advance total are set only on a new document. Activated fires on
            // every focus return, so both are re-queried each time.
            if(!m_bNewProof)
                return;
            //Set 商户 Value
            this.商户.ChangeValue(base.SourceNo);
            //Set 预付总额
            string sErrInfo = null;
            // The advance query is keyed by the customer text just set through ChangeValue, so it
            // must run after that call.
            decimal decReval = Global.Request.QueryDecimal("客商预收款", this.商户.Text, out sErrInfo);
            // Request.QueryDecimal returns -1 when the query fails, which is treated as no advance.
            if(decReval == -1) decReval = 0;
            this.预付总额.Value = decReval;
        }

        private void stepArticle()
        {
            DataGrid grid = 明细.SrcGrid;
            if (grid == null) return;
            // The check on the view count guards CurrentRowIndex from indexing an empty view.
            if (明细.SrcTable.DefaultView.Count <= 0) return;
            DataTable dt = 明细.SrcTable;
            // Every column of the source row, including these two temporary ones, must also exist
            // in DesTable, because the copy below indexes the new row by column name.
            dt.Columns.Add("单价差额", typeof(decimal));
            dt.Columns.Add("金额差额", typeof(decimal));
            // The row is taken through DefaultView so that the grid's sort or filter order maps to
            // the right table row.
            DataRow dr = 明细.SrcTable.DefaultView[grid.CurrentRowIndex].Row;
            dr["单价差额"] = 0m;
            dr["金额差额"] = 0m;
            // The clone must be filled before the source row is removed, and removing the row
            // detaches its values.
            DataRow drClone = 明细.DesTable.NewRow();
            foreach(DataColumn dc in dr.Table.Columns)
                drClone[dc.ColumnName] = dr[dc.ColumnName];
            明细.SrcTable.Rows.Remove(dr);
            dt.Columns.Remove("单价差额");
            dt.Columns.Remove("金额差额");
            明细.DesTable.Rows.Add(drClone);
            // Commits the removal and the addition together before the totals are recalculated.
            明细.AcceptChanges();
            明细_Changed(明细);
        }

        protected override void XFormProof_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Alt+A moves the selected source row to the details. The base handler still runs
            // afterwards.
            if (e.KeyCode == System.Windows.Forms.Keys.A && e.Alt) stepArticle();
            base.XFormProof_KeyDown(sender, e);
        }
	}
}
