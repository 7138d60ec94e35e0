/*
 * Dialog that shows a caller-supplied DataTable in a grid and lets the user pick one row. The OK
 * button, the Enter key and a double-click on the grid all close it with an OK result, while
 * Cancel and Escape give Cancel. The DataRow property then reads the row at the grid's current
 * position.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace XControls
{
	/// <summary>
	/// 选择表
	/// </summary>
	public class FormQueryTable : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private XControls.DataViewGrid dataGrid;
		private System.ComponentModel.Container components = null;

		public FormQueryTable()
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
		private void InitializeComponent()
		{
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dataGrid = new XControls.DataViewGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(48, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(64, 24);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确认";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(120, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 24);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "取消";
            // 
            // dataGrid
            // 
            this.dataGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.CaptionVisible = false;
            this.dataGrid.DataMember = "";
            this.dataGrid.DataTable = null;
            this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(232, 232);
            this.dataGrid.TabIndex = 2;
            this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
            // 
            // FormQueryTable
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(232, 269);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQueryTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		/// <summary>
		/// Double-clicking a row accepts it the same way as the OK button.
		/// </summary>
		private void dataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}
		public DataTable DataTable
		{
			// Write-only; the grid keeps the table, and DataRow reads it back from there.
			set {dataGrid.DataTable = value;}
		}
		/// <summary>
		/// Row shown at the grid's current position; null when no row is current or the table has no rows.
		/// </summary>
		public DataRow DataRow
		{
			get 
			{
				if (dataGrid.CurrentRowIndex < 0) return null;
				DataTable dataTable = dataGrid.DataTable;
				if (dataTable.Rows.Count <= 0) return null;
				// Indexing the DataView rather than the table's Rows keeps the position in
				// displayed order, which can differ from table order when the view is sorted or
				// filtered.
				return dataGrid.DataView[dataGrid.CurrentRowIndex].Row;
			}
		}
	}
}
