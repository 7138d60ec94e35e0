/*
 * Shows a proof form with a number text box and a detail grid whose rows are edited through a
 * Proof养护设备使用记录行 form, and refuses reversal.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using XControls;

namespace 管理职责
{
	/// <summary>
	/// Proof养护设备使用记录 的摘要说明。
	/// </summary>
	public class Proof养护设备使用记录 : XFormProof
	{
		private XDetailGrid 明细;
		private System.Windows.Forms.Label l;
		private XControls.XTextBox 自编号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof养护设备使用记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Set after InitializeComponent, because that method assigns null to RowForm.
			this.明细.RowForm =new Proof养护设备使用记录行() ;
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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof养护设备使用记录));
			this.明细 = new XControls.XDetailGrid();
			this.l = new System.Windows.Forms.Label();
			this.自编号 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 112);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(672, 224);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 53;
			this.明细.TabIndex = 1;
			this.明细.Value = null;
			// 
			// l
			// 
			this.l.AutoSize = true;
			this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.l.Location = new System.Drawing.Point(8, 80);
			this.l.Name = "l";
			this.l.Size = new System.Drawing.Size(54, 14);
			this.l.TabIndex = 10089;
			this.l.Text = "编    号";
			// 
			// 自编号
			// 
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(72, 80);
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
			// Proof养护设备使用记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
										  this.l,
										  this.自编号,
										  this.明细});
			this.Name = "Proof养护设备使用记录";
			this.Text = "Proof养护设备使用记录";
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Replaces the base reversal action so this record is never reversed; it only shows an
		/// information message.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!", "提示",
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}
	}
}
