/*
 * Keeps a moving-average stock book that posts audited entries to a cost status table and a cost
 * flow table. Both tables come from the 流水表 and 状态表 children of the book template, and they share
 * the caller's SqlCommand. AuditOperate runs Unit.Convert on the parameters and then dispatches 借,
 * 贷 or 红贷 to a method that updates the status table first and then the flow table. RedOperate
 * copies the flow rows of an earlier proof into a 成本红冲 save under the red proof ID.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.Collections;

namespace ERPWebService
{
	/// <summary>
	/// 移动平均的库存账
	/// </summary>
	internal class MoveAverageBook: ITakeDetailRecord
	{
		protected XmlElement m_xml;
		protected CostFlowTable m_costFlowTable;
		protected CostStatusTable m_costStatusTable;
		protected Account m_account;
		protected SqlCommand m_command;

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="acc"></param>
		/// <param name="nodeTpl"></param>
		/// <param name="sqlComm"></param>
		public MoveAverageBook(Account acc, XmlNode nodeTpl, SqlCommand sqlComm)
		{
			m_account = acc;
			// The template must be an element, because the cast fails on any other node kind. Its
			// Name is later passed to the status table and used in error text.
			m_xml = (XmlElement)nodeTpl;
			m_command = sqlComm;
			XmlElement nodeFlowTpl = (XmlElement)m_xml.SelectSingleNode("流水表");
			XmlElement nodeStatusTpl = (XmlElement)m_xml.SelectSingleNode("状态表");
			// Both child templates are required, so a book with either one missing fails at
			// construction rather than on its first posting.
			if(nodeFlowTpl == null || nodeStatusTpl == null)
				throw new Exception("系统错误, 库存台账[" + nodeTpl.Name + "]模板错误");
			m_costFlowTable = new CostFlowTable(nodeFlowTpl, sqlComm);							//流水表成本
			m_costStatusTable = new CostStatusTable(nodeStatusTpl, sqlComm, m_xml.Name);		//状态表成本
		}

		#region ITakeDetailRecord 成员

		/// <summary>
		/// 返回当前实例
		/// </summary>
		/// <param name="sqlComm"></param>
		/// <returns></returns>
		public virtual ITakeDetailRecord GetObject(SqlCommand sqlComm)
		{
			// Returns the same instance each time, so every caller shares its tables and its
			// command.
			return this;
		}

		/// <summary>
		/// 审核操作
		/// </summary>
		/// <param name="strOp"></param>
		/// <param name="htParam"></param>
		public virtual void AuditOperate(string strOp, Hashtable htParam)
		{
			// Conversion runs before the switch, so each posting branch sees the converted
			// parameters. An unknown operation still converts first and then throws.
			Unit.Convert(m_xml, htParam, m_command);
			switch (strOp)
			{
				case "借":
					Borrow(htParam);
					break;
				case "贷":
					Lend(htParam);
					break;
				case "红贷":
					RedLend(htParam);
					break;
				default:
					throw new Exception("系统错误,入账方法错误:" + strOp);
			}
		}

		/// <summary>
		/// 红冲操作
		/// </summary>
		/// <param name="strOp"></param>
		/// <param name="htParam"></param>
		public virtual void RedOperate(string strOp, Hashtable htParam)
		{
			ID idRed = new ID(htParam["红单ID"]);
			ID idProof = new ID(htParam["单据ID"]);
			// Fetches the flow rows recorded for the original proof. When there are none, nothing
			// is saved.
			System.Data.DataTable dtRet = m_costFlowTable.GetRedRows(idProof).Tables[0];
			if(dtRet.Rows.Count == 0)
				return;
			// A new column with a DefaultValue fills the rows that already exist, so each copied
			// row carries the red proof ID without a loop.
			System.Data.DataColumn dc = new System.Data.DataColumn("红单ID", idRed.Value.GetType());
			dc.DefaultValue = idRed.Value;
			dtRet.Columns.Add(dc);
			foreach(System.Data.DataRow dr in dtRet.Rows)
				dr["日期"] = m_account.LoginDay;
			m_account.SaveTableInstance.Save("成本红冲", dtRet, m_command);
		}
		#endregion

		#region 操作方法

		/// <summary>
		/// 借
		/// </summary>
		/// <param name="htParam"></param>
		protected void Borrow(Hashtable htParam)
		{
			// A debit adds to the cost status first and then records a 借 flow row with the same
			// parameters.
			m_costStatusTable.AddCostStatus(htParam);
			m_costFlowTable.Add(htParam, "借");
		}

		/// <summary>
		/// 贷
		/// </summary>
		/// <param name="htParam"></param>
		protected void Lend(Hashtable htParam)
		{
			// A credit removes from the cost status first and then records a 贷 flow row.
			m_costStatusTable.DeleteCostStatus(htParam);
			m_costFlowTable.Add(htParam, "贷");
		}

		/// <summary>
		/// 红贷
		/// </summary>
		/// <param name="htParam"></param>
		protected void RedLend(Hashtable htParam)
		{
			//先加入成本状态表
			htParam["数量"] = -(decimal)htParam["数量"];
			// Both values must be boxed decimals or the casts throw. Negating them makes the
			// status table receive a reversal. For example, 数量 5 reaches AddCostStatus as -5.
			htParam["金额"] = -(decimal)htParam["金额"];
			m_costStatusTable.AddCostStatus(htParam);
			//再加入成本流水表
			htParam["数量"] = -(decimal)htParam["数量"];
			// The second negation restores the original signs, so the flow row is written as an
			// ordinary 贷 with 数量 5 and not -5.
			htParam["金额"] = -(decimal)htParam["金额"];
			m_costFlowTable.Add(htParam, "贷");
		}
		#endregion
	}
}
