using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace XControls
{
	/// <summary>
	/// 水晶报表。
	/// </summary>
	public class FormReport : System.Windows.Forms.Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewer
			// 
			this.crystalReportViewer.ActiveViewIndex = -1;
			this.crystalReportViewer.DisplayGroupTree = false;
			this.crystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer.Name = "crystalReportViewer";
			this.crystalReportViewer.ReportSource = null;
			this.crystalReportViewer.ShowGroupTreeButton = false;
			this.crystalReportViewer.ShowRefreshButton = false;
			this.crystalReportViewer.Size = new System.Drawing.Size(592, 413);
			this.crystalReportViewer.TabIndex = 0;
			// 
			// FormReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 413);
			this.Controls.Add(this.crystalReportViewer);
			this.Name = "FormReport";
			this.Text = "FormReport";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Callers set the report source through this viewer; the designer leaves it empty and
		/// hides the group tree and refresh buttons.
		/// </summary>
		public CrystalDecisions.Windows.Forms.CrystalReportViewer ReportViewer
		{
			get {return crystalReportViewer;}
		}
	}
}
