using System;
using System.Windows.Forms;
using System.Xml;

namespace XControls
{
	/// <summary>
	/// XLabel 的摘要说明。
	/// </summary>
	public class XLabel : System.Windows.Forms.Label, IXControl
	{
		private ChangedDelegate f; //实现事件

		private string m_sSourceUri	= "";
		private bool m_bIsDataField = true;
		private bool m_bIsValid = true;
		private bool m_bMustFill = false;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>

		private System.ComponentModel.Container components = null;

		public XLabel()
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
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}
		#endregion
		#region IXControl接口
		/// <summary>
		/// 内容改变的回调
		/// </summary>
		public event	ChangedDelegate Changed
		{
			add
			{
				f	+= new ChangedDelegate(value);
			}
			remove
			{
				f	-=	value;
			}
		}

		/// <summary>
		/// 从单据数据中读取
		/// </summary>
		/// <param name="el"></param>
		public void ReadXmlData(XmlElement el)
		{
			// The label's value is taken as-is from the attribute named after the control; a
			// missing attribute gives an empty string.
			Text	= el.GetAttribute(this.Name);
			this.ModifyAllRelatedItems();
		}

		public string	ControlType
		{
			get
			{
				return "XLabel";
			}
		}
		/// <summary>
		/// 从XML文档特定部分读取
		/// </summary>
		/// <param name="el"></param>
		public void ReadXmlSrcData(XmlElement el)
		{
			if (m_sSourceUri == "")
				return;

			XmlNode	node = el.SelectSingleNode(SourceUri);
			if (node == null)
				return;

			Text		= node.Value;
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
			el.SetAttribute(this.Name, this.Text);
		}
		/// <summary>
		/// 复位控件状态
		/// </summary>
		public virtual void Reset()
		{
			this.Text			= "";
		}
		/// <summary>
		/// 控件是否锁定
		/// </summary>
		public bool	Locked
		{
			// A label is always reported as locked and never as modified; setting either does
			// nothing.
			get
			{
				return	true;
			}
			set
			{
			}
		}
		/// <summary>
		///  控件是否被修改过
		/// </summary>
		public bool Modified
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		/// <summary>
		/// 属性接口，用于查询、修改本控件的属性
		/// </summary>
		/// <param name="sName">要访问的控件属性名称</param>
		/// <returns>属性对应的一个Object对象,失败了返回null</returns>
		public virtual object Property(string sName)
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
			Object obj = Property(sName);
			if (obj == null)
				return "";
			else
				return obj.ToString();
		}

		/// <summary>
		/// Set only by ChangeValue, so that a plain Value assignment stays silent and only
		/// ChangeValue notifies listeners.
		/// </summary>
		private	bool m_bChangedEvent			= false;
		/// <summary>
		/// 修改控件属性Value
		/// </summary>
		public object Value
		{
			get
			{
				return this.Text;
			}
			set
			{
				if (value == null)
					this.Text		= "";
				else
					this.Text		= value.ToString();
				// The flag is cleared only after listeners run, so one ChangeValue produces
				// exactly one notification.
				if(!m_bChangedEvent)
					return;
				if (f != null)
					f(this);
				m_bChangedEvent		= false;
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
		/// </summary>
		/// <param name="newValue"></param>
		public void ChangeValue(object	newValue)
		{
			m_bChangedEvent			= true;
			Value					= newValue;
		}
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
		/// 重新给本控件赋值
		/// </summary>
		public virtual void ModifyAllRelatedItems()
		{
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

		#endregion
	}
}
