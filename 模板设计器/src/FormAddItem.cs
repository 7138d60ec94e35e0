/*
 * A small fixed-size dialog that asks for one line of text. The caller can preset the text and
 * read it back through NewItemText, which maps straight onto the text box. The OK button closes
 * the dialog with DialogResult.OK and is also the AcceptButton, so pressing Enter confirms it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace 模板设计器
{
	public class FormAddItem : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox m_textBox;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public string NewItemText
		{
			get { return m_textBox.Text; }
			set { m_textBox.Text = value; }
		}
		public FormAddItem()
		{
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
					components.Dispose();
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
			this.m_textBox = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_textBox
			// 
			this.m_textBox.Location = new System.Drawing.Point(24, 32);
			this.m_textBox.Name = "m_textBox";
			this.m_textBox.Size = new System.Drawing.Size(224, 21);
			this.m_textBox.TabIndex = 0;
			this.m_textBox.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(96, 80);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "确定";
			// 
			// FormAddItem
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(292, 125);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonOK,
																		  this.m_textBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddItem";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "添加新项";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
