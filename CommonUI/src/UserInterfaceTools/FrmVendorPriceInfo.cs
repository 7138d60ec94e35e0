/*
 * A dialog that lists supplier price rows for one article and lets the user pick one by
 * double-clicking it. A constructor stores either an article number or an input row. On load, the
 * article number goes into the 编号 field and drives the "商品供应商价格对应" query, whose first table is
 * bound to the grid through its DefaultView. A double-click maps the grid's current index back
 * through that same view to a DataRow, stores it in DataCurrentRow and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using System.Data;
using XControls;

namespace UserInterfaceTools
{
	public class FrmVendorPriceInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
        private XControls.XLabel 名称;
        private XControls.XFoundation 编号;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
		/// <summary>
		/// Article number shown in 编号 and passed to the query; set by the string constructor or by
		/// the form row during Load.
		/// </summary>
		private string m_sArticleNo;
		private Common.DataTableGrid dataViewGrid1;
        /// <summary>
        /// When set, this row's 编号 value replaces m_sArticleNo during Load.
        /// </summary>
        private XControls.XFormInputRow m_fFormRow = null;
        private System.Data.DataRow m_DataCurrentRow = null;
        /// <summary>
        /// Table whose DefaultView feeds the grid; the double-click lookup reads the same view.
        /// </summary>
        private System.Data.DataTable m_srcDataTable = null;
        /// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// With this constructor and no form row, m_sArticleNo stays null when Load runs.
		/// </summary>
		public FrmVendorPriceInfo()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		public FrmVendorPriceInfo(string ArticleNo)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			m_sArticleNo=ArticleNo;
		}

        public FrmVendorPriceInfo(XControls.XFormInputRow xFormRow)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            m_fFormRow = xFormRow;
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
        /// This stays null until a row is double-clicked. Callers should read it after the dialog
        /// closes.
        /// </summary>
        public DataRow DataCurrentRow
        {
            get
            {
                return m_DataCurrentRow;
            }
            set
            {
                m_DataCurrentRow = value;
            }
        }
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.名称 = new XControls.XLabel();
            this.编号 = new XControls.XFoundation();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataViewGrid1 = new Common.DataTableGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "商品编号";
            // 
            // 名称
            // 
            this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.名称.IsDataField = true;
            this.名称.Location = new System.Drawing.Point(168, 32);
            this.名称.Modified = false;
            this.名称.MustFill = false;
            this.名称.Name = "名称";
            this.名称.Size = new System.Drawing.Size(104, 21);
            this.名称.SourceUri = "";
            this.名称.TabIndex = 9;
            this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.名称.Value = "";
            // 
            // 编号
            // 
            this.编号.BackColor = System.Drawing.SystemColors.Window;
            this.编号.CanEdit = true;
            this.编号.FoundationType = "商品";
            this.编号.IsDataField = true;
            this.编号.Location = new System.Drawing.Point(64, 32);
            this.编号.Modified = true;
            this.编号.MustFill = true;
            this.编号.MustSelect = false;
            this.编号.Name = "编号";
            this.编号.ReadOnly = true;
            this.编号.SelectFilter = " 禁止 = \'N\'";
            this.编号.Size = new System.Drawing.Size(104, 21);
            this.编号.SourceUri = "";
            this.编号.TabIndex = 8;
            this.编号.TabStop = false;
            this.编号.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(160, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 19);
            this.label4.TabIndex = 10033;
            this.label4.Text = "供应商供价信息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 14);
            this.label2.TabIndex = 10034;
            this.label2.Text = "对应价格信息如下:";
            // 
            // dataViewGrid1
            // 
            this.dataViewGrid1.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dataViewGrid1.CaptionVisible = false;
            this.dataViewGrid1.DataMember = "";
            this.dataViewGrid1.DataSource = null;
            this.dataViewGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataViewGrid1.LastRow = -1;
            this.dataViewGrid1.Location = new System.Drawing.Point(0, 56);
            this.dataViewGrid1.Name = "dataViewGrid1";
            this.dataViewGrid1.Size = new System.Drawing.Size(528, 280);
            this.dataViewGrid1.TabIndex = 10035;
            this.dataViewGrid1.TableStyle = null;
            this.dataViewGrid1.DoubleClick += new System.EventHandler(this.dataViewGrid1_DoubleClick);
            // 
            // FrmVendorPriceInfo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(528, 333);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.dataViewGrid1,
                                                                          this.label2,
                                                                          this.label4,
                                                                          this.label1,
                                                                          this.名称,
                                                                          this.编号});
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(536, 360);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(536, 360);
            this.Name = "FrmVendorPriceInfo";
            this.Text = "FrmVendorPriceInfo";
            this.Load += new System.EventHandler(this.FrmVendorPriceInfo_Load);
            this.Closed += new System.EventHandler(this.FrmVendorPriceInfo_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.dataViewGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void FrmVendorPriceInfo_Load(object sender, System.EventArgs e)
        {
            // Registered before ChangeValue below, so 名称 is already linked when the number is set.
            编号.RelatedItems.Add("名称", 名称);

            // When built with a form row, its 编号 value replaces any article number passed to the
            // other constructor.
            if (m_fFormRow != null)
                m_sArticleNo = m_fFormRow.GetValue("编号").ToString();
            编号.ChangeValue(m_sArticleNo);

            string sSQL=null;
            // A null DataSet leaves the grid unbound and m_srcDataTable null.
            DataSet ds = Global.Request.QueryList("商品供应商价格对应",out sSQL,m_sArticleNo);
            if(ds==null)
                return;
            // Only the first table of the DataSet is shown.
            m_srcDataTable = ds.Tables[0];
            dataViewGrid1.DataSource =  m_srcDataTable.DefaultView;
        }

        private void dataViewGrid1_DoubleClick(object sender, System.EventArgs e)
        {
            if (dataViewGrid1 == null)
                return;
            // With no row selected the dialog stays open and DataCurrentRow stays as it was.
            if (dataViewGrid1.CurrentRowIndex < 0)
                return;

            // The grid is bound to DefaultView, so the current row index is looked up in that
            // view. Any sorting or filtering applied there still maps back to the right DataRow.
            m_DataCurrentRow = m_srcDataTable.DefaultView[dataViewGrid1.CurrentRowIndex].Row;
            // The row is stored before closing, so it is already set when the dialog ends.
            Close();
        }

        private void FrmVendorPriceInfo_Closed(object sender, System.EventArgs e)
        {
        }

    }
}
