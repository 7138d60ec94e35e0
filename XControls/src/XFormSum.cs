/*
 * Displays a summary document held in an XmlDocument inside a form that has a print toolbar button
 * and a custom-painted title panel. SetXmlDoc stores the document and reads the number, name and
 * date attributes of its root element. These values feed the window caption and the title
 * painting. It then passes the root to each control in m_XControls and sets Locked. NewProof loads
 * a template file from the system data folder through SetXmlDoc and shows the form modally.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace XControls
{
	public class XFormSum : XControls.XFormBase
	{
		private string m_sProofNo;
		private string m_sProofDate;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel panelTitle;
		private System.ComponentModel.IContainer components;
		private System.Xml.XmlDocument m_XmlDoc;
		public XFormSum()
		{
			InitializeComponent();
		}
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

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XFormSum));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panelTitle = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonPrint});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(592, 25);
			this.toolBar.TabIndex = 0;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 0;
			this.toolBarButtonPrint.Text = "打印";
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelTitle
			// 
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 25);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(592, 48);
			this.panelTitle.TabIndex = 1;
			this.panelTitle.Resize += new System.EventHandler(this.Title_Resize);
			this.panelTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.Title_Paint);
			// 
			// XFormSum
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelTitle,
																		  this.toolBar});
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "XFormSum";
			this.Text = "汇总单";
			this.ResumeLayout(false);

		}
		#endregion

		// 返回XML文档
		public override System.Xml.XmlDocument GetXmlDoc()
		{
			return m_XmlDoc;
		}

		public override void SetXmlDoc(System.Xml.XmlDocument xml)
		{
			m_XmlDoc = xml;
			// A null document is still stored, but the title fields, caption and controls keep
			// their previous values.
			if(xml == null)
				return;
			SetXControls();
			XmlElement root = m_XmlDoc.DocumentElement;
			m_sProofNo = m_XmlDoc.DocumentElement.GetAttribute("编号");
			m_sProofName = m_XmlDoc.DocumentElement.GetAttribute("名称");
			Text = m_sProofName +"("+ m_sProofNo + ")";
			m_sProofDate = m_XmlDoc.DocumentElement.GetAttribute("日期");
			foreach(IXControl ctrl in m_XControls)
			{
				ctrl.ReadXmlData(root);
			}
			Locked = true;
		}
		protected virtual void Title_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.DrawLine(new Pen(Color.FromKnownColor(KnownColor.ControlDarkDark)),0,0,Width,0);
			g.DrawLine(new Pen(Color.FromKnownColor(KnownColor.ControlLightLight)),0,1,Width,1);

			Brush brushB = new SolidBrush(Color.Black);
			Font font = new Font("隶书",21);
			// The right 146 pixels are kept for the number and date labels, and the title is
			// centred in the remaining width; for example, a 592-wide panel gives w = 446, so a
			// 200-wide title gets x = 123.
			float w = panelTitle.Width - 146;
			float h = panelTitle.Height;
			string sText = m_sProofName;
			if(sText == null ||sText == "")
				sText = "标题";
			SizeF size = g.MeasureString(sText,font);
			float title_w = size.Width;
			float title_h = size.Height;
			float x = (int)((w - title_w)/2);
			float y = (int)((h - title_h)/2);
			g.DrawString(sText,font,new SolidBrush(Color.DarkBlue),x,y);
			Font font2 = new Font("宋体",9,FontStyle.Bold);
			string sText2 = m_sProofNo;
			g.DrawString("编号",font2,brushB,w,5);
			g.DrawString(sText2,this.Font,brushB,w+35,5);
			g.DrawString("日期",font2,brushB,w,20);
			g.DrawString(m_sProofDate,this.Font,brushB,w+35,21);
		}
		private void Title_Resize(object sender, System.EventArgs e)
		{
			// Forces a repaint because the centred title position depends on the panel width.
			panelTitle.Refresh();
		}
		public override void NewProof(string sSourceNo)
		{
			Reset();
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(Common.Path.SysData + "汇总单.xml");
			SetXmlDoc(xmlDoc);
			ShowDialog();
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by their Text, so this case must stay equal to the text given to
			// the print button in InitializeComponent.
			switch(e.Button.Text)
			{
			case "打印":
				Print();
				break;
			}
		}

	}
}
