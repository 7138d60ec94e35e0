/*
 * A text box whose value is an article's base unit, backed by a table of extra units with their
 * conversion rates and a formula string for display. ReadXmlData and WriteXmlData map a "单位"
 * element in both directions. Written output always starts with the base unit at rate 1, so
 * reading it back drops the first item. AddUnit adds units from code. Handlers subscribed to
 * Changed are kept in a private delegate and run after a load and after Reset.
 */
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace XControls
{
	public class XUnit : XControls.XTextBox
	{
		private bool m_bPackUnit = true;
		/// <summary>
		/// The view allows only deletion, so a bound grid can remove units, but new units can only
		/// be added through AddUnit.
		/// </summary>
		private DataTable m_MultiUnit;
		private XControls.ChangedDelegate m_delegate = null;

		private System.ComponentModel.IContainer components = null;

		public XUnit() : base()
		{
			InitializeComponent();

			m_MultiUnit = new DataTable("单位");
			m_MultiUnit.Columns.Add("名称", typeof(string));
			m_MultiUnit.Columns.Add("换算率", typeof(decimal));
			m_MultiUnit.Columns.Add("整换算率", typeof(decimal));
			m_MultiUnit.Columns.Add("换算公式", typeof(string));

			m_MultiUnit.DefaultView.AllowNew = false;
			m_MultiUnit.DefaultView.AllowDelete = true;
			m_MultiUnit.DefaultView.AllowEdit = false;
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public string ControlType
		{
			get
			{
				return "XUnit";
			}
		}

		/// <summary>
		/// A missing or unparsable attribute gives 1. For example, an empty attribute makes
		/// decimal.Parse throw, and the method returns 1.
		/// </summary>
		private decimal GetRateAttribute(XmlElement el, string sName)
		{
			try
			{
				return decimal.Parse(el.GetAttribute(sName));
			}
			catch
			{
				return 1;
			}
		}

		/// <summary>
		/// Rows already in the table are kept, so loading again without Reset appends to them.
		/// </summary>
		public override void ReadXmlData(XmlElement el)
		{
			XmlElement nodeUnitDefine = (XmlElement)el.SelectSingleNode("单位");
			if (nodeUnitDefine == null)
				return;

			string sBaseName = nodeUnitDefine.GetAttribute("基本");
			this.Value = sBaseName;
			// An attribute value of "Y" means a conversion unit, which is stored as IsPackUnit
			// false. WriteXmlData writes the inverse.
			m_bPackUnit = nodeUnitDefine.GetAttribute("换算") != "Y";

			foreach(XmlNode item in nodeUnitDefine.ChildNodes)
			{
				if (item.NodeType != XmlNodeType.Element)
					continue;

				XmlElement nodeItem = (XmlElement)item;

				DataRow row = m_MultiUnit.NewRow();
				
				string sName = nodeItem.GetAttribute("名称");
				decimal dRate = GetRateAttribute(nodeItem, "换算率");
				decimal dIntRate = GetRateAttribute(nodeItem, "整换算率");

				row["名称"] = sName;
				row["换算率"] = dRate;
				row["整换算率"] = dIntRate;
				row["换算公式"] = Formula(sName, dIntRate, sBaseName);

				m_MultiUnit.Rows.Add(row);
			}

			// The first item is the base unit that WriteXmlData writes. Because the row is still
			// in the Added state, Delete removes it from the table at once.
			if (m_MultiUnit.Rows.Count >= 1)
				// 第一行是基本单位
				m_MultiUnit.Rows[0].Delete();

			// AcceptChanges marks the loaded rows Unchanged, so later edits made through the view
			// can be told apart.
			m_MultiUnit.AcceptChanges();

			m_bModified = false;

			if (m_delegate != null)
				m_delegate(this);
		}

		public override void WriteXmlData(XmlElement el)
		{
			XmlElement nodeUnit = el.OwnerDocument.CreateElement("单位");
			el.AppendChild(nodeUnit);

			nodeUnit.SetAttribute("基本", this.Value.ToString());
			nodeUnit.SetAttribute("换算", this.IsPackUnit ? "N" : "Y");

			XmlElement newEl = el.OwnerDocument.CreateElement("项");
			nodeUnit.AppendChild(newEl);

			newEl.SetAttribute("名称", this.Value.ToString());
			newEl.SetAttribute("换算率", "1");
			newEl.SetAttribute("整换算率", "1");

			if (m_MultiUnit == null)
				return;

			// 如果有几个单位
			foreach(DataRow row in m_MultiUnit.Rows)
			{
				// Rows deleted through the view stay in the Deleted state until changes are
				// accepted, and they are not written.
				if (row.RowState == DataRowState.Deleted)
					continue;

				newEl = el.OwnerDocument.CreateElement("项");
				nodeUnit.AppendChild(newEl);

				newEl.SetAttribute("名称", row["名称"].ToString());
				newEl.SetAttribute("换算率", row["换算率"].ToString());
				newEl.SetAttribute("整换算率", row["整换算率"].ToString());
			}
		}

		/// <summary>
		/// With left 1 and right 12, the stored rate is 12 and the formula is
		/// "1&lt;name&gt;=12&lt;base&gt;". With left 10 and right 1, the rate is 0.1, the
		/// whole-unit rate is -10, and the formula is "10&lt;name&gt;=1&lt;base&gt;".
		/// </summary>
		public void AddUnit(string sName, decimal dLeftRate, decimal dRightRate, string sBaseName)
		{
			// 添加一个单位
			DataRow newRow = m_MultiUnit.NewRow();
			newRow["名称"] = sName;
			newRow["换算率"] = dRightRate / dLeftRate;

			// 正常情况下，
			//  左值为基本单位
			//  右值为次级单位(包)
			//  那么输入的时候，的单位数值换算值为负值，表示后级单位整除前级单位
			// 如果换算值不为一，则
			//  左值为基本单位乘以1
			//  右值为次级单位包装单位乘以换算值
			//  那么输入的换算值为正值，表示后级单位乘以前级单位的包装倍数

			decimal dIntRate = dRightRate == 1 ? -dLeftRate : dRightRate;
			newRow["整换算率"] = dIntRate;
			newRow["换算公式"] = Formula(sName, dIntRate, sBaseName);
			m_MultiUnit.Rows.Add(newRow);

			m_MultiUnit.AcceptChanges();
			m_bModified = true;
		}

		/// <summary>
		/// A negative rate puts its absolute value on the new unit's side. For example, -10 gives
		/// "10&lt;name&gt;=1&lt;base&gt;" and 12 gives "1&lt;name&gt;=12&lt;base&gt;".
		/// </summary>
		private string Formula(string sName, decimal dRate, string sBaseName)
		{
			decimal dLeft;
			decimal dRight;

			if (dRate < 0)
			{
				dLeft = -dRate;
				dRight = 1;
			}
			else
			{
				dLeft = 1;
				dRight = dRate;
			}

			return dLeft.ToString() + sName + "=" + dRight.ToString() + sBaseName;
		}

		/// <summary>
		/// Handlers go into m_delegate instead of the base event, so only ReadXmlData and Reset
		/// raise them here. Synchronized serialises add and remove calls.
		/// </summary>
		public override event XControls.ChangedDelegate Changed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_delegate += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_delegate -= value;
			}
		}

		public bool IsPackUnit
		{
			get
			{
				return m_bPackUnit;
			}
			set
			{
				// The modified flag is set only when the value actually changes.
				if (m_bPackUnit == value)
					return;

				m_bPackUnit = value;
				m_bModified = true;
			}
		}

		public DataTable MultiUnit
		{
			get
			{
				return m_MultiUnit;
			}
		}

		/// <summary>
		/// Restores the defaults: pack unit on, no extra units, and no modification recorded. It
		/// then notifies subscribers as a load does.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			m_bPackUnit = true;
			m_MultiUnit.Rows.Clear();

			m_MultiUnit.AcceptChanges();
			m_bModified = false;

			if (m_delegate != null)
				m_delegate(this);
		}
	}
}
