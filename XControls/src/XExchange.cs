/*
 * Runs a branch store's data exchange with its head office from a user control: one button click
 * downloads reference data and table updates, uploads local reference data, and, when an operator
 * number is set, downloads head-office documents and uploads local ones. A settings XML document
 * loaded at the start of each click decides which tables and sections are exchanged and which
 * incoming document names raise a notice. Each step highlights its status label through Begin and
 * End, drives the shared progress bar, and appends to the log text box. The log is written to a
 * file once everything finishes.
 */
namespace XControls
{
	using System;
	using System.Xml;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	public class XExchange : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelUpload;
		private System.Windows.Forms.Label labelDownload;
		private System.Windows.Forms.Label labelFoundation;
		private System.Windows.Forms.Button buttonDo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox textBoxLog;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox textBoxWarning;
		/// <summary>
		/// Settings document reloaded on every click; UploadFoundation, DownloadMember and
		/// DoDownloadProofs all read its DocumentElement, so it must be loaded before any of them
		/// runs.
		/// </summary>
		private System.Xml.XmlDocument m_xmlWarning;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XExchange()
		{
			InitializeComponent();
            // Puts the caret at the start of the read-only warning box; HideSelection is off, so a
            // selection would otherwise stay visible.
            this.textBoxWarning.SelectionLength = 0;
            this.textBoxWarning.SelectionStart = 0;
		}

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxWarning = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelUpload = new System.Windows.Forms.Label();
            this.labelDownload = new System.Windows.Forms.Label();
            this.labelFoundation = new System.Windows.Forms.Label();
            this.buttonDo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.tabControl1,
                                                                                    this.progressBar,
                                                                                    this.labelUpload,
                                                                                    this.labelDownload,
                                                                                    this.labelFoundation});
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(16, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 368);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "收发任务";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.tabPage1,
                                                                                      this.tabPage2});
            this.tabControl1.Location = new System.Drawing.Point(0, 120);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 248);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.textBoxLog});
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(592, 221);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "下载信息";
            // 
            // textBoxLog
            // 
            this.textBoxLog.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(592, 221);
            this.textBoxLog.TabIndex = 10;
            this.textBoxLog.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.textBoxWarning});
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(592, 221);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "提示信息";
            // 
            // textBoxWarning
            // 
            this.textBoxWarning.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWarning.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.textBoxWarning.HideSelection = false;
            this.textBoxWarning.Multiline = true;
            this.textBoxWarning.Name = "textBoxWarning";
            this.textBoxWarning.ReadOnly = true;
            this.textBoxWarning.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxWarning.Size = new System.Drawing.Size(592, 221);
            this.textBoxWarning.TabIndex = 11;
            this.textBoxWarning.Text = "";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(48, 98);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(496, 16);
            this.progressBar.TabIndex = 7;
            // 
            // labelUpload
            // 
            this.labelUpload.AutoSize = true;
            this.labelUpload.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelUpload.Location = new System.Drawing.Point(24, 72);
            this.labelUpload.Name = "labelUpload";
            this.labelUpload.Size = new System.Drawing.Size(229, 16);
            this.labelUpload.TabIndex = 6;
            this.labelUpload.Text = ">> 发送本店单据和汇总数据给总店";
            // 
            // labelDownload
            // 
            this.labelDownload.AutoSize = true;
            this.labelDownload.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelDownload.Location = new System.Drawing.Point(24, 48);
            this.labelDownload.Name = "labelDownload";
            this.labelDownload.Size = new System.Drawing.Size(157, 16);
            this.labelDownload.TabIndex = 5;
            this.labelDownload.Text = ">> 接收总店下发的单据";
            // 
            // labelFoundation
            // 
            this.labelFoundation.AutoSize = true;
            this.labelFoundation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelFoundation.Location = new System.Drawing.Point(24, 24);
            this.labelFoundation.Name = "labelFoundation";
            this.labelFoundation.Size = new System.Drawing.Size(229, 16);
            this.labelFoundation.TabIndex = 4;
            this.labelFoundation.Text = ">> 更新本店基础信息，与总店同步";
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonDo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.buttonDo.Location = new System.Drawing.Point(232, 418);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(144, 32);
            this.buttonDo.TabIndex = 5;
            this.buttonDo.Text = "开始收发";
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(632, 40);
            this.label1.TabIndex = 7;
            this.label1.Text = "与总店通讯";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // XExchange
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.label1,
                                                                          this.groupBox1,
                                                                          this.buttonDo});
            this.Name = "XExchange";
            this.Size = new System.Drawing.Size(632, 456);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		//开始操作
		private void buttonDo_Click(object sender, System.EventArgs e)
		{
            // Nothing happens unless the branch login succeeds; the button is disabled only after
            // that check, so a failed login leaves it enabled.
            if ( !Common.Global.BranchLogin() ) return;
            buttonDo.Enabled = false;
            // The finally block re-enables the button even if a step throws, so the user can
            // retry.
            try
            {
			//读取提示信息文件
            m_xmlWarning = new XmlDocument();
            // A missing or unreadable settings file falls back to an empty root element, so the
            // later SelectNodes queries find nothing and those steps do no work.
            try { m_xmlWarning.Load(Common.Path.SysData + "提示信息.XML"); }
            catch{ m_xmlWarning.LoadXml("<设置/>"); }
            
			textBoxLog.AppendText("收发日期：" + Common.Global.LogDate.ToString("yyyy年MM月dd日") + "\r\n");
            textBoxLog.AppendText("经手人：" + Common.Global.OperatorName + "\r\n");
            textBoxLog.AppendText("\r\n");
            //更新基础信息并且上载资料
			DownloadFoundation();
            textBoxLog.AppendText("\r\n");
            DownloadMember();
            textBoxLog.AppendText("\r\n");
			UploadFoundation();
            textBoxLog.AppendText("\r\n");
            // Documents are exchanged only when an operator number is set; with an empty number
            // only reference and table data move.
            if (Common.Global.OperatorNo != "")
            {
                //接收总店单据
                DownloadProofs();
                textBoxLog.AppendText("\r\n");
                //提交本店单据
                UploadProofs();
                textBoxLog.AppendText("\r\n");
            }
            MessageBox.Show(this, "与总店的信息通讯完成！", "完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reached only when every step above returns normally, so the log file below is
            // written only on that path.
            progressBar.Value = 0;

            //保存Log文件
            System.IO.FileStream oFileStream;
            // FileMode.Create replaces any earlier log, so the file always holds just the latest
            // run.
            oFileStream = new System.IO.FileStream(Common.Path.Data + "总店收发.log", System.IO.FileMode.Create);
            System.IO.StreamWriter oStreamWriter = new System.IO.StreamWriter(oFileStream);
            oStreamWriter.Write(this.textBoxLog.Text);
            oStreamWriter.Close();
            }
            finally
            {
                buttonDo.Enabled = true;
            }
		}

        #region 辅助函数
		/// <summary>
		/// Marks a step as running by turning its label blue and resetting the progress bar;
		/// callers set the bar's range themselves.
		/// </summary>
		private void Begin(Label label)
        {
            label.ForeColor = System.Drawing.Color.Blue;
            progressBar.Value = 0;
        }

        /// <summary>
        /// Appends a completion note with the item count to the label text, e.g. a count of 12 adds
        /// "(已完成，共12项)".
        /// </summary>
        private void End(Label label, int nCount)
        {
            label.ForeColor = System.Drawing.Color.Black;
            label.Text += "(已完成，共" + nCount.ToString() + "项)";
		}

		/// <summary>
		/// Variant that appends a free-text note in parentheses, used with "出错" when a step fails.
		/// </summary>
		private void End(Label label,string sStr)
        {
			label.ForeColor = System.Drawing.Color.Black;
			label.Text += "(" + sStr + ")";
		}
		#endregion

		#region 与下载有关的函数
		//下载更新基础信息
        private void DownloadFoundation()
        {
            // Sets a fixed range of 0–1000 on the progress bar.
            Begin(labelFoundation);
            progressBar.Minimum = 0;
            progressBar.Maximum = 1000;
            int nCount;

            // The three sections are fetched in order and any failure (-1) stops the rest; only
            // the product-section count is logged and shown on the label.
            if ((nCount = DownloadSection("商品")) < 0) return;
            if (DownloadSection("级别") < 0) return;
            if (DownloadSection("对应") < 0) return;

			textBoxLog.AppendText("**接收商品定义共 " + nCount.ToString() + " 个**\r\n\r\n");
			End(labelFoundation, nCount);
        }

        //更新指定的数据段，返回修改的记录数
        private int DownloadSection(string sType)
        {
            // Returns the total rows received for one section, or -1 after logging the error and
            // marking the label.
            string sErr;
            string xmlData = null;
            int nRowCount=0;
			int nCount;
            do
            {
                // The stored times come back as an array; the switch below picks index 0, 1 or 2
                // by section type, and an unknown type leaves the time at 0.
                decimal[] LastTime = Common.Global.Request.BranchUpdateTime("商品", out sErr);
                if (LastTime == null)
                {
                    textBoxLog.AppendText("读取[" + sType + "]的更新时间时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }

                decimal dLastTime = 0;
                switch (sType)
                {
                    case "商品":
                        dLastTime = LastTime[0];
                        break;
                    case "级别":
                        dLastTime = LastTime[1];
                        break;
                    case "对应":
                        dLastTime = LastTime[2];
                        break;
                }

                // Asks the head office for changes since dLastTime; nCount receives the batch
                // size.
                xmlData = Common.Global.BranchRequest.GetFoundUpdate("商品", sType, dLastTime,out nCount,out sErr);
                if (xmlData == null)
                {
                    textBoxLog.AppendText("下载[" + sType + "]时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }

                // The batch is applied locally before being counted, so rows are reported only
                // after a successful save.
                if (Common.Global.Request.UpdateArticle(xmlData, out sErr) == false)
                {
                    textBoxLog.AppendText("保存[" + sType + "]的更新时间时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }

                if (nCount > 0)
                {
                    nRowCount += nCount;
                    textBoxLog.AppendText("接收[" + sType + "]信息 " + nCount.ToString() + " 个 共计 " + nRowCount.ToString() + "个\r\n");
                }
            }
            while (xmlData != null && nCount > 0);
            return nRowCount;
        }

		//上传基础信息
		void UploadFoundation()
        {
            //取得提示信息文件中需要上传的东西
            XmlNodeList nodeLists = this.m_xmlWarning.DocumentElement.SelectNodes("上传信息/信息");
            // Each 上传信息/信息 entry names one section to upload; entries with a blank 名称 are skipped.
            if (nodeLists == null) return;
            XmlElement xmlElement;
            foreach (XmlNode node in nodeLists)
            {
                xmlElement = (XmlElement)node;
                string sName = xmlElement.GetAttribute("名称");
                if (sName.Trim() == "") continue;
                Begin(labelFoundation);
                progressBar.Minimum = 0;
                progressBar.Maximum = 1000;
                int nCount=0;
                nCount += UploadSection(sName);
                // A failed section (-1) is skipped without a summary; the others are still tried.
                if (nCount < 0) continue;

                textBoxLog.AppendText("**发送[" + sName + "]定义共 " + nCount.ToString() + " 个**\r\n\r\n");
                End(labelFoundation, nCount);
            }
		}

        //上载指定的分段
        private int UploadSection(string sName)
        {
            // Returns the total rows sent for one section, or -1 after logging the error.
            string sErr;
            XmlNode xnInfo;
            int nRowCount = 0;
            decimal dLastID;
            decimal dLastTime;
            int nCount;
            // The upload cursor is read once, then advanced inside the loop after each successful
            // batch.
            bool bSucess = Common.Global.Request.GetUpLoadLastTime(sName, out dLastTime, out sErr);
            if (bSucess == false)
            {
                textBoxLog.AppendText("读取[" + sName + "]的更新时间时发生错误: \n" + sErr);
                End(labelFoundation, "出错");
                return -1;
            }
            do
            {
                // Fetches the next local batch after dLastTime; dLastID receives the cursor to
                // continue from and xnInfo the batch itself.
                bSucess = Common.Global.Request.GetFoundUploadData(sName, dLastTime, out dLastID, out nCount, out xnInfo, out sErr);
                if ( bSucess == false)
                {
                    textBoxLog.AppendText("下载[" + sName + "]时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }
				// An empty batch ends the loop without uploading anything.
				if (nCount <= 0) break;
                XmlDocument xmlData = new XmlDocument();
				try
				{
					// The batch node is copied into its own document so its root can be passed to
					// the upload call.
					xmlData.LoadXml(xnInfo.OuterXml);
				}
				catch(Exception ex)
				{
					sErr=ex.Message;
				}
                if (Common.Global.BranchRequest.FoundUpload(sName, xmlData.DocumentElement, out sErr) == false)
                {
                    textBoxLog.AppendText("上传[" + sName + "]时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }
                // The cursor moves to the batch's last ID and is saved at once, so a later run
                // resumes after the last batch that uploaded successfully.
                dLastTime = dLastID;
                if (Common.Global.Request.SetUploadLastTime(sName, dLastTime, out sErr) == false)
                {
                    textBoxLog.AppendText("保存[" + sName + "]的更新时间时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }

                if (nCount > 0)
                {
                    nRowCount += nCount;
                    textBoxLog.AppendText("接收[" + sName + "]信息 " + nCount.ToString() + " 个 共计 " + nRowCount.ToString() + "个\r\n");
                }
            } while (nCount > 0);
            return nRowCount;
        }

        //下载表信息
        void DownloadMember()
        {
            //取得提示信息文件中需要下载的表
            XmlNodeList nodeLists = this.m_xmlWarning.DocumentElement.SelectNodes("下载表/表");
            // Each 下载表/表 entry names one table to pull; blank 表名 values are skipped.
            if ( nodeLists == null ) return;
            XmlElement xmlElement;
            foreach (XmlNode node in nodeLists)
            {
                xmlElement = (XmlElement)node;
                string sName = xmlElement.GetAttribute("表名");
                if (sName.Trim() == "") continue;
                Begin(labelFoundation);
                // Unlike the other steps, this one leaves the progress bar range as it is.
                int nCount = DownloadTable(sName);
                if (nCount < 0) continue;

                textBoxLog.AppendText("**接收[" + sName + "]定义共 " + nCount.ToString() + " 个**\r\n\r\n");
                End(labelFoundation, nCount);
            }
        }

        //下载指定的表
        private int DownloadTable(string sType)
        {
            // Returns the total rows received for one table, or -1 after logging the error.
            string sErr;
            DataSet dsData = null;
            int nRowCount = 0;
			int nCount;
            do
            {
                decimal LastTime = Common.Global.Request.QueryDecimal("表信息下载更新时间", sType, out sErr);
                // The message "找不到所需值" (value not found) is not treated as an error, so a table
                // with no stored time is still downloaded, using whatever time QueryDecimal
                // returned.
                if (sErr != null && sErr != "找不到所需值")
                {
                    textBoxLog.AppendText("读取[" + sType + "]的更新时间时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }
                dsData = Common.Global.BranchRequest.GetTableUpdate(sType, LastTime, Common.Global.BranchNo, out sErr);
                if (dsData == null)
                {
                    textBoxLog.AppendText("下载[" + sType + "]时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }
				// Only the first table of the returned set is counted and saved; an empty batch
				// skips the save and ends the loop.
				nCount = dsData.Tables[0].Rows.Count;
				if(nCount>0 && Common.Global.Request.UpdateTable(sType, dsData, out sErr) == false)
                {
                    textBoxLog.AppendText("保存[" + sType + "]的更新时间时发生错误: \n" + sErr);
                    End(labelFoundation, "出错");
                    return -1;
                }

                if (nCount > 0)
                {
                    nRowCount += nCount;
                    textBoxLog.AppendText("接收[" + sType + "]信息 " + nCount.ToString() + " 个 共计 " + nRowCount.ToString() + "个\r\n");
                }
            }
            while (dsData != null && nCount > 0);
            return nRowCount;
        }

		//下载单据，修改为顺序执行
        private void DownloadProofs()
        {
            // Errors thrown by DoDownloadProofs are logged here and the label gets a count of 0;
            // errors on single documents are handled inside it.
            int nCount = 0;
            Begin(labelDownload);
            try
            {
                nCount = DoDownloadProofs();
            }
            catch (Exception ex)
            {
                textBoxLog.AppendText(ex.Message + "\r\n");
            }
            End(labelDownload, nCount);
        }

        private int DoDownloadProofs()
        {
            // Returns the number of documents listed by the head office; successes and failures
            // are tallied separately for the summary line.
            string sErr;
            int nCount = 0, sucessCount = 0, lostCount = 0;
            //从总店取单据目录
            DataSet oProofSet = Common.Global.BranchRequest.ProofDowndLoadList(out sErr);
            // A failed directory fetch throws, and DownloadProofs catches it.
            if (oProofSet == null)
                throw new Exception("获取接收单据目录时出错：\n\n" + sErr);
            DataTable oProofTable = oProofSet.Tables[0];
            if (oProofTable.Rows.Count <= 0) return 0;
            progressBar.Minimum = 0;
            // The progress bar range matches the row count, with one step per document.
            progressBar.Maximum = oProofTable.Rows.Count;
            progressBar.Step = 1;
            progressBar.Value = 0;
            nCount = oProofTable.Rows.Count;

            foreach (DataRow drProof in oProofTable.Rows)
            {
                try
                {
                    progressBar.PerformStep();
                    // DoEvents lets the window repaint the progress bar and log while this loop
                    // runs on the UI thread.
                    Application.DoEvents();
                    // The first column of each directory row is taken as the document number.
                    string sNo = (string)drProof[0];
                    string sProof = Common.Global.BranchRequest.ProofDownLoad(sNo, out sErr);
                    //如果取得单据成功
                    if (sProof == null)
                        throw new Exception("接收单据--取单" + sNo + "出错: " + sErr);
                    //调整传递过来的单据格式
                    string sProofName;
                    // The document is rewritten for local use; sProofName receives its name before
                    // any suffix is added.
                    sProof = ToBranchProofFormat(sProof, out sProofName);

                    this.textBoxLog.AppendText("接收[" + sProofName + "]单据--" + sNo + "\r\n");
                    //判断下载的表单是否在提示信息中，如果在的话则在textBoxWarning中记入消息
                    if (CheckProofWarning(m_xmlWarning.DocumentElement, sProofName))
                        this.textBoxWarning.AppendText("提示：接收[" + sProofName + "]单据--" + sNo + "\r\n");
                    //上载到本地文件夹
                    if (!Common.Global.Request.UpLoad(sProof, out sErr))
                        throw new Exception("接收单据--保存" + sNo + "出错: " + sErr);
                    //通知总店上载成功
                    if (!Common.Global.BranchRequest.ProofDownLoaded(sNo, out sErr))
                        throw new Exception("接收单据--注销" + sNo + "出错: " + sErr);
                    // The head office is acknowledged only after the local save returns true, and
                    // the document counts as received only after both steps succeed.
                    sucessCount++;
                }
                catch (Exception ex)
                {
                    // Any failure on one document is logged and counted, and the loop moves on to
                    // the next.
                    this.textBoxLog.AppendText(ex.Message + "\r\n");
                    lostCount++;
                }
                //防止输出信息太长
                if ((sucessCount + lostCount) % 500 == 499) this.textBoxLog.Clear();
            }
            this.textBoxLog.AppendText("**接收单据共 " + nCount.ToString() + " 张, 成功接收 "
                + sucessCount.ToString() + " 张, 失败 " + lostCount.ToString() + " 张**\r\n\r\n");
            return nCount;
        }

        #endregion

        #region 与上传有关的函数

		//上传核对单据
        private void UploadProofs()
        {
            // Same shape as DownloadProofs: directory-level errors land here, per-document errors
            // are counted inside.
            int nCount = 0;
            Begin(labelUpload);
            try
            {
                nCount=DoUploadProofs();
            }
            catch (Exception ex)
            {
                // Unlike the download path, no line break is appended after this message.
                textBoxLog.AppendText(ex.Message);
            }
            End(labelUpload, nCount);
        }

        /// <summary>
        /// Returns the number of local documents due for sending and logs how many succeeded and
        /// failed.
        /// </summary>
        private int DoUploadProofs()
        {
            string sErr;
            int nCount = 0;
            int sucessCount = 0;
            int lostCount = 0;
            //从本地取单据目录
            DataSet oProofSet = Common.Global.Request.UpLoadList(out sErr);
            if (oProofSet == null)
                throw new Exception("获取发送单据目录时出错：\n\n" + sErr);
            DataTable oProofTable = oProofSet.Tables[0];
            if (oProofTable.Rows.Count <= 0) return 0;
            progressBar.Minimum = 0;
            progressBar.Maximum = oProofTable.Rows.Count;
            progressBar.Step = 1;
            progressBar.Value = 0;
            nCount = oProofTable.Rows.Count;
            foreach (DataRow drProof in oProofTable.Rows)
            {
                try
                {
                    progressBar.PerformStep();
                    Application.DoEvents();
                    string sNo = (string)drProof[0];
                    string sProof;
                    //从本地取单据
                    if (!Common.Global.Request.ProofGet(sNo, out sProof, out sErr))
                        throw new Exception("发送单据--取单" + sNo + "出错: " + sErr);
                    //调整传递过来的单据格式
                    sProof = ToHeadProofFormat(sProof);
                    //提交到总店
                    if (!Common.Global.BranchRequest.ProofUpload(sProof, out sErr))
                        throw new Exception("发送单据--上发" + sNo + "出错: " + sErr);
                    //如果提交成功则设置该单据已经上发了
                    if (!Common.Global.Request.UpLoaded(sNo, out sErr))
                        throw new Exception("发送单据--注销" + sNo + "出错: " + sErr);
                    textBoxLog.AppendText("发送单据--" + sNo + "\r\n");
                    sucessCount++;
                }
                catch (Exception ex)
                {
                    this.textBoxLog.AppendText(ex.Message + "\r\n");
                    lostCount++;
                }
            }

			// Fills the bar to its maximum once every row has been processed.
			progressBar.Value = oProofTable.Rows.Count;
            this.textBoxLog.AppendText("**应发送单据共 " + nCount.ToString() + " 张, 成功发送 "
                + sucessCount.ToString() + " 张, 失败 " + lostCount.ToString() + " 张 **\r\n\r\n");
            return nCount;
        }

		//调整从总店接收的单据格式
        private string ToBranchProofFormat(string sProofXml, out string sProofName)
        {
            // Throws if the text is not well-formed XML; DoDownloadProofs catches that as a failed
            // document.
            XmlDocument xmlProof = new XmlDocument();
            xmlProof.LoadXml(sProofXml);
            //交换编号域
            XmlElement xmlElement = xmlProof.DocumentElement;
            // The head office number moves to 原编号 and 编号 is emptied.
            string sOldNo = xmlElement.GetAttribute("编号");
            xmlElement.SetAttribute("编号", "");
            xmlElement.SetAttribute("原编号", sOldNo);
            //修改名称域
            string sName = xmlElement.GetAttribute("名称");
            sProofName = sName;
            // Adds the head-office suffix once, e.g. "进货单" becomes "进货单·总店", and a name that
            // already contains it is left as is.
            if (sName.IndexOf("·总店") < 0) sName = sName + "·总店";
            xmlElement.SetAttribute("名称", sName);
            //交换操作员信息
            XmlElement xmlOperator = (XmlElement)xmlElement.SelectSingleNode("操作员");
            //如果有操作员信息
            if (xmlOperator != null)
            {
                // Keeps the head-office operator's name on the root and puts the local operator on
                // the 操作员 element.
                xmlElement.SetAttribute("总店操作员", xmlOperator.GetAttribute("名称"));
                xmlOperator.SetAttribute("编号", Common.Global.OperatorNo);
                xmlOperator.SetAttribute("名称", Common.Global.OperatorName);
            }
            //删除业务员信息
            xmlOperator = (XmlElement)xmlElement.SelectSingleNode("业务员");
            if (xmlOperator != null)
            {
                // The salesman's name is kept as a root attribute before the element is removed;
                // any 商户 element is removed without a copy.
                xmlElement.SetAttribute("总店业务员", xmlOperator.GetAttribute("名称"));
                xmlElement.RemoveChild(xmlOperator);
            }
            //删除商户信息
            xmlOperator = (XmlElement)xmlElement.SelectSingleNode("商户");
            if (xmlOperator != null)
                xmlElement.RemoveChild(xmlOperator);
            return xmlProof.OuterXml;
        }

        //调整发送到总店的单据格式
        private string ToHeadProofFormat(string sProofXml)
        {
            // The reverse of ToBranchProofFormat for documents going to the head office.
            XmlDocument xmlProof = new XmlDocument();
            xmlProof.LoadXml(sProofXml);
            //交换编号域
            XmlElement xmlElement = xmlProof.DocumentElement;
            string sOldNo = xmlElement.GetAttribute("编号");
            xmlElement.SetAttribute("编号", "");
            xmlElement.SetAttribute("原编号", sOldNo);
            //修改名称域
            string sName = xmlElement.GetAttribute("名称");
            // Adds the branch suffix once, e.g. "销售单" becomes "销售单·分店".
            if (sName.IndexOf("·分店") < 0) sName = sName + "·分店";
            xmlElement.SetAttribute("名称", sName);
            //交换操作员信息
            XmlElement xmlOperator = (XmlElement)xmlElement.SelectSingleNode("操作员");
            //如果有操作员信息
            if (xmlOperator != null)
            {
                // The operator's number and name are copied into a new 分店操作员 element, and the
                // original element is left with blank values.
                XmlElement xmlHeadOperator = xmlProof.CreateElement("分店操作员");
                xmlHeadOperator.SetAttribute("编号", xmlOperator.GetAttribute("编号"));
                xmlHeadOperator.SetAttribute("名称", xmlOperator.GetAttribute("名称"));
                xmlOperator.SetAttribute("编号", "");
                xmlOperator.SetAttribute("名称", "");
                xmlElement.AppendChild(xmlHeadOperator);
            }
            //交换业务员信息
            xmlOperator = (XmlElement)xmlElement.SelectSingleNode("业务员");
            if (xmlOperator != null)
            {
                // The salesman goes through the same copy-and-blank step, into 分店业务员.
                XmlElement xmlHeadOperator = xmlProof.CreateElement("分店业务员");
                xmlHeadOperator.SetAttribute("编号", xmlOperator.GetAttribute("编号"));
                xmlHeadOperator.SetAttribute("名称", xmlOperator.GetAttribute("名称"));
                xmlOperator.SetAttribute("编号", "");
                xmlOperator.SetAttribute("名称", "");
                xmlElement.AppendChild(xmlHeadOperator);
            }
            //增加商户信息
            xmlOperator = (XmlElement)xmlElement.SelectSingleNode("商户");
            // Creates a 商户 element when the document has none, so every sent document names this
            // branch.
            if (xmlOperator == null)
            {
                xmlOperator = xmlProof.CreateElement("商户");
                xmlElement.AppendChild(xmlOperator);
            }
            xmlOperator.SetAttribute("编号", Common.Global.BranchNo);
            xmlOperator.SetAttribute("名称", Common.Global.BranchName);

            return xmlProof.OuterXml;
        }

        /// <summary>
        /// Returns true when any 下载提示/单据 entry's 单据名 equals the document name exactly, case and
        /// whitespace included.
        /// </summary>
        private bool CheckProofWarning(XmlElement xmlWarning, string sProofName)
        {
            //判断单据是否在提示信息中
            XmlNodeList nodeLists = xmlWarning.SelectNodes("下载提示/单据");
            if (nodeLists == null) return false;
            XmlElement xmlElement = null;
            foreach (XmlNode node in nodeLists)
            {
                xmlElement = (XmlElement)node;
                string sName = xmlElement.GetAttribute("单据名");
                if (sName == sProofName) return true;
            }
            return false;
        }
        #endregion
    }
}
