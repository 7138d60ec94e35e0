/*
 * Commodity selector built on XFoundation. Picking a code through FormSelect (button,
 * double-click, or a direct single match) sets it with ChangeValue, which raises Changed. The
 * Changed handler then refills a linked unit combo box from Common.Foundation.ArticleUnit. Until
 * SetUnit supplies that box, a change touches nothing else. ChainStyle is handed to the selector
 * form along with the foundation type and filter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace XControls
{
	/// <summary>
	/// XArticle。业务商品选择控件
	/// </summary>
	public class XArticle : XFoundation
	{
		// 商品编号链接单位控件
		private XComboBox m_UnitBox;

	    // 业务链类型
		private ChainStyle m_ChainStyle = ChainStyle.进货;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XArticle() 
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			FoundationType = "商品"; 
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
			this.SuspendLayout();
			// 
			// XArticle
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBox});
			this.Name = "XArticle";
            this.Changed += new ChangedDelegate(XArticle_Changed);
			this.ResumeLayout(false);

		}
		#endregion

		// 业务链类型
		public ChainStyle ChainStyle
		{
			get{return m_ChainStyle;}
			set{m_ChainStyle = value;}
		} 

		// 表格选择
		public override void FormSelect(bool bSelectFlag)
		{ 
			// Unlike XFoundation, the form is built directly here so that ChainStyle can be set on
			// it. When bSelectFlag is false and the text matches exactly one item, that item is
			// taken without showing the dialog. Otherwise the dialog decides, and any result but
			// OK leaves the value unchanged.
			bool bDirectSelect = false;
			// 显示选择窗体
			FormFoundationSelector formSelect = new FormFoundationSelector();
			formSelect.FoundationType = FoundationType;
			formSelect.ChainStyle = ChainStyle;
			formSelect.SelectFilter = SelectFilter;
			formSelect.InputText = textBox.Text;
			bDirectSelect = false;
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

		public string ControlType { get{  return "XArticle"; } } 
  
		// define unit control
		private class Unit
		{
			/// <summary>
			/// Maps unit names to the decimal read from each child's 换算率 attribute in SetUnit.
			/// </summary>
			private Hashtable m_Table = new Hashtable(10);
			private string m_sName;
			private string m_sType;
		  
		    // 链接单位控件
			public void SetUnit(XComboBox unitBox, XmlElement elUnit)
			{ 
				unitBox.ComboBox.Items.Clear(); 
				m_sName = elUnit.GetAttribute("名称");
				m_sType = elUnit.GetAttribute("类型");
				string sPrevName = "";
				decimal d;
				string sName;
				XmlElement el;
				// Only consecutive repeats of a name are collapsed. A name that returns after a
				// different one reaches Hashtable.Add again and throws. A missing or non-numeric
				// rate makes decimal.Parse throw.
				foreach(XmlNode nd in elUnit.ChildNodes)
				{
					if (nd.NodeType != XmlNodeType.Element) continue;
					el = (XmlElement)nd;
					sName = el.GetAttribute("名称");
					d = decimal.Parse(el.GetAttribute("换算率"));
					if (sName != sPrevName)
					{   
						m_Table.Add(sName, d);
						unitBox.ComboBox.Items.Add(sName);
						sPrevName = sName;
					}
				}
				if (unitBox.Items.Count > 0) unitBox.SelectedIndex = 0;
				unitBox.Value = m_sName;
				unitBox.SelectedItem = m_sName; 
			}

			// 单位类型
			public string Type
			{
				get{return m_sType;}
			}
		}

		// 链接单位控件
		public void SetUnit(XComboBox unitBox)
		{
			m_UnitBox = unitBox;
		}  

		private void XArticle_Changed(IXControl ctrl)
		{
			if (m_UnitBox == null) return;
			// Runs after every Changed from this control. The unit element's child elements give
			// the names: children named A, A, B fill the box with A and B.
			XmlElement el = Common.Foundation.ArticleUnit(Value.ToString());
			m_UnitBox.ComboBox.Items.Clear(); 
			string sName = el.GetAttribute("名称");                             
			string sPrevName = "";
			string sCompareName;
			XmlElement elComp;
            foreach(XmlNode nd in el.ChildNodes)
			{
				if (nd.NodeType != XmlNodeType.Element) continue;
				elComp = (XmlElement)nd;
				sCompareName = elComp.GetAttribute("名称");
				if (sPrevName != sCompareName)
				{   
					m_UnitBox.ComboBox.Items.Add(sCompareName);
					sPrevName = sCompareName;
				}
			}
			// Selection first falls to the first item, then to the unit named by the element's own
			// 名称 attribute.
			if (m_UnitBox.Items.Count > 0) m_UnitBox.SelectedIndex = 0;
			m_UnitBox.Value = sName;
			m_UnitBox.SelectedItem = sName; 
		}
	}
}
