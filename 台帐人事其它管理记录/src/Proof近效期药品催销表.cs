/*
 * Defines an editing form built on XFormProof, with a header holding 自编号 plus two 职员 lookups
 * limited by the filter 禁止 = 'N', and a detail grid below them. The constructor builds the
 * controls and then wires the grid's row editor and each lookup's name label.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace 台帐人事其它管理记录
{
	public class Proof近效期药品催销表 : XControls.XFormProof
	{
        private XControls.XDetailGrid 明细;
        private System.Windows.Forms.Label label32;
        private XControls.XTextBox 自编号;
        private XControls.XLabel 业务员名称;
        private System.Windows.Forms.Label label7;
        private XControls.XFoundation 业务员;
        private XControls.XLabel 仓库负责人名称;
        private System.Windows.Forms.Label label3;
        private XControls.XFoundation 仓库负责人;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Proof近效期药品催销表()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // This must follow InitializeComponent, which sets RowForm to null and would overwrite
            // an earlier assignment.
            this.明细.RowForm = new 台帐人事其它管理记录.Proof近效期药品催销表行();
            // Registers each lookup's neighbouring name label under the key "名称" in its
            // RelatedItems.
            this.仓库负责人.RelatedItems.Add("名称", this.仓库负责人名称);
            this.业务员.RelatedItems.Add("名称", this.业务员名称);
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof近效期药品催销表));
            this.明细 = new XControls.XDetailGrid();
            this.label32 = new System.Windows.Forms.Label();
            this.自编号 = new XControls.XTextBox();
            this.业务员名称 = new XControls.XLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.业务员 = new XControls.XFoundation();
            this.仓库负责人名称 = new XControls.XLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.仓库负责人 = new XControls.XFoundation();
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
            this.明细.Location = new System.Drawing.Point((int)(0), (int)(96));
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 232);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 53;
            this.明细.TabIndex = 3;
            this.明细.Value = null;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 72);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 14);
            this.label32.TabIndex = 10093;
            this.label32.Text = "编号";
            // 
            // 自编号
            // 
            this.自编号.IsDataField = true;
            this.自编号.Location = new System.Drawing.Point(40, 72);
            this.自编号.MaxLength = 32767;
            this.自编号.Modified = false;
            this.自编号.Multiline = false;
            this.自编号.MustFill = true;
            this.自编号.Name = "自编号";
            this.自编号.ReadOnly = false;
            this.自编号.Size = new System.Drawing.Size(112, 21);
            this.自编号.SourceUri = "";
            this.自编号.TabIndex = 0;
            this.自编号.Value = "";
            // 
            // 业务员名称
            // 
            this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.业务员名称.IsDataField = true;
            this.业务员名称.Location = new System.Drawing.Point(568, 72);
            this.业务员名称.Modified = false;
            this.业务员名称.MustFill = false;
            this.业务员名称.Name = "业务员名称";
            this.业务员名称.Size = new System.Drawing.Size(96, 21);
            this.业务员名称.SourceUri = "";
            this.业务员名称.TabIndex = 10092;
            this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.业务员名称.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label7.Location = new System.Drawing.Point(432, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 10091;
            this.label7.Text = "保管员";
            // 
            // 业务员
            // 
            this.业务员.BackColor = System.Drawing.SystemColors.Control;
            this.业务员.CanEdit = true;
            this.业务员.FoundationType = "职员";
            this.业务员.IsDataField = true;
            this.业务员.Location = new System.Drawing.Point(480, 72);
            this.业务员.Modified = true;
            this.业务员.MustFill = true;
            this.业务员.MustSelect = false;
            this.业务员.Name = "业务员";
            this.业务员.ReadOnly = false;
            this.业务员.SelectFilter = " 禁止 = \'N\'";
            this.业务员.Size = new System.Drawing.Size(88, 21);
            this.业务员.SourceUri = "";
            this.业务员.TabIndex = 2;
            this.业务员.Value = "";
            // 
            // 仓库负责人名称
            // 
            this.仓库负责人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.仓库负责人名称.IsDataField = true;
            this.仓库负责人名称.Location = new System.Drawing.Point(320, 72);
            this.仓库负责人名称.Modified = false;
            this.仓库负责人名称.MustFill = false;
            this.仓库负责人名称.Name = "仓库负责人名称";
            this.仓库负责人名称.Size = new System.Drawing.Size(104, 21);
            this.仓库负责人名称.SourceUri = "";
            this.仓库负责人名称.TabIndex = 10097;
            this.仓库负责人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.仓库负责人名称.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label3.Location = new System.Drawing.Point(160, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 14);
            this.label3.TabIndex = 10096;
            this.label3.Text = "仓库负责人";
            // 
            // 仓库负责人
            // 
            this.仓库负责人.BackColor = System.Drawing.SystemColors.Control;
            this.仓库负责人.CanEdit = true;
            this.仓库负责人.FoundationType = "职员";
            this.仓库负责人.IsDataField = true;
            this.仓库负责人.Location = new System.Drawing.Point(232, 72);
            this.仓库负责人.Modified = true;
            this.仓库负责人.MustFill = true;
            this.仓库负责人.MustSelect = false;
            this.仓库负责人.Name = "仓库负责人";
            this.仓库负责人.ReadOnly = false;
            this.仓库负责人.SelectFilter = " 禁止 = \'N\'";
            this.仓库负责人.Size = new System.Drawing.Size(88, 21);
            this.仓库负责人.SourceUri = "";
            this.仓库负责人.TabIndex = 1;
            this.仓库负责人.Value = "";
            // 
            // Proof近效期药品催销表
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.仓库负责人名称,
                                                                          this.label3,
                                                                          this.仓库负责人,
                                                                          this.label32,
                                                                          this.自编号,
                                                                          this.业务员名称,
                                                                          this.label7,
                                                                          this.业务员,
                                                                          this.明细});
            this.Name = "Proof近效期药品催销表";
            this.Text = "Proof近效期药品催销表";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Replaces the base red-back action with only an information message, so this form
        /// performs no reversal.
        /// </summary>
        protected override void RedBack()
        {
            System.Windows.Forms.MessageBox.Show(this, "此单据不允许红冲!", "提示",
                System.Windows.Forms.MessageBoxButtons.OK, 
                System.Windows.Forms.MessageBoxIcon.Information);
        }
	}
}
