/*
 * A row-entry form for one check record. Its constructor links the item and staff lookups to
 * display labels through RelatedItems keys. On Load it fills in the row index and today's date.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace 设备养护质量投诉管理记录
{
	public class Proof库存药品养护检查记录行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private XControls.XLabel 规格;
		private XControls.XTextBox 数量;
		private XControls.XTextBox 备注;
		private XControls.XLabel 品名;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label11;
		private XControls.XDateTimePicker 日期;
		private XControls.XTextBox 批号;
		private XControls.XTextBox 储存条件;
		private XControls.XTextBox 检查项目;
		private XControls.XTextBox 质量状态;
		private XControls.XValidDate 有效期;
		private System.Windows.Forms.Label label13;
		private XControls.XComboBox 单位;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label6;
		private XControls.XLabel 生产厂商;
		private System.Windows.Forms.Label label15;
		private XControls.XValidDate 进库日期;
		private System.Windows.Forms.Label label18;
		private XControls.XLabel 养护员名称;
		private XControls.XFoundation 养护员;
		/// <summary>
		/// Placed at y=448, below the 415-pixel client height, so it is out of view but still holds
		/// the row index.
		/// </summary>
		private XControls.XLabel 行号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof库存药品养护检查记录行()
		{
			// Windows Form 设计器支持所必需的
			InitializeComponent();

			// Only the item lookup and unit combo are passed; the other three slots are null.
			base.SetArticleCalc(编号,单位,null,null,null);
			// Each key names a field of the chosen item record copied into the given label. This
			// needs the controls created by InitializeComponent above.
			编号.RelatedItems.Add("名称",品名);
			编号.RelatedItems.Add("规格",规格);
			编号.RelatedItems.Add("有效期",有效期);
			编号.RelatedItems.Add("生产厂商",生产厂商);
			// Same mapping for the staff lookup, filling the name label beside the code box.
			养护员.RelatedItems.Add("名称",养护员名称);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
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

        #region 组件设计器生成的代码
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
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.日期 = new XControls.XDateTimePicker();
            this.编号 = new XControls.XFoundation();
            this.品名 = new XControls.XLabel();
            this.规格 = new XControls.XLabel();
            this.批号 = new XControls.XTextBox();
            this.数量 = new XControls.XTextBox();
            this.储存条件 = new XControls.XTextBox();
            this.检查项目 = new XControls.XTextBox();
            this.质量状态 = new XControls.XTextBox();
            this.备注 = new XControls.XTextBox();
            this.有效期 = new XControls.XValidDate();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.单位 = new XControls.XComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.生产厂商 = new XControls.XLabel();
            this.label15 = new System.Windows.Forms.Label();
            this.进库日期 = new XControls.XValidDate();
            this.label18 = new System.Windows.Forms.Label();
            this.养护员名称 = new XControls.XLabel();
            this.养护员 = new XControls.XFoundation();
            this.行号 = new XControls.XLabel();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10001;
            this.label1.Text = "检查日期";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10002;
            this.label2.Text = "品    名";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10003;
            this.label3.Text = "规    格";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10004;
            this.label4.Text = "数    量";
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10005;
            this.label5.Text = "批    号";
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 248);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 10007;
            this.label7.Text = "储存条件\r\n";
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 272);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 14);
            this.label8.TabIndex = 10008;
            this.label8.Text = "检查项目\r\n";
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 296);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 14);
            this.label9.TabIndex = 10009;
            this.label9.Text = "质量状态\r\n";
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 344);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 14);
            this.label10.TabIndex = 10010;
            this.label10.Text = "备    注";
            // 日期
            this.日期.CustomFormat = "yyyy-MM-dd";
            this.日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.日期.IsDataField = true;
            this.日期.Location = new System.Drawing.Point(64, 8);
            this.日期.Modified = false;
            this.日期.MustFill = false;
            this.日期.Name = "日期";
            this.日期.ReadOnly = false;
            this.日期.Size = new System.Drawing.Size(152, 21);
            this.日期.SourceUri = "";
            this.日期.TabIndex = 0;
            this.日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
            // 编号
            this.编号.CanEdit = true;
            this.编号.FoundationType = "商品";
            this.编号.IsDataField = true;
            this.编号.Location = new System.Drawing.Point(64, 32);
            this.编号.Modified = true;
            this.编号.MustFill = false;
            this.编号.MustSelect = false;
            this.编号.Name = "编号";
            this.编号.ReadOnly = false;
            this.编号.SelectFilter = " 禁止 = \'N\'";
            this.编号.Size = new System.Drawing.Size(152, 21);
            this.编号.SourceUri = "";
            this.编号.TabIndex = 1;
            this.编号.Value = "";
            // 品名
            this.品名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.品名.IsDataField = true;
            this.品名.Location = new System.Drawing.Point(64, 56);
            this.品名.Modified = false;
            this.品名.MustFill = false;
            this.品名.Name = "品名";
            this.品名.Size = new System.Drawing.Size(152, 21);
            this.品名.SourceUri = "";
            this.品名.TabIndex = 10015;
            this.品名.Value = "";
            // 规格
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(64, 80);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(152, 23);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 10016;
            this.规格.Value = "";
            // 批号
            this.批号.IsDataField = true;
            this.批号.Location = new System.Drawing.Point(64, 104);
            this.批号.MaxLength = 32767;
            this.批号.Modified = false;
            this.批号.Multiline = false;
            this.批号.MustFill = false;
            this.批号.Name = "批号";
            this.批号.ReadOnly = false;
            this.批号.Size = new System.Drawing.Size(152, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 2;
            this.批号.Value = "";
            // 数量
            this.数量.IsDataField = true;
            this.数量.Location = new System.Drawing.Point(64, 176);
            this.数量.MaxLength = 32767;
            this.数量.Modified = false;
            this.数量.Multiline = false;
            this.数量.MustFill = false;
            this.数量.Name = "数量";
            this.数量.ReadOnly = false;
            this.数量.Size = new System.Drawing.Size(152, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 5;
            this.数量.Value = "";
            // 储存条件
            this.储存条件.IsDataField = true;
            this.储存条件.Location = new System.Drawing.Point(64, 248);
            this.储存条件.MaxLength = 32767;
            this.储存条件.Modified = false;
            this.储存条件.Multiline = false;
            this.储存条件.MustFill = false;
            this.储存条件.Name = "储存条件";
            this.储存条件.ReadOnly = false;
            this.储存条件.Size = new System.Drawing.Size(152, 21);
            this.储存条件.SourceUri = "";
            this.储存条件.TabIndex = 7;
            this.储存条件.Value = "";
            // 检查项目
            this.检查项目.IsDataField = true;
            this.检查项目.Location = new System.Drawing.Point(64, 272);
            this.检查项目.MaxLength = 32767;
            this.检查项目.Modified = false;
            this.检查项目.Multiline = false;
            this.检查项目.MustFill = false;
            this.检查项目.Name = "检查项目";
            this.检查项目.ReadOnly = false;
            this.检查项目.Size = new System.Drawing.Size(152, 21);
            this.检查项目.SourceUri = "";
            this.检查项目.TabIndex = 8;
            this.检查项目.Value = "";
            // 质量状态
            this.质量状态.IsDataField = true;
            this.质量状态.Location = new System.Drawing.Point(64, 296);
            this.质量状态.MaxLength = 32767;
            this.质量状态.Modified = false;
            this.质量状态.Multiline = false;
            this.质量状态.MustFill = false;
            this.质量状态.Name = "质量状态";
            this.质量状态.ReadOnly = false;
            this.质量状态.Size = new System.Drawing.Size(152, 21);
            this.质量状态.SourceUri = "";
            this.质量状态.TabIndex = 9;
            this.质量状态.Value = "";
            // 备注
            this.备注.IsDataField = true;
            this.备注.Location = new System.Drawing.Point(64, 344);
            this.备注.MaxLength = 32767;
            this.备注.Modified = false;
            this.备注.Multiline = false;
            this.备注.MustFill = false;
            this.备注.Name = "备注";
            this.备注.ReadOnly = false;
            this.备注.Size = new System.Drawing.Size(152, 21);
            this.备注.SourceUri = "";
            this.备注.TabIndex = 11;
            this.备注.Value = "";
            // 有效期
            this.有效期.IsDataField = true;
            this.有效期.Location = new System.Drawing.Point(64, 152);
            this.有效期.MaxLength = 32767;
            this.有效期.Modified = true;
            this.有效期.Multiline = false;
            this.有效期.MustFill = false;
            this.有效期.Name = "有效期";
            this.有效期.ReadOnly = false;
            this.有效期.Size = new System.Drawing.Size(152, 21);
            this.有效期.SourceUri = "";
            this.有效期.TabIndex = 4;
            this.有效期.Value = "9999-01-01";
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 10017;
            this.label11.Text = "编    号";
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 128);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 10018;
            this.label13.Text = "单    位";
            // 单位
            this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.单位.IsDataField = true;
            this.单位.Location = new System.Drawing.Point(64, 128);
            this.单位.Modified = false;
            this.单位.MustFill = false;
            this.单位.Name = "单位";
            this.单位.ReadOnly = false;
            this.单位.SelectedIndex = -1;
            this.单位.SelectedItem = null;
            this.单位.Size = new System.Drawing.Size(152, 21);
            this.单位.SourceUri = "";
            this.单位.TabIndex = 3;
            this.单位.Value = "";
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 152);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 10021;
            this.label14.Text = "有 效 期";
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 10022;
            this.label6.Text = "生产厂商";
            // 生产厂商
            this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.生产厂商.IsDataField = true;
            this.生产厂商.Location = new System.Drawing.Point(64, 200);
            this.生产厂商.Modified = false;
            this.生产厂商.MustFill = false;
            this.生产厂商.Name = "生产厂商";
            this.生产厂商.Size = new System.Drawing.Size(152, 23);
            this.生产厂商.SourceUri = "";
            this.生产厂商.TabIndex = 10023;
            this.生产厂商.Value = "";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 224);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 14);
            this.label15.TabIndex = 10025;
            this.label15.Text = "进库日期\r\n";
            // 进库日期
            this.进库日期.IsDataField = true;
            this.进库日期.Location = new System.Drawing.Point(64, 224);
            this.进库日期.MaxLength = 32767;
            this.进库日期.Modified = true;
            this.进库日期.Multiline = false;
            this.进库日期.MustFill = false;
            this.进库日期.Name = "进库日期";
            this.进库日期.ReadOnly = false;
            this.进库日期.Size = new System.Drawing.Size(152, 21);
            this.进库日期.SourceUri = "";
            this.进库日期.TabIndex = 6;
            this.进库日期.Value = "9999-01-01";
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 320);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.TabIndex = 10036;
            this.label18.Text = "养 护 员";
            // 养护员名称
            this.养护员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.养护员名称.IsDataField = true;
            this.养护员名称.Location = new System.Drawing.Point(128, 320);
            this.养护员名称.Modified = false;
            this.养护员名称.MustFill = false;
            this.养护员名称.Name = "养护员名称";
            this.养护员名称.Size = new System.Drawing.Size(88, 21);
            this.养护员名称.SourceUri = "";
            this.养护员名称.TabIndex = 10037;
            this.养护员名称.Value = "";
            // 养护员
            this.养护员.CanEdit = true;
            this.养护员.FoundationType = "职员";
            this.养护员.IsDataField = true;
            this.养护员.Location = new System.Drawing.Point(64, 320);
            this.养护员.Modified = true;
            this.养护员.MustFill = true;
            this.养护员.MustSelect = false;
            this.养护员.Name = "养护员";
            this.养护员.ReadOnly = false;
            this.养护员.SelectFilter = " 禁止 = \'N\'";
            this.养护员.Size = new System.Drawing.Size(64, 21);
            this.养护员.SourceUri = "";
            this.养护员.TabIndex = 10;
            this.养护员.Value = "";
            // 行号
            this.行号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.行号.IsDataField = true;
            this.行号.Location = new System.Drawing.Point(112, 448);
            this.行号.Modified = false;
            this.行号.MustFill = false;
            this.行号.Name = "行号";
            this.行号.Size = new System.Drawing.Size(152, 23);
            this.行号.SourceUri = "";
            this.行号.TabIndex = 10038;
            this.行号.Value = "";
            // Proof库存药品养护检查记录行
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(226, 415);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label18,
            this.label10,
            this.label15,
            this.label6,
            this.label14,
            this.label13,
            this.label11,
            this.label9,
            this.label8,
            this.label7,
            this.label5,
            this.label4,
            this.label3,
            this.label2,
            this.label1,
            this.行号,
            this.养护员名称,
            this.养护员,
            this.进库日期,
            this.生产厂商,
            this.单位,
            this.有效期,
            this.备注,
            this.质量状态,
            this.检查项目,
            this.储存条件,
            this.数量,
            this.批号,
            this.规格,
            this.品名,
            this.编号,
            this.日期});
            this.Name = "Proof库存药品养护检查记录行";
            this.Text = "Proof库存药品养护检查记录行";
            this.Load += new System.EventHandler(this.Proof库存药品养护检查记录行_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void Proof库存药品养护检查记录行_Load(object sender, System.EventArgs e)
		{
			// Runs at load time rather than in the constructor, so it reads the index the grid has
			// set.
			this.行号.Value = this.DesRowIndex;
			// Replaces the fixed designer date with today.
			this.日期.Value = DateTime.Today;
		}
	}
}
