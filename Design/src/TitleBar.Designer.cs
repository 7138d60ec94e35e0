namespace Design
{
	public partial class TitleBar
	{
		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnHead = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblCaption = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnHead
			// 
			this.btnHead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHead.Location = new System.Drawing.Point(0, 0);
			this.btnHead.Name = "btnHead";
			this.btnHead.Size = new System.Drawing.Size(20, 20);
			this.btnHead.TabIndex = 0;
			this.btnHead.TabStop = false;
			// 
			// btnBack
			// 
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Location = new System.Drawing.Point(20, 0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(130, 20);
			this.btnBack.TabIndex = 1;
			this.btnBack.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(20, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.Location = new System.Drawing.Point(36, 2);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(0, 16);
			this.lblCaption.TabIndex = 3;
			// 
			// TitleBar
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblCaption,
																		  this.pictureBox1,
																		  this.btnBack,
																		  this.btnHead});
			this.Name = "TitleBar";
			this.Size = new System.Drawing.Size(150, 20);
			this.Resize += new System.EventHandler(this.TitleBar_Resize);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
