/*
 * Posts debit ("借") or credit ("贷") entries to a ledger that a template node describes. The
 * constructor builds a FlowTable from the node's 流水表 child and a StatusTable from its 状态表 child,
 * and requires at least one of them. Both operation entry points first pass the parameters through
 * Unit.Convert together with the template and the command, then dispatch on the direction. The
 * status table is always updated before the flow row is appended, and red operations differ only
 * in calling the red methods on the status table. All work runs on the SqlCommand supplied at
 * construction.
 */
using System;
using System.Xml;
using System.Collections;
using System.Data.SqlClient;

namespace ERPWebService
{
    class AccountBook : ITakeDetailRecord
    {
        protected XmlElement m_xml;
        protected FlowTable m_flowTable;
        protected StatusTable m_statusTable;

        protected Account m_account;
        protected SqlCommand m_command;

        public AccountBook(Account acc, XmlNode nodeTpl, SqlCommand sqlComm)
        {
            m_account = acc;
            m_xml = (XmlElement) nodeTpl;
            m_command = sqlComm;

            XmlElement eleTab = (XmlElement)((XmlNode)m_xml).SelectSingleNode("流水表");
            if (eleTab != null)
            {
                m_flowTable = new FlowTable(eleTab, sqlComm);
            }
            eleTab = (XmlElement)((XmlNode)m_xml).SelectSingleNode("状态表");
            if (eleTab != null)
            {
                m_statusTable = new StatusTable(eleTab, sqlComm, ((XmlNode)m_xml).Name);
            }



            if (m_flowTable == null && m_statusTable == null)
            {
                throw new Exception("系统错误, 台账[" + nodeTpl.Name + "]模板错误");

            }

        }

        /// <summary>
        /// Ignores the command it is given and returns this instance, so every caller works through
        /// the command passed to the constructor.
        /// </summary>
        public virtual ITakeDetailRecord GetObject(SqlCommand sqlComm)
        {
            return this;
        }
        /// <summary>
        /// Any direction other than 借 or 贷 throws after the conversion has already run, so htParam
        /// may be changed even when the call fails.
        /// </summary>
        public virtual void AuditOperate(string strOp, Hashtable htParam)
        {
            Unit.Convert(m_xml, htParam, m_command);
            switch (strOp)
            {
                case "借": Borrow(htParam); break;
                case "贷": Lend(htParam); break;
                default: throw new Exception("系统错误: 入账方法错误:" + strOp);

            }
        }

        public virtual void RedOperate(string strOp, Hashtable htParam)
        {
            Unit.Convert(m_xml, htParam, m_command);
            switch (strOp)
            {
                case "借": RedBorrow(htParam); break;
                case "贷": RedLend(htParam); break;
                default: throw new Exception("系统错误: 入账方法错误:" + strOp);

            }
        }

        protected void Borrow(Hashtable htParam)
        {
            if (m_statusTable != null)
            {
                m_statusTable.Borrow(htParam);
            }
            if (m_flowTable != null)
            {
                m_flowTable.Add(htParam, "借");
            }

        }
        protected void Lend(Hashtable htParam)
        {
            if (m_statusTable != null)
            {
                m_statusTable.Lend(htParam);
            }
            if (m_flowTable != null)
            {
                m_flowTable.Add(htParam, "贷");
            }

        }
        /// <summary>
        /// The flow row is written with the same direction marker as a normal debit; only the
        /// status-table call differs.
        /// </summary>
        protected void RedBorrow(Hashtable htParam)
        {
            if (m_statusTable != null)
            {
                m_statusTable.RedBorrow(htParam);
            }
            if (m_flowTable != null)
            {
                m_flowTable.Add(htParam, "借");
            }
        }
        protected void RedLend(Hashtable htParam)
        {
            if (m_statusTable != null)
            {
                m_statusTable.RedLend(htParam);
            }
            if (m_flowTable != null)
            {
                m_flowTable.Add(htParam, "贷");
            }
        }
    }
}
