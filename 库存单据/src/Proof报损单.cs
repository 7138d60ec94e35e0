/*
 * Builds a XFormProof document form with a staff picker (职员 entries filtered by 禁止 = 'N'), a
 * detail grid and a total label, then links them in the constructor: the grid gets its row editor
 * and the total label, and the picker gets its name label.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;

using XControls;

namespace 库存单据
{
	/// <summary>
	/// Proof报损单 的摘要说明。
	/// </summary>
	public class Proof报损单 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label2;
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label 业务员名称;
		private XControls.XFoundation 业务员;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 合计金额;

		private System.ComponentModel.Container components = null;

		public Proof报损单()
		{
			InitializeComponent();

			// Must come after InitializeComponent, which leaves RowForm null.
			this.明细.RowForm = new Proof报损单行();
			this.明细.RelatedItems.Add("合计金额", this.合计金额);
			// Pairs the picker's 名称 key with the label beside it.
			this.业务员.RelatedItems.Add("名称", 业务员名称);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof报损单));
            this.label2 = new System.Windows.Forms.Label();
            this.明细 = new XControls.XDetailGrid();
            this.业务员名称 = new System.Windows.Forms.Label();
            this.业务员 = new XControls.XFoundation();
            this.label4 = new System.Windows.Forms.Label();
            this.合计金额 = new XControls.XLabel();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 10004;
            this.label2.Text = "业务员";
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.明细.CanDelete = true;
            this.明细.CaseLeft = true;
            this.明细.IsCouple = false;
            this.明细.IsDataField = true;
            this.明细.Location = new System.Drawing.Point(4, 96);
            this.明细.Modified = false;
            this.明细.MustFill = true;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(664, 256);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 46;
            this.明细.TabIndex = 10003;
            this.明细.Value = null;
            // 
            // 业务员名称
            // 
            this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.业务员名称.Location = new System.Drawing.Point(152, 72);
            this.业务员名称.Name = "业务员名称";
            this.业务员名称.Size = new System.Drawing.Size(96, 21);
            this.业务员名称.TabIndex = 10002;
            this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 业务员
            // 
            this.业务员.BackColor = System.Drawing.SystemColors.Control;
            this.业务员.CanEdit = true;
            this.业务员.FoundationType = "职员";
            this.业务员.IsDataField = true;
            this.业务员.Location = new System.Drawing.Point(64, 72);
            this.业务员.Modified = true;
            this.业务员.MustFill = true;
            this.业务员.MustSelect = false;
            this.业务员.Name = "业务员";
            this.业务员.ReadOnly = false;
            this.业务员.SelectFilter = " 禁止 = \'N\'";
            this.业务员.Size = new System.Drawing.Size(88, 21);
            this.业务员.SourceUri = "";
            this.业务员.TabIndex = 10001;
            this.业务员.Value = "";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(480, 360);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 14);
            this.label4.TabIndex = 10005;
            this.label4.Text = "合计金额：";
            // 
            // 合计金额
            // 
            this.合计金额.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.合计金额.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.合计金额.IsDataField = true;
            this.合计金额.Location = new System.Drawing.Point(552, 360);
            this.合计金额.Modified = false;
            this.合计金额.MustFill = false;
            this.合计金额.Name = "合计金额";
            this.合计金额.Size = new System.Drawing.Size(112, 16);
            this.合计金额.SourceUri = "";
            this.合计金额.TabIndex = 10006;
            this.合计金额.Value = "";
            // 
            // Proof报损单
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 409);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.label4,
                                                                          this.合计金额,
                                                                          this.label2,
                                                                          this.明细,
                                                                          this.业务员名称,
                                                                          this.业务员});
            this.Name = "Proof报损单";
            this.Text = "Proof报损单";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
