/*
 * Builds the quality-maintenance record form for injections and eye drops. On init, the date
 * picker takes Global.LogDate. Selecting multiple articles runs the "按条件养护" query with that date
 * and a category list, numbers the returned rows, derives production dates and loads them into the
 * detail grid. The grid uses a row form set in the constructor. Red-back is refused with a
 * message. Row input is allowed only on a current row whose 行号 is not a single space.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using XControls;

namespace 设备养护质量投诉管理记录
{
    public class Proof注射剂类药品质量养护记录 : XControls.XFormProof
    {
        private XControls.XDetailGrid 明细;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private XControls.XDateTimePicker 养护日期;
    
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Proof注射剂类药品质量养护记录()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // This must come after InitializeComponent, which sets RowForm to null.
            this.明细.RowForm = new Proof注射剂类药品质量养护记录行();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof注射剂类药品质量养护记录));
            this.明细 = new XControls.XDetailGrid();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.养护日期 = new XControls.XDateTimePicker();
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
            this.明细.Size = new System.Drawing.Size(720, 240);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 50;
            this.明细.TabIndex = 10002;
            this.明细.Value = null;
            this.明细.BeforeRowInput += new DelegateBeforeRowInput(this.明细_BeforeRowInput);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(424, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 10007;
            this.label3.Text = "注射剂，滴眼剂";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10006;
            this.label2.Text = "日　　期";
            // 
            // 养护日期
            // 
            this.养护日期.CustomFormat = "yyyy-MM-dd";
            this.养护日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.养护日期.IsDataField = true;
            this.养护日期.Location = new System.Drawing.Point(80, 72);
            this.养护日期.Modified = false;
            this.养护日期.MustFill = false;
            this.养护日期.Name = "养护日期";
            this.养护日期.ReadOnly = false;
            this.养护日期.Size = new System.Drawing.Size(120, 21);
            this.养护日期.SourceUri = "";
            this.养护日期.TabIndex = 10005;
            this.养护日期.Value = new System.DateTime(2002, 3, 21, 0, 0, 0, 0);
            // 
            // Proof注射剂类药品质量养护记录
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(720, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.label3,
                                                                          this.label2,
                                                                          this.养护日期,
                                                                          this.明细});
            this.Name = "Proof注射剂类药品质量养护记录";
            this.Text = "Proof注射剂类药品质量养护记录";
            this.ResumeLayout(false);

        }
        #endregion
        protected override void InitForm()
        {
            base.InitForm();
            // This replaces the fixed designer date after base initialization has run.
            this.养护日期.Value = Global.LogDate;
        }



        protected override void SelectMultiArticles()
        {
            CalcStoreMedical();
        }

        private void CalcStoreMedical()
        {
            string message = null;
            // The date goes in as DateTime's default ToString text, so its format follows the
            // current culture.
            System.Data.DataSet dataSet = Common.Global.Request.QueryList("按条件养护", out message, this.养护日期.Value.ToString(), "注射剂,滴眼剂");

            // A null or row-less result returns early and leaves the grid's existing contents
            // untouched.
            if (dataSet == null)
                return;

            System.Data.DataTable dtSource = dataSet.Tables[0];

            if (dtSource.Rows.Count <= 0)
                return;

            dtSource.Columns.Add("养护日期");
            dtSource.Columns.Add("行号");
            dtSource.Columns.Add("生产日期");

            int i = 1;
            DateTime temp;
            foreach (System.Data.DataRow tempDataRow in dtSource.Rows)
            {
                // Rows are numbered from 1 in the order the query returned them.
                tempDataRow["行号"] = i;
                i++;
                tempDataRow["养护日期"] = this.养护日期.Value.ToString();
                // An empty or unparsable expiry cell leaves the production date blank.
                bool hasDate = DateTime.TryParse(tempDataRow["失效期"].ToString(), out temp) ;
                // A blank or single-space shelf life defaults to 60 months. For example, an expiry
                // of 2005-06-30 then gives a production date of 2000-06-30.
                if (tempDataRow["有效期"].ToString() == "" || tempDataRow["有效期"].ToString() == " ")
                    tempDataRow["有效期"] = "60";
                if (hasDate)
                    tempDataRow["生产日期"] = temp.AddMonths(-int.Parse(tempDataRow["有效期"].ToString()));
            }
            this.明细.SetDataTableToDetails(dtSource);
        }


        protected override void RedBack()
        {
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private bool 明细_BeforeRowInput()
        {
            if (this.明细.DesGrid == null)
                return false;
            if (this.明细.DesGrid.CurrentRowIndex < 0)
                return false;
            // A row whose 行号 is a single space is refused, as are a missing grid and having no
            // current row.
            if (this.明细.DesTable.DefaultView[this.明细.DesGrid.CurrentRowIndex].Row["行号"].ToString() == " ")
                return false;
            return true;
        }
    }
}
