/*
 * Plain text field behind the IXControl interface: a text box with a hidden label. Every edit
 * copies the text into m_sText, marks the control modified and raises Changed. Programmatic Value
 * assignments take the same path, because setting the text box text fires its TextChanged handler.
 * Read-only mode keeps the text box visible but makes it read-only with the label's background
 * colour. XML stores the value as an attribute named after the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace XControls
{
	/// <summary>
	/// 文本控件
	/// </summary>
	public class XTextBox : System.Windows.Forms.UserControl, IXControl
	{
		#region 成员数据及构造函数 
		protected System.Windows.Forms.Label label;
		protected System.Windows.Forms.TextBox textBox;
		private bool m_bReadOnly = false;   
		private Color m_cBackColor;
		private bool m_bLocked = false;
		protected bool m_bModified = false;
		protected string m_sText = "";
		protected bool m_bChangedEvent = false;

		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XTextBox()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			// The original text box colour is saved after designer setup and restored when
			// read-only mode ends.
			m_cBackColor = textBox.BackColor;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码		
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label = new System.Windows.Forms.Label();
			this.textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(208, 32);
			this.label.TabIndex = 0;
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label.Visible = false;
			// 
			// textBox
			// 
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(208, 21);
			this.textBox.TabIndex = 1;
			this.textBox.Text = "";
			this.textBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			this.textBox.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// XTextBox
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBox,
																		  this.label});
			this.Name = "XTextBox";
			this.Size = new System.Drawing.Size(208, 32);
			this.Enter += new System.EventHandler(this.textBox_Enter);
			this.Leave += new System.EventHandler(this.XTextBox_Leave);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		// 只读
		public bool ReadOnly
		{
			set
			{
				if (m_bReadOnly == value) return;
				m_bReadOnly = value;
				SetReadOnly(value);
			}
			get { return m_bReadOnly; }
		}

		public string ControlType { get { return "XTextBox"; } }

		// 设置
		private void SetReadOnly(bool bReadOnly)
		{
			if (bReadOnly)
			{
				label.Text = m_sText;
				this.TabStop = false;
				textBox.ReadOnly = true;
				textBox.BackColor = label.BackColor;
			}
			else
			{
				// Assigning the text raises TextChanged, and so Changed, when it differs from what
				// the box shows.
				textBox.Text = m_sText;
				this.TabStop = true;
				textBox.ReadOnly = false;
				textBox.BackColor = m_cBackColor;
			}
		}

		// 值发生变化
		public virtual event ChangedDelegate Changed;

		public virtual void ReadXmlData(XmlElement el)
		{
			// GetAttribute gives an empty string for a missing attribute, so a missing entry
			// clears the field.
			Value = el.GetAttribute(Name);
		}

		/// 读取XML格式数据源
		public void ReadXmlSrcData(XmlElement el)
		{
			if (SourceUri == "") return;

			XmlNode nd = el.SelectSingleNode(SourceUri);
			if (nd == null) return;
			Value = nd.Value;
		}

		/// 链接数据源
		private bool m_bIsDataField = true;
		private string m_sSourceUri = "";
		public string SourceUri
		{
			get
			{
				return m_sSourceUri;
			}
			set
			{
				m_sSourceUri = value;
			}
		}

		public virtual void WriteXmlData(XmlElement el)
		{
			el.SetAttribute(Name, m_sText);
		}

		// 重置数据
		public virtual void Reset()
		{
			textBox.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
			Value = "";
			// Cleared after Value, whose TextChanged path sets it when the old text was not empty.
			Modified = false;
		}

		// 锁定
		public virtual bool Locked
		{
			set
			{
				if (m_bLocked == value) return;
				m_bLocked = value;
				if (value) m_bModified = false;
				if (ReadOnly) return;
				SetReadOnly(value);
			}
			get { return m_bLocked; }
		}

		/// 值改变了
		private void TextBox_TextChanged(object sender, System.EventArgs e)
		{
			Modified = true;
			m_sText = textBox.Text;
			// Raised on each keystroke as well as on programmatic changes that alter the text.
			if (Changed != null) Changed(this);
		}

		// 是否已被修改
		public virtual bool Modified
		{
			get
			{
				return m_bModified;
			}
			set
			{
				m_bModified = value;

			}
		}

		// 返回指定(方法)的属性值
		public virtual object Property(string sName)
		{
			return null;
		}

		// 返回指定(方法)的属性值, 字符串
		public virtual string PropertyString(string sName)
		{
			object obj = Property(sName);
			if (obj == null) return "";
			return obj.ToString();
		}

		// 存储的值
		public virtual object Value
		{
			get
			{
				// Trimmed on read: stored text "  A1 " reads back as "A1", while IsValid and
				// WriteXmlData use the untrimmed text.
				return m_sText.Trim();
			}

			set
			{
				m_sText = (value == null ? "" : value.ToString());
				textBox.Text = m_sText;
				label.Text = m_sText;
			}
		}

		/// 强行改变字段的值
		public virtual void ChangeValue(object newValue)
		{
			Value = newValue;
			// Changed is raised here even when the text stays the same. When the text differs,
			// TextChanged has already raised it once.
			if (Changed != null) Changed(this);
		}

		private void textBox_Enter(object sender, System.EventArgs e)
		{
			textBox.SelectAll();
		}

		/// 最大长度
		public int MaxLength
		{
			set
			{
				textBox.MaxLength = value;
			}
			get
			{
				return textBox.MaxLength;
			}
		}
		// 公共控件
		public override string Text // Control base
		{
			get
			{
				// Goes through Value, so Text is trimmed too.
				return Value.ToString();
			}
			set
			{
				Value = value;
			}
		}

		// 返回控件
		public Control Control
		{
			get { return this; }
		}

		/// 是否多行输入
		public bool Multiline
		{
			get
			{
				return textBox.Multiline;
			}
			set
			{
				textBox.Multiline = value;
				// Multiline also lets Enter insert a new line and shows a vertical scrollbar.
				textBox.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
				textBox.AcceptsReturn = value;
			}
		}

		/// 选择全部
		public void SelectAll()
		{
			textBox.SelectAll();
		}

		/// 链接数据源
		public bool IsDataField
		{
			get { return m_bIsDataField; }
			set { m_bIsDataField = value; }
		}

		// 判断是否有效
		public virtual bool IsValid { get { if (m_sText == null) return false; return !(m_sText.Length == 0); } }

		private void XTextBox_Leave(object sender, System.EventArgs e)
		{
			// Leaving with empty text calls ShowValid, which does nothing here and is left to
			// subclasses.
			if (!IsValid) ShowValid();
		}

		/// 内容错误提示
		public virtual void ShowValid()
		{
		}

		/// 必须有输入
		private bool m_bMustFill = false;
		public bool MustFill
		{
			get
			{
				return m_bMustFill;
			}
			set
			{
				m_bMustFill = value;
			}
		}

		#region IXControl 成员

		string IXControl.Name
		{
			get
			{
				return base.Name;
			}
		}

		#endregion
	}
}
