/*
 * Provides the header form of an employee training record. The constructor attaches the row-entry
 * form to the 明细 grid and ties each 职员 picker (记录人, 负责人, 负责人1) to the label beside it that shows
 * its 名称. RedBack is replaced by an information notice.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;

namespace 人员培训
{
	/// <summary>
	/// Proof员工培训记录表 的摘要说明。
	/// </summary>
    public class Proof员工培训记录表 : XFormProof
    {
        private XDetailGrid 明细;
        private System.ComponentModel.Container components = null;
        private Label label13;
        private Label 记录人名称;
        private XFoundation 记录人;
        private Label label2;
        private Label 负责人名称;
        private XFoundation 负责人;
        private Label label3;
        private Label 负责人1名称;
        private XFoundation 负责人1;
        private XTextBox 自编号;
        private Label label4;
        private XTextBox 培训主题;
        private XDateTimePicker 培训时间;
        private Label label15;
        private Label label1;
	
        public Proof员工培训记录表()
        {
            // InitializeComponent must run first, because every control field used below stays
            // null until it creates them.
            InitializeComponent();
			//关联明细表从表
			明细.RowForm = new Proof员工培训记录表行();

			//关联主表载体
			记录人.RelatedItems.Add("名称", this.记录人名称);
			// Each picker fills only its own name label, so the pairs must not be crossed when a
			// picker is added or moved.
			负责人.RelatedItems.Add("名称", this.负责人名称);
			负责人1.RelatedItems.Add("名称", this.负责人1名称);
        }

        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so the null check skips it, and
            // base.Dispose runs on both paths.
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
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof员工培训记录表));
            this.明细 = new XControls.XDetailGrid();
            this.label13 = new System.Windows.Forms.Label();
            this.记录人名称 = new System.Windows.Forms.Label();
            this.记录人 = new XControls.XFoundation();
            this.label2 = new System.Windows.Forms.Label();
            this.负责人名称 = new System.Windows.Forms.Label();
            this.负责人 = new XControls.XFoundation();
            this.label3 = new System.Windows.Forms.Label();
            this.负责人1名称 = new System.Windows.Forms.Label();
            this.负责人1 = new XControls.XFoundation();
            this.自编号 = new XControls.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.培训主题 = new XControls.XTextBox();
            this.培训时间 = new XControls.XDateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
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
            this.明细.Location = new System.Drawing.Point(0, 152);
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 184);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 64;
            this.明细.TabIndex = 27;
            this.明细.Value = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 14);
            this.label13.TabIndex = 10008;
            this.label13.Text = "记　录　人";
            // 
            // 记录人名称
            // 
            this.记录人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.记录人名称.Location = new System.Drawing.Point(184, 96);
            this.记录人名称.Name = "记录人名称";
            this.记录人名称.Size = new System.Drawing.Size(120, 21);
            this.记录人名称.TabIndex = 10010;
            // 
            // 记录人
            // 
            this.记录人.CanEdit = true;
            this.记录人.FoundationType = "职员";
            this.记录人.IsDataField = true;
            this.记录人.Location = new System.Drawing.Point(88, 96);
            this.记录人.Modified = true;
            this.记录人.MustFill = true;
            this.记录人.MustSelect = false;
            this.记录人.Name = "记录人";
            this.记录人.ReadOnly = false;
            this.记录人.SelectFilter = " 禁止 = \'N\'";
            this.记录人.Size = new System.Drawing.Size(96, 21);
            this.记录人.SourceUri = "";
            this.记录人.TabIndex = 2;
            this.记录人.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 14);
            this.label2.TabIndex = 10012;
            this.label2.Text = "人力资源部";
            // 
            // 负责人名称
            // 
            this.负责人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人名称.Location = new System.Drawing.Point(512, 96);
            this.负责人名称.Name = "负责人名称";
            this.负责人名称.Size = new System.Drawing.Size(152, 21);
            this.负责人名称.TabIndex = 10013;
            // 
            // 负责人
            // 
            this.负责人.CanEdit = true;
            this.负责人.FoundationType = "职员";
            this.负责人.IsDataField = true;
            this.负责人.Location = new System.Drawing.Point(416, 96);
            this.负责人.Modified = true;
            this.负责人.MustFill = true;
            this.负责人.MustSelect = false;
            this.负责人.Name = "负责人";
            this.负责人.ReadOnly = false;
            this.负责人.SelectFilter = " 禁止 = \'N\'";
            this.负责人.Size = new System.Drawing.Size(96, 21);
            this.负责人.SourceUri = "";
            this.负责人.TabIndex = 3;
            this.负责人.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 14);
            this.label3.TabIndex = 10015;
            this.label3.Text = "质量管理部";
            // 
            // 负责人1名称
            // 
            this.负责人1名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人1名称.Location = new System.Drawing.Point(184, 120);
            this.负责人1名称.Name = "负责人1名称";
            this.负责人1名称.Size = new System.Drawing.Size(120, 21);
            this.负责人1名称.TabIndex = 10016;
            // 
            // 负责人1
            // 
            this.负责人1.CanEdit = true;
            this.负责人1.FoundationType = "职员";
            this.负责人1.IsDataField = true;
            this.负责人1.Location = new System.Drawing.Point(88, 120);
            this.负责人1.Modified = true;
            this.负责人1.MustFill = true;
            this.负责人1.MustSelect = false;
            this.负责人1.Name = "负责人1";
            this.负责人1.ReadOnly = false;
            this.负责人1.SelectFilter = " 禁止 = \'N\'";
            this.负责人1.Size = new System.Drawing.Size(96, 21);
            this.负责人1.SourceUri = "";
            this.负责人1.TabIndex = 4;
            this.负责人1.Value = "";
            // 
            // 自编号
            // 
            this.自编号.IsDataField = false;
            this.自编号.Location = new System.Drawing.Point(88, 72);
            this.自编号.MaxLength = 32767;
            this.自编号.Modified = false;
            this.自编号.Multiline = false;
            this.自编号.MustFill = false;
            this.自编号.Name = "自编号";
            this.自编号.ReadOnly = false;
            this.自编号.Size = new System.Drawing.Size(216, 21);
            this.自编号.SourceUri = "";
            this.自编号.TabIndex = 0;
            this.自编号.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label4.Location = new System.Drawing.Point(344, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10087;
            this.label4.Text = "培训主题";
            // 
            // 培训主题
            // 
            this.培训主题.IsDataField = true;
            this.培训主题.Location = new System.Drawing.Point(416, 72);
            this.培训主题.MaxLength = 32767;
            this.培训主题.Modified = false;
            this.培训主题.Multiline = false;
            this.培训主题.MustFill = false;
            this.培训主题.Name = "培训主题";
            this.培训主题.ReadOnly = false;
            this.培训主题.Size = new System.Drawing.Size(248, 21);
            this.培训主题.SourceUri = "";
            this.培训主题.TabIndex = 1;
            this.培训主题.Value = "";
            // 
            // 培训时间
            // 
            this.培训时间.CustomFormat = "yyyy-MM-dd";
            this.培训时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.培训时间.IsDataField = true;
            this.培训时间.Location = new System.Drawing.Point(416, 120);
            this.培训时间.Modified = false;
            this.培训时间.MustFill = false;
            this.培训时间.Name = "培训时间";
            this.培训时间.ReadOnly = false;
            this.培训时间.Size = new System.Drawing.Size(248, 21);
            this.培训时间.SourceUri = "";
            this.培训时间.TabIndex = 5;
            this.培训时间.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(344, 120);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10089;
            this.label15.Text = "培训时间";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 72);
            this.label1.Name = "l";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10090;
            this.label1.Text = "编    号";
            // 
            // Proof员工培训记录表
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 373);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.培训时间);
            this.Controls.Add(this.培训主题);
            this.Controls.Add(this.自编号);
            this.Controls.Add(this.负责人1名称);
            this.Controls.Add(this.负责人1);
            this.Controls.Add(this.负责人名称);
            this.Controls.Add(this.负责人);
            this.Controls.Add(this.记录人名称);
            this.Controls.Add(this.记录人);
            this.Controls.Add(this.明细);
            this.Name = "Proof员工培训记录表";
            this.Text = "Proof员工培训记录表";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This override never calls base.RedBack, so a red-reversal request on this form only
        /// shows the notice.
        /// </summary>
        protected override void RedBack()
        {
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
              
}
