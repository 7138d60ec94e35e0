/*
 * Defines a form derived from XFormFoundation that returns "药理" from both type properties and only
 * sizes and shows the inherited title label and toolbar.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using XControls;
using Common;

namespace 基础信息
{
	//药剂类型输入对话框
	public  class FormMedType : XFormFoundation
	{
		private System.ComponentModel.Container components = null;

		public FormMedType()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{

			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public override string ClassType
		{
			get
			{
				return ("药理");
			}
		}
		public override string FoundationType
		{
			get
			{
				return("药理");
			}
		}

		/// <summary>
		/// Only toolBar is added to Controls here, while labelTitle is just resized and made
		/// visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Size = new System.Drawing.Size(626, 48);
			this.labelTitle.Visible = true;
			// 
			// toolBar
			// 
			this.toolBar.ButtonSize = new System.Drawing.Size(69, 22);
			this.toolBar.Size = new System.Drawing.Size(626, 25);
			this.toolBar.Visible = true;
			// 
			// FormMedType
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(626, 167);
			this.Controls.Add(this.toolBar);
			this.Name = "FormMedType";
			this.Text = "FormMedType";
			this.ResumeLayout(false);

		}
	}
}
