/*
 * Shows an outbound review document: the merchant, the reviewer, the outbound date and a detail
 * grid of goods. Each detail row is edited in a Proof出库复核单行 form. When details are loaded,
 * AllDetails adds a production date, a quality status and a note to every source row before the
 * grid takes them. Selecting a reviewer fills the name label beside it. The merchant name is
 * refreshed each time the form is activated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Data.SqlClient;
using XControls;
using Common;

namespace 台帐人事其它管理记录
{
	public class Proof出库复核单 : XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label2;
		private XControls.XClient 商户;
		private System.Windows.Forms.Label 商户名称;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 复核人名称;
		private XControls.XFoundation 复核人;
		private System.Windows.Forms.Label label4;
		private XControls.XDateTimePicker 出库日期;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof出库复核单()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Set after InitializeComponent, because the designer code assigns RowForm null.
			明细.RowForm = new Proof出库复核单行();  
			// Registers 复核人名称 under the key "名称" on the reviewer picker, so choosing a reviewer
			// can fill the name label.
			复核人.RelatedItems.Add("名称",复核人名称);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(Proof出库复核单));
			this.明细 = new XControls.XDetailGrid();
			this.label2 = new System.Windows.Forms.Label();
			this.商户名称 = new System.Windows.Forms.Label();
			this.商户 = new XControls.XClient();
			this.label3 = new System.Windows.Forms.Label();
			this.复核人名称 = new XControls.XLabel();
			this.复核人 = new XControls.XFoundation();
			this.label4 = new System.Windows.Forms.Label();
			this.出库日期 = new XControls.XDateTimePicker();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = true;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 120);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(712, 224);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 52;
			this.明细.TabIndex = 8;
			this.明细.Value = null;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "商　　户";
			// 
			// 商户名称
			// 
			this.商户名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.商户名称.Location = new System.Drawing.Point(176, 72);
			this.商户名称.Name = "商户名称";
			this.商户名称.Size = new System.Drawing.Size(216, 21);
			this.商户名称.TabIndex = 2;
			// 
			// 商户
			// 
			this.商户.IsDataField = true;
			this.商户.Location = new System.Drawing.Point(72, 72);
			this.商户.MaxLength = 32767;
			this.商户.Modified = false;
			this.商户.Multiline = false;
			this.商户.MustFill = false;
			this.商户.Name = "商户";
			this.商户.ReadOnly = true;
			this.商户.Size = new System.Drawing.Size(104, 21);
			this.商户.SourceUri = "商户/@编号";
			this.商户.TabIndex = 1;
			this.商户.TabStop = false;
			this.商户.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 3;
			this.label3.Text = "复 核 人";
			// 
			// 复核人名称
			// 
			this.复核人名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.复核人名称.IsDataField = true;
			this.复核人名称.Location = new System.Drawing.Point(176, 96);
			this.复核人名称.Modified = false;
			this.复核人名称.MustFill = false;
			this.复核人名称.Name = "复核人名称";
			this.复核人名称.Size = new System.Drawing.Size(112, 21);
			this.复核人名称.SourceUri = "";
			this.复核人名称.TabIndex = 5;
			this.复核人名称.Value = "";
			// 
			// 复核人
			// 
			this.复核人.CanEdit = true;
			this.复核人.FoundationType = "职员";
			this.复核人.IsDataField = true;
			this.复核人.Location = new System.Drawing.Point(72, 96);
			this.复核人.Modified = true;
			this.复核人.MustFill = true;
			this.复核人.MustSelect = false;
			this.复核人.Name = "复核人";
			this.复核人.ReadOnly = false;
			this.复核人.SelectFilter = " 禁止 = \'N\'";
			this.复核人.Size = new System.Drawing.Size(104, 21);
			this.复核人.SourceUri = "";
			this.复核人.TabIndex = 4;
			this.复核人.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(336, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 6;
			this.label4.Text = "出库日期";
			// 
			// 出库日期
			// 
			this.出库日期.CustomFormat = "yyyy-MM-dd";
			this.出库日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.出库日期.IsDataField = true;
			this.出库日期.Location = new System.Drawing.Point(392, 96);
			this.出库日期.Modified = false;
			this.出库日期.MustFill = true;
			this.出库日期.Name = "出库日期";
			this.出库日期.ReadOnly = true;
			this.出库日期.Size = new System.Drawing.Size(176, 21);
			this.出库日期.SourceUri = "@日期";
			this.出库日期.TabIndex = 7;
			this.出库日期.TabStop = false;
			this.出库日期.Value = new System.DateTime(2002, 1, 24, 17, 6, 25, 481);
			// 
			// Proof出库复核单
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(712, 373);
			this.Controls.Add(this.出库日期);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.复核人名称);
			this.Controls.Add(this.复核人);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.商户);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.商户名称);
			this.Controls.Add(this.明细);
			this.Name = "Proof出库复核单";
			this.Text = "Proof出库复核单";
			this.Activated += new System.EventHandler(this.Proof出库复核单_Activated);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Reversal is refused here, with only an information message.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void Proof出库复核单_Activated(object sender, EventArgs e)
		{
			// 商户名称 is a plain Label with no data binding, so it is refreshed from the merchant's
			// 名称 property on every activation.
			商户名称.Text = 商户.PropertyString("名称");
			
		}

		/// <summary>
		/// Does nothing when the grid has no source table.
		/// </summary>
		protected override void AllDetails()
		{
			DataTable oTable = this.明细.SrcTable;
			if(oTable != null)
			{
				oTable.Columns.Add("生产日期");
				oTable.Columns.Add("质量状况");
				oTable.Columns.Add("说明");
				// Fallback of 36 months is used when a row's shelf-life cell is empty or not an
				// integer; it is reassigned per row so one bad row never leaks another row's
				// value.
				int Expiry = 36;
				DateTime xDate;
				foreach(DataRow oRow in oTable.Rows)
				{
					// An empty or unparsable expiry cell leaves the production date blank.
					bool hasDate = DateTime.TryParse(oRow["失效期"].ToString(), out xDate);
					try
					{
						Expiry = int.Parse(oRow["有效期"].ToString());
					}
					catch{	Expiry = 36;	}
					// Production date is expiry minus shelf life, e.g. expiry 2005-06-30 with 24
					// months gives 2003-06-30.
					if(hasDate)
						oRow["生产日期"] = xDate.AddMonths(-Expiry);
					// Every row starts as 合格 with an empty note; the reviewer edits these in the
					// row form.
					oRow["质量状况"] = "合格";
					oRow["说明"] = "";
				}
				this.明细.SetDataTableToDetails(oTable);

				// The helper columns are removed after the grid has copied the rows, so SrcTable
				// keeps its original schema and can be filled again.
				oTable.Columns.Remove("生产日期");
				oTable.Columns.Remove("质量状况");
				oTable.Columns.Remove("说明");
				// Clears the source rows after the grid has taken them.
				this.明细.SrcTable.Clear();
			}
		}
	}
}
