/*
 * A form showing a detail grid whose rows are edited through a Proof库外温湿度记录行 row form, attached
 * after the designer runs. It overrides RedBack to show an information box instead of calling the
 * base method.
 */
using System.Collections;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace 设备养护质量投诉管理记录
{
	public class Proof库外温湿度记录 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof库外温湿度记录()
		{
			// Windows Form 设计器支持所必需的
			InitializeComponent();
			// Must follow InitializeComponent, which sets RowForm to null; assigning it earlier
			// would be overwritten.
			this.明细.RowForm = new Proof库外温湿度记录行();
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

		#region Windows Form 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            ResourceManager resources = new ResourceManager(typeof(Proof库外温湿度记录));
            this.明细 = new XControls.XDetailGrid();
            this.SuspendLayout();
            // 明细
            this.明细.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.明细.IsCouple = false;
            this.明细.Location = new System.Drawing.Point(0, 64);
            this.明细.Modified = false;
            this.明细.Name = "明细";
            this.明细.RelatedItems = (Hashtable)resources.GetObject("明细.RelatedItems");
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(592, 280);
            this.明细.TabIndex = 27;
            this.明细.Value = null;
            // Proof库外温湿度记录
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.AddRange(new Control[] {
            this.明细});
            this.Name = "Proof库外温湿度记录";
            this.Text = "Proof库外温湿度记录";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Does not call base.RedBack, so the only effect is the message box.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
    }
}
