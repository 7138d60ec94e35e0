using System;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 价格管理
{
	/// <summary>
	/// Proof批发调价单行 的摘要说明。
	/// </summary>
	public class Proof批发调价单行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label6;
		private XControls.XTextBox 说明;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private XControls.XComboBox 单位;
		private XControls.XLabel 名称;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label8;
		private XControls.XLabel 产地;
		private XControls.XNumberBox 现批发价;
		private XControls.XNumberBox 原批发价;
		private XControls.XValidDate 起始时间;
		private System.Windows.Forms.Label label18;
		private XControls.XComboBox 价目;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof批发调价单行()
		{
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();

			this.SetArticleCalc(this.编号, this.单位, null, null, null);	

			this.编号.RelatedItems.Add("名称", 名称);
			this.编号.RelatedItems.Add("规格", 规格);
			this.编号.RelatedItems.Add("产地", 产地);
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
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XLabel();
			this.编号 = new XControls.XFoundation();
			this.现批发价 = new XControls.XNumberBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.说明 = new XControls.XTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.原批发价 = new XControls.XNumberBox();
			this.label5 = new System.Windows.Forms.Label();
			this.规格 = new XControls.XLabel();
			this.label8 = new System.Windows.Forms.Label();
			this.产地 = new XControls.XLabel();
			this.起始时间 = new XControls.XValidDate();
			this.label18 = new System.Windows.Forms.Label();
			this.价目 = new XControls.XComboBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(205, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "商品名称";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "商品编号";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(264, 8);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(136, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 3;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// 编号
			// 
			this.编号.BackColor = System.Drawing.SystemColors.Window;
			this.编号.CanEdit = true;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 8);
			this.编号.Modified = true;
			this.编号.MustFill = true;
			this.编号.MustSelect = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.SelectFilter = " 禁止 = \'N\'";
			this.编号.Size = new System.Drawing.Size(136, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 0;
			this.编号.Value = "";
			// 
			// 现批发价
			// 
			this.现批发价.Decimals = 4;
			this.现批发价.IsDataField = true;
			this.现批发价.IsNumber = true;
			this.现批发价.Location = new System.Drawing.Point(264, 80);
			this.现批发价.MaxLength = 32767;
			this.现批发价.Modified = true;
			this.现批发价.Multiline = false;
			this.现批发价.MustFill = true;
			this.现批发价.Name = "现批发价";
			this.现批发价.ReadOnly = false;
			this.现批发价.Size = new System.Drawing.Size(136, 21);
			this.现批发价.SourceUri = "";
			this.现批发价.TabIndex = 3;
			this.现批发价.Value = new System.Decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(205, 80);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 15;
			this.label9.Text = "现批发价";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(205, 104);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 17;
			this.label6.Text = "调价原因";
			// 
			// 说明
			// 
			this.说明.IsDataField = true;
			this.说明.Location = new System.Drawing.Point(264, 104);
			this.说明.MaxLength = 32767;
			this.说明.Modified = false;
			this.说明.Multiline = false;
			this.说明.MustFill = false;
			this.说明.Name = "说明";
			this.说明.ReadOnly = false;
			this.说明.Size = new System.Drawing.Size(136, 21);
			this.说明.SourceUri = "";
			this.说明.TabIndex = 5;
			this.说明.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 104);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 11;
			this.label7.Text = "起始时间";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 9;
			this.label4.Text = "单    位";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 56);
			this.单位.Modified = false;
			this.单位.MustFill = true;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(136, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 1;
			this.单位.Value = "";
			this.单位.Changed += new ChangedDelegate(this.单位_Changed);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 13;
			this.label3.Text = "原批发价";
			// 
			// 原批发价
			// 
			this.原批发价.Decimals = 4;
			this.原批发价.IsDataField = true;
			this.原批发价.IsNumber = true;
			this.原批发价.Location = new System.Drawing.Point(64, 80);
			this.原批发价.MaxLength = 32767;
			this.原批发价.Modified = true;
			this.原批发价.Multiline = false;
			this.原批发价.MustFill = true;
			this.原批发价.Name = "原批发价";
			this.原批发价.ReadOnly = true;
			this.原批发价.Size = new System.Drawing.Size(136, 21);
			this.原批发价.SourceUri = "";
			this.原批发价.TabIndex = 14;
			this.原批发价.TabStop = false;
			this.原批发价.Value = new System.Decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 4;
			this.label5.Text = "规    格";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 32);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 5;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(205, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 6;
			this.label8.Text = "产　　地";
			// 
			// 产地
			// 
			this.产地.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.产地.IsDataField = true;
			this.产地.Location = new System.Drawing.Point(264, 32);
			this.产地.Modified = false;
			this.产地.MustFill = false;
			this.产地.Name = "产地";
			this.产地.Size = new System.Drawing.Size(136, 21);
			this.产地.SourceUri = "";
			this.产地.TabIndex = 7;
			this.产地.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.产地.Value = "";
			// 
			// 起始时间
			// 
			this.起始时间.IsDataField = true;
			this.起始时间.Location = new System.Drawing.Point(64, 104);
			this.起始时间.MaxLength = 32767;
			this.起始时间.Modified = true;
			this.起始时间.Multiline = false;
			this.起始时间.MustFill = false;
			this.起始时间.Name = "起始时间";
			this.起始时间.ReadOnly = false;
			this.起始时间.Size = new System.Drawing.Size(136, 21);
			this.起始时间.SourceUri = "";
			this.起始时间.TabIndex = 4;
			this.起始时间.Value = "9999-01-01";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(208, 56);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 14);
			this.label18.TabIndex = 10019;
			this.label18.Text = "价    目";
			// 
			// 价目
			// 
			this.价目.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.价目.IsDataField = true;
			this.价目.Location = new System.Drawing.Point(264, 56);
			this.价目.Modified = false;
			this.价目.MustFill = true;
			this.价目.Name = "价目";
			this.价目.ReadOnly = false;
			this.价目.SelectedIndex = -1;
			this.价目.SelectedItem = null;
			this.价目.Size = new System.Drawing.Size(136, 21);
			this.价目.SourceUri = "";
			this.价目.TabIndex = 2;
			this.价目.Value = "";
			this.价目.Changed += new ChangedDelegate(this.价目_Changed);
			// 
			// Proof批发调价单行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(402, 167);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label18,
																		  this.价目,
																		  this.label8,
																		  this.label5,
																		  this.label3,
																		  this.label7,
																		  this.label6,
																		  this.label9,
																		  this.label4,
																		  this.label2,
																		  this.label1,
																		  this.起始时间,
																		  this.产地,
																		  this.规格,
																		  this.原批发价,
																		  this.说明,
																		  this.现批发价,
																		  this.单位,
																		  this.名称,
																		  this.编号});
			this.Name = "Proof批发调价单行";
			this.Text = "Proof批发调价单行";
			this.Load += new System.EventHandler(this.Proof批发调价单行_Load);
			this.Closed += new System.EventHandler(this.Proof批发调价单行_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private string m_nOldUnit = "";

		protected override void ArticleChanged(IXControl ctrl)
		{
			base.ArticleChanged (ctrl);

			m_nOldUnit = Convert.ToString(this.编号.Property("默认单位"));
			单位.Value = m_nOldUnit;

			原批发价.Value = FirstManage.Manage.GetDecimal("商品价格查询", 价目.Text, Common.Global.LogDateString, this.编号.Value.ToString(),Convert.ToString(this.编号.Property("默认单位")));
			现批发价.Value = 原批发价.Value;
		}

		private bool bFirst = true;

		private void Proof批发调价单行_Load(object sender, System.EventArgs e)
		{
			bFirst = false;
			m_nOldUnit = 单位.Text;

			string s=价目.Text;
			价目.Items.Clear();
			价目.Items.Add("批发价");
			价目.Items.Add("销价一");
			价目.Items.Add("销价二");
			价目.Items.Add("销价三");
			价目.Items.Add("销价四");
			价目.Text=s;

			if(!this.IsEdit) 
				起始时间.Value = Common.Global.LogDate;
			return;
		}

		private void Proof批发调价单行_Closed (object sender, System.EventArgs e)
		{
			bFirst = true;
		}

		private void 单位_Changed(XControls.IXControl ctrl)
		{
			if (bFirst) return;
			if (m_nOldUnit == ctrl.Value.ToString())
				return;
			decimal dRateRatio = FirstManage.Manage.GetUnitRateRatio(编号.Text, m_nOldUnit, 单位.Text);
			原批发价.Value = (decimal)原批发价.Value * dRateRatio;
			现批发价.Value = (decimal)现批发价.Value * dRateRatio;
			m_nOldUnit = ctrl.Value.ToString();
			return;
		}


		private void 价目_Changed(XControls.IXControl ctrl)
		{
		   if (bFirst) return;
			原批发价.Value = FirstManage.Manage.GetDecimal("商品价格查询", 价目.Text, Common.Global.LogDateString, this.编号.Value.ToString(),this.单位.Text);

			现批发价.Value = 原批发价.Value;
		}
	}
}
