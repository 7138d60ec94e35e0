/*
 * Provides the header form of an employee health record: a record number, a creation date and a
 * detail grid of checkup entries. The grid's RelatedItems table is loaded from the form's
 * resources, and the constructor attaches the row-editing form. The save and workflow behaviour
 * comes from XFormProof. The only override changes reversal, replacing it with a notice. The
 * footer label reminds users to file every checkup certificate.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;

namespace 人员培训
{
	/// <summary>
	/// Proof员工健康档案 的摘要说明。
	/// </summary>
	public class Proof员工健康档案 : XControls.XFormProof
	{
		/// <summary>
		/// Detail grid of checkup entries; each row is edited in a Proof员工健康档案行 form.
		/// </summary>
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label l;
		private XControls.XTextBox 档案编号;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Shows dates in the yyyy-MM-dd pattern. Its starting value is set in InitializeComponent.
		/// </summary>
		private XControls.XDateTimePicker 建档时间;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof员工健康档案()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Set after InitializeComponent, which leaves RowForm null; without this the grid has
			// no form for editing a row.
			明细.RowForm = new Proof员工健康档案行();			

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is only touched on an explicit Dispose, not from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Called whether or not disposing is true, so the base form always cleans up.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof员工健康档案));
			this.明细 = new XControls.XDetailGrid();
			this.l = new System.Windows.Forms.Label();
			this.档案编号 = new XControls.XTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.建档时间 = new XControls.XDateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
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
			this.明细.Size = new System.Drawing.Size(672, 208);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 54;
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
			this.l.Text = "编    号";
			// 
			// 档案编号
			// 
			this.档案编号.IsDataField = true;
			this.档案编号.Location = new System.Drawing.Point(72, 72);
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
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(360, 72);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10091;
			this.label15.Text = "建档时间";
			// 
			// 建档时间
			// 
			this.建档时间.CustomFormat = "yyyy-MM-dd";
			this.建档时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.建档时间.IsDataField = true;
			this.建档时间.Location = new System.Drawing.Point(416, 72);
			this.建档时间.Modified = false;
			this.建档时间.MustFill = false;
			this.建档时间.Name = "建档时间";
			this.建档时间.ReadOnly = false;
			this.建档时间.Size = new System.Drawing.Size(248, 21);
			this.建档时间.SourceUri = "";
			this.建档时间.TabIndex = 10090;
			this.建档时间.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(8, 320);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(227, 14);
			this.label2.TabIndex = 10092;
			this.label2.Text = "注：应将历次体检结果证明文件存入档案";
			// 
			// Proof员工健康档案
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.建档时间);
			this.Controls.Add(this.l);
			this.Controls.Add(this.档案编号);
			this.Controls.Add(this.明细);
			this.Name = "Proof员工健康档案";
			this.Text = "Proof员工个人培训教育档案";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reversal is refused: only the message is shown and the base reversal is not called, so
		/// the record stays unchanged.
		/// </summary>
		protected override void RedBack()
		{
			// The box is modal and owned by this form, so the user must dismiss it before
			// continuing.
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			//RedBackProof功能,重载基功能
			//不进行任何系统处理
		}

	}
}
