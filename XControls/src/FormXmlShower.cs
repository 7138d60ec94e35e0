/*
 * Shows an XmlDocument as indented text in a multiline text box that fills the form; the XmlDoc
 * setter does the formatting, and button1 is the CancelButton, so Esc closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
namespace XControls
{
	/// <summary>
	/// Summary description for FormXmlShower.
	/// </summary>
	public class FormXmlShower : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormXmlShower()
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
				if (components != null) 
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
			this.textBox = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.AcceptsReturn = true;
			this.textBox.AcceptsTab = true;
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox.Size = new System.Drawing.Size(560, 453);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";
			this.textBox.WordWrap = false;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(160, 80);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(72, 16);
			this.button1.TabIndex = 1;
			this.button1.Text = "button1";
			// 
			// FormXmlShower
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(560, 453);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBox,
																		  this.button1});
			this.Name = "FormXmlShower";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Xml显示器";
			this.ResumeLayout(false);

		}
		#endregion

		public XmlDocument XmlDoc
		{
			set
			{
				// The document is written through an XmlTextWriter into a StringWriter with
				// four-space indentation, and Select(0,0) then leaves the caret at the start with
				// nothing selected.
				System.IO.StringWriter sw = new System.IO.StringWriter();
				XmlTextWriter xtw = new XmlTextWriter(sw);
				xtw.Formatting = Formatting.Indented;
				xtw.Indentation = 4;
				xtw.IndentChar = ' ';
				value.WriteTo(xtw);
				this.textBox.Text = sw.ToString();
				this.textBox.Select(0,0);
			}
		}
	}
}
