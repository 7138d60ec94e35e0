/*
 * Edits the text of one XML item in a rich text box and leaves saving to whoever subscribes to its
 * events. When the form closes, CheckXml validates the text: it must parse, and its root element
 * must be named ItemName. If validation succeeds, SaveChange is raised; if it fails, the user is
 * asked and may keep the form open. CancelEdit sets a flag that skips validation and saving on
 * close. After the form closes, the linked list-view item's Tag is cleared and CloseItem is
 * raised.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace 模板设计器
{

	public class FormEdit : System.Windows.Forms.Form
	{
		private bool m_cancelEdit = false;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemAdjust;
		private System.Windows.Forms.MenuItem menuItemCancel;
		private 模板设计器.MyRichTextbox m_textBox;
		private System.Windows.Forms.MenuItem menuItemCheck;
		private System.Windows.Forms.MenuItem menuItemSave;
		/// <summary>
		/// Must be assigned through TagItem before the form closes, because FormEdit_Closed
		/// dereferences it directly.
		/// </summary>
		private System.Windows.Forms.ListViewItem m_tagItem;

		private string m_strRoot;
		private string m_strItemName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormEdit()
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemAdjust = new System.Windows.Forms.MenuItem();
			this.menuItemCancel = new System.Windows.Forms.MenuItem();
			this.m_textBox = new 模板设计器.MyRichTextbox();
			this.menuItemCheck = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemAdjust,
																					  this.menuItemCancel,
																					  this.menuItemCheck,
																					  this.menuItemSave});
			// 
			// menuItemAdjust
			// 
			this.menuItemAdjust.Index = 0;
			this.menuItemAdjust.Text = "整理格式";
			this.menuItemAdjust.Click += new System.EventHandler(this.menuItemAdjust_Click);
			// 
			// menuItemCancel
			// 
			this.menuItemCancel.Index = 1;
			this.menuItemCancel.Text = "放弃修改";
			this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
			// 
			// m_textBox
			// 
			this.m_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_textBox.Font = new System.Drawing.Font("新宋体", 10.5F);
			this.m_textBox.Name = "m_textBox";
			this.m_textBox.ShowSelectionMargin = true;
			this.m_textBox.Size = new System.Drawing.Size(736, 481);
			this.m_textBox.TabIndex = 1;
			this.m_textBox.Text = "";
			this.m_textBox.WordWrap = false;
			this.m_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBox_KeyPress);
			// 
			// menuItemCheck
			// 
			this.menuItemCheck.Index = 2;
			this.menuItemCheck.Text = "校验";
			this.menuItemCheck.Click += new System.EventHandler(this.menuItemCheck_Click);
			// 
			// menuItemSave
			// 
			this.menuItemSave.Index = 3;
			this.menuItemSave.Text = "保存文件";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// FormEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(736, 481);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_textBox});
			this.Menu = this.mainMenu1;
			this.Name = "FormEdit";
			this.Text = "FormEdit";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormEdit_Closing);
			this.Load += new System.EventHandler(this.FormEdit_Load);
			this.Closed += new System.EventHandler(this.FormEdit_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormEdit_Load(object sender, System.EventArgs e)
		{
		}

		public string EditText
		{
			get { return m_textBox.Text; }
			set { m_textBox.Text = value; }
		}

		public ListViewItem TagItem
		{
			set { m_tagItem = value; }
		}

		public string RootName
		{
			get { return m_strRoot; }
			set { m_strRoot = value; }
		}

		public string ItemName
		{
			get { return m_strItemName; }
			set { m_strItemName = value; }
		}

		public void CancelEdit()
		{
			m_cancelEdit = true;
			this.Close();
		}

		public event EditItemEvent SaveChange;
		public event EditItemEvent CloseItem;
		public event EditItemEvent SaveAll;
		public event EditItemEvent CheckItem;

		public bool CheckXml()
		{
			string sText = m_textBox.Text;
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs or entities referenced by the text are not fetched
			// while it is parsed.
			doc.XmlResolver = null;
			try
			{
				doc.LoadXml(sText);
				if (doc.DocumentElement==null)
					return false;
				// Renaming the root, for example from <Item> to <Items>, is rejected with a
				// message box even though the XML is well formed.
				if (doc.DocumentElement.Name!=m_strItemName)
				{
					MessageBox.Show(this, "项目名称被改变");
					return false;
				}
			}
			catch(Exception ee)
			{
				MessageBox.Show(this, ee.Message);
				return false;
			}
			return true;
		}

		public void Save()
		{
			if (SaveChange!=null)
				SaveChange(this);
		}

		private void FormEdit_Closed(object sender, System.EventArgs e)
		{
			m_tagItem.Tag = null;
			m_tagItem = null;
			if (CloseItem!=null)
				CloseItem(this);
		}

		private void FormEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_cancelEdit)
				return;
			if (!CheckXml())
			{
				// Only a Yes answer lets the close go ahead, and then nothing is saved; No cancels
				// the close so the user can keep editing.
				if( MessageBox.Show(this, "Xml文件格式有错, 取消保存吗?", "错误", MessageBoxButtons.YesNo)
					!= System.Windows.Forms.DialogResult.Yes)
					e.Cancel = true;
			}
			else
			{
				if (SaveChange!=null)
					SaveChange(this);
			}
		}

		private void menuItemAdjust_Click(object sender, System.EventArgs e)
		{
			if (!CheckXml())
				MessageBox.Show("Xml文件格式有错");
			else
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				// CheckXml has just parsed this same text successfully, so this parse is not
				// expected to throw.
				doc.LoadXml(this.EditText);
				StringWriter sw = new StringWriter();
				XmlTextWriter xmlW = new XmlTextWriter(sw);
				xmlW.Formatting = Formatting.Indented;
				xmlW.Indentation = 4;
				xmlW.IndentChar = ' ';
				// Only the root element is written, so any XML declaration or top-level comments
				// are dropped from the result; children are indented four spaces per level.
				doc.DocumentElement.WriteTo(xmlW);
				EditText = sw.ToString();
			}
		}

		private void menuItemCancel_Click(object sender, System.EventArgs e)
		{
			CancelEdit();
		}

		private void m_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar=='\t')
			{
				// Marks the tab character handled so that the Tab key inserts nothing into the
				// text.
				e.Handled = true;
			}
		}

		private void menuItemSave_Click(object sender, System.EventArgs e)
		{
			if (SaveAll!=null)
			SaveAll(this);
		}

		private void menuItemCheck_Click(object sender, System.EventArgs e)
		{
			if (CheckItem!=null)
				CheckItem(this);
		}
	}
}
