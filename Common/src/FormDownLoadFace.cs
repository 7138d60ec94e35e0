/*
 * A log window for the foundation download; ControlBox is false, so the user can't close it, and
 * the caller adds one line per BoxLogShow call.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 下载基础信息时的日志窗口
	/// </summary>
	public class FormDownLoadFace : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxLog;
		private System.ComponentModel.Container components = null;

		public FormDownLoadFace()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.textBoxLog = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBoxLog
			// 
			this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxLog.Multiline = true;
			this.textBoxLog.Name = "textBoxLog";
			this.textBoxLog.ReadOnly = true;
			this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLog.TabIndex = 0;
			// 
			// FormDownLoadFace
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 200);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBoxLog});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormDownLoadFace";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "下载基础信息";
			this.ResumeLayout(false);

		}
		#endregion

		public void BoxLogShow(string sLog)
		{
			textBoxLog.AppendText(sLog + "\r\n");
			// DoEvents lets the new line be painted even while the caller keeps the UI thread busy
			// between calls.
			Application.DoEvents();
		}
	}
}
