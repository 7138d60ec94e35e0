/*
 * Dialog for the shared static GridPixels width and height. The constructor loads the current
 * values into two spinners limited to 2–100, and only the OK handler writes them back, so Cancel
 * leaves the grid untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Design
{
	/// <summary>
	/// 设置网格: 网格的宽和高(像素), 即GridPixels; 绘制网格、方向键移动和对齐网格都用它。
	/// </summary>
	public class GridSetter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.NumericUpDown numericWidth;
		private System.Windows.Forms.NumericUpDown numericHeight;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		public GridSetter()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			// A NumericUpDown throws when given a value outside its range, so GridPixels must
			// already be between 2 and 100 here.
			numericWidth.Value = GridPixels.width;
			numericHeight.Value = GridPixels.height;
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
			this.labelWidth = new System.Windows.Forms.Label();
			this.labelHeight = new System.Windows.Forms.Label();
			this.numericWidth = new System.Windows.Forms.NumericUpDown();
			this.numericHeight = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// labelWidth
			// 
			this.labelWidth.Location = new System.Drawing.Point(16, 18);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(80, 20);
			this.labelWidth.Text = "网格宽(像素)";
			// 
			// numericWidth
			// 
			this.numericWidth.Location = new System.Drawing.Point(104, 16);
			this.numericWidth.Minimum = new System.Decimal(2);
			this.numericWidth.Maximum = new System.Decimal(100);
			this.numericWidth.Name = "numericWidth";
			this.numericWidth.Size = new System.Drawing.Size(80, 21);
			this.numericWidth.TabIndex = 0;
			// 
			// labelHeight
			// 
			this.labelHeight.Location = new System.Drawing.Point(16, 50);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(80, 20);
			this.labelHeight.Text = "网格高(像素)";
			// 
			// numericHeight
			// 
			this.numericHeight.Location = new System.Drawing.Point(104, 48);
			this.numericHeight.Minimum = new System.Decimal(2);
			this.numericHeight.Maximum = new System.Decimal(100);
			this.numericHeight.Name = "numericHeight";
			this.numericHeight.Size = new System.Drawing.Size(80, 21);
			this.numericHeight.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(24, 88);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(112, 88);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "取消";
			// 
			// GridSetter
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(208, 128);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelWidth,
																		  this.numericWidth,
																		  this.labelHeight,
																		  this.numericHeight,
																		  this.buttonOK,
																		  this.buttonCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GridSetter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "设置网格";
			((System.ComponentModel.ISupportInitialize)(this.numericWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHeight)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			GridPixels.width = (int)numericWidth.Value;
			GridPixels.height = (int)numericHeight.Value;
		}
	}
}
