/*
 * Provides the pop-up form for one row of the training record grid. The constructor links the 职员
 * picker to the labels for 名称, 部门 and 职务. CloseForm stamps the row's index into a hidden field
 * before closing.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;

namespace 人员培训
{
	/// <summary>
	/// Proof员工培训记录表行 的摘要说明。
	/// </summary>
	public class Proof员工培训记录表行 : XFormInputRowNQ
	{
		private System.ComponentModel.Container components = null;
        private Label label4;
        private XNumberBox 行号;
        private Label label1;
        private Label label3;
        private Label label5;
        private Label label8;
        private XTextBox 备注;
        private XTextBox 培训中表现;
        private XTextBox 考核结果;
        private Label label2;
        private XLabel 职员名称;
        private XFoundation 职员;
        private XLabel 部门;
        private XLabel 职务;
	
		public Proof员工培训记录表行()
		{
			// The controls are created here, before the constructor adds the RelatedItems entries
			// that use them.
			InitializeComponent();
            职员.RelatedItems.Add("名称", this.职员名称);
            职员.RelatedItems.Add("部门", this.部门);
            职员.RelatedItems.Add("职务", this.职务);
		}

		protected override void Dispose( bool disposing )
		{
			// components stays null because InitializeComponent never sets it.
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
            this.label4 = new System.Windows.Forms.Label();
            this.培训中表现 = new XControls.XTextBox();
            this.行号 = new XControls.XNumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.考核结果 = new XControls.XTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.备注 = new XControls.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.职员名称 = new XControls.XLabel();
            this.职员 = new XControls.XFoundation();
            this.部门 = new XControls.XLabel();
            this.职务 = new XControls.XLabel();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 14);
            this.label4.TabIndex = 10011;
            this.label4.Text = "培训中表现";
            // 
            // 培训中表现
            // 
            this.培训中表现.IsDataField = true;
            this.培训中表现.Location = new System.Drawing.Point(72, 80);
            this.培训中表现.MaxLength = 32767;
            this.培训中表现.Modified = false;
            this.培训中表现.Multiline = false;
            this.培训中表现.MustFill = false;
            this.培训中表现.Name = "培训中表现";
            this.培训中表现.ReadOnly = false;
            this.培训中表现.Size = new System.Drawing.Size(182, 21);
            this.培训中表现.SourceUri = "";
            this.培训中表现.TabIndex = 3;
            this.培训中表现.Value = "";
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
            this.label1.Text = "部    门";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10122;
            this.label3.Text = "职    务";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10124;
            this.label5.Text = "考核结果";
            // 
            // 考核结果
            // 
            this.考核结果.IsDataField = true;
            this.考核结果.Location = new System.Drawing.Point(62, 104);
            this.考核结果.MaxLength = 32767;
            this.考核结果.Modified = false;
            this.考核结果.Multiline = false;
            this.考核结果.MustFill = false;
            this.考核结果.Name = "考核结果";
            this.考核结果.ReadOnly = false;
            this.考核结果.Size = new System.Drawing.Size(192, 21);
            this.考核结果.SourceUri = "";
            this.考核结果.TabIndex = 4;
            this.考核结果.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10132;
            this.label8.Text = "备　　注";
            // 
            // 备注
            // 
            this.备注.IsDataField = true;
            this.备注.Location = new System.Drawing.Point(62, 128);
            this.备注.MaxLength = 32767;
            this.备注.Modified = false;
            this.备注.Multiline = false;
            this.备注.MustFill = false;
            this.备注.Name = "备注";
            this.备注.ReadOnly = false;
            this.备注.Size = new System.Drawing.Size(192, 21);
            this.备注.SourceUri = "";
            this.备注.TabIndex = 5;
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
            // 部门
            // 
            this.部门.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.部门.IsDataField = true;
            this.部门.Location = new System.Drawing.Point(62, 32);
            this.部门.Modified = false;
            this.部门.MustFill = false;
            this.部门.Name = "部门";
            this.部门.Size = new System.Drawing.Size(192, 21);
            this.部门.SourceUri = "";
            this.部门.TabIndex = 10136;
            this.部门.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.部门.Value = "";
            // 
            // 职务
            // 
            this.职务.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.职务.IsDataField = true;
            this.职务.Location = new System.Drawing.Point(62, 56);
            this.职务.Modified = false;
            this.职务.MustFill = false;
            this.职务.Name = "职务";
            this.职务.Size = new System.Drawing.Size(192, 21);
            this.职务.SourceUri = "";
            this.职务.TabIndex = 10137;
            this.职务.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.职务.Value = "";
            // 
            // Proof员工培训记录表行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(266, 199);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.职务);
            this.Controls.Add(this.部门);
            this.Controls.Add(this.职员名称);
            this.Controls.Add(this.职员);
            this.Controls.Add(this.备注);
            this.Controls.Add(this.考核结果);
            this.Controls.Add(this.行号);
            this.Controls.Add(this.培训中表现);
            this.Name = "Proof员工培训记录表行";
            this.Text = "Proof员工培训记录表行";
            this.ResumeLayout(false);

        }
		#endregion

        public override void CloseForm(object sender, CancelEventArgs e)
        {
            // 行号 is hidden and not a tab stop, so this is the only place it gets a value. For
            // example, a DesRowIndex of 3 becomes the text "3". The value is written before
            // base.CloseForm runs.
            this.行号.Text = this.DesRowIndex.ToString();
            base.CloseForm(sender, e);
        }
	}
}
