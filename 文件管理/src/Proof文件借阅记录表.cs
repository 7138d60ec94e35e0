/*
 * Defines a document form with a serial-number box and a detail grid, and blocks red-reversal on
 * it. Each grid row is edited in a Proof文件借阅记录表行 form, and a red-reversal request only shows a
 * refusal prompt.
 */
using System.Drawing;
using XControls;
using System.Windows.Forms;

namespace 文件管理
{
	public class Proof文件借阅记录表 : XFormProof
	{
        private XDetailGrid 明细;
        private Label l;
        private XTextBox 自编号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof文件借阅记录表()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // This must run after InitializeComponent, because that method sets RowForm to null.
            this.明细.RowForm = new Proof文件借阅记录表行();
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

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof文件借阅记录表));
            this.明细 = new XControls.XDetailGrid();
            this.自编号 = new XControls.XTextBox();
            this.l = new System.Windows.Forms.Label();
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
            this.明细.Location = new System.Drawing.Point(0, 104);
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 240);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 45;
            this.明细.TabIndex = 27;
            this.明细.Value = null;
            // 
            // 自编号
            // 
            this.自编号.IsDataField = true;
            this.自编号.Location = new System.Drawing.Point(64, 72);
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
            // l
            // 
            this.l.AutoSize = true;
            this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l.Location = new System.Drawing.Point(8, 72);
            this.l.Name = "l";
            this.l.Size = new System.Drawing.Size(54, 14);
            this.l.TabIndex = 10096;
            this.l.Text = "编    号";
            // 
            // Proof文件借阅记录表
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 373);
            this.Controls.Add(this.l);
            this.Controls.Add(this.自编号);
            this.Controls.Add(this.明细);
            this.Name = "Proof文件借阅记录表";
            this.Text = "Proof文件借阅记录表";
            this.ResumeLayout(false);
        

		}
		#endregion

        /// <summary>
        /// The base method is not called, so no reversal is performed and the user only sees the
        /// prompt.
        /// </summary>
        protected override void RedBack()
        {
            MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
        }
	}
}
