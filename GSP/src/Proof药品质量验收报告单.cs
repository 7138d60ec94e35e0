/*
 * A single-record entry form built on XFormProof that records one product batch: its supplier,
 * unit, quantity, batch number, expiry, conclusion and two staff members. InitializeComponent
 * creates and places every control. The constructor then links each picker to the controls that
 * display its looked-up fields. After that, picking a product fills its details and resets the
 * unit through 品名_Changed. Reversal through RedBack is always refused.
 */
using System.Windows.Forms;

using XControls;
using Common;

namespace GSP
{
	/// <summary>
	/// XFormProof。
	/// </summary>
	public class Proof药品质量验收报告单 : XFormProof
	{
		#region 部件说明

		#region 自定义控件
		/// <summary>
		/// Static captions for the input fields; they hold no data.
		/// </summary>
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Supplier picker limited to records where 禁止 = 'N'. The form requires it to be filled.
		/// </summary>
		private XControls.XFoundation 供货单位;
		/// <summary>
		/// Both staff pickers draw from 职员 with the same filter, and both must be filled.
		/// </summary>
		private XControls.XFoundation 负责人;
		private XControls.XFoundation 验收员;

		#endregion 自定义控件

		#region 标准控件
        private System.Windows.Forms.Label label1;
		/// <summary>
		/// Drop-down list whose entries come from the product picker through SetUnit. It starts
		/// with no selection.
		/// </summary>
		private XControls.XComboBox 单位;
        private XControls.XTextBox 生产企业;
        private XControls.XTextBox 批号;
        private XControls.XTextBox 验收结论;
        /// <summary>
        /// Plain labels that only show names pushed in through RelatedItems.
        /// </summary>
        private System.Windows.Forms.Label 品名名称;
        private System.Windows.Forms.Label 验收员名称;
        private System.Windows.Forms.Label 供货单位名称;
        private System.Windows.Forms.Label 负责人名称;
        private XControls.XTextBox 批准文号;
		#endregion 标准控件
		
		#endregion 部件说明
	    /// <summary>
	    /// Product picker using ChainStyle.RelatedAll. Its Changed event drives 品名_Changed.
	    /// </summary>
	    private XControls.XArticle 品名;
        private XLabel 规格;
        private Label lable0;
        private Label lable12;
        /// <summary>
        /// Required quantity, kept to two decimals and starting at zero.
        /// </summary>
        private XNumberBox 数量;
        private XLabel 有效期; 	    

		/// <summary> 
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region 构造方法
		/// <summary>
		/// 单据构造方法
		/// </summary>		
		public Proof药品质量验收报告单()
		{
			// Must run first: every control used below is created here and is null until then.
			InitializeComponent();
            //构造选择连带信息
            品名.RelatedItems.Add("名称", 品名名称);
            // Each key is paired with the control that shows it once a product is chosen; 生产企业 and
            // 批准文号 are read-only, so they are only filled this way.
            品名.RelatedItems.Add("规格", this.规格);
            品名.RelatedItems.Add("生产厂商", 生产企业);
            品名.RelatedItems.Add("有效期", 有效期);
            品名.RelatedItems.Add("批准文号", 批准文号);
            // Ties the unit list to the product picker; 品名_Changed then sets the chosen unit on
            // each product change.
            品名.SetUnit(单位);

            // The supplier and staff pickers each show their name in the label next to them.
            供货单位.RelatedItems.Add("名称", 供货单位名称);
            负责人.RelatedItems.Add("名称", 负责人名称);
            验收员.RelatedItems.Add("名称", 验收员名称);
		}
		#endregion 构造方法
		#region 清理资源
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The check is needed because InitializeComponent here never assigns components.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base form always releases its own
			// resources.
			base.Dispose( disposing );
		}
		#endregion
		#region 设计器生成代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容.
		/// </summary>
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lable0 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lable12 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.供货单位 = new XControls.XFoundation();
            this.负责人 = new XControls.XFoundation();
            this.验收员 = new XControls.XFoundation();
            this.品名名称 = new System.Windows.Forms.Label();
            this.验收员名称 = new System.Windows.Forms.Label();
            this.供货单位名称 = new System.Windows.Forms.Label();
            this.负责人名称 = new System.Windows.Forms.Label();
            this.单位 = new XControls.XComboBox();
            this.数量 = new XControls.XNumberBox();
            this.生产企业 = new XControls.XTextBox();
            this.批号 = new XControls.XTextBox();
            this.验收结论 = new XControls.XTextBox();
            this.批准文号 = new XControls.XTextBox();
            this.品名 = new XControls.XArticle();
            this.规格 = new XControls.XLabel();
            this.有效期 = new XControls.XLabel();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 27;
            this.label2.Text = "品    名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(232, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 28;
            this.label3.Text = "规    格";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 29;
            this.label4.Text = "供货单位";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(232, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 30;
            this.label5.Text = "单    位";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 31;
            this.label6.Text = "生产企业";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(232, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 32;
            this.label7.Text = "批准文号";
            // 
            // lable0
            // 
            this.lable0.AutoSize = true;
            this.lable0.Location = new System.Drawing.Point(8, 192);
            this.lable0.Name = "lable0";
            this.lable0.Size = new System.Drawing.Size(54, 14);
            this.lable0.TabIndex = 33;
            this.lable0.Text = "数    量";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(232, 192);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 34;
            this.label9.Text = "批    号";
            // 
            // lable12
            // 
            this.lable12.AutoSize = true;
            this.lable12.Location = new System.Drawing.Point(8, 216);
            this.lable12.Name = "lable12";
            this.lable12.Size = new System.Drawing.Size(54, 14);
            this.lable12.TabIndex = 35;
            this.lable12.Text = "有 效 期";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(224, 216);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 14);
            this.label12.TabIndex = 36;
            this.label12.Text = "部门负责人";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 240);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 37;
            this.label13.Text = "验收结论";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(232, 240);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 38;
            this.label14.Text = "验 收 员";
            // 
            // 供货单位
            // 
            this.供货单位.CanEdit = true;
            this.供货单位.FoundationType = "供应商";
            this.供货单位.IsDataField = true;
            this.供货单位.Location = new System.Drawing.Point(64, 144);
            this.供货单位.Modified = true;
            this.供货单位.MustFill = true;
            this.供货单位.MustSelect = false;
            this.供货单位.Name = "供货单位";
            this.供货单位.ReadOnly = false;
            this.供货单位.SelectFilter = " 禁止 = \'N\'";
            this.供货单位.Size = new System.Drawing.Size(56, 21);
            this.供货单位.SourceUri = "";
            this.供货单位.TabIndex = 1;
            this.供货单位.Value = "";
            // 
            // 负责人
            // 
            this.负责人.CanEdit = true;
            this.负责人.FoundationType = "职员";
            this.负责人.IsDataField = true;
            this.负责人.Location = new System.Drawing.Point(288, 216);
            this.负责人.Modified = true;
            this.负责人.MustFill = true;
            this.负责人.MustSelect = false;
            this.负责人.Name = "负责人";
            this.负责人.ReadOnly = false;
            this.负责人.SelectFilter = " 禁止 = \'N\'";
            this.负责人.Size = new System.Drawing.Size(56, 21);
            this.负责人.SourceUri = "";
            this.负责人.TabIndex = 8;
            this.负责人.Value = "";
            // 
            // 验收员
            // 
            this.验收员.CanEdit = true;
            this.验收员.FoundationType = "职员";
            this.验收员.IsDataField = true;
            this.验收员.Location = new System.Drawing.Point(288, 240);
            this.验收员.Modified = true;
            this.验收员.MustFill = true;
            this.验收员.MustSelect = false;
            this.验收员.Name = "验收员";
            this.验收员.ReadOnly = false;
            this.验收员.SelectFilter = " 禁止 = \'N\'";
            this.验收员.Size = new System.Drawing.Size(56, 21);
            this.验收员.SourceUri = "";
            this.验收员.TabIndex = 10;
            this.验收员.Value = "";
            // 
            // 品名名称
            // 
            this.品名名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.品名名称.Location = new System.Drawing.Point(120, 120);
            this.品名名称.Name = "品名名称";
            this.品名名称.Size = new System.Drawing.Size(104, 21);
            this.品名名称.TabIndex = 44;
            // 
            // 验收员名称
            // 
            this.验收员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.验收员名称.Location = new System.Drawing.Point(344, 240);
            this.验收员名称.Name = "验收员名称";
            this.验收员名称.Size = new System.Drawing.Size(104, 21);
            this.验收员名称.TabIndex = 46;
            // 
            // 供货单位名称
            // 
            this.供货单位名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.供货单位名称.Location = new System.Drawing.Point(120, 144);
            this.供货单位名称.Name = "供货单位名称";
            this.供货单位名称.Size = new System.Drawing.Size(104, 21);
            this.供货单位名称.TabIndex = 47;
            // 
            // 负责人名称
            // 
            this.负责人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人名称.Location = new System.Drawing.Point(344, 216);
            this.负责人名称.Name = "负责人名称";
            this.负责人名称.Size = new System.Drawing.Size(104, 21);
            this.负责人名称.TabIndex = 48;
            // 
            // 单位
            // 
            this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.单位.IsDataField = true;
            this.单位.Location = new System.Drawing.Point(288, 144);
            this.单位.Modified = false;
            this.单位.MustFill = false;
            this.单位.Name = "单位";
            this.单位.ReadOnly = false;
            this.单位.SelectedIndex = -1;
            this.单位.SelectedItem = null;
            this.单位.Size = new System.Drawing.Size(160, 21);
            this.单位.SourceUri = "";
            this.单位.TabIndex = 2;
            this.单位.Value = "";
            // 
            // 数量
            // 
            this.数量.Decimals = 2;
            this.数量.IsDataField = true;
            this.数量.IsNumber = true;
            this.数量.Location = new System.Drawing.Point(64, 192);
            this.数量.MaxLength = 32767;
            this.数量.Modified = true;
            this.数量.Multiline = false;
            this.数量.MustFill = true;
            this.数量.Name = "数量";
            this.数量.ReadOnly = false;
            this.数量.Size = new System.Drawing.Size(160, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 5;
            this.数量.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // 生产企业
            // 
            this.生产企业.IsDataField = true;
            this.生产企业.Location = new System.Drawing.Point(64, 168);
            this.生产企业.MaxLength = 32767;
            this.生产企业.Modified = false;
            this.生产企业.Multiline = false;
            this.生产企业.MustFill = false;
            this.生产企业.Name = "生产企业";
            this.生产企业.ReadOnly = true;
            this.生产企业.Size = new System.Drawing.Size(160, 21);
            this.生产企业.SourceUri = "";
            this.生产企业.TabIndex = 3;
            this.生产企业.TabStop = false;
            this.生产企业.Value = "";
            // 
            // 批号
            // 
            this.批号.IsDataField = true;
            this.批号.Location = new System.Drawing.Point(288, 192);
            this.批号.MaxLength = 32767;
            this.批号.Modified = false;
            this.批号.Multiline = false;
            this.批号.MustFill = false;
            this.批号.Name = "批号";
            this.批号.ReadOnly = false;
            this.批号.Size = new System.Drawing.Size(160, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 6;
            this.批号.Value = "";
            // 
            // 验收结论
            // 
            this.验收结论.IsDataField = true;
            this.验收结论.Location = new System.Drawing.Point(64, 240);
            this.验收结论.MaxLength = 32767;
            this.验收结论.Modified = false;
            this.验收结论.Multiline = false;
            this.验收结论.MustFill = true;
            this.验收结论.Name = "验收结论";
            this.验收结论.ReadOnly = false;
            this.验收结论.Size = new System.Drawing.Size(160, 21);
            this.验收结论.SourceUri = "";
            this.验收结论.TabIndex = 9;
            this.验收结论.Value = "";
            // 
            // 批准文号
            // 
            this.批准文号.IsDataField = true;
            this.批准文号.Location = new System.Drawing.Point(288, 168);
            this.批准文号.MaxLength = 32767;
            this.批准文号.Modified = false;
            this.批准文号.Multiline = false;
            this.批准文号.MustFill = false;
            this.批准文号.Name = "批准文号";
            this.批准文号.ReadOnly = true;
            this.批准文号.Size = new System.Drawing.Size(160, 21);
            this.批准文号.SourceUri = "";
            this.批准文号.TabIndex = 4;
            this.批准文号.TabStop = false;
            this.批准文号.Value = "";
            // 
            // 品名
            // 
            this.品名.CanEdit = true;
            this.品名.ChainStyle = Common.ChainStyle.RelatedAll;
            this.品名.FoundationType = "商品";
            this.品名.IsDataField = true;
            this.品名.Location = new System.Drawing.Point(64, 120);
            this.品名.Modified = true;
            this.品名.MustFill = true;
            this.品名.MustSelect = false;
            this.品名.Name = "品名";
            this.品名.ReadOnly = false;
            this.品名.SelectFilter = " 禁止 = \'N\'";
            this.品名.Size = new System.Drawing.Size(56, 21);
            this.品名.SourceUri = "";
            this.品名.TabIndex = 0;
            this.品名.Value = "";
            this.品名.Changed += new XControls.ChangedDelegate(this.品名_Changed);
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(288, 120);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(160, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 10002;
            this.规格.Value = "";
            // 
            // 有效期
            // 
            this.有效期.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.有效期.IsDataField = true;
            this.有效期.Location = new System.Drawing.Point(64, 216);
            this.有效期.Modified = false;
            this.有效期.MustFill = false;
            this.有效期.Name = "有效期";
            this.有效期.Size = new System.Drawing.Size(160, 21);
            this.有效期.SourceUri = "";
            this.有效期.TabIndex = 10003;
            this.有效期.Value = "";
            // 
            // Proof药品质量验收报告单
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(458, 315);
            this.Controls.Add(this.有效期);
            this.Controls.Add(this.规格);
            this.Controls.Add(this.品名);
            this.Controls.Add(this.批准文号);
            this.Controls.Add(this.验收结论);
            this.Controls.Add(this.批号);
            this.Controls.Add(this.生产企业);
            this.Controls.Add(this.数量);
            this.Controls.Add(this.单位);
            this.Controls.Add(this.负责人名称);
            this.Controls.Add(this.供货单位名称);
            this.Controls.Add(this.验收员名称);
            this.Controls.Add(this.品名名称);
            this.Controls.Add(this.验收员);
            this.Controls.Add(this.负责人);
            this.Controls.Add(this.供货单位);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lable12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lable0);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Proof药品质量验收报告单";
            this.Text = "Proof药品质量验收报告单";
            this.ResumeLayout(false);

		}
		#endregion 设计器生成代码
		#region 虚拟方法
		/// <summary>
		/// 红冲 派生时需要做初始化处理
		/// </summary>
		protected override void RedBack()
		{
			// Whatever the dialog returns, the method exits without calling the base, so this
			// report is never reversed.
			if(MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
				return;
		}

		#endregion 虚拟方法
        /// <summary>
        /// Wired to 品名.Changed in InitializeComponent. It ignores ctrl and reads 品名 directly.
        /// </summary>
        private void 品名_Changed(IXControl ctrl)
        {
            // Each product change overwrites any unit already picked with that product's 默认单位.
            this.单位.Value = System.Convert.ToString(品名.Property("默认单位"));
        }
	}
}
