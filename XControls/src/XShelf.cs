/*
 * A text-box control for picking a shelf location that holds a given article, and for keeping that
 * shelf's quantity, batch number, expiry date and unit. A shelf is accepted in one of two ways:
 * typed text is checked against a server query that must return exactly one row (CheckXShelf), or
 * it is picked in FormArticleOnShelf. Either way the row details are copied into the fields and
 * m_bSelectFlag is set. Any edit of the text clears m_bSelectFlag. When MastSelect is on, leaving
 * the control with text that was neither confirmed nor valid clears it and forces the dialog open.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace XControls
{
	public class XShelf : XSelectorBase
	{
		private decimal m_dQuantity;
		private string m_sSerialNo;
		private string m_sValidDate;
		private string m_sUnit;
        /// <summary>
        /// Row of the last accepted shelf, taken either from the dialog or from the query result's
        /// default view.
        /// </summary>
        private DataRowView m_vShelfRow;

		private System.ComponentModel.IContainer components = null;

		protected bool m_bMastSelect = false;

		/// <summary>
		/// True only while the current text came from a successful selection; textBox_TextChanged
		/// clears it on every edit.
		/// </summary>
		private bool m_bSelectFlag = false;
        /// <summary>
        /// Must be set before FormSelect, which otherwise shows a message and does nothing.
        /// </summary>
        private string m_sArticleNo = null;

        public XShelf()
        {
            InitializeComponent();
        }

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
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.textBox});
            this.Name = "XShelf";
            this.Leave += new System.EventHandler(this.XShelf_Leave);
            this.ResumeLayout(false);

        }
        #endregion

		public string ControlType
		{
			get
			{
				return "XShief";
			}
		}

        public string ArticleNo
        {
            get { return m_sArticleNo; }
            set { m_sArticleNo = value; }
        }

        public string ArticleUnit
        {
            get { return m_sUnit; }
            set { m_sUnit = value; }
        }

		public bool MastSelect
		{
			get { return m_bMastSelect; }
			set { m_bMastSelect = value; }
		}

		public DataRowView ShelfRow
		{
			get
			{
				return m_vShelfRow;
			}
		}

        /// <summary>
        /// With bSelectFlag false, the typed text is tried first and the dialog opens only if that
        /// lookup fails. With true, the dialog always opens. Cancelling the dialog leaves the text
        /// and stored details unchanged.
        /// </summary>
        public override void FormSelect(bool bSelectFlag)
        {
            if (m_sArticleNo == null)
            {
                MessageBox.Show(FindForm(), "没有设置商品, 无法显示选择框. ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!bSelectFlag && CheckXShelf())
            {
                m_sText = "";
                // CheckXShelf has already filled the quantity, batch, expiry and unit fields from
                // the matching row.
                ChangeValue(textBox.Text);
                m_bSelectFlag = true;
            }
            else
            {
                FormArticleOnShelf dlg = new FormArticleOnShelf(m_sArticleNo, m_sUnit);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                // The text is cleared before ChangeValue so the shelf number from the dialog
                // replaces what was typed.
                textBox.Text = "";
                m_sText = "";
                m_dQuantity = dlg.Quantity;
                m_sSerialNo = dlg.SerialNo;
                m_sValidDate = dlg.ValidDate;
                m_sUnit = dlg.Unit;
                m_vShelfRow = dlg.RetRow;

                ChangeValue(dlg.ShelfNo);

                m_bSelectFlag = true;
            }
        }

        public override void ReadXmlData(XmlElement el)
        {
            XmlNode node = el.SelectSingleNode(Name);
            if (node == null)
                return;

            // Reads the shelf number from the attribute that WriteXmlData writes. The modified
            // flag is reset afterwards, so loaded data does not count as a user change.
            ChangeValue(((XmlElement)node).GetAttribute("编号"));
            m_bModified = false;
            ModifyAllRelatedItems();
        }

		public override void ReadXmlSrcData(System.Xml.XmlElement el)
        {
			if (SourceUri == "")
				return;

			XmlNode node = el.SelectSingleNode(SourceUri);
            if (node == null)
                return;

            // node.Value is null for an element node, so SourceUri must select an attribute or
            // text node to give a value.
            ChangeValue(node.Value);
            m_bModified = false;

            ModifyAllRelatedItems();
        }

        public override void WriteXmlData(XmlElement el)
        {
            XmlElement newEl = el.OwnerDocument.CreateElement(Name);
            el.AppendChild(newEl);

            newEl.SetAttribute("编号", textBox.Text);
        }

		/// <summary>
		/// Returns null for any name it does not know, which PropertyString turns into an empty
		/// string.
		/// </summary>
		public override object Property(string sName)
		{
			switch(sName)
			{
				case "数量":
					return m_dQuantity;
				case "批号":
					return m_sSerialNo;
				case "失效期":
					return m_sValidDate;
				case "单位":
					return m_sUnit;
			}
			return null;
		}

		public override string PropertyString(string sName)
		{
			object o = Property(sName);
			if (o == null)
				return "";
			return o.ToString();
		}

        protected override void TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Value = textBox.Text;
        }

		private void XShelf_Leave(object sender, System.EventArgs e)
		{
			if (m_bMastSelect == false)
				return;

			// Text that was confirmed by a selection and not edited since is accepted without a
			// new query.
			if (textBox.Text != "" && m_bSelectFlag == true)
				return;

			if (CheckXShelf())
				return;

			textBox.Text = "";
			// The text is cleared first, so the forced dialog starts from an empty field.
			FormSelect(true);
		}

		private bool CheckXShelf()
		{
            if (textBox.Text == "")
                return false;

			string sRet;
			// The lookup is keyed by both the article and the typed shelf text. Zero rows and
			// several rows are both treated as a failed match.
			DataSet ds = Global.Request.QueryList("商品货位状况", out sRet, m_sArticleNo, textBox.Text);
			if (ds == null)
				return false;

			if (ds.Tables[0].Rows.Count != 1)
				return false;

			DataRow row = ds.Tables[0].Rows[0];
			m_vShelfRow = ds.Tables[0].DefaultView[0];

			// The quantity is parsed from the column's string form.
			m_dQuantity = decimal.Parse(row["数量"].ToString());

			// If reading either the batch or the expiry fails, for example when the expiry cell is
			// not a DateTime, both are set to empty. A batch number that was read is discarded
			// too.
			try
			{
				m_sSerialNo = row["批号"].ToString();
				m_sValidDate = ((DateTime)row["失效期"]).ToString("yyyy-MM-dd");
			}
			catch
			{
				m_sSerialNo = "";
				m_sValidDate = "";
			}

			m_sUnit = row["单位"].ToString();

			MakeChanged();

			return true;
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			m_bSelectFlag = false;
		}
	}
}
