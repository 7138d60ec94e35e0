/*
 * Shows a date picker and a bordered label in one docked area around a single date, m_DateTime,
 * which is displayed and written to an XML attribute named after the control as text in
 * m_csDateFormat. SetReadOnly swaps the visible child, driven by ReadOnly or Locked. Edits in the
 * picker update m_DateTime, set Modified and call the private delegate h. Assigning Value pushes
 * the date into both children and ends with Modified cleared. Reading from XML parses the text as
 * a date and falls back to Common.Global.LogDate when parsing fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace XControls
{
	/// <summary>
	/// XDateTimePicker 的摘要说明。
	/// </summary>
	public class XDateTimePicker : System.Windows.Forms.UserControl, IXControl
	{
		#region protected
		/// <summary>
		/// Datetime类型
		/// </summary>
		protected DateTime	m_DateTime;
		protected bool		m_bModified		= false;
		protected bool		m_bChangedEvent	= false;

		#endregion

		/// <summary>
		/// 日期格式
		/// </summary>
		private string	m_csDateFormat	= "yyyy-MM-dd";

		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.Label label;
		private ChangedDelegate h;
		private string m_sSourceUri		= "";
		private bool m_bIsDataField		= true;
		private bool m_bIsValid			= true;
		private bool m_bMustFill		= false;
		private bool m_bReadOnly		= false;
		private bool m_bLocked			= false;
		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XDateTimePicker()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			// Runs after InitializeComponent, so the ValueChanged handler is already attached and
			// copies the date into m_DateTime whenever this line changes the picker's value.
			dateTimePicker.Value					= DateTime.Today;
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
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label =  new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.CustomFormat = "yyyy-MM-dd";
			this.dateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.ShowUpDown = true;
			this.dateTimePicker.Size = new System.Drawing.Size(120, 21);
			this.dateTimePicker.TabIndex = 0;
			this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// label
			// 
			this.label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(120, 24);
			this.label.TabIndex = 1;
			// 
			// XDateTimePicker
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dateTimePicker,
																		  this.label});
			this.Name = "XDateTimePicker";
			this.Size = new System.Drawing.Size(120, 24);
			this.ResumeLayout(false);

		}
		#endregion
		#region 只读属性

		public bool ReadOnly
		{
			get
			{
				return m_bReadOnly;
			}
			set
			{
				if (m_bReadOnly   == value)
					return;
				m_bReadOnly = value;
				SetReadOnly(value);
			}
		}

		public	string ControlType
		{
			get
			{
				return "XDateTimePicker";
			}
		}
		/// <summary>
		/// Showing the label formats m_DateTime with m_csDateFormat, and showing the picker writes
		/// m_DateTime back into it. TabStop follows the mode, so keyboard focus skips a read-only
		/// control.
		/// </summary>
		private void SetReadOnly(bool bReadOnly)
		{
			if (bReadOnly)
			{
				label.Visible			= true;
				label.Text				= m_DateTime.ToString(m_csDateFormat);;
				dateTimePicker.Visible	= false;
				this.TabStop			= false;
			}
			else
			{
				label.Visible			= false;
				dateTimePicker.Visible	= true;
				dateTimePicker.Value	= m_DateTime;
				this.TabStop			= true;
			}
		}		
		#endregion end properties

		#region IXControl接口
		/// <summary>
		/// 内容改变的回调
		/// </summary>
		public event	ChangedDelegate	Changed
		{
			add
			{
				h	+= new ChangedDelegate(value);
			}
			remove
			{
				h	-=	value;
			}
		}

		/// <summary>
		/// 从单据数据中读取
		/// </summary>
		/// <param name="el"></param>
		public virtual void ReadXmlData(XmlElement el)
		{
			try
			{
				
				// GetAttribute returns an empty string for a missing attribute, which
				// DateTime.Parse rejects. An absent or malformed date therefore lands in the catch
				// and becomes LogDate.
				Value		= DateTime.Parse(el.GetAttribute(this.Name));
			}
			catch{ Value = Common.Global.LogDate;}
		}

		/// <summary>
		/// 从XML文档特定部分读取,用查询语言来选择读哪一部分
		/// </summary>
		/// <param name="el"></param>
		public void ReadXmlSrcData(XmlElement el)
		{
			if (m_sSourceUri == "")
				return;

			XmlNode	node = el.SelectSingleNode(SourceUri);
			if (node == null)
				return;
			try
			{
				Value		= DateTime.Parse(node.Value);
			}
			catch{ Value = Common.Global.LogDate;}
		}

		/// <summary>
		/// 捆绑的单据数据的XPATH,如：GetAttribute(this.Name) 可以scrUri 设为 本控件名称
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
		/// 取得控件的数据写入XmlElement
		/// </summary>
		public virtual void WriteXmlData(XmlElement el)
		{
			// Formats with m_csDateFormat, so the stored text matches what the label shows.
			el.SetAttribute(this.Name, m_DateTime.ToString(m_csDateFormat));
		}

		/// <summary>
		/// 复位控件状态
		/// </summary>
		public virtual void Reset()
		{
			Value			 = "";
			Modified		 = false;
		}

		/// <summary>
		/// 控件是否锁定
		/// </summary>
		public virtual bool	Locked
		{
			get
			{
				return	m_bLocked;
			}
			set
			{
				if (m_bLocked == value)
					return;
				// Follows the same rules as the read-only swap: locking clears Modified and,
				// unless ReadOnly is set, shows the label.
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
		public virtual bool Modified
		{
			get
			{
				return m_bModified;
			}
			set
			{
				m_bModified			= value;
			}
		}
		/// <summary>
		/// 属性接口，用于查询、修改本控件的属性
		/// </summary>
		/// <param name="sName">要访问的控件属性名称</param>
		/// <returns>属性对应的一个Object对象,失败了返回null</returns>
		public virtual  object Property(string sName)
		{
			return null;
		}

		/// <summary>
		/// 属性接口，用于查询、修改本控件的属性
		/// </summary>
		/// <param name="sName">要访问的控件属性名称</param>
		/// <returns>属性对应的字符串,失败了返回""</returns>
		public virtual string PropertyString(string sName)
		{
			object obj = Property(sName);
			if (obj == null)
				return "";
			else
				return obj.ToString();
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
		public virtual  void ChangeValue(object	newValue)
		{
			// When the date changes, the picker's ValueChanged handler has already called h, so
			// this call notifies again. When the value was equal or not a DateTime, this is the
			// only call.
			Value	= newValue;
			if (h != null)
				h(this);
		}
		/// <summary>
		/// 修改控件属性Value
		/// </summary>
		public virtual object Value
		{
			get
			{
				return m_DateTime;
			}
			set
			{
				// Only boxed DateTime values are accepted; any other type, strings included,
				// leaves the state unchanged.
				if (value.GetType() != typeof(DateTime))
					return;
				// An equal date returns before the children or Modified are touched.
				if (m_DateTime == (DateTime)value)
					return;
				m_DateTime	= (DateTime)value;
				// DateTime.MinValue, the default of an unset date, is replaced by LogDate before
				// display.
				if(m_DateTime == DateTime.MinValue)
				{
					m_DateTime = Common.Global.LogDate;
				}
				dateTimePicker.Value= m_DateTime;
				label.Text	= m_DateTime.ToString(m_csDateFormat);
				// Assigning the picker above fires dateTimePicker_ValueChanged when the date
				// differs, which sets Modified and calls h. Clearing Modified here runs last, so a
				// programmatic assignment ends unmodified.
				Modified	= false;
			}
		}
		#region "内部值改变"	
		private void dateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			m_DateTime	= dateTimePicker.Value;
			Modified	= true;
			if (h != null)
				h(this);
		}
		#endregion

		/// <summary>
		/// 获取访问本控件的实例
		/// </summary>
		public System.Windows.Forms.Control Control
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// 是否对应数据表的字段
		/// </summary>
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

		/// <summary>
		/// 是否有效控件（是否能写入数据,如果有数据则一直是真）
		/// </summary>
		public bool IsValid
		{
			get
			{
				return m_bIsValid;
			}
		}

		/// <summary>
		/// 是否必须有值
		/// </summary>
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
		/// 获取或设置日期格式
		/// </summary>
		public string CustomFormat
		{
			get
			{
				return	dateTimePicker.CustomFormat;
			}
			set
			{
				dateTimePicker.CustomFormat			= value;
				// Keeps the label and XML format in step with the picker. The picker itself uses
				// CustomFormat only when DateTimeFormat is Custom, while the label and XML always
				// use it.
				m_csDateFormat						= dateTimePicker.CustomFormat;
			}
		}

		/// <summary>
		/// 获取或设置日期格式的控制参数
		/// </summary>
		public DateTimePickerFormat DateTimeFormat
		{
			get
			{
				return	dateTimePicker.Format;
			}
			set
			{
				dateTimePicker.Format	= value;
			}
		}
		#endregion		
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
