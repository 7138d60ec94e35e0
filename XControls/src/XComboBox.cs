/*
 * Shows a drop-down list and a bordered label in the same docked area around one text value,
 * m_sText. That value is read from and written to an XML attribute named after the control, and
 * subscribers hear about changes through the private delegate d. SetReadOnly swaps which child is
 * visible, driven by ReadOnly or Locked. Selection changes and leaving the control copy the list
 * text into m_sText, while the Value setter pushes text out to both children. Lists are filled by
 * the SetDataList overloads or from an XML fragment assigned to Text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Data;

namespace XControls
{
	/// <summary>
	/// XComboBox 的摘要说明。
	/// </summary>
	public class XComboBox : System.Windows.Forms.UserControl, IXControl
	{
		private string		m_sText;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.ComboBox comboBox;
		private ChangedDelegate d;//取代事件

        
		private string m_sSourceUri = "";
		private bool m_bIsDataField = true;
		private bool m_bIsValid = true;
		private bool m_bMustFill = false;
		private bool m_bLocked = false;
		private bool m_bReadOnly = false;
		private bool m_bModified = false;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XComboBox()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.labelText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// comboBox
			// 
			this.comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(136, 20);
			this.comboBox.TabIndex = 0;
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			// 
			// labelText
			// 
			this.labelText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(136, 21);
			this.labelText.TabIndex = 1;
			this.labelText.Visible = false;
			// 
			// XComboBox
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.comboBox,
																		  this.labelText});
			this.Name = "XComboBox";
			this.Size = new System.Drawing.Size(136, 21);
			this.Leave += new System.EventHandler(this.XComboBox_Leave);
			this.ResumeLayout(false);

		}
		#endregion

		public System.Windows.Forms.ComboBox ComboBox
		{
			get
			{
				return	comboBox;
			}
		}

		public string ControlType
		{
			get
			{
				return "XComboBox";
			}
		}


		public bool ReadOnly
		{
			get
			{
				return m_bReadOnly;
			}
			set
			{
				if (m_bReadOnly == value)
					return;

				m_bReadOnly = value;
				SetReadOnly(value);
			}
		}

		/// <summary>
		/// Only one of the two docked children is visible at a time, and the visible one is
		/// refreshed from m_sText. TabStop follows the mode, so keyboard focus skips a read-only
		/// control.
		/// </summary>
		private void SetReadOnly(bool bReadOnly)
		{
			if (bReadOnly)
			{
				labelText.Visible	 = true;
				labelText.Text		 = m_sText;
				comboBox.Visible	 = false;
				this.TabStop		 = false;
			}
			else
			{
				labelText.Visible	 = false;
				comboBox.Visible	 = true;
				comboBox.Text		 = m_sText;
				this.TabStop		 = true;
			}
		}

		#region IXControl接口
		/// <summary>
		/// 内容改变的回调
		/// </summary>
		public event	ChangedDelegate	Changed
		{
			add
			{
				d	+= new ChangedDelegate(value);
			}
			remove
			{
				d	-=	value;
			}
		}

		/// <summary>
		/// 从单据数据中读取
		/// </summary>
		/// <param name="el"></param>
		public void ReadXmlData(XmlElement el)
		{
				// The attribute key is the control name, and a missing attribute yields an empty
				// string. The Value setter raises Changed either way.
				Value	= el.GetAttribute(this.Name);
		}

		/// <summary>
		/// 从XML文档特定部分读取
		/// </summary>
		/// <param name="el"></param>
		public void ReadXmlSrcData(XmlElement el)
		{
			if (m_sSourceUri == "")
				return;

			// SourceUri is evaluated as an XPath relative to el. An element match has a null
			// Value, which the Value setter turns into an empty string.
			XmlNode	node = el.SelectSingleNode(SourceUri);
			if (node == null)
				return;

			Value		= node.Value;
		}
		/// <summary>
		/// 捆绑的单据数据的XPATH
		/// </summary>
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

		/// <summary>
		/// 写入单据数据
		/// </summary>
		/// <param name="el"></param>
		public void WriteXmlData(XmlElement el)
		{
			el.SetAttribute(this.Name, m_sText);
		}

		/// <summary>
		/// 复位控件状态
		/// </summary>
		public void Reset()
		{
			comboBox.Items.Clear();
			Value			 = "";
			// Modified is cleared after the list and value are reset, so the control ends in the
			// unmodified state.
			Modified		 = false;
		}

		/// <summary>
		/// 控件是否锁定
		/// </summary>
		public bool	Locked
		{
			get
			{
				return	m_bLocked;
			}
			set
			{
				if (m_bLocked == value)
					return;
				// Locking discards pending changes by clearing Modified. When ReadOnly is off,
				// locking shows the label and unlocking brings back the list.
				m_bLocked			= value;
				if (value)
					m_bModified		= false;

				if (m_bReadOnly)//如果控件是只读的， 而设置为非只读状态时， 则不处理
					return;
				SetReadOnly(value);
			}
		}

		/// <summary>
		///  控件是否被修改过
		/// </summary>
		public bool Modified
		{
			get
			{
				return m_bModified;
			}
			set
			{
				m_bModified		= value;
			}
		}
		/// <summary>
		/// 属性接口，用于查询、修改本控件的属性
		/// </summary>
		/// <param name="sName">要访问的控件属性名称</param>
		/// <returns>属性对应的一个Object对象,失败了返回null</returns>
		public object Property(string sName)
		{
			return null;
		}

		/// <summary>
		/// 属性接口，用于查询、修改本控件的属性
		/// </summary>
		/// <param name="sName">要访问的控件属性名称</param>
		/// <returns>属性对应的字符串,失败了返回""</returns>
		public string PropertyString(string sName)
		{
			Object obj = Property(sName);
			if (obj == null)
				return "";
			return obj.ToString();
		}
		#endregion
		private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Fires for user picks and for programmatic SelectedIndex changes alike, such as the
			// first-item selection in SetDataList. Filling a list therefore marks the control
			// modified and raises Changed.
			m_bModified			= true;

			m_sText				= comboBox.Text;
			if (d != null)
				d(this);
		}

		private void XComboBox_Leave(object sender, System.EventArgs e)
		{
			// Picks up text that changed without a selection event, which can happen when
			// DropDownStyle allows typing. An unchanged text leaves Modified as it was.
			if (m_sText		!= comboBox.Text)
			{
				m_bModified			= true;
				m_sText				= comboBox.Text;
				ChangeValue(m_sText);
			}
		}

		public object Value
		{
			get{return m_sText;}
			set
			{
				// Null becomes an empty string and any other object becomes its ToString text.
				// Both children are updated, and d runs even when the text did not change.
				if (value == null)
					value	= "";
				m_sText		= value.ToString();
				labelText.Text		= m_sText;
				comboBox.Text		= m_sText;
				if (d != null)
					d(this);

			}
		}

		/// <summary>
		/// 当值改变的时候触发一个事件,通知外界. 也可不触发其他事件
		/// 成员函数，用于内部实现,一般：
		/// private void AAA_changed a(newValue)//用于刷新其他相关控件的显示
		/// {
		///		if (((IXControl)e.控件对象).Locked)
		///			return;
		///
		///		Value	= newValue;//计算本控件的值
		/// }
		/// 外部调用一般：
		/// XControl1.ChangeValue(newValue);
		/// </summary>
		/// <param name="newValue"></param>
		public void ChangeValue(object	newValue)
		{
			// The Value setter already invokes d, so subscribers are called once there and once
			// more here.
			Value	= newValue;
			if (d != null)
				d(this);
		}
		/// <summary>
		/// 获取或设定本控件选择项的索引值
		/// </summary>
		public int	SelectedIndex
		{
			get
			{
				return comboBox.SelectedIndex;
			}
			set
			{
				comboBox.SelectedIndex	= value;
				m_sText					= comboBox.Text;
			}
		}

		/// <summary>
		/// 获取或设定本控件选择项的值
		/// </summary>
		public object SelectedItem
		{
			get
			{
				return	comboBox.SelectedItem;
			}
			set
			{
				comboBox.SelectedItem	= value;
				m_sText					= comboBox.Text;
			}
		}

		/// <summary>
		/// 获得本控件集合
		/// </summary>
		public ComboBox.ObjectCollection Items
		{
			get
			{
				return	comboBox.Items;
			}
		}

		/// <summary>
		/// 用数据集设置列表内容,默认选择项为第1项
		/// </summary>
		/// <param name="dt">数据集</param>
		public void SetDataList(DataTable dt)
		{
			SetDataList(dt, 0);
		}

		/// <summary>
		/// 用数据集的某一列设置列表内容,默认选择项为第1项
		/// </summary>
		/// <param name="dt">数据集</param>
		/// <param name="nColIndex">数据集中列的索引</param>
		public void SetDataList(DataTable dt, int nColIndex)
		{
			// Items are the raw cell objects of column nColIndex, one per row in row order. The
			// list shows their ToString text, and SelectedItem returns the cell object.
			comboBox.Items.Clear();

			foreach (DataRow dr in dt.Rows)
			{
				comboBox.Items.Add(dr[nColIndex]);
			}
			// An empty table leaves the list empty with no selection. Otherwise the first row's
			// value becomes the current value.
			if (comboBox.Items.Count > 0)
				comboBox.SelectedIndex		= 0;
		}
		/// <summary>
		/// 用数据集的某一列设置列表内容,默认选择项为第1项
		/// </summary>
		/// <param name="dt">数据集</param>
		/// <param name="sColName">数据集中列名</param>
		public void SetDataList(DataTable dt, string sColName)
		{
			comboBox.Items.Clear();

			foreach (DataRow dr in dt.Rows)
			{
				comboBox.Items.Add(dr[sColName]);
			}
			if (comboBox.Items.Count > 0)
				comboBox.SelectedIndex		= 0;
		}

		/// <summary>
		/// 设置列表框中的项目
		/// </summary>
		/// <param name="arrList">项目集合</param>
		public void SetDataList(ArrayList arrList)
		{
			comboBox.Items.Clear();
			foreach (object obj in arrList)
			{
				comboBox.Items.Add(obj);
			}

			if (comboBox.Items.Count > 0)
				comboBox.SelectedIndex		= 0;
		}

		/// <summary>
		/// 设置列表框中的项目
		/// </summary>
		/// <param name="objs">项目数组</param>
		public void SetDataList(object[] objs)
		{
			comboBox.Items.Clear();
			foreach (object obj in objs)
			{
				comboBox.Items.Add(obj);
			}

			if (comboBox.Items.Count > 0)
				comboBox.SelectedIndex		= 0;
		}

		public override string Text
		{
			get{return Convert.ToString(Value);}
			set
			{
				// Treats value as an XML fragment: the root's 名称 attribute becomes one item and
				// each child element's 名称 attribute another, appended after any existing items,
				// and then index 0 is selected. Text that does not parse falls into the catch and
				// is stored as a plain value instead.
				try
				{
					XmlDocument	doc		= new XmlDocument();
					doc.LoadXml(value);
					comboBox.Items.Add(doc.DocumentElement.GetAttribute("名称"));
					foreach (XmlNode node in doc.DocumentElement.ChildNodes)
					{
						if(node.NodeType != XmlNodeType.Element)
						{
							continue;
						}
						XmlElement	el	= (XmlElement)node;
						comboBox.Items.Add(el.GetAttribute("名称"));
					}
					comboBox.SelectedIndex		 = 0;
					m_sText						 = comboBox.Text;
					labelText.Text				 = m_sText;
				}
				catch
				{
					Value						 = value;
				}
			}
		}

		#region IXControl 成员

		public System.Windows.Forms.Control Control
		{
			get
			{
				return this;
			}
		}

		public bool IsDataField
		{
			get
			{
				return m_bIsDataField;
			}
			set
			{
				m_bIsDataField = value;
			}
		}

		public bool IsValid
		{
			get
			{
				return m_bIsValid;
			}
		}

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
		/// <summary>
		/// Passes straight through to the inner list, which starts as DropDownList, the style that
		/// accepts no typed text.
		/// </summary>
		public System.Windows.Forms.ComboBoxStyle DropDownStyle
		{
			get
			{
				return	comboBox.DropDownStyle;
			}
			set
			{
				comboBox.DropDownStyle			= value;
			}
		}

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
