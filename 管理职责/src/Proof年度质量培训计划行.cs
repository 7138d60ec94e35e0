/*
 * Entry form for one row of the training plan grid. It has text fields for purpose, content,
 * method, place, lecturer, audience, assessment and notes, a date field, and a hidden row number.
 * When the form closes, it writes its row index into that hidden number before handing over to the
 * base close logic.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 管理职责 {
    ///<summary>
    ///单据界面单据分录行界面
    ///</summary>
    public class Proof年度质量培训计划行 : XFormInputRowNQ {
        private Label label2;
        private Label label4;
        /// <summary>
        /// Hidden, skipped by Tab and set to zero decimals, so the user never edits it; only
        /// CloseForm fills it.
        /// </summary>
        private XNumberBox 行号;
        private XTextBox 培训目的;
        private Label label1;
        private XTextBox 培训内容;
        private Label label3;
        private XTextBox 培训方式;
        private Label label5;
        private XTextBox 讲师;
        private Label label12;
        /// <summary>
        /// The designer gives this date field the starting value "9999-01-01".
        /// </summary>
        private XValidDate 预定时间;
        private Label label6;
        private XTextBox 培训对象;
        private Label label7;
        private XTextBox 考核方式;
        private Label label8;
        private XTextBox 备注;
        /// <summary>
        /// Declared last but laid out fourth, with tab index 3 between 培训方式 and 讲师.
        /// </summary>
        private XTextBox 地点;
        /// <summary>
        /// designer's component container
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Proof年度质量培训计划行() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label2 = new System.Windows.Forms.Label();
            this.培训目的 = new XControls.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.地点 = new XControls.XTextBox();
            this.行号 = new XControls.XNumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.培训内容 = new XControls.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.培训方式 = new XControls.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.讲师 = new XControls.XTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.预定时间 = new XControls.XValidDate();
            this.label6 = new System.Windows.Forms.Label();
            this.培训对象 = new XControls.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.考核方式 = new XControls.XTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.备注 = new XControls.XTextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10002;
            this.label2.Text = "培训目的";
            // 
            // 培训目的
            // 
            this.培训目的.IsDataField = true;
            this.培训目的.Location = new System.Drawing.Point(62, 8);
            this.培训目的.MaxLength = 32767;
            this.培训目的.Modified = false;
            this.培训目的.Multiline = false;
            this.培训目的.MustFill = false;
            this.培训目的.Name = "培训目的";
            this.培训目的.ReadOnly = false;
            this.培训目的.Size = new System.Drawing.Size(192, 21);
            this.培训目的.SourceUri = "";
            this.培训目的.TabIndex = 0;
            this.培训目的.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10011;
            this.label4.Text = "地　　点";
            // 
            // 地点
            // 
            this.地点.IsDataField = true;
            this.地点.Location = new System.Drawing.Point(62, 80);
            this.地点.MaxLength = 32767;
            this.地点.Modified = false;
            this.地点.Multiline = false;
            this.地点.MustFill = false;
            this.地点.Name = "地点";
            this.地点.ReadOnly = false;
            this.地点.Size = new System.Drawing.Size(192, 21);
            this.地点.SourceUri = "";
            this.地点.TabIndex = 3;
            this.地点.Value = "";
            // 
            // 行号
            // 
            this.行号.Decimals = 0;
            this.行号.IsDataField = true;
            this.行号.IsNumber = true;
            this.行号.Location = new System.Drawing.Point(320, 152);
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
            this.label1.Location = new System.Drawing.Point(6, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10120;
            this.label1.Text = "培训内容";
            // 
            // 培训内容
            // 
            this.培训内容.IsDataField = true;
            this.培训内容.Location = new System.Drawing.Point(62, 32);
            this.培训内容.MaxLength = 32767;
            this.培训内容.Modified = false;
            this.培训内容.Multiline = false;
            this.培训内容.MustFill = false;
            this.培训内容.Name = "培训内容";
            this.培训内容.ReadOnly = false;
            this.培训内容.Size = new System.Drawing.Size(192, 21);
            this.培训内容.SourceUri = "";
            this.培训内容.TabIndex = 1;
            this.培训内容.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10122;
            this.label3.Text = "培训方式";
            // 
            // 培训方式
            // 
            this.培训方式.IsDataField = true;
            this.培训方式.Location = new System.Drawing.Point(62, 56);
            this.培训方式.MaxLength = 32767;
            this.培训方式.Modified = false;
            this.培训方式.Multiline = false;
            this.培训方式.MustFill = false;
            this.培训方式.Name = "培训方式";
            this.培训方式.ReadOnly = false;
            this.培训方式.Size = new System.Drawing.Size(192, 21);
            this.培训方式.SourceUri = "";
            this.培训方式.TabIndex = 2;
            this.培训方式.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10124;
            this.label5.Text = "讲　　师";
            // 
            // 讲师
            // 
            this.讲师.IsDataField = true;
            this.讲师.Location = new System.Drawing.Point(62, 104);
            this.讲师.MaxLength = 32767;
            this.讲师.Modified = false;
            this.讲师.Multiline = false;
            this.讲师.MustFill = false;
            this.讲师.Name = "讲师";
            this.讲师.ReadOnly = false;
            this.讲师.Size = new System.Drawing.Size(192, 21);
            this.讲师.SourceUri = "";
            this.讲师.TabIndex = 4;
            this.讲师.Value = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 128);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 10125;
            this.label12.Text = "预定时间";
            // 
            // 预定时间
            // 
            this.预定时间.IsDataField = true;
            this.预定时间.Location = new System.Drawing.Point(61, 128);
            this.预定时间.MaxLength = 32767;
            this.预定时间.Modified = true;
            this.预定时间.Multiline = false;
            this.预定时间.MustFill = false;
            this.预定时间.Name = "预定时间";
            this.预定时间.ReadOnly = false;
            this.预定时间.Size = new System.Drawing.Size(192, 21);
            this.预定时间.SourceUri = "";
            this.预定时间.TabIndex = 5;
            this.预定时间.Value = "9999-01-01";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 10128;
            this.label6.Text = "培训对象";
            // 
            // 培训对象
            // 
            this.培训对象.IsDataField = true;
            this.培训对象.Location = new System.Drawing.Point(61, 152);
            this.培训对象.MaxLength = 32767;
            this.培训对象.Modified = false;
            this.培训对象.Multiline = false;
            this.培训对象.MustFill = false;
            this.培训对象.Name = "培训对象";
            this.培训对象.ReadOnly = false;
            this.培训对象.Size = new System.Drawing.Size(192, 21);
            this.培训对象.SourceUri = "";
            this.培训对象.TabIndex = 6;
            this.培训对象.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 10130;
            this.label7.Text = "考核方式";
            // 
            // 考核方式
            // 
            this.考核方式.IsDataField = true;
            this.考核方式.Location = new System.Drawing.Point(61, 176);
            this.考核方式.MaxLength = 32767;
            this.考核方式.Modified = false;
            this.考核方式.Multiline = false;
            this.考核方式.MustFill = false;
            this.考核方式.Name = "考核方式";
            this.考核方式.ReadOnly = false;
            this.考核方式.Size = new System.Drawing.Size(192, 21);
            this.考核方式.SourceUri = "";
            this.考核方式.TabIndex = 7;
            this.考核方式.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10132;
            this.label8.Text = "备　　注";
            // 
            // 备注
            // 
            this.备注.IsDataField = true;
            this.备注.Location = new System.Drawing.Point(61, 200);
            this.备注.MaxLength = 32767;
            this.备注.Modified = false;
            this.备注.Multiline = false;
            this.备注.MustFill = false;
            this.备注.Name = "备注";
            this.备注.ReadOnly = false;
            this.备注.Size = new System.Drawing.Size(192, 21);
            this.备注.SourceUri = "";
            this.备注.TabIndex = 8;
            this.备注.Value = "";
            // 
            // Proof年度质量培训计划行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(266, 271);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label8,
            this.label7,
            this.label6,
            this.label12,
            this.label5,
            this.label3,
            this.label1,
            this.label4,
            this.label2,
            this.备注,
            this.考核方式,
            this.培训对象,
            this.预定时间,
            this.讲师,
            this.培训方式,
            this.培训内容,
            this.行号,
            this.地点,
            this.培训目的});
            this.Name = "Proof年度质量培训计划行";
            this.Text = "Proof年度质量培训计划行";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs when the row form closes, passing the same sender and cancel arguments on to the
        /// base handler.
        /// </summary>
        public override void CloseForm(object sender, CancelEventArgs e) {
            // Must run before base.CloseForm so the row number is already in place; for example, a
            // DesRowIndex of 2 sets the text to "2".
            行号.Text = this.DesRowIndex.ToString();
            base.CloseForm(sender, e);
        }
    }
}
