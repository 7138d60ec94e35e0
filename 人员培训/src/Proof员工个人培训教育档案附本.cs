/*
 * Builds a document form with a header (archive number, an employee selector with a name label)
 * and a detail grid whose rows are edited in a separate row form. The constructor connects the
 * grid to its row form and ties the selector's "名称" item to the name label. The reversal action is
 * replaced by a notice.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using XControls;

namespace 人员培训
{
	/// <summary>
	/// 员工个人培训教育档案附本单据。
	/// </summary>
	public class Proof员工个人培训教育档案附本 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label l;
		private XControls.XTextBox 档案编号;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label 职员名称;
		private XControls.XFoundation 职员;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof员工个人培训教育档案附本()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			// This must come after InitializeComponent, because that method sets RowForm to null
			// and would overwrite an earlier assignment.
			this.明细.RowForm = new 人员培训.Proof员工个人培训教育档案附本行();	
			((XControls.XSelectorBase)(this.职员)).RelatedItems.Add("名称", this.职员名称);

		}

		/// <summary> 清理所有正在使用的资源。</summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof员工个人培训教育档案附本));
			this.明细 = new XControls.XDetailGrid();
			this.l = new System.Windows.Forms.Label();
			this.档案编号 = new XControls.XTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.职员名称 = new System.Windows.Forms.Label();
			this.职员 = new XControls.XFoundation();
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
			this.明细.Size = new System.Drawing.Size(672, 232);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 50;
			this.明细.TabIndex = 27;
			this.明细.Value = null;
			// 
			// l
			// 
			this.l.AutoSize = true;
			this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.l.Location = new System.Drawing.Point(16, 72);
			this.l.Name = "l";
			this.l.Size = new System.Drawing.Size(54, 14);
			this.l.TabIndex = 10085;
			this.l.Text = "档案编号";
			// 
			// 档案编号
			// 
			this.档案编号.IsDataField = true;
			this.档案编号.Location = new System.Drawing.Point(88, 72);
			this.档案编号.MaxLength = 32767;
			this.档案编号.Modified = false;
			this.档案编号.Multiline = false;
			this.档案编号.MustFill = false;
			this.档案编号.Name = "档案编号";
			this.档案编号.ReadOnly = false;
			this.档案编号.Size = new System.Drawing.Size(216, 21);
			this.档案编号.SourceUri = "";
			this.档案编号.TabIndex = 0;
			this.档案编号.Value = "";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(376, 72);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10087;
			this.label13.Text = "员工姓名";
			// 
			// 职员名称
			// 
			this.职员名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.职员名称.Location = new System.Drawing.Point(544, 72);
			this.职员名称.Name = "职员名称";
			this.职员名称.Size = new System.Drawing.Size(120, 21);
			this.职员名称.TabIndex = 10088;
			// 
			// 职员
			// 
			this.职员.CanEdit = true;
			this.职员.FoundationType = "职员";
			this.职员.IsDataField = true;
			this.职员.Location = new System.Drawing.Point(448, 72);
			this.职员.Modified = true;
			this.职员.MustFill = true;
			this.职员.MustSelect = false;
			this.职员.Name = "职员";
			this.职员.ReadOnly = false;
			this.职员.SelectFilter = " 禁止 = \'N\'";
			this.职员.Size = new System.Drawing.Size(96, 21);
			this.职员.SourceUri = "";
			this.职员.TabIndex = 1;
			this.职员.Value = "";
			// 
			// Proof员工个人培训教育档案附本
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.职员名称);
			this.Controls.Add(this.职员);
			this.Controls.Add(this.l);
			this.Controls.Add(this.档案编号);
			this.Controls.Add(this.明细);
			this.Name = "Proof员工个人培训教育档案附本";
			this.Text = "Proof员工个人培训教育档案附本";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Does not call base.RedBack, so for this document the action only shows the information
		/// box.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	}
}
