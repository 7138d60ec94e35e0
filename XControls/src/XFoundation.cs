/*
 * Selector bound to one kind of foundation data, named by FoundationType. FormSelect opens a
 * selector form filtered by SelectFilter and seeded with the typed text, and the chosen code
 * becomes the value through ChangeValue. Attribute lookups go to Common.Foundation with the type
 * and current code, and those lookups feed the related controls. XML is read and written as a
 * child element holding the code and its name.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace XControls
{
	/// <summary>
	/// XFoundation。关联业务基础数据的选择控件
	/// </summary>
	public class XFoundation : XSelectorBase
	{
		protected string m_sSelectFilter = " 禁止 = 'N'";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XFoundation()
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
				if (components != null) 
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
		}
		#endregion
		
		// 获取类型
		public string ControlType { get{ return "XFoundation"; } }  
		
		// 表格选择
		public override void FormSelect(bool bSelectFlag)
		{ 
			bool bDirectSelect = false;
			// 显示选择窗体
			FormFoundationSelector formSelect = Common.Foundation.FormFoundationSelector(m_sFoundationType);
			formSelect.SelectFilter = m_sSelectFilter;
			formSelect.InputText = textBox.Text;
			bDirectSelect = false;
			// A false bSelectFlag with exactly one matching item takes that item without showing
			// the form. A dialog result other than OK keeps the current value.
			if (!bSelectFlag && formSelect.ItemCount == 1)
				bDirectSelect = true;
			if (bDirectSelect)
			{
				formSelect.CloseSelectForm();
			}
			else
			{
				if (formSelect.ShowDialog(this) != DialogResult.OK)
					return; 
			}
			ChangeValue(formSelect.BaseNo);
		}

		// 基础数据类型
		private string m_sFoundationType = "商品";
		public string FoundationType
		{
			get{return m_sFoundationType;}
			set{m_sFoundationType = value;}
		}

		public override void ReadXmlData(XmlElement el)
		{
			XmlNode nd = el.SelectSingleNode(Name);
			if (nd == null) return;
			ChangeValue(((XmlElement)nd).GetAttribute("编号"));
			m_bModified = false;
			// Called again because the Value setter returns early on an unchanged code and would
			// then skip refreshing related controls.
			ModifyAllRelatedItems();
		}

		public override void ReadXmlSrcData(XmlElement el)
		{
			if (SourceUri == "") return;

			XmlNode nd = el.SelectSingleNode(SourceUri);
			if (nd == null) return;
			// XmlNode.Value is null for an element, which the Value setter turns into an empty
			// string; attribute and text nodes give their content.
			ChangeValue(nd.Value);
			m_bModified = false;
			ModifyAllRelatedItems();
		}

		public override void WriteXmlData(XmlElement el)
		{
			XmlElement elCode = el.OwnerDocument.CreateElement(Name);
			el.AppendChild(elCode);
			elCode.SetAttribute("编号", textBox.Text); 
			elCode.SetAttribute("名称", PropertyString("名称"));
		}  

		//  《《重载》》
		// 返回指定(方法)的属性值
		public override object Property(string sName)
		{
			// An empty code skips the lookup, returning null here and an empty string in
			// PropertyString.
			if (m_sText == "") return null;
			return Common.Foundation.Property(m_sFoundationType, m_sText, sName);
		}	

		// 返回指定(方法)的属性值, 字符串
		public override string PropertyString(string sName)
		{
			if (m_sText == "") return "";
			return Common.Foundation.Property(m_sFoundationType, m_sText, sName);
		}  

		// 重置数据
		public override void Reset()
		{
			base.Reset();
		}

		/// 选择过滤串
		public string SelectFilter
		{
			get
			{
				return m_sSelectFilter;
			}
			set
			{
				m_sSelectFilter = value;
			}
		} 
	}
}
