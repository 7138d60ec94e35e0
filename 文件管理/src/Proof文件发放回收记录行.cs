/*
 * Defines the per-row edit form for an issue/recovery record: file name, number and edition, then
 * an issue group (department, signer, date, copies) and a recovery group (signer, date, copies).
 * Both signers look up employees filtered on 禁止 = 'N'. Both dates start at 9999-01-01, and both
 * copy counts start at zero.
 */
using System.Drawing;
using XControls;
using System.Windows.Forms;

namespace 文件管理
{
	public class Proof文件发放回收记录行 : XFormInputRowNQ
	{
            private XNumberBox 行号;
            private Label label5;
            private Label label15;
            private Label label1;
            private XTextBox 文件名称;
            private Label label2;
            private XTextBox 版别;
            private Label label7;
            private Label label3;
            private XTextBox 编号;
            private GroupBox groupBox2;
            private XTextBox 部门;
            private Label label4;
            private XLabel 签字人名称;
            private XFoundation 签字人;
            private XValidDate 日期;
            private XNumberBox 份数;
            private GroupBox groupBox1;
            private XLabel 签字人1名称;
            private XFoundation 签字人1;
            private Label label6;
            private Label label9;
            private XValidDate 日期1;
            private Label label10;
            private XNumberBox 份数1;
            /// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof文件发放回收记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Each signer lookup is tied to the label beside it under the key "名称". The controls
            // exist only after InitializeComponent, so this must follow it.
            this.签字人.RelatedItems.Add("名称", 签字人名称);
            this.签字人1.RelatedItems.Add("名称", 签字人1名称);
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
		private void InitializeComponent()
		{
            this.行号 = new XControls.XNumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.日期 = new XControls.XValidDate();
            this.label15 = new System.Windows.Forms.Label();
            this.版别 = new XControls.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.文件名称 = new XControls.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.编号 = new XControls.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.份数 = new XControls.XNumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.部门 = new XControls.XTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.签字人名称 = new XControls.XLabel();
            this.签字人 = new XControls.XFoundation();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.签字人1名称 = new XControls.XLabel();
            this.签字人1 = new XControls.XFoundation();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.日期1 = new XControls.XValidDate();
            this.label10 = new System.Windows.Forms.Label();
            this.份数1 = new XControls.XNumberBox();
            this.SuspendLayout();
            // 
            // 行号
            // 
            this.行号.Decimals = 0;
            this.行号.IsDataField = true;
            this.行号.IsNumber = true;
            this.行号.Location = new System.Drawing.Point(368, 352);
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
            this.行号.Value = 0M;
            this.行号.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "日    期";
            // 
            // 日期
            // 
            this.日期.IsDataField = true;
            this.日期.Location = new System.Drawing.Point(72, 144);
            this.日期.MaxLength = 32767;
            this.日期.Modified = true;
            this.日期.Multiline = false;
            this.日期.MustFill = false;
            this.日期.Name = "日期";
            this.日期.ReadOnly = false;
            this.日期.Size = new System.Drawing.Size(144, 21);
            this.日期.SourceUri = "";
            this.日期.TabIndex = 5;
            this.日期.Value = "9999-01-01";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10170;
            this.label15.Text = "版    别";
            // 
            // 版别
            // 
            this.版别.IsDataField = true;
            this.版别.Location = new System.Drawing.Point(64, 56);
            this.版别.MaxLength = 32767;
            this.版别.Modified = false;
            this.版别.Multiline = false;
            this.版别.MustFill = false;
            this.版别.Name = "版别";
            this.版别.ReadOnly = false;
            this.版别.Size = new System.Drawing.Size(168, 21);
            this.版别.SourceUri = "";
            this.版别.TabIndex = 2;
            this.版别.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10172;
            this.label1.Text = "文件名称";
            // 
            // 文件名称
            // 
            this.文件名称.IsDataField = true;
            this.文件名称.Location = new System.Drawing.Point(64, 8);
            this.文件名称.MaxLength = 32767;
            this.文件名称.Modified = false;
            this.文件名称.Multiline = false;
            this.文件名称.MustFill = false;
            this.文件名称.Name = "文件名称";
            this.文件名称.ReadOnly = false;
            this.文件名称.Size = new System.Drawing.Size(168, 21);
            this.文件名称.SourceUri = "";
            this.文件名称.TabIndex = 0;
            this.文件名称.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10174;
            this.label2.Text = "编    号";
            // 
            // 编号
            // 
            this.编号.IsDataField = true;
            this.编号.Location = new System.Drawing.Point(64, 32);
            this.编号.MaxLength = 32767;
            this.编号.Modified = false;
            this.编号.Multiline = false;
            this.编号.MustFill = false;
            this.编号.Name = "编号";
            this.编号.ReadOnly = false;
            this.编号.Size = new System.Drawing.Size(168, 21);
            this.编号.SourceUri = "";
            this.编号.TabIndex = 1;
            this.编号.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(16, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 3;
            this.label7.Text = "份    数";
            // 
            // 份数
            // 
            this.份数.Decimals = 0;
            this.份数.IsDataField = true;
            this.份数.IsNumber = true;
            this.份数.Location = new System.Drawing.Point(72, 168);
            this.份数.MaxLength = 32767;
            this.份数.Modified = true;
            this.份数.Multiline = false;
            this.份数.MustFill = false;
            this.份数.Name = "份数";
            this.份数.ReadOnly = false;
            this.份数.Size = new System.Drawing.Size(143, 21);
            this.份数.SourceUri = "";
            this.份数.TabIndex = 6;
            this.份数.Value = 0M;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10178;
            this.label3.Text = "部    门";
            // 
            // 部门
            // 
            this.部门.IsDataField = true;
            this.部门.Location = new System.Drawing.Point(72, 96);
            this.部门.MaxLength = 32767;
            this.部门.Modified = false;
            this.部门.Multiline = false;
            this.部门.MustFill = false;
            this.部门.Name = "部门";
            this.部门.ReadOnly = false;
            this.部门.Size = new System.Drawing.Size(144, 21);
            this.部门.SourceUri = "";
            this.部门.TabIndex = 3;
            this.部门.Value = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(8, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 120);
            this.groupBox2.TabIndex = 10181;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "发放记录";
            // 
            // 签字人名称
            // 
            this.签字人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.签字人名称.IsDataField = true;
            this.签字人名称.Location = new System.Drawing.Point(144, 120);
            this.签字人名称.Modified = false;
            this.签字人名称.MustFill = false;
            this.签字人名称.Name = "签字人名称";
            this.签字人名称.Size = new System.Drawing.Size(72, 21);
            this.签字人名称.SourceUri = "";
            this.签字人名称.TabIndex = 10182;
            this.签字人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.签字人名称.Value = "";
            // 
            // 签字人
            // 
            this.签字人.CanEdit = true;
            this.签字人.FoundationType = "职员";
            this.签字人.IsDataField = true;
            this.签字人.Location = new System.Drawing.Point(72, 120);
            this.签字人.Modified = true;
            this.签字人.MustFill = true;
            this.签字人.MustSelect = false;
            this.签字人.Name = "签字人";
            this.签字人.ReadOnly = false;
            this.签字人.SelectFilter = " 禁止 = \'N\'";
            this.签字人.Size = new System.Drawing.Size(72, 21);
            this.签字人.SourceUri = "";
            this.签字人.TabIndex = 4;
            this.签字人.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10180;
            this.label4.Text = "签    字";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 104);
            this.groupBox1.TabIndex = 10182;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "回收记录";
            // 
            // 签字人1名称
            // 
            this.签字人1名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.签字人1名称.IsDataField = true;
            this.签字人1名称.Location = new System.Drawing.Point(144, 216);
            this.签字人1名称.Modified = false;
            this.签字人1名称.MustFill = false;
            this.签字人1名称.Name = "签字人1名称";
            this.签字人1名称.Size = new System.Drawing.Size(72, 21);
            this.签字人1名称.SourceUri = "";
            this.签字人1名称.TabIndex = 10182;
            this.签字人1名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.签字人1名称.Value = "";
            // 
            // 签字人1
            // 
            this.签字人1.CanEdit = true;
            this.签字人1.FoundationType = "职员";
            this.签字人1.IsDataField = true;
            this.签字人1.Location = new System.Drawing.Point(72, 216);
            this.签字人1.Modified = true;
            this.签字人1.MustFill = true;
            this.签字人1.MustSelect = false;
            this.签字人1.Name = "签字人1";
            this.签字人1.ReadOnly = false;
            this.签字人1.SelectFilter = " 禁止 = \'N\'";
            this.签字人1.Size = new System.Drawing.Size(72, 21);
            this.签字人1.SourceUri = "";
            this.签字人1.TabIndex = 7;
            this.签字人1.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 10180;
            this.label6.Text = "签    字";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 10166;
            this.label9.Text = "日    期";
            // 
            // 日期1
            // 
            this.日期1.IsDataField = true;
            this.日期1.Location = new System.Drawing.Point(72, 240);
            this.日期1.MaxLength = 32767;
            this.日期1.Modified = true;
            this.日期1.Multiline = false;
            this.日期1.MustFill = false;
            this.日期1.Name = "日期1";
            this.日期1.ReadOnly = false;
            this.日期1.Size = new System.Drawing.Size(144, 21);
            this.日期1.SourceUri = "";
            this.日期1.TabIndex = 8;
            this.日期1.Value = "9999-01-01";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(16, 264);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 14);
            this.label10.TabIndex = 10176;
            this.label10.Text = "份    数";
            // 
            // 份数1
            // 
            this.份数1.Decimals = 0;
            this.份数1.IsDataField = true;
            this.份数1.IsNumber = true;
            this.份数1.Location = new System.Drawing.Point(72, 264);
            this.份数1.MaxLength = 32767;
            this.份数1.Modified = true;
            this.份数1.Multiline = false;
            this.份数1.MustFill = false;
            this.份数1.Name = "份数1";
            this.份数1.ReadOnly = false;
            this.份数1.Size = new System.Drawing.Size(143, 21);
            this.份数1.SourceUri = "";
            this.份数1.TabIndex = 9;
            this.份数1.Value = 0M;
            // 
            // Proof文件发放回收记录行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(242, 351);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.编号);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.文件名称);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.版别);
            this.Controls.Add(this.行号);
            this.Controls.Add(this.签字人);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.部门);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.份数);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.日期);
            this.Controls.Add(this.签字人名称);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.签字人1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.份数1);
            this.Controls.Add(this.签字人1名称);
            this.Controls.Add(this.日期1);
            this.Controls.Add(this.groupBox1);
            this.Name = "Proof文件发放回收记录行";
            this.Text = "Proof文件编码登记表行";
            this.ResumeLayout(false);

        }
		#endregion

        public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The hidden 行号 box receives DesRowIndex before the base close runs, so the row number
            // is already in the row's data when the form closes.
            this.行号.Text = this.DesRowIndex.ToString();
            base.CloseForm(sender, e);
        }
	}
}
