/*
 * Form for one row of the training assessment grid. It has staff and assessor pickers with name
 * labels, text fields for the training and its assessment, an assessment date and a hidden
 * row-number box. The constructor pairs each picker with its name label once InitializeComponent
 * has created the controls. On close, the destination row index goes into the hidden box before
 * the base close logic runs.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
namespace 人员培训
{
    /// <summary>
    /// 培训记录行格式
    /// </summary>
    public class Proof员工培训考核表行 : XFormInputRowNQ
    {
        /// <summary>
        /// This field is hidden and skipped by Tab, starts at 0, and is filled from DesRowIndex in
        /// CloseForm.
        /// </summary>
        private XControls.XNumberBox 行号;
        private System.Windows.Forms.Label label1;
        private XControls.XTextBox 培训内容;
        private System.Windows.Forms.Label label3;
        private XControls.XTextBox 考核方式;
        private System.Windows.Forms.Label label5;
        private XControls.XTextBox 考核结果;
        private System.Windows.Forms.Label label8;
        private XControls.XTextBox 备注;
        private System.Windows.Forms.Label label2;
        private XControls.XLabel 职员名称;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private XControls.XLabel 评定人名称;
        private System.Windows.Forms.Label label7;
        private XControls.XFoundation 评定人;
        private XControls.XTextBox 采取措施;
        private XControls.XTextBox 考核项目;
        private XControls.XValidDate 考核时间;
        private XControls.XFoundation 职员;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Proof员工培训考核表行()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // 关联字段
            this.职员.RelatedItems.Add("名称", this.职员名称);
            // Both pairings use controls created by InitializeComponent, so they cannot move above
            // that call.
            this.评定人.RelatedItems.Add("名称", this.评定人名称);
        }
        /// <summary>
        /// Clean up any resources being used.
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
            this.行号 = new XControls.XNumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.培训内容 = new XControls.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.考核方式 = new XControls.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.考核结果 = new XControls.XTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.备注 = new XControls.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.职员名称 = new XControls.XLabel();
            this.职员 = new XControls.XFoundation();
            this.label15 = new System.Windows.Forms.Label();
            this.考核时间 = new XControls.XValidDate();
            this.label4 = new System.Windows.Forms.Label();
            this.考核项目 = new XControls.XTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.评定人名称 = new XControls.XLabel();
            this.评定人 = new XControls.XFoundation();
            this.label7 = new System.Windows.Forms.Label();
            this.采取措施 = new XControls.XTextBox();
            this.SuspendLayout();
            // 
            // 行号
            // 
            this.行号.Decimals = 0;
            this.行号.IsDataField = true;
            this.行号.IsNumber = true;
            this.行号.Location = new System.Drawing.Point(320, 152);
            this.行号.MaxLength = 32767;
            this.行号.Modified = true;
            this.行号.Multiline = false;
            this.行号.MustFill = false;
            this.行号.Name = "行号";
            this.行号.ReadOnly = false;
            this.行号.Size = new System.Drawing.Size(40, 21);
            this.行号.SourceUri = "";
            this.行号.TabIndex = 10118;
            this.行号.TabStop = false;
            this.行号.Value = new decimal(new int[] {
                        0,
                        0,
                        0,
                        0});
            this.行号.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10120;
            this.label1.Text = "培训内容";
            // 
            // 培训内容
            // 
            this.培训内容.IsDataField = true;
            this.培训内容.Location = new System.Drawing.Point(62, 32);
            this.培训内容.MaxLength = 32767;
            this.培训内容.Modified = false;
            this.培训内容.Multiline = false;
            this.培训内容.MustFill = false;
            this.培训内容.Name = "培训内容";
            this.培训内容.ReadOnly = false;
            this.培训内容.Size = new System.Drawing.Size(192, 21);
            this.培训内容.SourceUri = "";
            this.培训内容.TabIndex = 1;
            this.培训内容.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10122;
            this.label3.Text = "考核方式";
            // 
            // 考核方式
            // 
            this.考核方式.IsDataField = true;
            this.考核方式.Location = new System.Drawing.Point(62, 56);
            this.考核方式.MaxLength = 32767;
            this.考核方式.Modified = false;
            this.考核方式.Multiline = false;
            this.考核方式.MustFill = false;
            this.考核方式.Name = "考核方式";
            this.考核方式.ReadOnly = false;
            this.考核方式.Size = new System.Drawing.Size(192, 21);
            this.考核方式.SourceUri = "";
            this.考核方式.TabIndex = 2;
            this.考核方式.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10124;
            this.label5.Text = "考核结果";
            // 
            // 考核结果
            // 
            this.考核结果.IsDataField = true;
            this.考核结果.Location = new System.Drawing.Point(62, 128);
            this.考核结果.MaxLength = 32767;
            this.考核结果.Modified = false;
            this.考核结果.Multiline = false;
            this.考核结果.MustFill = false;
            this.考核结果.Name = "考核结果";
            this.考核结果.ReadOnly = false;
            this.考核结果.Size = new System.Drawing.Size(192, 21);
            this.考核结果.SourceUri = "";
            this.考核结果.TabIndex = 5;
            this.考核结果.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10132;
            this.label8.Text = "备　　注";
            // 
            // 备注
            // 
            this.备注.IsDataField = true;
            this.备注.Location = new System.Drawing.Point(63, 200);
            this.备注.MaxLength = 32767;
            this.备注.Modified = false;
            this.备注.Multiline = false;
            this.备注.MustFill = false;
            this.备注.Name = "备注";
            this.备注.ReadOnly = false;
            this.备注.Size = new System.Drawing.Size(192, 21);
            this.备注.SourceUri = "";
            this.备注.TabIndex = 8;
            this.备注.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10134;
            this.label2.Text = "职员姓名";
            // 
            // 职员名称
            // 
            this.职员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.职员名称.IsDataField = true;
            this.职员名称.Location = new System.Drawing.Point(142, 8);
            this.职员名称.Modified = false;
            this.职员名称.MustFill = false;
            this.职员名称.Name = "职员名称";
            this.职员名称.Size = new System.Drawing.Size(112, 21);
            this.职员名称.SourceUri = "";
            this.职员名称.TabIndex = 10135;
            this.职员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.职员名称.Value = "";
            // 
            // 职员
            // 
            this.职员.CanEdit = true;
            this.职员.FoundationType = "职员";
            this.职员.IsDataField = true;
            this.职员.Location = new System.Drawing.Point(62, 8);
            this.职员.Modified = true;
            this.职员.MustFill = true;
            this.职员.MustSelect = false;
            this.职员.Name = "职员";
            this.职员.ReadOnly = false;
            this.职员.SelectFilter = " 禁止 = \'N\'";
            this.职员.Size = new System.Drawing.Size(80, 21);
            this.职员.SourceUri = "";
            this.职员.TabIndex = 0;
            this.职员.Value = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10137;
            this.label15.Text = "考核时间";
            // 
            // 考核时间
            // 
            this.考核时间.IsDataField = true;
            this.考核时间.Location = new System.Drawing.Point(62, 104);
            this.考核时间.MaxLength = 32767;
            this.考核时间.Modified = true;
            this.考核时间.Multiline = false;
            this.考核时间.MustFill = false;
            this.考核时间.Name = "考核时间";
            this.考核时间.ReadOnly = false;
            this.考核时间.Size = new System.Drawing.Size(192, 21);
            this.考核时间.SourceUri = "";
            this.考核时间.TabIndex = 4;
            this.考核时间.Value = "9999-01-01";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10140;
            this.label4.Text = "考核项目";
            // 
            // 考核项目
            // 
            this.考核项目.IsDataField = true;
            this.考核项目.Location = new System.Drawing.Point(62, 80);
            this.考核项目.MaxLength = 32767;
            this.考核项目.Modified = false;
            this.考核项目.Multiline = false;
            this.考核项目.MustFill = false;
            this.考核项目.Name = "考核项目";
            this.考核项目.ReadOnly = false;
            this.考核项目.Size = new System.Drawing.Size(192, 21);
            this.考核项目.SourceUri = "";
            this.考核项目.TabIndex = 3;
            this.考核项目.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 10142;
            this.label6.Text = "评 定 人";
            // 
            // 评定人名称
            // 
            this.评定人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.评定人名称.IsDataField = true;
            this.评定人名称.Location = new System.Drawing.Point(142, 152);
            this.评定人名称.Modified = false;
            this.评定人名称.MustFill = false;
            this.评定人名称.Name = "评定人名称";
            this.评定人名称.Size = new System.Drawing.Size(112, 21);
            this.评定人名称.SourceUri = "";
            this.评定人名称.TabIndex = 10143;
            this.评定人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.评定人名称.Value = "";
            // 
            // 评定人
            // 
            this.评定人.CanEdit = true;
            this.评定人.FoundationType = "职员";
            this.评定人.IsDataField = true;
            this.评定人.Location = new System.Drawing.Point(62, 152);
            this.评定人.Modified = true;
            this.评定人.MustFill = true;
            this.评定人.MustSelect = false;
            this.评定人.Name = "评定人";
            this.评定人.ReadOnly = false;
            this.评定人.SelectFilter = " 禁止 = \'N\'";
            this.评定人.Size = new System.Drawing.Size(80, 21);
            this.评定人.SourceUri = "";
            this.评定人.TabIndex = 6;
            this.评定人.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 10145;
            this.label7.Text = "采取措施";
            // 
            // 采取措施
            // 
            this.采取措施.IsDataField = true;
            this.采取措施.Location = new System.Drawing.Point(63, 176);
            this.采取措施.MaxLength = 32767;
            this.采取措施.Modified = false;
            this.采取措施.Multiline = false;
            this.采取措施.MustFill = false;
            this.采取措施.Name = "采取措施";
            this.采取措施.ReadOnly = false;
            this.采取措施.Size = new System.Drawing.Size(192, 21);
            this.采取措施.SourceUri = "";
            this.采取措施.TabIndex = 7;
            this.采取措施.Value = "";
            // 
            // Proof员工培训考核表行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(266, 271);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                        this.label7,
                        this.label6,
                        this.label4,
                        this.label15,
                        this.label2,
                        this.label8,
                        this.label5,
                        this.label3,
                        this.label1,
                        this.采取措施,
                        this.评定人名称,
                        this.评定人,
                        this.考核项目,
                        this.考核时间,
                        this.职员名称,
                        this.职员,
                        this.备注,
                        this.考核结果,
                        this.考核方式,
                        this.培训内容,
                        this.行号});
            this.Name = "Proof员工培训考核表行";
            this.Text = "Proof员工培训记录表行";
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The row index is written as text before base.CloseForm runs, so the hidden
            // row-number field already holds it when the base close logic executes.
            this.行号.Text = this.DesRowIndex.ToString();
            base.CloseForm (sender,e);
        }

    }
}
