/*
 * Defines contracts for XML-bound form controls, tree nodes and toolbar panels, plus shared
 * delegates, a document-state enum and two editors. XUnitEditor keeps a measurement unit as a
 * small XML document. ReadXmlData loads that document from a record element, and any key press
 * opens FormUnitEditor, which hands a new document back through UnitXml. The replacement is kept
 * only if it differs and the user confirms. XValidDate turns text into a yyyy-MM-dd string and
 * writes 9999-01-01 for empty or unparsable input.
 */
using System; 
using System.Data; 
using System.Data.SqlClient; 
using System.Data.OleDb; 
using System.Drawing; 
using System.Drawing.Printing;
using System.Windows.Forms; 
using System.IO; 
using System.Xml; 
using Common;
using CrystalDecisions.Windows.Forms;

public delegate void DelegateAfterRowInput(); 
public delegate bool DelegateBeforeRowInput();
public delegate bool DelegateBeforeRowDelete(); 
public delegate void DelegateCurrentRowChanged(DataRow dr);

namespace XControls
{
	/// <summary>
	/// Contract for a control whose value is loaded from and saved to an XmlElement, carries a
	/// Modified flag and validation, and reports edits through Changed.
	/// </summary>
	public interface IXControl
	{
		string Name{ get; } 
		string ControlType{ get; } 
		void ReadXmlData(XmlElement el); 
		void ReadXmlSrcData(XmlElement el); 
		void WriteXmlData(XmlElement el);
		string SourceUri{ get; set; } 
		bool Modified{ get; set; } 
		bool IsDataField{ get; set; } 
		bool MustFill{ get; set; } 
		bool IsValid{ get; } 
		void Reset(); 
		bool Locked{ get; set; } 
		object Property(string sName); 
		string PropertyString(string sName); 
		object Value{ get; set; } 
		void ChangeValue(object newValue);
		Control Control
		{ 
			get; 
		} 
		event ChangedDelegate Changed;
	} 

	public interface IXNode
	{ 
		TreeNode CreateNode(XmlElement el, ImageList treeViewImageList); 
		Control Panel{ get; } 
		ToolBar ToolBar{ get; } 
		void Expand(TreeNode node); 
		void Selected(TreeNode node);
		string Title{ get; } 
		string FootNote{ get; } 
		ContextMenu NodeMenu{ get; } 
		void RightClick(TreeNode node);
	}

	public interface IXPanel
	{
		ToolBar ToolBar 
		{ 
			get; 
		} 
		bool KeyPressed(KeyPressEventArgs e);
	}

	public delegate void ChangedDelegate(IXControl ctrl);
	public delegate void ClassChangedDelegate(string sCmd, string sNo, string sName, string sRemark, bool bChild);

	public delegate System.Data.DataTable DelegateQuery(); 

	public delegate void ProofAddedDelegate(string sProofState, string sProofXml, bool bDelFlag);

	/// <summary>
	/// Two names share the value 1, so converting 1 back to a name cannot tell 审 and AlreadyBuilded
	/// apart.
	/// </summary>
	public enum ProofState
	{
		普 = 0,
		审 = 1,
		收 = 2,
		冲 = 3,
		红 = 4,
		禁 = 5,
		// 会员管理 (003) 所用
		浏览 = 6,
		Modified = 7,
		// 已生成: 审核时已生成了后续单据(如智能采购建议表的采购订单), 与审同值, 单据状态仍写作"审"
		AlreadyBuilded = 审,
	}

	public class XUnitEditor :XSelectorBase 
	{
		private System.Windows.Forms.Label label1;

		private XmlDocument m_UnitXml;
		private XmlDocument m_UnitListXml = null;
		/// <summary>
		/// Holds the Changed handlers combined by the custom event accessors. It is invoked by the
		/// UnitXml setter and by textBox_TextChanged.
		/// </summary>
		private ChangedDelegate s = null;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// While true, ConfirmChange returns without prompting. ReadXmlData clears it after
		/// loading, so the first change to a loaded unit asks the user.
		/// </summary>
		private bool m_bChangeConfirmed = true;
		private bool m_bProcessFlag = false;
		/// <summary>
		/// Stays true until ReadXmlData runs. New units never prompt, and the flag is passed to
		/// FormUnitEditor.
		/// </summary>
		private bool m_bNewUnit = true;

		public XUnitEditor()
		{ 
			InitializeComponent();
			// A failed load is swallowed and leaves an empty list document, so unit lookups find
			// nothing.
			try 
			{
				m_UnitListXml = new XmlDocument();
				m_UnitListXml.Load(Common.Path.SysData + "计量单位.xml");
			}
			catch 
			{ 
			}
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
		 
		private void InitializeComponent()
		{ 
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBox.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(120, 24);
			this.label1.Name = "label1";
			this.label1.TabIndex = 3;
			this.label1.Text = "label1";
			// 
			// XUnitEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBox,
																		  this.label1});
			this.Name = "XUnitEditor";
			this.ResumeLayout(false);
		} 
 
		public string ControlType
		{ 
			get
			{
				return "XUnitEditor"; 
			} 
		}

		public override void FormSelect(bool bSelectFlag)
		{
			FormUnitEditor f = new FormUnitEditor(m_bNewUnit);
			f.UnitEditor = this;
			f.ShowDialog(FindForm()); 
		}
 
		public XmlDocument UnitListXml
		{ 
			get
			{
				return m_UnitListXml; 
			} 
		}   
 
		public XmlDocument UnitXml
		{
			get
			{ 
				if (m_UnitXml != null)
					return m_UnitXml;
				else
				{ 
					// Builds the document lazily from the current text. The type is the parent
					// element name of the matching list entry, or 包装单位 when no entry matches.
					XmlNode xn = m_UnitListXml.SelectSingleNode("//单位[@名称='"+m_sText+"']");
					string sUnitType = (xn == null)?"包装单位":xn.ParentNode.Name;
					m_UnitXml = new XmlDocument();
					m_UnitXml.LoadXml("<单位/>");
					m_UnitXml.DocumentElement.SetAttribute("名称", m_sText);
					m_UnitXml.DocumentElement.SetAttribute("类型", sUnitType);
					return m_UnitXml;
				} 
			}
			set
			{ 
				// IsUnitChanged runs first, so an identical document never prompts. A refused
				// change puts the text back to the stored unit's 名称.
				if (IsUnitChanged(value) && ConfirmChange())
				{ 
					m_UnitXml = value; 
					Modified = true;
					if (s != null)
						s(this);
				}
				else
				{ 
					m_sText = m_UnitXml.DocumentElement.GetAttribute("名称");
					textBox.Text = m_sText;
				} 
			} 
		}

		/// <summary>
		/// Children are compared pairwise by position, so reordering them counts as a change.
		/// Non-element children of the new document are skipped.
		/// </summary>
		private bool IsUnitChanged(XmlDocument xmlNew)
		{ 
			XmlElement x1 = xmlNew.DocumentElement;
			XmlElement x0 = m_UnitXml.DocumentElement;
			if (x1.GetAttribute("名称") != x0.GetAttribute("名称"))
				return true;
			if (x1.GetAttribute("类型") != x0.GetAttribute("类型"))
				return true;
			if (x1.ChildNodes.Count != x0.ChildNodes.Count)
				return true; 
			for (int i=0; i<x1.ChildNodes.Count; i++)
			{
				if (x1.ChildNodes[i].NodeType != XmlNodeType.Element)
					continue; 
				XmlElement e1, e0; 
				e1 = (XmlElement)x1.ChildNodes[i];
				e0 = (XmlElement)x0.ChildNodes[i];
				if (e1.GetAttribute("名称") !=  e0.GetAttribute("名称"))
					return true; 
				if (e1.GetAttribute("换算率") !=  e0.GetAttribute("换算率"))
					return true; 
			}
			return false; 
		}

		public override void ReadXmlData(XmlElement el)
		{
			// Set before the null check, so the control leaves new-unit mode even when the element
			// holds no unit.
			m_bNewUnit = false;
			XmlNode xn = el.SelectSingleNode("单位");
			if (xn == null)
				return;
			m_UnitXml = new XmlDocument();
			m_UnitXml.LoadXml(xn.OuterXml); 
			// Setting textBox.Text raises TextChanged, which sets Modified and fires Changed. The
			// flags are reset afterwards so a freshly loaded control reads as unmodified and the
			// next change prompts.
			m_bChangeConfirmed = true;
			m_sText = el.GetAttribute("默认单位");
			Value = m_sText;
			textBox.Text = m_sText;
			// The default-unit attribute overrides the stored unit's 名称 in the copy.
			m_UnitXml.DocumentElement.SetAttribute("名称", m_sText);
			m_bChangeConfirmed = false;
			m_bModified = false;
		}

		public override void WriteXmlData(XmlElement el)
		{ 
			el.SetAttribute("默认单位", m_sText);
			// Goes through the UnitXml getter, so a unit document is built from the text when none
			// was loaded. A copy imported into el's document is appended.
			XmlNode x0 = el.OwnerDocument.ImportNode(UnitXml.DocumentElement, true);
			el.AppendChild(x0);
		}

		public override void Reset()
		{
			// Clearing the document makes the next UnitXml read rebuild it from the text.
			m_UnitXml = null;
			m_bChangeConfirmed = true;
			m_bNewUnit = true;
			base.Reset();
		}

		public bool ConfirmChange()
		{
			if (m_bNewUnit)  
				return true; 
			if (m_bChangeConfirmed)
				return m_bChangeConfirmed;

			// Cancel counts as No. A Yes is cached, so later changes pass without a prompt, while
			// a No leaves the flag false and the next change prompts again.
			m_bChangeConfirmed = MessageBox.Show(FindForm(), "改变计量单位会严重影响相关单据和账目！\n\n确实要修改计量单位吗？", "提醒",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes;
			return m_bChangeConfirmed; 
		}   
 
		public override event ChangedDelegate Changed
		{ 
			add
			{ 
				s = (ChangedDelegate)System.Delegate.Combine(s, value);
			} 
			remove
			{ 
				s = (ChangedDelegate)System.Delegate.Remove(s, value);
			} 
		} 

		protected override bool ProcessDialogKey(Keys keyData)
		{ 
			// Re-entry guard: a nested call made while one is running reports the key as handled.
			if (m_bProcessFlag)
				return true; 

			m_bProcessFlag = true;
			try 
			{
				// With text present, Enter is turned into Tab to move focus. Empty Enter and Tab
				// go to the base class, and any other dialog key is swallowed.
				if (m_sText != "" && keyData == Keys.Enter)
				{ 
					m_bProcessFlag = false;
					return base.ProcessDialogKey(Keys.Tab);
				}

				// 返回
				if (keyData == Keys.Enter || keyData == Keys.Tab)
				{ 
					m_bProcessFlag = false;
					return base.ProcessDialogKey(keyData);
				} 
				// 它键
				m_bProcessFlag = false;
				return true;
			}
			catch 
			{ 
				m_bProcessFlag = false;
				return true;
			} 
		}

		private void textBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{ 
			// Every key press opens the dialog and then restores the text, so the unit changes
			// only through the dialog and UnitXml.
			FormSelect(true);
			e.Handled = true;
			textBox.Text = m_sText;
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{ 
			// Fires on programmatic changes too, such as those from ReadXmlData and a refused
			// UnitXml set.
			m_sText = textBox.Text; 
			Modified = true;
			if (s != null)
				s(this);
		}
	}

	public class XValidDate 
		: XTextBox
	{
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
		private System.ComponentModel.IContainer components = null;
 
		public XValidDate()
		{
			// 该调用是 Windows 窗体设计器所必需的。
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.textBox,
                                                                          this.label});
            this.Name = "XValidDate";
            this.Size = new System.Drawing.Size(152, 24);
            this.ResumeLayout(false);

        }

		public string ControlType
		{
			get 
			{
				return "XValidDate"; 
			} 
		}

		public override void WriteXmlData(XmlElement el)
		{ 
			string sValue = FormatText(m_sText);
			// The attribute is named after the control's Name, and empty text is written as
			// 9999-01-01.
			el.SetAttribute(Name, sValue); 
		}

		public override object Value
		{ 
			get
			{
				// Empty text reads back as 9999-01-01, although the setter keeps empty as empty.
				string sValue = FormatText(m_sText);
				return sValue; 
				
			} 
			set
			{ 
				if (value == null)
					m_sText = "";
				else 
				{ 
					// Non-empty input is reparsed into zero-padded year-month-day form, and
					// unparsable input becomes 9999-01-01.
					m_sText = value.ToString();
					if (m_sText != "")
						m_sText = FormatText(m_sText);
				} 
				textBox.Text = m_sText;
				label.Text = m_sText;
			} 
		}

		private String FormatText(string sDate)
		{ 
			string sValue;
			if (sDate == "")
				sValue = "9999-01-01";
			else
			{ 
				try 
				{ 
					// DateTime.Parse follows the current culture, so the accepted input forms
					// depend on the machine's settings.
					sValue = DateTime.Parse(sDate).ToString("yyyy-MM-dd");
				} 
				catch 
				{ 
					sValue = "9999-01-01";
				} 
			} 
			return sValue;
		}
		 
		private void textBox_TextChanged(object sender, System.EventArgs e)
		{ 
			Value = textBox.Text; 
		}  

		public override bool IsValid
		{ 
			get 
			{
				try 
				{ 
					// Empty text counts as valid because a missing date is stored as 9999-01-01.
					if (m_sText == "")
						return true;
					DateTime.Parse(m_sText);
					return true; 
				}
				catch
				{
					return false; 
				} 
			} 
		}

		public override void ShowValid()
		{ 
			MessageBox.Show("输入日期错误!");
		} 
	} 
}
