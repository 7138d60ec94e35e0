/*
 * A Windows Forms user control with a title, explanatory labels and one button. Clicking the
 * button asks for Yes/No confirmation. On Yes it calls the shared request object to settle retail
 * sales, then queries the table of retail goods still not shipped out to report how many remain.
 * Settlement errors are shown in an error dialog, and the same out string is reused for the
 * follow-up query.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Common;

namespace AccountTools
{
	/// <summary>
	/// CtrlRetailSummary 的摘要说明。
	/// </summary>
	public class CtrlRetailSummary : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonReset;
		private System.ComponentModel.Container components = null;

		public CtrlRetailSummary()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonReset = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("隶书", 21.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(696, 40);
			this.label1.TabIndex = 4;
			this.label1.Text = "零售商品汇总";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label7,
																					this.label6,
																					this.label5,
																					this.buttonReset});
			this.groupBox1.Location = new System.Drawing.Point(72, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(552, 320);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label5.Location = new System.Drawing.Point(72, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(392, 80);
			this.label5.TabIndex = 1;
			this.label5.Text = "　　零售商品汇总将对所有零售商品进行出库，系统将自动按失效期处理库存批号，" +
				"所有库存数量不足的零售商品将保留在零售商品台账中，下次再进行汇总。";
			// 
			// buttonReset
			// 
			this.buttonReset.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.buttonReset.Location = new System.Drawing.Point(192, 256);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(176, 40);
			this.buttonReset.TabIndex = 0;
			this.buttonReset.Text = "零售汇总";
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(72, 112);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(392, 64);
			this.label7.TabIndex = 3;
			this.label7.Text = "　　汇总将生成零售汇总单，库存不足的商品将不会生成到单据中，零售商品和零售职员中" +
				"记录着按日期汇总的零售信息。";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(72, 184);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(392, 48);
			this.label6.TabIndex = 2;
			this.label6.Text = "　　在你确认要进行零售汇总业务前，千万不要按下面的按钮！！！";
			// 
			// CtrlRetailSummary
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.label1});
			this.Name = "CtrlRetailSummary";
			this.Size = new System.Drawing.Size(696, 464);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 零售汇总处理
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			// Only a Yes answer runs the summary; No falls through with no action.
			switch (MessageBox.Show(this,"是否进行零售汇总操作?","零售汇总确认",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					RetailSummary();
					break;
				case DialogResult.No:
					break;
			}
		}

		private bool RetailSummary()
		{
			string sError;
			bool success = false;

			// On failure, sError carries the message shown to the user below.
			success = Global.Request.SettleRetail(out sError) ;
			
			if (!success)
			{
				MessageBox.Show(this,sError,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else
			{
				// Runs only after a successful settlement, so the remaining count reflects goods
				// that the settlement left in place.
				DataSet searchResult   = Global.Request.ExecuteSQLQuery("Select 商品ID From 零售未出商品", out sError);
				// A null result, as from a failed query, leads to the plain completion message
				// rather than an error.
				if (searchResult != null                 &&
					searchResult.Tables[0].Rows.Count > 0)
				{
					MessageBox.Show(this,"汇总完成, 尚有["+searchResult.Tables[0].Rows.Count.ToString()+"]条商品没有出库!",
						"零售汇总提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return success;
				}
				else
				{
					MessageBox.Show(this,"零售商品汇总完成","零售汇总提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
				
			return success;
		}
		#endregion
	}
}
