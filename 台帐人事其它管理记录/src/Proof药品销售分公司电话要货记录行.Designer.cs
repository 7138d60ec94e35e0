using XControls;

namespace 台帐人事其它管理记录
{
	public class Proof药品销售分公司电话要货记录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private XControls.XDateTimePicker 日期;
		private XControls.XFoundation 品名;
		private XControls.XFoundation 供货单位;
		private XControls.XFoundation 审核人;
		private XControls.XLabel 品名名称;
		private XControls.XLabel 规格等级;
		private XControls.XLabel 供货单位名称;
		private XControls.XLabel 审核人名称;
		private XControls.XComboBox 单位;
		private XControls.XNumberBox 数量;
		private XControls.XTextBox 要货人;
		private XControls.XTextBox 质量标准;
		private XControls.XTextBox 电话号码;
		private XControls.XTextBox 供货人姓名;
		// 必需的设计器变量。
		private System.ComponentModel.Container components = null;
	
		public Proof药品销售分公司电话要货记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			base.SetArticleCalc(this.品名, this.单位, null, null, null);
			this.品名.RelatedItems.Add("名称", this.品名名称);
			this.品名.RelatedItems.Add("规格", this.规格等级);
			this.供货单位.RelatedItems.Add("名称", this.供货单位名称);
			this.审核人.RelatedItems.Add("名称", this.审核人名称);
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.日期 = new XControls.XDateTimePicker();
			this.品名 = new XControls.XFoundation();
			this.供货单位 = new XControls.XFoundation();
			this.审核人 = new XControls.XFoundation();
			this.品名名称 = new XControls.XLabel();
			this.规格等级 = new XControls.XLabel();
			this.供货单位名称 = new XControls.XLabel();
			this.审核人名称 = new XControls.XLabel();
			this.单位 = new XControls.XComboBox();
			this.数量 = new XControls.XNumberBox();
			this.要货人 = new XControls.XTextBox();
			this.质量标准 = new XControls.XTextBox();
			this.电话号码 = new XControls.XTextBox();
			this.供货人姓名 = new XControls.XTextBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "日    期";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "品    名";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "规格等级";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "单    位";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "数    量";
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10006;
			this.label6.Text = "供货单位";
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(66, 14);
			this.label7.TabIndex = 10007;
			this.label7.Text = "供货人姓名";
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 176);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10008;
			this.label8.Text = "电话号码";
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 200);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10009;
			this.label9.Text = "质量标准";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 224);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10010;
			this.label10.Text = "要 货 人";
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 248);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10011;
			this.label11.Text = "审 核 人";
			this.日期.IsDataField = true;
			this.日期.Location = new System.Drawing.Point(72, 8);
			this.日期.Modified = false;
			this.日期.MustFill = false;
			this.日期.Name = "日期";
			this.日期.ReadOnly = false;
			this.日期.Size = new System.Drawing.Size(144, 21);
			this.日期.SourceUri = "";
			this.日期.TabIndex = 0;
			this.日期.Value = new System.DateTime(2002, 1, 31, 0, 0, 0, 0);
			this.品名.CanEdit = true;
			this.品名.FoundationType = "商品";
			this.品名.IsDataField = true;
			this.品名.Location = new System.Drawing.Point(72, 32);
			this.品名.Modified = true;
			this.品名.MustFill = true;
			this.品名.MustSelect = false;
			this.品名.Name = "品名";
			this.品名.ReadOnly = false;
			this.品名.SelectFilter = " 禁止 = \'N\'";
			this.品名.Size = new System.Drawing.Size(48, 21);
			this.品名.SourceUri = "";
			this.品名.TabIndex = 1;
			this.品名.Value = "";
			this.供货单位.CanEdit = true;
			this.供货单位.FoundationType = "供应商";
			this.供货单位.IsDataField = true;
			this.供货单位.Location = new System.Drawing.Point(72, 128);
			this.供货单位.Modified = true;
			this.供货单位.MustFill = true;
			this.供货单位.MustSelect = false;
			this.供货单位.Name = "供货单位";
			this.供货单位.ReadOnly = false;
			this.供货单位.SelectFilter = " 禁止 = \'N\'";
			this.供货单位.Size = new System.Drawing.Size(48, 21);
			this.供货单位.SourceUri = "";
			this.供货单位.TabIndex = 4;
			this.供货单位.Value = "";
			this.审核人.CanEdit = true;
			this.审核人.FoundationType = "职员";
			this.审核人.IsDataField = true;
			this.审核人.Location = new System.Drawing.Point(72, 248);
			this.审核人.Modified = true;
			this.审核人.MustFill = true;
			this.审核人.MustSelect = false;
			this.审核人.Name = "审核人";
			this.审核人.ReadOnly = false;
			this.审核人.SelectFilter = " 禁止 = \'N\'";
			this.审核人.Size = new System.Drawing.Size(48, 21);
			this.审核人.SourceUri = "";
			this.审核人.TabIndex = 9;
			this.审核人.Value = "";
			this.品名名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.品名名称.IsDataField = true;
			this.品名名称.Location = new System.Drawing.Point(120, 32);
			this.品名名称.Modified = false;
			this.品名名称.MustFill = false;
			this.品名名称.Name = "品名名称";
			this.品名名称.Size = new System.Drawing.Size(96, 21);
			this.品名名称.SourceUri = "";
			this.品名名称.TabIndex = 10016;
			this.品名名称.Value = "";
			this.规格等级.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格等级.IsDataField = true;
			this.规格等级.Location = new System.Drawing.Point(72, 56);
			this.规格等级.Modified = false;
			this.规格等级.MustFill = false;
			this.规格等级.Name = "规格等级";
			this.规格等级.Size = new System.Drawing.Size(144, 21);
			this.规格等级.SourceUri = "";
			this.规格等级.TabIndex = 10017;
			this.规格等级.Value = "";
			this.供货单位名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.供货单位名称.IsDataField = true;
			this.供货单位名称.Location = new System.Drawing.Point(120, 128);
			this.供货单位名称.Modified = false;
			this.供货单位名称.MustFill = false;
			this.供货单位名称.Name = "供货单位名称";
			this.供货单位名称.Size = new System.Drawing.Size(96, 21);
			this.供货单位名称.SourceUri = "";
			this.供货单位名称.TabIndex = 10018;
			this.供货单位名称.Value = "";
			this.审核人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.审核人名称.IsDataField = true;
			this.审核人名称.Location = new System.Drawing.Point(120, 248);
			this.审核人名称.Modified = false;
			this.审核人名称.MustFill = false;
			this.审核人名称.Name = "审核人名称";
			this.审核人名称.Size = new System.Drawing.Size(96, 21);
			this.审核人名称.SourceUri = "";
			this.审核人名称.TabIndex = 10019;
			this.审核人名称.Value = "";
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(72, 80);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(144, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 2;
			this.单位.Value = "";
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(72, 104);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(144, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 3;
			this.数量.Value = new decimal(new int[]{0, 0, 0, 0});
			this.要货人.IsDataField = true;
			this.要货人.Location = new System.Drawing.Point(72, 224);
			this.要货人.MaxLength = 32767;
			this.要货人.Modified = false;
			this.要货人.Multiline = false;
			this.要货人.MustFill = false;
			this.要货人.Name = "要货人";
			this.要货人.ReadOnly = false;
			this.要货人.Size = new System.Drawing.Size(144, 21);
			this.要货人.SourceUri = "";
			this.要货人.TabIndex = 8;
			this.要货人.Value = "";
			this.质量标准.IsDataField = true;
			this.质量标准.Location = new System.Drawing.Point(72, 200);
			this.质量标准.MaxLength = 32767;
			this.质量标准.Modified = false;
			this.质量标准.Multiline = false;
			this.质量标准.MustFill = false;
			this.质量标准.Name = "质量标准";
			this.质量标准.ReadOnly = false;
			this.质量标准.Size = new System.Drawing.Size(144, 21);
			this.质量标准.SourceUri = "";
			this.质量标准.TabIndex = 7;
			this.质量标准.Value = "";
			this.电话号码.IsDataField = true;
			this.电话号码.Location = new System.Drawing.Point(72, 176);
			this.电话号码.MaxLength = 32767;
			this.电话号码.Modified = false;
			this.电话号码.Multiline = false;
			this.电话号码.MustFill = false;
			this.电话号码.Name = "电话号码";
			this.电话号码.ReadOnly = false;
			this.电话号码.Size = new System.Drawing.Size(144, 21);
			this.电话号码.SourceUri = "";
			this.电话号码.TabIndex = 6;
			this.电话号码.Value = "";
			this.供货人姓名.IsDataField = true;
			this.供货人姓名.Location = new System.Drawing.Point(72, 152);
			this.供货人姓名.MaxLength = 32767;
			this.供货人姓名.Modified = false;
			this.供货人姓名.Multiline = false;
			this.供货人姓名.MustFill = false;
			this.供货人姓名.Name = "供货人姓名";
			this.供货人姓名.ReadOnly = false;
			this.供货人姓名.Size = new System.Drawing.Size(144, 21);
			this.供货人姓名.SourceUri = "";
			this.供货人姓名.TabIndex = 5;
			this.供货人姓名.Value = "";
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(226, 319);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			                           	this.供货人姓名,
			                           	this.电话号码,
			                           	this.质量标准,
			                           	this.要货人,
			                           	this.数量,
			                           	this.单位,
			                           	this.审核人名称,
			                           	this.供货单位名称,
			                           	this.规格等级,
			                           	this.品名名称,
			                           	this.审核人,
			                           	this.供货单位,
			                           	this.品名,
			                           	this.日期,
			                           	this.label11,
			                           	this.label10,
			                           	this.label9,
			                           	this.label8,
			                           	this.label7,
			                           	this.label6,
			                           	this.label5,
			                           	this.label4,
			                           	this.label3,
			                           	this.label2,
			                           	this.label1});
			this.Name = "Proof药品销售分公司电话要货记录行";
			this.Text = "Proof药品销售分公司电话要货记录行";
			this.ResumeLayout(false);
			
			
		}
		#endregion
		
		protected override void ArticleChanged(XControls.IXControl ctrl)
		{
			base.ArticleChanged (ctrl);
			单位.Value = System.Convert.ToString(this.品名.Property("默认单位"));
		}
	}
}
