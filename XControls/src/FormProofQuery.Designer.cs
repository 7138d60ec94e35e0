namespace XControls
{
	public partial class FormProofQuery
	{
		private System.Windows.Forms.ImageList imageList;

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormProofQuery));
			this.panelLeft = new System.Windows.Forms.Panel();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList();
			this.labelTreeTitle = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.treeView);
			this.panelLeft.Controls.Add(this.labelTreeTitle);
			this.panelLeft.Controls.Add(this.buttonCancel);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(160, 413);
			this.panelLeft.TabIndex = 0;
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.ImageIndex = 0;
			this.treeView.ImageList = this.imageList;
			this.treeView.Location = new System.Drawing.Point(0, 22);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageIndex = 0;
			this.treeView.Size = new System.Drawing.Size(160, 363);
			this.treeView.TabIndex = 1;
			this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// labelTreeTitle
			// 
			this.labelTreeTitle.BackColor = System.Drawing.SystemColors.ControlDark;
			this.labelTreeTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTreeTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelTreeTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTreeTitle.Name = "labelTreeTitle";
			this.labelTreeTitle.Size = new System.Drawing.Size(160, 22);
			this.labelTreeTitle.TabIndex = 0;
			this.labelTreeTitle.Text = "查询";
			this.labelTreeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonCancel.Location = new System.Drawing.Point(0, 385);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(160, 28);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "关闭";
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(160, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(432, 413);
			this.panelRight.TabIndex = 1;
			// 
			// FormProofQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(592, 413);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft);
			this.Name = "FormProofQuery";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查询";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormProofQuery_Closing);
			this.Load += new System.EventHandler(this.FormProofQuery_Load);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
