/*
 * Stock transfer document form: a detail grid whose rows are edited through Proof移库单行, and a
 * salesperson picker whose 名称 is registered against the adjacent label.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace 库存单据
{
	public class Proof移库单 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label2;
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label 业务员名称;
		private XControls.XFoundation 业务员;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Proof移库单()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.明细.RowForm = new 库存单据.Proof移库单行();
			this.业务员.RelatedItems.Add("名称",this.业务员名称);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof移库单));
			this.label2 = new System.Windows.Forms.Label();
			this.明细 = new XControls.XDetailGrid();
			this.业务员名称 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "业 务 员";
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(5, 96);
			this.明细.Modified = false;
			this.明细.MustFill = true;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(667, 272);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 36;
			this.明细.TabIndex = 5;
			this.明细.Value = null;
			// 
			// 业务员名称
			// 
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务员名称.Location = new System.Drawing.Point(160, 72);
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(96, 21);
			this.业务员名称.TabIndex = 4;
			this.业务员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// 业务员
			// 
			this.业务员.BackColor = System.Drawing.SystemColors.Control;
			this.业务员.CanEdit = true;
			this.业务员.FoundationType = "职员";
			this.业务员.IsDataField = true;
			this.业务员.Location = new System.Drawing.Point(72, 72);
			this.业务员.Modified = true;
			this.业务员.MustFill = true;
			this.业务员.MustSelect = false;
			this.业务员.Name = "业务员";
			this.业务员.ReadOnly = false;
			this.业务员.SelectFilter = " 禁止 = \'N\'";
			this.业务员.Size = new System.Drawing.Size(88, 21);
			this.业务员.SourceUri = "";
			this.业务员.TabIndex = 3;
			this.业务员.Value = "";
			// 
			// Proof移库单
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 397);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label2,
																		  this.明细,
																		  this.业务员名称,
																		  this.业务员});
			this.MinimumSize = new System.Drawing.Size(680, 424);
			this.Name = "Proof移库单";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Red reversal only shows a notice; the base implementation is not called, so nothing is
		/// reversed from this form.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);        
		}
	
	}
}
