/*
 * Shows a list file kept on the server as indented XML text in a multiline box, and writes the
 * edited text back. The toolbar picks the load or save method by button text. Loading falls back
 * to the default XML when the server text is not XML or its root is not 级别. Saving refuses text
 * that does not parse. The host reaches the toolbar through the ToolBar property.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using XControls;
using Common;

namespace AccountTools
{
	/// <summary>
	/// 直接编辑服务器上的列表文件(级别/项)的文本。子类在Init中设定DefaultXml, ContentName和Title,
	/// 然后调用base.Init读取列表; 服务器上没有列表时显示DefaultXml。
	/// </summary>
	public class DirectTextList : System.Windows.Forms.UserControl, IXPanel
	{
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarButtonLoad;
		private System.Windows.Forms.ToolBarButton toolBarButtonSave;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxContent;
		private System.ComponentModel.Container components = null;

		private string m_sDefaultXml;
		private string m_sContentName;

		public DirectTextList()
		{
			InitializeComponent();
			// m_sContentName is still null here, so the base Init reads nothing; the server read
			// happens only once ContentName has been set before Init runs.
			Init();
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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonLoad = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxContent = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonLoad,
																					   this.toolBarButtonSave});
			this.toolBar.ButtonSize = new System.Drawing.Size(75, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(680, 25);
			this.toolBar.TabIndex = 2;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonLoad
			// 
			this.toolBarButtonLoad.Text = "读取";
			this.toolBarButtonLoad.ToolTipText = "从服务器读取列表";
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.Text = "保存";
			this.toolBarButtonSave.ToolTipText = "保存列表到服务器";
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 25);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(680, 40);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxContent
			// 
			this.textBoxContent.AcceptsTab = true;
			this.textBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxContent.Location = new System.Drawing.Point(0, 65);
			this.textBoxContent.Multiline = true;
			this.textBoxContent.Name = "textBoxContent";
			this.textBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxContent.Size = new System.Drawing.Size(680, 359);
			this.textBoxContent.TabIndex = 0;
			this.textBoxContent.WordWrap = false;
			// 
			// DirectTextList
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBoxContent,
																		  this.labelTitle,
																		  this.toolBar});
			this.Name = "DirectTextList";
			this.Size = new System.Drawing.Size(680, 424);
			this.ResumeLayout(false);

		}
		#endregion

		#region 属性
		public string DefaultXml
		{
			set { m_sDefaultXml = value; }
		}

		/// <summary>
		/// 服务器上的列表名称(报表列表, ToolsList)
		/// </summary>
		public string ContentName
		{
			set { m_sContentName = value; }
		}

		public string Title
		{
			set { labelTitle.Text = value; }
		}
		#endregion

		protected virtual void Init()
		{
			if (m_sContentName != null)
				LoadServerFile();
		}

		private void LoadServerFile()
		{
			string sError;
			string sXml = Global.Request.LoadXmlFromServer(m_sContentName, out sError);
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(sXml);
				// Any well-formed answer whose root is not 级别 is swapped for the default, and so
				// is any failure caught below.
				if (doc.DocumentElement.Name != "级别")
					doc.LoadXml(m_sDefaultXml);
			}
			catch (Exception)
			{
				doc.LoadXml(m_sDefaultXml);
			}
			StringWriter sw = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter(sw);
			writer.Formatting = Formatting.Indented;
			writer.IndentChar = '\t';
			writer.Indentation = 1;
			doc.DocumentElement.WriteTo(writer);
			writer.Flush();
			// The text box needs CRLF breaks. Folding CRLF to LF first keeps existing CRLF from
			// doubling: "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
			textBoxContent.Text = sw.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
		}

		private void SaveServerFile()
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				// Parsing here only checks the text; a malformed list is reported and nothing is
				// sent to the server.
				doc.LoadXml(textBoxContent.Text);
			}
			catch (XmlException e)
			{
				MessageBox.Show(FindForm(), "列表格式有错误:\n" + e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string sError;
			if (!Global.Request.SaveXmlToServer(m_sContentName, doc.OuterXml, out sError))
				MessageBox.Show(FindForm(), sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by their Text, so changing a button caption also stops its
			// action from running.
			switch (e.Button.Text)
			{
				case "读取":
					LoadServerFile();
					break;
				case "保存":
					SaveServerFile();
					break;
			}
		}

		#region IXPanel 成员
		public ToolBar ToolBar
		{
			get { return toolBar; }
		}

		public bool KeyPressed(KeyPressEventArgs e)
		{
			return false;
		}
		#endregion
	}
}
