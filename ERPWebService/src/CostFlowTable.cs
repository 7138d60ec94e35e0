/*
 * Appends journal rows to the table named by the template's @表名, on the caller's connection and
 * transaction. Add sets 借贷 from its argument and sets the amounts and balances from decimal
 * parameters, then copies each template field from the parameter table. GetRedRows reads every row
 * recorded for one document ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections;

namespace ERPWebService
{
	/// <summary>
	/// 台账流水账
	/// </summary>
	internal class CostFlowTable
	{
		protected XmlElement m_xmlBook;
		protected SqlCommand m_command;

		public CostFlowTable(XmlElement nodeTpl, SqlCommand sqlComm)
		{
			m_xmlBook = nodeTpl;
			m_command = sqlComm;
		}

		/// <summary>
		/// 插入一行缺省记录
		/// </summary>
		/// <param name="htParam">缺省参数</param>
		public void Add(Hashtable htParam, string strBorrowLend)
		{
			// With no template, Add writes nothing.
			if (m_xmlBook == null)
			{
				return;
			}
			string strName = XmlFunc.GetString(m_xmlBook, "@表名");

			SqlDataAdapter dap = new SqlDataAdapter(
				new SqlCommand("select * from [" + strName + "] where 1=2", m_command.Connection, m_command.Transaction));
			SqlCommandBuilder comm = new SqlCommandBuilder(dap);
			DataSet dst = new DataSet();
			dap.Fill(dst, "t1");

			DataRow drCurr = dst.Tables[0].NewRow();
			drCurr["借贷"] = strBorrowLend;
			drCurr["金额"] = GlobalFunc.GetDecimalParam(htParam, "金额");
			drCurr["数量"] = GlobalFunc.GetDecimalParam(htParam, "数量");
			// CostStatusTable.LoadRemaining is what puts the 结余 keys into the parameter table.
			drCurr["结余金额"] = GlobalFunc.GetDecimalParam(htParam, "结余金额");
			drCurr["结余数量"] = GlobalFunc.GetDecimalParam(htParam, "结余数量");
			// Template fields are set after the fixed columns, so a template field naming one of
			// those columns overwrites it.
			FillRows(drCurr, htParam);

			dst.Tables[0].Rows.Add(drCurr);

			dap.Update(dst, "t1");
		}

		/// <summary>
		/// 获取一个单据的红冲记录
		/// </summary>
		/// <param name="idOld">单据ID</param>
		public DataSet GetRedRows(ID idOld)
		{
			string strName = XmlFunc.GetString(m_xmlBook, "@表名");
			// Matches 单据ID as text. If no row matches, the result is an empty table.
			SqlDataAdapter dap = new SqlDataAdapter(
				new SqlCommand("select * from [" + strName + "] where [单据ID]='" + idOld.ToString() + "'",
				m_command.Connection, m_command.Transaction));
			DataSet dst = new DataSet();
			dap.Fill(dst, "t1");
			return dst;
		}

		/// <summary>
		/// 获取行
		/// </summary>
		/// <param name="dr">行</param>
		/// <param name="hsTable">参数</param>
		protected void FillRows(DataRow dr, Hashtable hsTable)
		{
			// The column comes from @名称 and the parameter key from @参数名, which defaults to the
			// column name; a missing key throws.
			foreach(XmlNode node in m_xmlBook.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					string strFieldName = XmlFunc.GetString(node, "@名称");
					string strItemName = XmlFunc.GetString(node, "@参数名", strFieldName);
					object objTLValue = hsTable[strItemName];
					if (objTLValue == null)
					{
						throw new System.Exception("没有参数[" + strItemName + "]");
					}
					dr[strFieldName] = objTLValue;
				}
			}
		}
	}
}
