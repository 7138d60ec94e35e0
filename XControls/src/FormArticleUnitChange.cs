/*
 * Shows a dialog that converts an article's stock quantity from its current unit into another of
 * its units, then submits the result as a unit-change document. The caller sets Article,
 * ArticleUnit, Quantity, ShelfNo, ValidDate and SerialNo, then calls ShowDataGrid. GetUnit derives
 * the current unit's rate to the smallest unit into m_dRate, and SetUnit uses that rate to list
 * every other unit with the whole quantity it could yield. Picking a row fills the quantity box.
 * On OK, the Closing handler normalises the quantity, fills an XML template and submits it, and
 * ChangeUnit reports whether that succeeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace XControls
{
	/// <summary>
	/// 商品单位变换窗口
	/// </summary>
	public class FormArticleUnitChange:Form
	{
		#region "变量，组建"

		private System.Windows.Forms.Label labelArticleName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private Common.DataTableGrid dataTableGrid1;
		private System.Windows.Forms.Label labelArticleUnit;
		private System.Windows.Forms.Label labelQuantity;
		private System.Windows.Forms.Label labelRate;
		private System.Windows.Forms.Label labelShelfNo;
		private XControls.XFoundation 商品;

		private string				m_sArticleNo;
		private string				m_sSerialNo;
		private string				m_sUnit;
		private string				m_sShelfNo;
		private string				m_sValidDate;
		private decimal				m_dQuantity;
		/// <summary>
		/// Rate of the current unit to the smallest unit, set by GetUnit; every conversion divides
		/// by it, so GetUnit must run before any row is used.
		/// </summary>
		private decimal				m_dRate			= 0;
		/// <summary>
		/// Backs the grid with one row per target unit, holding its cumulative rate and the whole
		/// quantity obtainable.
		/// </summary>
		private DataTable			m_DataTable;
		/// <summary>
		/// Template for the submitted document; the Closing handler fills its single 行 row and
		/// stamps the root's 日期.
		/// </summary>
		private string				m_sSaveXml		= "<项 名称='商品单位变换单' 编号='' 状态='普' 日期='' 备注=''><明细 名称='明细'><行 行号='1' 编号='' 名称='' 批号='' 失效期='' 出库货位='' 出库单位='向' 入库货位='' 入库单位='' 出库数量='0' 入库数量='0' /></明细><业务员 编号='' 名称='' /><操作员 编号='' 名称='' /></项>";
		private System.Windows.Forms.Label label14;
		private XControls.XNumberBox 数量;
		/// <summary>
		/// True only after an OK close whose document was accepted.
		/// </summary>
		private bool				m_bChangeUnit	= false;
		#endregion

		public FormArticleUnitChange()
		{
			InitializeComponent();
			商品.RelatedItems.Add("名称", labelArticleName);
			
			m_DataTable = new DataTable();
			m_DataTable.Columns.Add("变换单位",typeof(string));
			m_DataTable.Columns.Add("换算率",typeof(decimal));
			m_DataTable.Columns.Add("变换数量",typeof(decimal));
			
			// The view is read-only, so the grid only selects rows; DataGridToNumber, CheckNumber
			// and the Closing handler index this view by CurrentRowIndex.
			m_DataTable.DefaultView.AllowNew		= false;
			m_DataTable.DefaultView.AllowEdit		= false;
			m_DataTable.DefaultView.AllowDelete		= false;
			dataTableGrid1.DataSource				= m_DataTable.DefaultView;
		}
		#region "内部属性"

		/// <summary>
		/// The article number is also what ShowDataGrid uses to fetch the unit list.
		/// </summary>
		public string		Article
		{
			set
			{
				m_sArticleNo	= value;
				商品.ChangeValue(m_sArticleNo);
			}
		}
		public string		ArticleUnit
		{
			set
			{
				m_sUnit			= value;
				labelArticleUnit.Text = m_sUnit;
			}
		}
		public decimal		Quantity
		{
			set
			{
				m_dQuantity		= value;
				labelQuantity.Text = m_dQuantity.ToString();
			}
		}
		public string		ShelfNo
		{
			set
			{
				m_sShelfNo		= value;
				labelShelfNo.Text	= m_sShelfNo;
			}
		}
		/// <summary>
		/// ValidDate and SerialNo are not shown; they only go into the document's 失效期 and 批号.
		/// </summary>
		public string		ValidDate
		{
			set
			{
				m_sValidDate	= value;
			}
		}
		public string		SerialNo
		{
			set
			{
				m_sSerialNo		= value;
			}
		}
		
		/// <summary>
		/// Read by the caller after the dialog closes; stays false on Cancel, with no selection,
		/// with a zero quantity or when the save is rejected.
		/// </summary>
		public bool			ChangeUnit
		{
			get
			{
                return m_bChangeUnit;
			}
		}
        #endregion

        #region "内部函数"
		/// <summary>
		/// 显示转换单位窗口.
		/// </summary>
		public void ShowDataGrid()
		{
			// GetUnit must run first, because SetUnit's quantities use the m_dRate it sets.
			GetUnit(Common.Foundation.ArticleUnit(m_sArticleNo));
			SetUnit(Common.Foundation.ArticleUnit(m_sArticleNo));
		}
		/// <summary>
		/// 根据单位获得当前的换算率.
		/// </summary>
		/// <param name="elUnit">包含单位的XmlElement.</param>
		public void GetUnit(XmlElement elUnit)
		{
			string	sUnitName;
			XmlElement	el;
			decimal		dRate		= 1;
            foreach (XmlNode xn in elUnit.ChildNodes)
            {
                if (xn.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                el = (XmlElement)xn;
                sUnitName = el.GetAttribute("名称");
                // A missing or non-numeric 换算率 attribute throws here. Each 换算率 is relative to
                // the unit before it (FormUnitEditor), so the running product is the rate to the
                // smallest unit.
                dRate *= decimal.Parse(el.GetAttribute("换算率"));
                if (sUnitName == m_sUnit )
                {
                    
                    // Example: children 瓶 1, 盒 10, 箱 12 give running rates 1, 10, 120, so a
                    // current unit of 箱 yields m_dRate 120.
                    m_dRate = dRate;
                    labelRate.Text = m_dRate.ToString();
                    return;
                }
            }
            // The current unit is not among the child units, so the rate falls back to 1.
            m_dRate = 1; labelRate.Text = m_dRate.ToString();

		}
		/// <summary>
		/// 根据Item.Unit产生一个组合单元,每个子结点是一个单位.
		/// 把该单元信息放到datagrid中.
		/// </summary>
		/// <param name="elUnit">Item.Unit.</param>
		public void SetUnit(XmlElement elUnit)
		{
			m_DataTable.Clear();
			string	sUnitName;
			decimal dQuantity;
			DataRow	dr;

			// Every unit is a child (the root's 名称 is the default unit): each is listed once,
			// with its rate to the smallest unit, the running product of the 换算率 as in GetUnit.
			string		sXmlName;
			XmlElement	el;
			decimal		dRate		= 1;
            foreach (XmlNode xn in elUnit.ChildNodes)
            {
                if (xn.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
				el = (XmlElement)xn;
				sUnitName = el.GetAttribute("名称");
				decimal dStep = decimal.Parse(el.GetAttribute("换算率"));
				// A zero step is treated as 1, so it neither zeroes the running rate nor makes a
				// later division by zero.
				if ( dStep == 0 ) dStep = 1;
				dRate *= dStep;
				if (sUnitName == m_sUnit) continue;
				// Keeps only the first entry for a repeated unit name; single quotes are doubled
				// so the Select filter parses.
				if (m_DataTable.Select("变换单位 = '" + sUnitName.Replace("'", "''") + "'").Length > 0) continue;
				// Converts through the smallest unit and floors to whole units: with m_dRate 120
				// and 3 箱, 盒 (rate 10) gets floor(3*120/10) = 36 and 瓶 gets 360.
				dQuantity	= Math.Floor(m_dQuantity * m_dRate / dRate);
				dr			= m_DataTable.NewRow();
				dr["变换单位"]			= sUnitName;
				dr["换算率"]			= dRate;
				dr["变换数量"]			= dQuantity;
                m_DataTable.Rows.Add(dr);
			}
		}
		#endregion

		#region "组建部分"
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

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer layout; the OK and Cancel buttons carry a DialogResult, so clicking either
		/// closes the form and runs the Closing handler with that result.
		/// </summary>
		private void InitializeComponent()
		{
			this.商品 = new XControls.XFoundation();
			this.labelArticleName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.dataTableGrid1 = new Common.DataTableGrid();
			this.labelArticleUnit = new System.Windows.Forms.Label();
			this.labelQuantity = new System.Windows.Forms.Label();
			this.labelRate = new System.Windows.Forms.Label();
			this.labelShelfNo = new System.Windows.Forms.Label();
			this.数量 = new XControls.XNumberBox();
			this.label14 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataTableGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// 商品
			// 
			this.商品.CanEdit = true;
			this.商品.FoundationType = "商品";
			this.商品.IsDataField = true;
			this.商品.Location = new System.Drawing.Point(40, 3);
			this.商品.Modified = true;
			this.商品.MustFill = false;
			this.商品.Name = "商品";
			this.商品.ReadOnly = true;
			this.商品.Size = new System.Drawing.Size(96, 21);
			this.商品.SourceUri = "";
			this.商品.TabIndex = 12;
			this.商品.TabStop = false;
			this.商品.Value = "";
			// 
			// labelArticleName
			// 
			this.labelArticleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelArticleName.Location = new System.Drawing.Point(136, 3);
			this.labelArticleName.Name = "labelArticleName";
			this.labelArticleName.Size = new System.Drawing.Size(184, 21);
			this.labelArticleName.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 14);
			this.label1.TabIndex = 10;
			this.label1.Text = "商品";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(376, 272);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "取消";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(288, 272);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "确认";
			// 
			// dataTableGrid1
			// 
			this.dataTableGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dataTableGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataTableGrid1.CaptionVisible = false;
			this.dataTableGrid1.DataMember = "";
			this.dataTableGrid1.DataSource = null;
			this.dataTableGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataTableGrid1.Location = new System.Drawing.Point(0, 56);
			this.dataTableGrid1.Name = "dataTableGrid1";
			this.dataTableGrid1.Size = new System.Drawing.Size(472, 208);
			this.dataTableGrid1.TabIndex = 0;
			this.dataTableGrid1.TableStyle = null;
			this.dataTableGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataTableGrid1_KeyDown);
			this.dataTableGrid1.DoubleClick += new System.EventHandler(this.dataTableGrid1_DoubleClick);
			this.dataTableGrid1.Click += new System.EventHandler(this.dataTableGrid1_Click);
			// 
			// labelArticleUnit
			// 
			this.labelArticleUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelArticleUnit.Location = new System.Drawing.Point(40, 29);
			this.labelArticleUnit.Name = "labelArticleUnit";
			this.labelArticleUnit.Size = new System.Drawing.Size(96, 21);
			this.labelArticleUnit.TabIndex = 13;
			// 
			// labelQuantity
			// 
			this.labelQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelQuantity.Location = new System.Drawing.Point(136, 29);
			this.labelQuantity.Name = "labelQuantity";
			this.labelQuantity.Size = new System.Drawing.Size(104, 21);
			this.labelQuantity.TabIndex = 14;
			// 
			// labelRate
			// 
			this.labelRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelRate.Location = new System.Drawing.Point(240, 29);
			this.labelRate.Name = "labelRate";
			this.labelRate.Size = new System.Drawing.Size(104, 21);
			this.labelRate.TabIndex = 15;
			// 
			// labelShelfNo
			// 
			this.labelShelfNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelShelfNo.Location = new System.Drawing.Point(320, 3);
			this.labelShelfNo.Name = "labelShelfNo";
			this.labelShelfNo.Size = new System.Drawing.Size(104, 21);
			this.labelShelfNo.TabIndex = 16;
			// 
			// 数量
			// 
			this.数量.Decimals = ((short)(0));
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(73, 272);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(136, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 1;
			this.数量.Value = new decimal(0);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(14, 276);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 64;
			this.label14.Text = "变换数量";
			// 
			// FormArticleUnitChange
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(472, 301);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label14,
																		  this.数量,
																		  this.labelShelfNo,
																		  this.labelRate,
																		  this.labelQuantity,
																		  this.labelArticleUnit,
																		  this.商品,
																		  this.labelArticleName,
																		  this.label1,
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.dataTableGrid1});
			this.MinimumSize = new System.Drawing.Size(272, 328);
			this.Name = "FormArticleUnitChange";
			this.Text = "FormArticleUnitChange";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormArticleUnitChange_Closing);
			((System.ComponentModel.ISupportInitialize)(this.dataTableGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
			
		private void FormArticleUnitChange_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Cancel or any other close does nothing here, leaving ChangeUnit as it was.
            if (DialogResult != DialogResult.OK) return;
			if (dataTableGrid1.CurrentRowIndex < 0)
			{
				m_bChangeUnit	= false;
				return;
			}
			// CheckNumber may lower 数量 or clear it to 0, so the zero test must come after it.
			CheckNumber();
			if ( (decimal)数量.Value == 0 )
			{
				m_bChangeUnit = false;
				return;
			}
			string	sChangeUnitName;
			decimal	dChangeRate;
			decimal dChangeQuantity;
			DataRowView drv = dataTableGrid1.DataSource[dataTableGrid1.CurrentRowIndex];
			sChangeUnitName	= (string)drv["变换单位"];
			dChangeRate		= (decimal)drv["换算率"];
			// Amount taken out in the current unit: picking 盒 (rate 10) with 数量 36 and m_dRate 120
			// gives floor(36*10/120) = 3 箱 out and 36 盒 in.
			dChangeQuantity	= Math.Floor((decimal)数量.Value * dChangeRate / m_dRate);

			XmlDocument XmlDoc	= new XmlDocument();
			XmlDoc.LoadXml(m_sSaveXml);

			XmlNode		ndItem;
			XmlElement	el;
			el = (XmlElement)XmlDoc.DocumentElement;
			el.SetAttribute("日期",Common.Global.LogDateString);

			ndItem = XmlDoc.DocumentElement.SelectSingleNode("明细");
			foreach (XmlNode xn in ndItem.ChildNodes)
			{
				if (xn.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				el = (XmlElement)xn;
				el.SetAttribute("编号",m_sArticleNo);
				el.SetAttribute("名称",labelArticleName.Text);
				el.SetAttribute("批号",m_sSerialNo);
				el.SetAttribute("失效期",m_sValidDate);
				el.SetAttribute("出库货位",m_sShelfNo);
				el.SetAttribute("出库单位",m_sUnit);
				// The shelf stays the same; only the unit changes.
				el.SetAttribute("入库货位",m_sShelfNo);
				el.SetAttribute("入库单位",sChangeUnitName);
				el.SetAttribute("出库数量",dChangeQuantity.ToString());
				el.SetAttribute("入库数量",数量.Value.ToString());
			}

			// Both the 业务员 and 操作员 entries take the current operator from Common.Global.
			ndItem = XmlDoc.DocumentElement.SelectSingleNode("业务员");
			el = (XmlElement)ndItem;
			el.SetAttribute("编号",Common.Global.OperatorNo);
			el.SetAttribute("名称",Common.Global.OperatorName);

			ndItem = XmlDoc.DocumentElement.SelectSingleNode("操作员");
			el = (XmlElement)ndItem;
			el.SetAttribute("编号",Common.Global.OperatorNo);
			el.SetAttribute("名称",Common.Global.OperatorName);

			// The event is never cancelled, so the dialog closes even when the save fails; the
			// caller learns the outcome only through ChangeUnit.
			if (!SaveProof(XmlDoc.OuterXml))
				m_bChangeUnit = false;
			else
				m_bChangeUnit = true;
		}
		/// <summary>
		/// 实际保存单位变换单的函数.
		/// </summary>
		private bool SaveProof(string sSaveXml)
		{
			string	sXml = sSaveXml;
			string	sErrInfo;

			// ProofNewAudit reports whether the document was accepted and otherwise supplies an
			// error text, which is shown to the user.
			if (Common.Global.Request.ProofNewAudit(sXml, out sErrInfo) )
			{
				return true;
			}
			else
			{
				MessageBox.Show(this, sErrInfo);
				return false;
			}			
		}
		private void dataTableGrid1_DoubleClick(object sender, System.EventArgs e)
		{
			DataGridToNumber();
		}

		private void dataTableGrid1_Click(object sender, System.EventArgs e)
		{
			DataGridToNumber();
		}

		private void dataTableGrid1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter )
			{
				DataGridToNumber();
				// Marked handled so the grid does not also act on Enter.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Copies the selected row's maximum 变換数量 into 数量, or 0 with no selection, then focuses the
		/// box with its text selected for overwriting.
		/// </summary>
		private void DataGridToNumber()
		{
			if (dataTableGrid1.CurrentRowIndex < 0)
			{
				数量.Value	= 0m;
			}
			else
			{
				decimal dQuantity;
				DataRowView	drv = dataTableGrid1.DataSource[dataTableGrid1.CurrentRowIndex];
				dQuantity = (decimal)drv["变换数量"];
				数量.Value = dQuantity;
			}
			数量.Select();
			数量.SelectAll();
		}

		/// <summary>
		/// 数量只能是整数和换算成独立单位有余数
		/// 借用换算的方式截去小数部分.
		/// </summary>
		private void CheckNumber()
		{
			// Caps 数量 at the row's maximum, rounds it to a whole number, converts it to whole
			// current units and back, and keeps the back-converted amount. Example: m_dRate 120,
			// row 盒 rate 10, entered 25 gives floor(25*10/120) = 2 箱, then floor(2*120/10) = 24 盒.
			decimal	dMaxQuantity,dRate,dQuantity;
			if (dataTableGrid1.CurrentRowIndex < 0)
			{
				dMaxQuantity	= 0;
				dRate			= 1;
			}
			else
			{
				DataRowView drv = dataTableGrid1.DataSource[dataTableGrid1.CurrentRowIndex];
				dMaxQuantity		= (decimal)drv["变换数量"];
				dRate				= (decimal)drv["换算率"];
				if (dRate == 0) dRate = 1;
			}  
			if ((decimal)数量.Value < dMaxQuantity ) dMaxQuantity = (decimal)数量.Value;
			dMaxQuantity	= Common.Global.Round(dMaxQuantity,0);
			dQuantity	= Math.Floor( dMaxQuantity * dRate/m_dRate);
			dQuantity	= Common.Global.Round(dQuantity,0);
			dMaxQuantity	= Math.Floor( dQuantity * m_dRate / dRate);
			dMaxQuantity	= Common.Global.Round(dMaxQuantity,0);
			数量.Value = dMaxQuantity;
			dMaxQuantity = dMaxQuantity * dRate;
			dQuantity	 = dQuantity * m_dRate;
			// If the two amounts differ once converted to the smallest unit, 数量 is cleared to 0,
			// so the Closing handler saves nothing.
			if (dMaxQuantity != dQuantity )
			{
				数量.Value = 0m;
			}
		}
	}
}
