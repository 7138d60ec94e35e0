using XControls;

namespace 台帐人事其它管理记录
{
	public class Proof药品销售分公司合同档案目录 : XControls.XFormProof
	{
		private XDetailGrid 明细;
		
		// 必需的设计器变量。
		private System.ComponentModel.Container components = null;
	
		public Proof药品销售分公司合同档案目录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			明细.RowForm = new Proof药品销售分公司合同档案目录行();
		}
	
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof药品销售分公司合同档案目录));
			this.明细 = new XControls.XDetailGrid();
			this.SuspendLayout();
			this.明细.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 72);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(592, 268);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 47;
			this.明细.TabIndex = 27;
			this.明细.Value = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			                           	this.明细});
			this.Name = "Proof药品销售分公司合同档案目录";
			this.Text = "Proof药品销售分公司合同档案目录";
			this.ResumeLayout(false);
			
		}
		#endregion
		
		#region 特殊功能
		protected override void RedBack()
		{
			System.Windows.Forms.MessageBox.Show(this,"此单据不允许红冲!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information );
		}
		#endregion
	}
}
