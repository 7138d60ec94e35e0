using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;

namespace 价格管理
{
	/// <summary>
	/// Proof批发调价单 的摘要说明。
	/// </summary>
	public class Proof批发调价单 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		private XControls.XLabel 业务员名称;
		private System.Windows.Forms.Label label3;
		private XControls.XFoundation 业务员;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof批发调价单()
		{
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();

			this.明细.RowForm = new Proof批发调价单行();
			this.业务员.RelatedItems.Add("名称", this.业务员名称);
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

		protected override void RedBack()
		{
			MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof批发调价单));
			this.明细 = new XControls.XDetailGrid();
			this.业务员名称 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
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
			this.明细.Location = new System.Drawing.Point(0, 98);
			this.明细.Modified = false;
			this.明细.MustFill = true;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = (System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems"));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(672, 268);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 45;
			this.明细.TabIndex = 1;
			this.明细.Value = null;
			// 
			// 业务员名称
			// 
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.业务员名称.IsDataField = true;
			this.业务员名称.Location = new System.Drawing.Point(144, 72);
			this.业务员名称.Modified = false;
			this.业务员名称.MustFill = false;
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(120, 21);
			this.业务员名称.SourceUri = "";
			this.业务员名称.TabIndex = 65;
			this.业务员名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 14);
			this.label3.TabIndex = 64;
			this.label3.Text = "业务员";
			// 
			// 业务员
			// 
			this.业务员.BackColor = System.Drawing.SystemColors.Control;
			this.业务员.CanEdit = true;
			this.业务员.FoundationType = "职员";
			this.业务员.IsDataField = true;
			this.业务员.Location = new System.Drawing.Point(56, 72);
			this.业务员.Modified = true;
			this.业务员.MustFill = true;
			this.业务员.MustSelect = false;
			this.业务员.Name = "业务员";
			this.业务员.ReadOnly = false;
			this.业务员.SelectFilter = " 禁止 = \'N\'";
			this.业务员.Size = new System.Drawing.Size(88, 21);
			this.业务员.SourceUri = "";
			this.业务员.TabIndex = 0;
			this.业务员.Value = "";
			// 
			// Proof批发调价单
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(672, 397);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label3,
																		  this.业务员名称,
																		  this.业务员,
																		  this.明细});
			this.MinimumSize = new System.Drawing.Size(680, 424);
			this.Name = "Proof批发调价单";
			this.Text = "协力商霸医药连锁管理系统.零售调价单";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
