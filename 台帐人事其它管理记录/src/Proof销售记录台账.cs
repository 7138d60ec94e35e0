/*
 * A form for a sales-record ledger: it has a manufacturer text box, a product picker bound to the
 * "商品" foundation list, and a detail grid whose rows are edited in a Proof销售记录台账行 form. Red
 * reversal is refused.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;
using System.Data.SqlClient;

namespace 台帐人事其它管理记录
{
	/// <summary>
	/// Proof销售记录
	/// </summary>
	public class Proof销售记录台账 : XFormProof
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label 品名名称;
		private XTextBox 生产厂商;
		private XFoundation 品名;
		private XControls.XDetailGrid 明细;

		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof销售记录台账()
		{
			InitializeComponent();
			// Makes the selected product's 名称 show in the 品名名称 label. This must come after
			// InitializeComponent, which creates both controls.
			this.品名.RelatedItems.Add("名称",品名名称);
			// Replaces the null RowForm that the designer code assigns.
			this.明细.RowForm = new Proof销售记录台账行();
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

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof销售记录台账));
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.品名名称 = new System.Windows.Forms.Label();
			this.生产厂商 = new XControls.XTextBox();
			this.品名 = new XControls.XFoundation();
			this.明细 = new XControls.XDetailGrid();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 27;
			this.label2.Text = "生产厂商";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(264, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 28;
			this.label3.Text = "品名规格";
			// 
			// 品名名称
			// 
			this.品名名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.品名名称.Location = new System.Drawing.Point(376, 72);
			this.品名名称.Name = "品名名称";
			this.品名名称.Size = new System.Drawing.Size(112, 21);
			this.品名名称.TabIndex = 29;
			// 
			// 生产厂商
			// 
			this.生产厂商.Location = new System.Drawing.Point(64, 72);
			this.生产厂商.MaxLength = 32767;
			this.生产厂商.Modified = false;
			this.生产厂商.Multiline = false;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.ReadOnly = false;
			this.生产厂商.Size = new System.Drawing.Size(176, 21);
			this.生产厂商.TabIndex = 30;
			this.生产厂商.Value = "";
			// 
			// 品名
			// 
			this.品名.FoundationType = "商品";
			this.品名.Location = new System.Drawing.Point(320, 72);
			this.品名.Modified = true;
			this.品名.Name = "品名";
			this.品名.ReadOnly = false;
			this.品名.Size = new System.Drawing.Size(56, 21);
			this.品名.TabIndex = 31;
			this.品名.Value = "";
			// 
			// 明细
			// 
			this.明细.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.明细.IsCouple = false;
			this.明细.Location = new System.Drawing.Point(0, 96);
			this.明细.Modified = false;
			this.明细.Name = "明细";
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(584, 224);
			this.明细.TabIndex = 32;
			this.明细.Value = null;
			// 
			// Proof销售记录台账
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                    this.明细,
                                    this.品名,
                                    this.生产厂商,
                                    this.品名名称,
                                    this.label3,
                                    this.label2});
			this.Name = "Proof销售记录台账";
			this.Text = "Proof销售记录台账";
			this.ResumeLayout(false);
		}
		#endregion

		protected override void RedBack()
		{
            // Only shows this notice and never calls the base RedBack, so no reversal happens.
            MessageBox.Show(this, "此单据不允许红冲!", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
