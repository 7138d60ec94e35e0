/*
 * A progress window shown while the client waits for the server. The caller drives it: it sets
 * Second to update the text, calls Step once per tick and polls Canceled. The cancel button only
 * sets a flag and never closes the window, so stopping the request and closing the form are up to
 * the caller.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 等待服务器响应的进度窗口, 可以中断通讯
	/// </summary>
	public class FormWaitting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;
		private bool m_bCanceled = false;

		public FormWaitting()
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
			this.labelInfo = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(16, 16);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(280, 20);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "正在与服务器通讯, 请稍候...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(16, 44);
			this.progressBar.Maximum = 10;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(280, 20);
			this.progressBar.TabIndex = 1;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(112, 76);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "中断";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormWaitting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(312, 112);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.progressBar,
																		  this.labelInfo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormWaitting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "等待";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		public bool Canceled
		{
			get { return m_bCanceled; }
		}

		public int Second
		{
			set { labelInfo.Text = "正在与服务器通讯, 已等待" + value + "秒..."; }
		}

		/// <summary>
		/// Maximum is 10 and Minimum is 0. At 10 the value drops back to 0 and is then incremented
		/// to 1, so the bar cycles through 1 to 10.
		/// </summary>
		public void Step()
		{
			// 满了以后从头再走
			if (progressBar.Value >= progressBar.Maximum)
				progressBar.Value = progressBar.Minimum;
			progressBar.Value++;
		}

		public void Full()
		{
			progressBar.Value = progressBar.Maximum;
			// Pumps pending messages so the full bar is painted before the caller goes on.
			Application.DoEvents();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			m_bCanceled = true;
		}
	}
}
