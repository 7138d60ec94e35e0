/*
 * Text box for a business-partner code whose foundation table is not fixed. Each assignment of
 * Value and each validation probes the 客商, 供应商 and 门店 tables in that order and keeps the first
 * type that has a row for the code, or null if none does. Property and PropertyString look
 * attributes up with that type and code. XML is stored as a child element carrying the code and
 * its looked-up name.
 */
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace XControls
{
	/// <summary>
	/// XClient
	/// </summary>
	public class XClient : XTextBox
	{
		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

	    public XClient()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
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
			this.SuspendLayout();
			this.textBox.Validating += new CancelEventHandler(this.TextBox_Validating);
			// 
			// XClient
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBox,
																		  this.label});
			this.Name = "XClient";
			this.ResumeLayout(false);

		}
		#endregion

		// 获取基础数据行
		private DataRow GetFoundationRow()
		{
			// Rows.Find searches the table's primary key for m_sNo; a missing table counts as no
			// match.
			DataTable tb = Common.Foundation.GetTable(m_sType);
			if (tb == null) return null;
			return tb.Rows.Find(m_sNo);
		}

		// 获取类型
		public string ControlType { get { return "XClient"; } }

		// 确定客商类型
		private void CheckNo()
		{
			// Example: a code present only in the 供应商 table fails the first lookup and leaves
			// m_sType as 供应商. A code found in none of the three leaves it null.
			m_sNo = m_sText;
			m_sType = "客商";
			if (GetFoundationRow() == null)
			{
				m_sType = "供应商";
				if (GetFoundationRow() == null)
				{
					m_sType = "门店";
					if (GetFoundationRow() == null) m_sType = null;
				}
			} 
		}

		// 基础数据类型
		private string m_sType;
		public override void ReadXmlData(XmlElement el)
		{
			XmlNode nd = el.SelectSingleNode(Name);
			if (nd == null) return;
			ChangeValue(((XmlElement)nd).GetAttribute("编号"));
			// Cleared after ChangeValue because the text change it causes marks the control
			// modified.
			m_bModified = false;
		}

		public override void WriteXmlData(XmlElement el)
		{
			XmlElement elCode = el.OwnerDocument.CreateElement(Name);
			el.AppendChild(elCode);
			elCode.SetAttribute("编号", textBox.Text);
			elCode.SetAttribute("名称", PropertyString("名称"));
		}

		// 检查数据有效性
		private void TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// m_sText already follows the typed text through the base TextChanged handler, so it
			// is the typed code that gets checked. With no match, focus stays here and the text is
			// selected for retyping.
			CheckNo();
			if (m_sType == null)
			{
				e.Cancel = true;
				textBox.SelectAll();
				return;
			}
		}

		private string m_sNo;

		// 存储的值
		public override object Value
		{
			get
			{
				return m_sText;
			}

			set
			{
				m_sText = (value == null ? "" : value.ToString());
				// Each assignment works out the type again, so Property always looks up the latest
				// code (before the text's Changed handlers read it).
				CheckNo();
				textBox.Text = m_sText;
				label.Text = m_sText;
			}
		}

		//  《《重载》》
		// 返回指定(方法)的属性值
		public override object Property(string sName)
		{
			return Common.Foundation.Property(m_sType, m_sNo, sName);
		}

		// 字符串属性, 名称、代码等
		public override string PropertyString(string sName)
		{
			return Common.Foundation.Property(m_sType, m_sNo, sName);
		}
	}
}
