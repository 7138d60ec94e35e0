/*
 * Shows the account's login date and the next month and year closing days, and runs the daily
 * closing on request. When the control loads, SetSettleDate fetches the closing-day XML from the
 * server and fills the three date labels, flagging a closing that falls on the login date. After a
 * confirmed click, the account is locked for Global.LogDate and the day closing runs. LoadLogDate
 * then asks Hello for the new login date and refreshes the labels through SetSettleDate.
 * Global.LogDate is the shared state: SetSettleDate reads it, so LoadLogDate must set it first,
 * and a server failure at any step ends the sequence with the server's message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace XControls
{
	/// <summary>
	/// Screen for the daily account closing; the month and year closings run as part of it on their
	/// set days, so only the day closing is started from here.
	/// </summary>
	public class XSettleAccount : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonSettleAccount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Hidden by default; SetSettleDate shows it only when the next month closing day equals
        /// the login date, and labelYearFlag works the same way for the year.
        /// </summary>
        private System.Windows.Forms.Label labelMonthFlag;
        private System.Windows.Forms.Label labelYearFlag;
        /// <summary>
        /// Until SetSettleDate succeeds, labelDay keeps its designer text and labelMonth and
        /// labelYear stay empty.
        /// </summary>
        private System.Windows.Forms.Label labelDay;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.Label labelYear;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent wires the Load handler that fills the labels and the Click handler
        /// that runs the closing.
        /// </summary>
        public XSettleAccount()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true; on a finalizer pass only the
			// base cleanup runs.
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSettleAccount = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelDay = new System.Windows.Forms.Label();
            this.labelMonth = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelYear = new System.Windows.Forms.Label();
            this.labelMonthFlag = new System.Windows.Forms.Label();
            this.labelYearFlag = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(624, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "每日结账(含月结和年结)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.label4,
                                                                                    this.label3,
                                                                                    this.label2});
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(16, 248);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 176);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "说明";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Location = new System.Drawing.Point(12, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(572, 32);
            this.label4.TabIndex = 2;
            this.label4.Text = "　　结账开始后，所有与本账套相关业务操作都将暂停。登录到本账套的业务操作都将得到正" +
                "在进行结账的消息。";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(572, 48);
            this.label3.TabIndex = 1;
            this.label3.Text = "　　在每月的最后一个结账日，日结的时候将会自动作月结的工作。在每年的最后一个结账" +
                "日，日结的时候除了作月结外，还将作年结工作。一个时期的结账完成，意味着不能再" +
                "以当期时间作业务了。所以，在作任何一期结账工作时，务必完成所有当期业务。";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Location = new System.Drawing.Point(12, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(572, 48);
            this.label2.TabIndex = 0;
            this.label2.Text = "　　每日结账操作完成两项工作，一是将账套的登录日期向后推一天或者多天，另外一个" +
                "是进行当日汇总。日结账之后，不能再以当日日期进行业务操作，所以必须在当日所有" +
                "业务全部完成后再进行结账操作。";
            // 
            // buttonSettleAccount
            // 
            this.buttonSettleAccount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSettleAccount.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.buttonSettleAccount.Location = new System.Drawing.Point(208, 192);
            this.buttonSettleAccount.Name = "buttonSettleAccount";
            this.buttonSettleAccount.Size = new System.Drawing.Size(200, 32);
            this.buttonSettleAccount.TabIndex = 2;
            this.buttonSettleAccount.Text = "结账开始...";
            this.buttonSettleAccount.Click += new System.EventHandler(this.buttonSettleAccount_Click);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(128, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "月结日期：";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(128, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "帐套日期：";
            // 
            // labelDay
            // 
            this.labelDay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDay.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelDay.Location = new System.Drawing.Point(208, 72);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(200, 32);
            this.labelDay.TabIndex = 5;
            this.labelDay.Text = "2002年3月5日";
            this.labelDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMonth
            // 
            this.labelMonth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMonth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMonth.Location = new System.Drawing.Point(208, 112);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(200, 24);
            this.labelMonth.TabIndex = 6;
            this.labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(128, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "年结日期：";
            // 
            // labelYear
            // 
            this.labelYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelYear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelYear.Location = new System.Drawing.Point(208, 144);
            this.labelYear.Name = "labelYear";
            this.labelYear.Size = new System.Drawing.Size(200, 24);
            this.labelYear.TabIndex = 8;
            this.labelYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMonthFlag
            // 
            this.labelMonthFlag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMonthFlag.AutoSize = true;
            this.labelMonthFlag.ForeColor = System.Drawing.Color.Red;
            this.labelMonthFlag.Location = new System.Drawing.Point(416, 112);
            this.labelMonthFlag.Name = "labelMonthFlag";
            this.labelMonthFlag.Size = new System.Drawing.Size(70, 16);
            this.labelMonthFlag.TabIndex = 9;
            this.labelMonthFlag.Text = "*今日月结";
            this.labelMonthFlag.Visible = false;
            // 
            // labelYearFlag
            // 
            this.labelYearFlag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelYearFlag.AutoSize = true;
            this.labelYearFlag.ForeColor = System.Drawing.Color.Red;
            this.labelYearFlag.Location = new System.Drawing.Point(416, 144);
            this.labelYearFlag.Name = "labelYearFlag";
            this.labelYearFlag.Size = new System.Drawing.Size(70, 16);
            this.labelYearFlag.TabIndex = 10;
            this.labelYearFlag.Text = "*今日年结";
            this.labelYearFlag.Visible = false;
            // 
            // XSettleAccount
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.labelYearFlag,
                                                                          this.labelMonthFlag,
                                                                          this.labelYear,
                                                                          this.label8,
                                                                          this.labelMonth,
                                                                          this.labelDay,
                                                                          this.label7,
                                                                          this.label6,
                                                                          this.groupBox1,
                                                                          this.label1,
                                                                          this.buttonSettleAccount});
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.Name = "XSettleAccount";
            this.Size = new System.Drawing.Size(624, 432);
            this.Load += new System.EventHandler(this.XSettleAccount_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void buttonSettleAccount_Click(object sender, System.EventArgs e)
        {
            // Cancel and No are treated like No, and the default button is No, so a stray Enter
            // never starts a closing that cannot be stopped or undone.
            DialogResult res = MessageBox.Show(
                FindForm(),
                "结账将要开始，请确认当期业务全部完成。\n"
                + "结账一旦开始，将无法停止，也无法恢复。\n\n"
                + "真的要结账吗？\n",
                "提醒", 
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (res != DialogResult.Yes)
                return;

            // Each server request writes its error text here, and that text is shown as the
            // message when the request fails.
            string sRet;

            // 锁定账套
            bool bRet = Global.Request.LockAccount(Global.LogDate, out sRet);

            // The closing is attempted only after the account is locked for the current login
            // date; a failed lock ends the click here.
            if (bRet == false)
            {
                MessageBox.Show(
                    FindForm(),
                    sRet,
                    "锁定账套错误", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 日结账
            bRet = Global.Request.SettleAccount(out sRet);
            // A failed closing returns without reloading, so the labels still show the old dates.
            if (bRet == false)
            {
                MessageBox.Show(
                    FindForm(),
                    sRet,
                    "日结错误", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // LoadLogDate fetches the advanced login date and refreshes the labels only after this
            // box is dismissed.
            MessageBox.Show(
                FindForm(),
                "日结完成",
                "日结", 
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            // 重新加载日期
            LoadLogDate();
        }

        /// <summary>
        /// Asks the server for the current login date; on a null reply the old Global.LogDate is
        /// kept and the labels are left unchanged.
        /// </summary>
        private void LoadLogDate()
        {
            string sRet;
            // Hello returns the login date as a string, or null with the error in sRet.
            string logDate = Global.Request.Hello(out sRet);

            if (logDate == null)
            {
                MessageBox.Show(
                    this,
                    "与服务器的连接出现错误: \n" + sRet,
                    "错误", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    // If DateTime.Parse cannot read the reply, it throws into the catch below
                    // before Global.LogDate is assigned.
                    Global.LogDate = DateTime.Parse(logDate);

                    // This must follow the assignment above, since SetSettleDate compares the
                    // closing days with Global.LogDate and shows it in labelDay.
                    SetSettleDate();
                }
                catch (Exception ee)
                {
                    MessageBox.Show(
                        FindForm(),
                        ee.Message,
                        "错误", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Errors from the server or from parsing the XML are shown in a box here, so a failed load
        /// leaves the designer text in the labels.
        /// </summary>
        private void XSettleAccount_Load(object sender, System.EventArgs e)
        {
            try
            {
                // No Hello call is made here, so the labels use whatever Global.LogDate already
                // holds.
                SetSettleDate();
            }
            catch (Exception ee)
            {
                MessageBox.Show(
                    FindForm(),
                    ee.Message,
                    "错误", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the next month and year closing days from the server and flags them when they fall
        /// on the login date; throws with the server message when the reply is null.
        /// </summary>
        private void SetSettleDate()
        {
            string sRet;
            string settleDateXml = Global.Request.GetSettleDayInfo(out sRet);
            // Both callers catch this and show sRet in a box.
            if (settleDateXml == null)
                throw new Exception(sRet);

            XmlDocument dom = new XmlDocument();
            // With no resolver, the server's XML cannot pull in external entities or DTDs.
            dom.XmlResolver = null;

            // A malformed reply makes LoadXml throw before any label is touched.
            dom.LoadXml(settleDateXml);

            DateTime logDate = Global.LogDate;
            // If either attribute is missing or unreadable, DateTime.Parse throws, so neither flag
            // nor label is changed.
            DateTime nextMonthDay = DateTime.Parse(dom.DocumentElement.GetAttribute("下一月结日"));
            DateTime nextYearDay = DateTime.Parse(dom.DocumentElement.GetAttribute("下一年结日"));

            // An exact DateTime compare, so a time part on either side hides the flag; for
            // example, a login date and a next month day both of 2002-03-31 00:00 show "*今日月结".
            labelYearFlag.Visible = nextYearDay == logDate;
            labelMonthFlag.Visible = nextMonthDay == logDate;

            // The format pads month and day, so a login date of 2002-03-05 shows as 2002年03月05日.
            labelDay.Text = logDate.ToString("yyyy年MM月dd日");
            labelMonth.Text = nextMonthDay.ToString("yyyy年MM月dd日");
            labelYear.Text = nextYearDay.ToString("yyyy年MM月dd日");
        }
    }
}
