/*
 * Defines one data-entry row of a record: date, item code, unit, quantity, quality note, handler
 * and checker. The constructor ties the item lookup to the unit list and to read-only labels for
 * name, specification and generic name. It also gives each staff lookup its own name label. On
 * load, a new row takes the global log date. When the item changes, the unit is then set to that
 * item's default unit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace GSP
{
	/// <summary>
	/// 中药饮片装斗复核记录行
	/// </summary>
	public class Proof中药饮片装斗复核记录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private XControls.XDateTimePicker 日期;
		/// <summary>
		/// Required item lookup whose selection list is filtered on 禁止 = 'N'.
		/// </summary>
		private XControls.XFoundation 商品编号;
		private XControls.XLabel 名称;
		/// <summary>
		/// A drop-down list, so the user can only pick an existing entry and cannot type a unit.
		/// </summary>
		private XControls.XComboBox 单位;
		/// <summary>
		/// Required, shown with two decimal places and starting at zero.
		/// </summary>
		private XControls.XNumberBox 数量;
		private XControls.XTextBox 质量情况;
		private XControls.XFoundation 经手人;
		private XControls.XFoundation 复核人;
		private XControls.XLabel 规格等级;
		private XControls.XLabel 经手人名称;
		private XControls.XLabel 复核人名称;
        private System.Windows.Forms.Label label33;
        private XControls.XLabel 通用名;
		/// <summary>
		/// 设计器变量
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public Proof中药饮片装斗复核记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Links the item code to the unit list so picking an item fills its units; the other
			// calculation slots are unused here.
			this.SetArticleCalc(this.商品编号,this.单位,null,null,null);
			// Keys are property names of the picked record; each value is shown in the paired
			// label when the item changes.
			this.商品编号.RelatedItems.Add("名称",this.名称);
			this.商品编号.RelatedItems.Add("规格",this.规格等级);
            this.商品编号.RelatedItems.Add("通用名", this.通用名);
            // Handler and checker are both staff lookups, so each shows its own name label.
            this.经手人.RelatedItems.Add("名称", this.经手人名称);
            this.复核人.RelatedItems.Add("名称", this.复核人名称);

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer components; the finalizer path
			// skips them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 代码
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.日期 = new XControls.XDateTimePicker();
            this.商品编号 = new XControls.XFoundation();
            this.单位 = new XControls.XComboBox();
            this.数量 = new XControls.XNumberBox();
            this.质量情况 = new XControls.XTextBox();
            this.经手人 = new XControls.XFoundation();
            this.复核人 = new XControls.XFoundation();
            this.名称 = new XControls.XLabel();
            this.规格等级 = new XControls.XLabel();
            this.经手人名称 = new XControls.XLabel();
            this.复核人名称 = new XControls.XLabel();
            this.label33 = new System.Windows.Forms.Label();
            this.通用名 = new XControls.XLabel();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10002;
            this.label2.Text = "日    期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10003;
            this.label3.Text = "商品编号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10004;
            this.label4.Text = "品    名";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10005;
            this.label5.Text = "规格等级";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 10006;
            this.label6.Text = "单    位";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 10007;
            this.label7.Text = "数    量";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10008;
            this.label8.Text = "质量情况";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 200);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 10009;
            this.label9.Text = "经 手 人";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 224);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 14);
            this.label10.TabIndex = 10010;
            this.label10.Text = "复 核 人";
            // 
            // 日期
            // 
            this.日期.CustomFormat = "yyyy-MM-dd";
            this.日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.日期.IsDataField = true;
            this.日期.Location = new System.Drawing.Point(64, 8);
            this.日期.Modified = false;
            this.日期.MustFill = false;
            this.日期.Name = "日期";
            this.日期.ReadOnly = false;
            this.日期.Size = new System.Drawing.Size(144, 21);
            this.日期.SourceUri = "";
            this.日期.TabIndex = 0;
            this.日期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
            // 
            // 商品编号
            // 
            this.商品编号.CanEdit = true;
            this.商品编号.FoundationType = "商品";
            this.商品编号.IsDataField = true;
            this.商品编号.Location = new System.Drawing.Point(64, 32);
            this.商品编号.Modified = true;
            this.商品编号.MustFill = true;
            this.商品编号.MustSelect = false;
            this.商品编号.Name = "商品编号";
            this.商品编号.ReadOnly = false;
            this.商品编号.SelectFilter = " 禁止 = \'N\'";
            this.商品编号.Size = new System.Drawing.Size(144, 21);
            this.商品编号.SourceUri = "";
            this.商品编号.TabIndex = 1;
            this.商品编号.Value = "";
            // 
            // 单位
            // 
            this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.单位.IsDataField = true;
            this.单位.Location = new System.Drawing.Point(64, 128);
            this.单位.Modified = false;
            this.单位.MustFill = false;
            this.单位.Name = "单位";
            this.单位.ReadOnly = false;
            this.单位.SelectedIndex = -1;
            this.单位.SelectedItem = null;
            this.单位.Size = new System.Drawing.Size(144, 21);
            this.单位.SourceUri = "";
            this.单位.TabIndex = 10016;
            this.单位.Value = "";
            // 
            // 数量
            // 
            this.数量.Decimals = 2;
            this.数量.IsDataField = true;
            this.数量.IsNumber = true;
            this.数量.Location = new System.Drawing.Point(64, 152);
            this.数量.MaxLength = 32767;
            this.数量.Modified = true;
            this.数量.Multiline = false;
            this.数量.MustFill = true;
            this.数量.Name = "数量";
            this.数量.ReadOnly = false;
            this.数量.Size = new System.Drawing.Size(144, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 2;
            this.数量.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // 质量情况
            // 
            this.质量情况.IsDataField = true;
            this.质量情况.Location = new System.Drawing.Point(64, 176);
            this.质量情况.MaxLength = 32767;
            this.质量情况.Modified = false;
            this.质量情况.Multiline = false;
            this.质量情况.MustFill = true;
            this.质量情况.Name = "质量情况";
            this.质量情况.ReadOnly = false;
            this.质量情况.Size = new System.Drawing.Size(144, 21);
            this.质量情况.SourceUri = "";
            this.质量情况.TabIndex = 3;
            this.质量情况.Value = "";
            // 
            // 经手人
            // 
            this.经手人.CanEdit = true;
            this.经手人.FoundationType = "职员";
            this.经手人.IsDataField = true;
            this.经手人.Location = new System.Drawing.Point(64, 200);
            this.经手人.Modified = true;
            this.经手人.MustFill = true;
            this.经手人.MustSelect = false;
            this.经手人.Name = "经手人";
            this.经手人.ReadOnly = false;
            this.经手人.SelectFilter = " 禁止 = \'N\'";
            this.经手人.Size = new System.Drawing.Size(48, 21);
            this.经手人.SourceUri = "";
            this.经手人.TabIndex = 4;
            this.经手人.Value = "";
            // 
            // 复核人
            // 
            this.复核人.CanEdit = true;
            this.复核人.FoundationType = "职员";
            this.复核人.IsDataField = true;
            this.复核人.Location = new System.Drawing.Point(64, 224);
            this.复核人.Modified = true;
            this.复核人.MustFill = true;
            this.复核人.MustSelect = false;
            this.复核人.Name = "复核人";
            this.复核人.ReadOnly = false;
            this.复核人.SelectFilter = " 禁止 = \'N\'";
            this.复核人.Size = new System.Drawing.Size(48, 21);
            this.复核人.SourceUri = "";
            this.复核人.TabIndex = 5;
            this.复核人.Value = "";
            // 
            // 名称
            // 
            this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.名称.IsDataField = true;
            this.名称.Location = new System.Drawing.Point(64, 56);
            this.名称.Modified = false;
            this.名称.MustFill = false;
            this.名称.Name = "名称";
            this.名称.Size = new System.Drawing.Size(144, 21);
            this.名称.SourceUri = "";
            this.名称.TabIndex = 10021;
            this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.名称.Value = "";
            // 
            // 规格等级
            // 
            this.规格等级.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.规格等级.IsDataField = true;
            this.规格等级.Location = new System.Drawing.Point(64, 104);
            this.规格等级.Modified = false;
            this.规格等级.MustFill = false;
            this.规格等级.Name = "规格等级";
            this.规格等级.Size = new System.Drawing.Size(144, 21);
            this.规格等级.SourceUri = "";
            this.规格等级.TabIndex = 10022;
            this.规格等级.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.规格等级.Value = "";
            // 
            // 经手人名称
            // 
            this.经手人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.经手人名称.IsDataField = true;
            this.经手人名称.Location = new System.Drawing.Point(112, 200);
            this.经手人名称.Modified = false;
            this.经手人名称.MustFill = false;
            this.经手人名称.Name = "经手人名称";
            this.经手人名称.Size = new System.Drawing.Size(96, 21);
            this.经手人名称.SourceUri = "";
            this.经手人名称.TabIndex = 10023;
            this.经手人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.经手人名称.Value = "";
            // 
            // 复核人名称
            // 
            this.复核人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.复核人名称.IsDataField = true;
            this.复核人名称.Location = new System.Drawing.Point(112, 224);
            this.复核人名称.Modified = false;
            this.复核人名称.MustFill = false;
            this.复核人名称.Name = "复核人名称";
            this.复核人名称.Size = new System.Drawing.Size(96, 21);
            this.复核人名称.SourceUri = "";
            this.复核人名称.TabIndex = 10025;
            this.复核人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.复核人名称.Value = "";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 80);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(54, 14);
            this.label33.TabIndex = 10093;
            this.label33.Text = "通 用 名";
            // 
            // 通用名
            // 
            this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.通用名.IsDataField = true;
            this.通用名.Location = new System.Drawing.Point(64, 80);
            this.通用名.Modified = false;
            this.通用名.MustFill = false;
            this.通用名.Name = "通用名";
            this.通用名.Size = new System.Drawing.Size(144, 21);
            this.通用名.SourceUri = "";
            this.通用名.TabIndex = 10094;
            this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.通用名.Value = "";
            // 
            // Proof中药饮片装斗复核记录行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(218, 295);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label33,
            this.通用名,
            this.label10,
            this.label9,
            this.label8,
            this.label7,
            this.label6,
            this.label5,
            this.label4,
            this.label3,
            this.label2,
            this.复核人名称,
            this.经手人名称,
            this.规格等级,
            this.名称,
            this.复核人,
            this.经手人,
            this.质量情况,
            this.数量,
            this.单位,
            this.商品编号,
            this.日期});
            this.Name = "Proof中药饮片装斗复核记录行";
            this.Text = "Proof中药饮片装斗复核记录行";
            this.Load += new System.EventHandler(this.Proof中药饮片装斗复核记录行_Load);
            this.ResumeLayout(false);

        }
		#endregion
		#endregion

		/// <summary>
		/// Hooked to Load in InitializeComponent, so it runs when the row form first loads.
		/// </summary>
		private void Proof中药饮片装斗复核记录行_Load(object sender, System.EventArgs e)
		{
			// Existing rows keep their saved date; only new rows get the default.
			if(this.IsEdit)
				return;
			// New rows default to the global log date.
			this.日期.Value = Global.LogDateString;
		}

		protected override void ArticleChanged(IXControl ctrl) 
		{
			// The base runs first so the linked labels and units are filled before the unit is
			// chosen.
			base.ArticleChanged (ctrl);
			// Sets the unit to the item's default unit, which must then be one of the list's
			// entries.
			this.单位.Value = Convert.ToString(this.商品编号.Property("默认单位"));
		}
    }
}
