/*
 * Defines another return notice form on XFormProof with the same product block, but without the
 * handler or supplier lookup controls. 退货单位名称 is a plain display label stretched over the supplier
 * area, and no shown code links it to a lookup. The constructor registers the product lookup's
 * display fields after InitializeComponent has created them. Red reversal is refused with a
 * message, as in the other notice form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using XControls;

namespace 设备养护质量投诉管理记录
{
	/// <summary>
	/// Proof退货通知单总店 的摘要说明。
	/// </summary>
	public class Proof退货通知单总店 : XFormProof
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lable;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label31;
		private XControls.XTextBox 通用名;
		private XControls.XLabel 生产企业;
		private XControls.XLabel 规格;
		private XControls.XArticle 品名;
		private System.Windows.Forms.Label 品名名称;
		private XDateTimePicker 来函日期;
		private XTextBox 答复意见;
		private XTextBox 生产批号;
		/// <summary>
		/// This label is not added to any RelatedItems in this class. Its width of 344 covers the
		/// space the other form splits between a lookup and a name label.
		/// </summary>
		private XLabel 退货单位名称;

		/// <summary>
		/// Proof退货通知单总店的构造函数
		/// </summary>
		public Proof退货通知单总店()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Uses the same four keys as the other notice form. It must stay after
			// InitializeComponent so that the registered controls are not null.
			this.品名.RelatedItems.Add("名称", this.品名名称);
			this.品名.RelatedItems.Add("通用名", this.通用名);
			this.品名.RelatedItems.Add("规格", this.规格);
			this.品名.RelatedItems.Add("生产厂商", this.生产企业);

		}

		/// <summary>
		/// Clean up any resources being used.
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
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label31 = new System.Windows.Forms.Label();
			this.通用名 = new XControls.XTextBox();
			this.生产企业 = new XControls.XLabel();
			this.规格 = new XControls.XLabel();
			this.品名 = new XControls.XArticle();
			this.品名名称 = new System.Windows.Forms.Label();
			this.来函日期 = new XControls.XDateTimePicker();
			this.答复意见 = new XControls.XTextBox();
			this.生产批号 = new XControls.XTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lable = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.退货单位名称 = new XControls.XLabel();
			this.SuspendLayout();
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(456, 120);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(42, 14);
			this.label31.TabIndex = 10061;
			this.label31.Text = "通用名";
			// 
			// 通用名
			// 
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(504, 120);
			this.通用名.MaxLength = 32767;
			this.通用名.Modified = false;
			this.通用名.Multiline = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.ReadOnly = true;
			this.通用名.Size = new System.Drawing.Size(200, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 10060;
			this.通用名.TabStop = false;
			this.通用名.Value = "";
			// 
			// 生产企业
			// 
			this.生产企业.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产企业.IsDataField = true;
			this.生产企业.Location = new System.Drawing.Point(88, 120);
			this.生产企业.Modified = false;
			this.生产企业.MustFill = false;
			this.生产企业.Name = "生产企业";
			this.生产企业.Size = new System.Drawing.Size(152, 21);
			this.生产企业.SourceUri = "";
			this.生产企业.TabIndex = 10059;
			this.生产企业.Value = "";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(504, 96);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(200, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10058;
			this.规格.Value = "";
			// 
			// 品名
			// 
			this.品名.CanEdit = true;
			this.品名.ChainStyle = Common.ChainStyle.EditChain;
			this.品名.FoundationType = "商品";
			this.品名.IsDataField = true;
			this.品名.Location = new System.Drawing.Point(88, 96);
			this.品名.Modified = true;
			this.品名.MustFill = true;
			this.品名.MustSelect = false;
			this.品名.Name = "品名";
			this.品名.ReadOnly = false;
			this.品名.SelectFilter = " 禁止 = \'N\'";
			this.品名.Size = new System.Drawing.Size(112, 21);
			this.品名.SourceUri = "";
			this.品名.TabIndex = 10042;
			this.品名.Value = "";
			// 
			// 品名名称
			// 
			this.品名名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.品名名称.Location = new System.Drawing.Point(200, 96);
			this.品名名称.Name = "品名名称";
			this.品名名称.Size = new System.Drawing.Size(232, 21);
			this.品名名称.TabIndex = 10057;
			// 
			// 来函日期
			// 
			this.来函日期.CustomFormat = "yyyy-MM-dd";
			this.来函日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.来函日期.IsDataField = true;
			this.来函日期.Location = new System.Drawing.Point(504, 72);
			this.来函日期.Modified = false;
			this.来函日期.MustFill = false;
			this.来函日期.Name = "来函日期";
			this.来函日期.ReadOnly = false;
			this.来函日期.Size = new System.Drawing.Size(200, 21);
			this.来函日期.SourceUri = "";
			this.来函日期.TabIndex = 10041;
			this.来函日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 答复意见
			// 
			this.答复意见.IsDataField = true;
			this.答复意见.Location = new System.Drawing.Point(8, 168);
			this.答复意见.MaxLength = 32767;
			this.答复意见.Modified = false;
			this.答复意见.Multiline = true;
			this.答复意见.MustFill = true;
			this.答复意见.Name = "答复意见";
			this.答复意见.ReadOnly = false;
			this.答复意见.Size = new System.Drawing.Size(696, 128);
			this.答复意见.SourceUri = "";
			this.答复意见.TabIndex = 10044;
			this.答复意见.Value = "";
			// 
			// 生产批号
			// 
			this.生产批号.IsDataField = true;
			this.生产批号.Location = new System.Drawing.Point(304, 120);
			this.生产批号.MaxLength = 32767;
			this.生产批号.Modified = false;
			this.生产批号.Multiline = false;
			this.生产批号.MustFill = true;
			this.生产批号.Name = "生产批号";
			this.生产批号.ReadOnly = false;
			this.生产批号.Size = new System.Drawing.Size(128, 21);
			this.生产批号.SourceUri = "";
			this.生产批号.TabIndex = 10043;
			this.生产批号.Value = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 304);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(431, 14);
			this.label17.TabIndex = 10054;
			this.label17.Text = "一式六联：(1)存根 (2)要求退货单位 (3)运输 (4)仓储验收 (5)业务 (6)财会";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(202, 14);
			this.label14.TabIndex = 10052;
			this.label14.Text = "退货原因答复意见(含到站及收货人)";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(248, 120);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10051;
			this.label13.Text = "生产批号";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(32, 120);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10050;
			this.label9.Text = "生产企业";
			// 
			// lable
			// 
			this.lable.AutoSize = true;
			this.lable.Location = new System.Drawing.Point(448, 96);
			this.lable.Name = "lable";
			this.lable.Size = new System.Drawing.Size(54, 14);
			this.lable.TabIndex = 10049;
			this.lable.Text = "规    格";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(32, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10048;
			this.label7.Text = "品    名";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(448, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10047;
			this.label4.Text = "来函日期";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 14);
			this.label3.TabIndex = 10046;
			this.label3.Text = "要求退货单位";
			// 
			// 退货单位名称
			// 
			this.退货单位名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.退货单位名称.IsDataField = true;
			this.退货单位名称.Location = new System.Drawing.Point(88, 72);
			this.退货单位名称.Modified = false;
			this.退货单位名称.MustFill = false;
			this.退货单位名称.Name = "退货单位名称";
			this.退货单位名称.Size = new System.Drawing.Size(344, 21);
			this.退货单位名称.SourceUri = "";
			this.退货单位名称.TabIndex = 10063;
			this.退货单位名称.Value = "";
			// 
			// Proof退货通知单总店
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(712, 373);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.lable);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.退货单位名称);
			this.Controls.Add(this.通用名);
			this.Controls.Add(this.生产企业);
			this.Controls.Add(this.规格);
			this.Controls.Add(this.品名);
			this.Controls.Add(this.品名名称);
			this.Controls.Add(this.来函日期);
			this.Controls.Add(this.答复意见);
			this.Controls.Add(this.生产批号);
			this.Name = "Proof退货通知单总店";
			this.Text = "Proof退货通知单分店";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaces the base red-reversal step without calling base, so reversal is blocked for
		/// this form as well.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this, "此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	}
}
