/*
 * Builds an XFormProof document form with a page-number text box above a detail grid. Once the
 * controls are built, the grid gets its row editor form. Red reversal only shows a notice.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using System.Data.SqlClient;

namespace 文件管理
{
	public class Proof文件编码登记表 : XFormProof
	{
		private XDetailGrid 明细;
		private System.Windows.Forms.Label l;
		private XControls.XTextBox 页码;
		private System.ComponentModel.Container components = null;

		public Proof文件编码登记表()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
			
			// Must follow InitializeComponent, because that method resets RowForm to null.
			明细.RowForm = new Proof文件编码登记表行();
		}

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof文件编码登记表));
			this.明细 = new XControls.XDetailGrid();
			this.l = new System.Windows.Forms.Label();
			this.页码 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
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
			this.明细.Size = new System.Drawing.Size(672, 232);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 47;
			this.明细.TabIndex = 27;
			this.明细.Value = null;
			// 
			// l
			// 
			this.l.AutoSize = true;
			this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.l.Location = new System.Drawing.Point(8, 72);
			this.l.Name = "l";
			this.l.Size = new System.Drawing.Size(54, 14);
			this.l.TabIndex = 10094;
			this.l.Text = "页    码";
			// 
			// 页码
			// 
			this.页码.IsDataField = true;
			this.页码.Location = new System.Drawing.Point(64, 72);
			this.页码.MaxLength = 32767;
			this.页码.Modified = false;
			this.页码.Multiline = false;
			this.页码.MustFill = false;
			this.页码.Name = "页码";
			this.页码.ReadOnly = false;
			this.页码.Size = new System.Drawing.Size(216, 21);
			this.页码.SourceUri = "";
			this.页码.TabIndex = 10093;
			this.页码.Value = "";
			// 
			// Proof文件编码登记表
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.l,
																		  this.页码,
																		  this.明细});
			this.Name = "Proof文件编码登记表";
			this.Text = "Proof文件编码登记表";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Skips the base method entirely and only informs the user that red reversal is not
		/// allowed.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
