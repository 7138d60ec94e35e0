/*
 * Builds a row-editing window for one entry of the key-maintenance drug variety table, on top of
 * the XControls row input form. The constructor creates the controls, then ties the goods-code
 * picker to the name, specification, dosage-form and manufacturer labels. On close, the base
 * form's row index is copied into a hidden numeric field before the base close logic runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;	
using XControls;

namespace 管理职责{
	/// <summary>
	/// [模块窗口Proof重点养护药品品种确定表行] 说明: 重点养护药品品种确定表级联窗口
	/// </summary>
	public class Proof重点养护药品品种确定表行 : XControls.XFormInputRowNQ { //常规类型的行级联窗口
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private XControls.XValidDate 失效期;
		private XControls.XTextBox 批号;
		private XControls.XLabel 生产厂商;
		private XControls.XLabel 剂型;
		private XControls.XLabel 规格;
		private XControls.XLabel 名称;
		private XControls.XFoundation 编号;
		private XControls.XTextBox 确定理由;
		private XControls.XTextBox 通用名称;
		private System.Windows.Forms.Label label5;
		private XControls.XValidDate 确定时间;
		private System.Windows.Forms.Label label6;
		private XControls.XTextBox 养护重点;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 备注;
        private System.ComponentModel.Container components = null;

		public Proof重点养护药品品种确定表行() { // 构造方法
			InitializeComponent();
            base.SetArticleCalc(编号, null, null, null, null);
            // Registers each of the four labels with the goods-code picker under its field name,
            // so their values come from the picked goods entry and are not typed in.
            编号.RelatedItems.Add("名称", 名称);
            编号.RelatedItems.Add("规格", 规格);
            编号.RelatedItems.Add("剂型", 剂型);
            编号.RelatedItems.Add("生产厂商", 生产厂商);
		}

		protected override void Dispose( bool disposing ){
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            this.行号 = new XControls.XNumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.失效期 = new XControls.XValidDate();
            this.批号 = new XControls.XTextBox();
            this.生产厂商 = new XControls.XLabel();
            this.剂型 = new XControls.XLabel();
            this.规格 = new XControls.XLabel();
            this.名称 = new XControls.XLabel();
            this.编号 = new XControls.XFoundation();
            this.确定理由 = new XControls.XTextBox();
            this.通用名称 = new XControls.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.确定时间 = new XControls.XValidDate();
            this.label6 = new System.Windows.Forms.Label();
            this.养护重点 = new XControls.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.备注 = new XControls.XTextBox();
            this.SuspendLayout();
            // 
            // 行号
            // 
            this.行号.Decimals = 0;
            this.行号.IsDataField = true;
            this.行号.IsNumber = true;
            this.行号.Location = new System.Drawing.Point(408, 336);
            this.行号.MaxLength = 32767;
            this.行号.Modified = true;
            this.行号.Multiline = false;
            this.行号.MustFill = false;
            this.行号.Name = "行号";
            this.行号.ReadOnly = false;
            this.行号.Size = new System.Drawing.Size(40, 21);
            this.行号.SourceUri = "";
            this.行号.TabIndex = 10118;
            this.行号.TabStop = false;
            this.行号.Value = ((decimal)(0));
            this.行号.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(208, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10174;
            this.label1.Text = "有效期至";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10173;
            this.label3.Text = "批　　号";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 10172;
            this.label16.Text = "生产企业";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(208, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 10169;
            this.label9.Text = "剂    型";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(208, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 10168;
            this.label11.Text = "规　　格";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.Location = new System.Drawing.Point(208, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 10167;
            this.label13.Text = "商品名称";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 10166;
            this.label14.Text = "商品编号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(208, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10164;
            this.label4.Text = "确定理由";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10163;
            this.label2.Text = "通用名称";
            // 
            // 失效期
            // 
            this.失效期.IsDataField = true;
            this.失效期.Location = new System.Drawing.Point(264, 80);
            this.失效期.MaxLength = 32767;
            this.失效期.Modified = true;
            this.失效期.Multiline = false;
            this.失效期.MustFill = false;
            this.失效期.Name = "失效期";
            this.失效期.ReadOnly = false;
            this.失效期.Size = new System.Drawing.Size(136, 21);
            this.失效期.SourceUri = "";
            this.失效期.TabIndex = 3;
            this.失效期.Value = "9999-01-01";
            // 
            // 批号
            // 
            this.批号.IsDataField = true;
            this.批号.Location = new System.Drawing.Point(64, 80);
            this.批号.MaxLength = 32767;
            this.批号.Modified = false;
            this.批号.Multiline = false;
            this.批号.MustFill = false;
            this.批号.Name = "批号";
            this.批号.ReadOnly = false;
            this.批号.Size = new System.Drawing.Size(136, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 2;
            this.批号.Value = "";
            // 
            // 生产厂商
            // 
            this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.生产厂商.IsDataField = true;
            this.生产厂商.Location = new System.Drawing.Point(64, 56);
            this.生产厂商.Modified = false;
            this.生产厂商.MustFill = false;
            this.生产厂商.Name = "生产厂商";
            this.生产厂商.Size = new System.Drawing.Size(136, 21);
            this.生产厂商.SourceUri = "";
            this.生产厂商.TabIndex = 10158;
            this.生产厂商.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.生产厂商.Value = "";
            // 
            // 剂型
            // 
            this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.剂型.IsDataField = true;
            this.剂型.Location = new System.Drawing.Point(264, 32);
            this.剂型.Modified = false;
            this.剂型.MustFill = false;
            this.剂型.Name = "剂型";
            this.剂型.Size = new System.Drawing.Size(136, 21);
            this.剂型.SourceUri = "";
            this.剂型.TabIndex = 10156;
            this.剂型.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.剂型.Value = "";
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(264, 56);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(136, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 10155;
            this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.规格.Value = "";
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
            this.名称.TabIndex = 10154;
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
            // 确定理由
            // 
            this.确定理由.IsDataField = true;
            this.确定理由.Location = new System.Drawing.Point(264, 104);
            this.确定理由.MaxLength = 32767;
            this.确定理由.Modified = false;
            this.确定理由.Multiline = false;
            this.确定理由.MustFill = false;
            this.确定理由.Name = "确定理由";
            this.确定理由.ReadOnly = false;
            this.确定理由.Size = new System.Drawing.Size(136, 21);
            this.确定理由.SourceUri = "";
            this.确定理由.TabIndex = 5;
            this.确定理由.Value = "";
            // 
            // 通用名称
            // 
            this.通用名称.IsDataField = true;
            this.通用名称.Location = new System.Drawing.Point(64, 32);
            this.通用名称.MaxLength = 32767;
            this.通用名称.Modified = false;
            this.通用名称.Multiline = false;
            this.通用名称.MustFill = false;
            this.通用名称.Name = "通用名称";
            this.通用名称.ReadOnly = false;
            this.通用名称.Size = new System.Drawing.Size(136, 21);
            this.通用名称.SourceUri = "";
            this.通用名称.TabIndex = 1;
            this.通用名称.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10176;
            this.label5.Text = "确定时间";
            // 
            // 确定时间
            // 
            this.确定时间.IsDataField = true;
            this.确定时间.Location = new System.Drawing.Point(64, 104);
            this.确定时间.MaxLength = 32767;
            this.确定时间.Modified = true;
            this.确定时间.Multiline = false;
            this.确定时间.MustFill = false;
            this.确定时间.Name = "确定时间";
            this.确定时间.ReadOnly = false;
            this.确定时间.Size = new System.Drawing.Size(136, 21);
            this.确定时间.SourceUri = "";
            this.确定时间.TabIndex = 4;
            this.确定时间.Value = "9999-01-01";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 10178;
            this.label6.Text = "养护重点";
            // 
            // 养护重点
            // 
            this.养护重点.IsDataField = true;
            this.养护重点.Location = new System.Drawing.Point(64, 128);
            this.养护重点.MaxLength = 32767;
            this.养护重点.Modified = false;
            this.养护重点.Multiline = false;
            this.养护重点.MustFill = false;
            this.养护重点.Name = "养护重点";
            this.养护重点.ReadOnly = false;
            this.养护重点.Size = new System.Drawing.Size(136, 21);
            this.养护重点.SourceUri = "";
            this.养护重点.TabIndex = 6;
            this.养护重点.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(208, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 10180;
            this.label7.Text = "备    注";
            // 
            // 备注
            // 
            this.备注.IsDataField = true;
            this.备注.Location = new System.Drawing.Point(264, 128);
            this.备注.MaxLength = 32767;
            this.备注.Modified = false;
            this.备注.Multiline = false;
            this.备注.MustFill = false;
            this.备注.Name = "备注";
            this.备注.ReadOnly = false;
            this.备注.Size = new System.Drawing.Size(136, 21);
            this.备注.SourceUri = "";
            this.备注.TabIndex = 7;
            this.备注.Value = "";
            // 
            // Proof重点养护药品品种确定表行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(410, 199);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.备注);
            this.Controls.Add(this.养护重点);
            this.Controls.Add(this.确定时间);
            this.Controls.Add(this.失效期);
            this.Controls.Add(this.批号);
            this.Controls.Add(this.生产厂商);
            this.Controls.Add(this.剂型);
            this.Controls.Add(this.规格);
            this.Controls.Add(this.名称);
            this.Controls.Add(this.编号);
            this.Controls.Add(this.确定理由);
            this.Controls.Add(this.通用名称);
            this.Controls.Add(this.行号);
            this.Name = "Proof重点养护药品品种确定表行";
            this.Text = "Proof重点养护药品品种确定表行";
            this.ResumeLayout(false);

        }
        #endregion

        ///<summary>
        /// 关闭窗口
        ///</summary>
        public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e) {
            // Set before base.CloseForm so that the hidden, data-bound 行号 field already holds the
            // row index when the base close logic runs.
            this.行号.Text = base.DesRowIndex.ToString();
            base.CloseForm(sender, e);
        }
	}
}
