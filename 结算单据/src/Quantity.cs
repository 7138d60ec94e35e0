/*
 * Shows a read-only summary of one settlement row: the goods code and name, the voucher number,
 * quantity, unit, price and amount, plus a grid of that product's stock in each storage location.
 * The caller builds the dialog from a DataRow. The constructor formats that row into two labels,
 * then runs one server query keyed by the row's 编号 column. The single 确定 button is both the accept
 * and the cancel button, so Enter and Esc both close the dialog with DialogResult.OK.
 */
namespace 结算单据
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Common;

	/// <summary>
	/// Quantity 速查(F11): 结算单当前行的单据, 商品, 数量和金额, 以及该商品在各货位的库存。
	/// </summary>
	public class Quantity : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label商品;
		private System.Windows.Forms.Label label单据;
		private System.Windows.Forms.DataGrid 库存;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// dr must contain the columns 编号, 名称, 单据编号, 数量, 单位, 单价 and 金额. If a column name is
		/// missing, the DataRow indexer throws.
		/// </summary>
		public Quantity(DataRow dr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			label商品.Text = "商品: " + dr["编号"] + "  " + dr["名称"];
			label单据.Text = "单据: " + dr["单据编号"] + "  数量: " + dr["数量"] + " " + dr["单位"]
				+ "  单价: " + dr["单价"] + "  金额: " + dr["金额"];

			string sError;
			// The product code is passed as text, so a DBNull code is sent as an empty string.
			DataSet ds = Global.Request.QueryList("商品货位分布", out sError, dr["编号"].ToString());
			// When the query returns null, the grid stays unbound and empty. Only the first table
			// of the result is shown.
			if (ds != null)
				库存.DataSource = ds.Tables[0].DefaultView;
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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label商品 = new System.Windows.Forms.Label();
			this.label单据 = new System.Windows.Forms.Label();
			this.库存 = new System.Windows.Forms.DataGrid();
			this.buttonOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.库存)).BeginInit();
			this.SuspendLayout();
			// 
			// label商品
			// 
			this.label商品.Location = new System.Drawing.Point(8, 8);
			this.label商品.Name = "label商品";
			this.label商品.Size = new System.Drawing.Size(448, 16);
			this.label商品.TabIndex = 0;
			// 
			// label单据
			// 
			this.label单据.Location = new System.Drawing.Point(8, 32);
			this.label单据.Name = "label单据";
			this.label单据.Size = new System.Drawing.Size(448, 16);
			this.label单据.TabIndex = 1;
			// 
			// 库存
			// 
			this.库存.CaptionText = "库存";
			this.库存.DataMember = "";
			this.库存.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.库存.Location = new System.Drawing.Point(8, 56);
			this.库存.Name = "库存";
			this.库存.ReadOnly = true;
			this.库存.Size = new System.Drawing.Size(448, 168);
			this.库存.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(200, 232);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(64, 24);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "确定";
			// 
			// Quantity
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(464, 264);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.库存);
			this.Controls.Add(this.label单据);
			this.Controls.Add(this.label商品);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Quantity";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "速查";
			((System.ComponentModel.ISupportInitialize)(this.库存)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
