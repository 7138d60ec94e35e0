/*
 * Lets the user pick one shelf location of an article from a list, then exposes that location's
 * 货位, 单位, 批号, 失效期 and 数量 through properties. The constructor stores the article number and unit,
 * and Load runs RefreshQuery, which fills a read-only grid from the "商品货位分布" query. Pressing OK or
 * double-clicking a row goes through Form_Closing, which copies the current row into the fields.
 * The 单位变换 button copies the current row the same way and opens FormArticleUnitChange with those
 * values, querying again if the units were changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Common;

namespace XControls
{
	/// <summary>
	/// 商品货架分布
	/// </summary>
	public class FormArticleOnShelf : System.Windows.Forms.Form
	{
		
		private Common.DataTableGrid dataTableGrid1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelArticleName;
		private System.Windows.Forms.Button buttonCancel;
		private XControls.XFoundation 商品;
		private System.Windows.Forms.Button buttonChange;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string m_sArticleNo; 
		private string m_sSerialNo; 
		/// <summary>
		/// Starts as the constructor's unit and is sent to the query, but copying a row overwrites
		/// it with that row's 单位, so a later RefreshQuery uses the picked row's unit.
		/// </summary>
		private string m_sUnit; 
		private string m_sShelfNo; 
		private string m_sValidDate; 
		private decimal m_dQuantity; 

		/// <summary>
		/// The label is registered before ChangeValue, so it can receive the item's 名称 when the
		/// value is set.
		/// </summary>
		public FormArticleOnShelf(string sArticleNo, string sUnit)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.商品.RelatedItems.Add("名称",this.labelArticleName);
			this.m_sArticleNo = sArticleNo;
			this.m_sUnit = sUnit;
			// The article number and unit are stored here, before Load needs them for the query.
			this.商品.ChangeValue(sArticleNo);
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
            this.dataTableGrid1 = new Common.DataTableGrid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelArticleName = new System.Windows.Forms.Label();
            this.商品 = new XControls.XFoundation();
            this.buttonChange = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataTableGrid1
            // 
            this.dataTableGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.dataTableGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataTableGrid1.CaptionVisible = false;
            this.dataTableGrid1.DataMember = "";
            this.dataTableGrid1.DataSource = null;
            this.dataTableGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataTableGrid1.LastRow = -1;
            this.dataTableGrid1.Location = new System.Drawing.Point(0, 24);
            this.dataTableGrid1.Name = "dataTableGrid1";
            this.dataTableGrid1.Size = new System.Drawing.Size(472, 240);
            this.dataTableGrid1.TabIndex = 0;
            this.dataTableGrid1.TableStyle = null;
            this.dataTableGrid1.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(215, 272);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(72, 24);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确认";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(303, 272);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(72, 24);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "商品";
            // 
            // labelArticleName
            // 
            this.labelArticleName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelArticleName.Location = new System.Drawing.Point(136, 0);
            this.labelArticleName.Name = "labelArticleName";
            this.labelArticleName.Size = new System.Drawing.Size(200, 21);
            this.labelArticleName.TabIndex = 5;
            // 
            // 商品
            // 
            this.商品.CanEdit = true;
            this.商品.FoundationType = "商品";
            this.商品.IsDataField = true;
            this.商品.Location = new System.Drawing.Point(40, 0);
            this.商品.Modified = true;
            this.商品.MustFill = false;
            this.商品.MustSelect = false;
            this.商品.Name = "商品";
            this.商品.ReadOnly = true;
            this.商品.SelectFilter = " 禁止 = \'N\'";
            this.商品.Size = new System.Drawing.Size(96, 21);
            this.商品.SourceUri = "";
            this.商品.TabIndex = 6;
            this.商品.TabStop = false;
            this.商品.Value = "";
            // 
            // buttonChange
            // 
            this.buttonChange.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonChange.Location = new System.Drawing.Point(124, 272);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(72, 24);
            this.buttonChange.TabIndex = 7;
            this.buttonChange.Text = "单位变换";
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // FormArticleOnShelf
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(472, 301);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.buttonChange,
                                                                          this.商品,
                                                                          this.labelArticleName,
                                                                          this.label1,
                                                                          this.buttonCancel,
                                                                          this.buttonOK,
                                                                          this.dataTableGrid1});
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(272, 328);
            this.Name = "FormArticleOnShelf";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品货架分布";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.FormArticleOnShelf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataTableGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		private void FormArticleOnShelf_Load(object sender, System.EventArgs e)
		{
			RefreshQuery();
		}
		private void RefreshQuery()
		{
			string sResult;
            // A null result leaves the grid as it was. The view is made read-only, so the grid is
            // for picking only.
            DataSet ds = Common.Global.Request.QueryList("商品货位分布", out sResult, this.m_sArticleNo, this.m_sUnit);
            // The query result is also written to sResult, which is not read.
            if (ds == null) return;
			ds.Tables[0].DefaultView.AllowNew=false;
			ds.Tables[0].DefaultView.AllowEdit=false;
			ds.Tables[0].DefaultView.AllowDelete=false;
			this.dataTableGrid1.DataSource=ds.Tables[0].DefaultView;
		}

		/// <summary>
		/// Outputs are filled only on OK. With no current row they become null and 0. Otherwise
		/// they come from the current row, and Unit is overwritten with the row's unit.
		/// </summary>
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult!=DialogResult.OK) return;
			if(this.dataTableGrid1.CurrentRowIndex<0)
			{
				this.m_sSerialNo=null;
				this.m_sShelfNo=null;
				this.m_dQuantity=0;
				this.m_sValidDate=null;
			}
			else
			{
				// RetRow is assigned only here, so closing with no current row leaves it at
				// whatever it held before.
				this.m_vRetRow=this.dataTableGrid1.DataSource[this.dataTableGrid1.CurrentRowIndex];
				// These casts are outside the try, so a DBNull in 货位 or 单位 throws instead of
				// giving an empty string.
				this.m_sShelfNo=(string)this.m_vRetRow["货位"];
				this.m_sUnit=(string)this.m_vRetRow["单位"];
				// If 批号 or 失效期 cannot be read as expected, for example DBNull, both become empty
				// strings. A DateTime expiry is written as yyyy-MM-dd.
				try
				{
					this.m_sSerialNo=(string)this.m_vRetRow["批号"];
					if(this.m_vRetRow["失效期"].GetType()==typeof(System.DateTime))
						this.m_sValidDate=((System.DateTime)this.m_vRetRow["失效期"]).ToString("yyyy-MM-dd");
					else
						this.m_sValidDate=this.m_vRetRow["失效期"].ToString();
				}
				catch
				{
					this.m_sSerialNo="";
					this.m_sValidDate="";
				}
				// 数量 must hold a decimal; the cast is outside the try block.
				this.m_dQuantity=(decimal)this.m_vRetRow["数量"];
			}
		}

		/// <summary>
		/// Double-click goes through Form_Closing with OK, so it picks the current row.
		/// </summary>
		private void Grid_DoubleClick(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.OK;
			Close();
		}

        public string ShelfNo
        {
            get { return this.m_sShelfNo; }
            set { this.m_sShelfNo = value; }
        }
        public decimal Quantity
        {
            get { return this.m_dQuantity; }
            set { this.m_dQuantity = value; }
        }
        public string ValidDate
        {
            get { return this.m_sValidDate; }
            set { this.m_sValidDate = value; }
        }
        public string SerialNo
        {
            get { return this.m_sSerialNo; }
            set { this.m_sSerialNo = value; }
        }
        public string Unit
        {
            get { return this.m_sUnit; }
            set { this.m_sUnit = value; }
        }
        /// <summary>
        /// Has no setter. It stays null until a close with OK and a current row.
        /// </summary>
        public DataRowView RetRow
        {
            get { return this.m_vRetRow; }
        }
        private DataRowView m_vRetRow;

        /// <summary>
        /// Copies the current row the same way as on close, but leaves RetRow unchanged. The list
        /// is queried again only when the unit change dialog returns OK and reports ChangeUnit.
        /// </summary>
        private void buttonChange_Click(object sender, System.EventArgs e)
        {
            // With no current row the button does nothing, and the fields are not cleared.
            if (this.dataTableGrid1.CurrentRowIndex < 0) return;
            DataRowView v = this.dataTableGrid1.DataSource[this.dataTableGrid1.CurrentRowIndex];
            this.m_sShelfNo = (string)v["货位"];
            this.m_sUnit = (string)v["单位"];
            try
            {
                this.m_sSerialNo = (string)v["批号"];
                if (v["失效期"].GetType() == typeof(System.DateTime))
                    this.m_sValidDate = ((System.DateTime)v["失效期"]).ToString("yyyy-MM-dd");
                else
                    this.m_sValidDate = v["失效期"].ToString();
            }
            catch
            {
                this.m_sSerialNo = "";
                this.m_sValidDate = "";
            }
            this.m_dQuantity = (decimal)v["数量"];

            // Every value passed comes from the row just copied, so the unit change dialog starts
            // from the selected location, batch, expiry date and quantity.
            FormArticleUnitChange Auc = new FormArticleUnitChange();
            Auc.Article = this.m_sArticleNo;
            Auc.ArticleUnit = this.m_sUnit;
            Auc.ShelfNo = this.m_sShelfNo;
            Auc.SerialNo = this.m_sSerialNo;
            Auc.ValidDate = this.m_sValidDate;
            Auc.Quantity = this.m_dQuantity;
            Auc.ShowDataGrid();
            // The query runs again only on OK with ChangeUnit set. Because m_sUnit now holds the
            // row's unit, the list is queried for that unit.
            if (Auc.ShowDialog(this) == DialogResult.OK && Auc.ChangeUnit) RefreshQuery();
        }
    }
}
