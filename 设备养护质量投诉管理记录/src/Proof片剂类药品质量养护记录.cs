/*
 * Tablet, capsule and dripping-pill stock is recorded for maintenance here. When the form
 * initialises, the maintenance date is set to the global log date. When articles are selected,
 * stock for that date is queried instead and loaded into the detail grid, with row numbers and
 * derived production dates. Red reversal is refused, and row input is allowed only on a real
 * current row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using XControls;
using Common;

namespace 设备养护质量投诉管理记录
{
	public class Proof片剂类药品质量养护记录 : XFormProof
	{
		private XDetailGrid 明细;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private XDateTimePicker 养护日期;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof片剂类药品质量养护记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Attached after InitializeComponent, which sets RowForm to null.
			明细.RowForm = new 设备养护质量投诉管理记录.Proof片剂类药品质量养护记录行();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof片剂类药品质量养护记录));
            this.明细 = new XControls.XDetailGrid();
            this.养护日期 = new XControls.XDateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.明细.Size = new System.Drawing.Size(712, 240);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 50;
            this.明细.TabIndex = 10001;
            this.明细.Value = null;
            this.明细.BeforeRowInput += new DelegateBeforeRowInput(this.明细_BeforeRowInput);
            // 
            // 养护日期
            // 
            this.养护日期.CustomFormat = "yyyy-MM-dd";
            this.养护日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.养护日期.IsDataField = true;
            this.养护日期.Location = new System.Drawing.Point(104, 72);
            this.养护日期.Modified = false;
            this.养护日期.MustFill = true;
            this.养护日期.Name = "养护日期";
            this.养护日期.ReadOnly = false;
            this.养护日期.Size = new System.Drawing.Size(120, 21);
            this.养护日期.SourceUri = "";
            this.养护日期.TabIndex = 10014;
            this.养护日期.Value = new System.DateTime(2002, 4, 12, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(408, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 14);
            this.label3.TabIndex = 10013;
            this.label3.Text = "片剂,胶囊剂,滴丸剂";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10012;
            this.label2.Text = "日　　期";
            // 
            // Proof片剂类药品质量养护记录
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(712, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.养护日期,
                                                                          this.label3,
                                                                          this.label2,
                                                                          this.明细});
            this.Name = "Proof片剂类药品质量养护记录";
            this.Text = "Proof药品质量养护记录";
            this.ResumeLayout(false);

		}
		#endregion

		protected override void InitForm()
		{
			base.InitForm ();

            // Assigned after base.InitForm, so the stock query starts from the global log date
            // unless the user changes it.
            this.养护日期.Value = Global.LogDate;
		}

		protected override void SelectMultiArticles()
		{
			// Article selection is replaced by a stock query for the chosen date.
			CalcStoreMedical();
		}

		/// <summary>
		/// Fills the grid with stock of the three dosage forms as of 养护日期, numbering rows from 1
		/// and deriving each 生产日期.
		/// </summary>
		private void CalcStoreMedical()
		{
			string str=null;
			// The date is sent as DateTime.ToString() text, so its format follows the current
			// culture.
			DataSet ds=Global.Request.QueryList("按条件养护",
                out str,养护日期.Value.ToString(),"片剂,胶囊剂,滴丸剂");

			// A null result or an empty table leaves the grid unchanged.
			if(ds==null) return;

			DataTable dt=ds.Tables[0];

			if(dt.Rows.Count<=0) return;

			// Columns added by name alone are string-typed, so 行号 holds "1", "2" and so on.
			dt.Columns.Add("养护日期"); //增加列;
			dt.Columns.Add("行号"); //增加列
            dt.Columns.Add("生产日期");
			int i=1;

			System.DateTime  DT ; 
			foreach(DataRow r in dt.Rows)
			{
				r["行号"]=i;
				i++;
                r["养护日期"] = this.养护日期.Value.ToString();
                // An empty or unparsable expiry cell leaves the production date blank.
                bool hasDate = System.DateTime.TryParse(r["失效期"].ToString(), out DT); 
// A blank or single-space shelf life defaults to 60 months. Any other non-numeric value makes
// int.Parse throw.
if( (r["有效期"].ToString()==""||r["有效期"].ToString()==" ")  ) r["有效期"] = "60"; 
                // Example: 失效期 2005-06-30 with 有效期 24 gives 生产日期 2003-06-30.
                if (hasDate)
                    r["生产日期"]=DT.AddMonths(-  int.Parse(r["有效期"].ToString()));
			}

			// Done only after every row has its number and dates.
			明细.SetDataTableToDetails(dt);
		}
		protected override void RedBack()
		{
			// Red reversal is never performed for this record; only this notice is shown.
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private bool 明细_BeforeRowInput()
		{
			// Returning false blocks row input when there is no grid, no current row, or the row's
			// 行号 is a single space.
			if(this.明细.DesGrid==null) return false;
			if(this.明细.DesGrid.CurrentRowIndex<0) return false;
			if(this.明细.DesTable.DefaultView[this.明细.DesGrid.CurrentRowIndex].Row["行号"].ToString()==" ")
				return false;

			return true;

		}
	}
}
