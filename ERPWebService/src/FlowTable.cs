/*
 * Appends one ledger flow row per call. Add opens an empty copy of the table named by the
 * template's 表名 attribute, sets 借贷, and fills every template column from the parameter table. It
 * then saves the row through a command builder on the caller's connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections;

namespace ERPWebService
{
	/// <summary>
	/// 台账流水账: 每次入账插入一行, 列由模板节点的子元素给出
	/// </summary>
	internal class FlowTable
	{
		protected XmlElement m_xmlBook;
		protected SqlCommand m_command;

		public FlowTable(XmlElement nodeTpl, SqlCommand sqlComm)
		{
			m_xmlBook = nodeTpl;
			m_command = sqlComm;
		}

		/// <summary>
		/// 插入一行流水记录
		/// </summary>
		/// <param name="htParam">参数</param>
		/// <param name="strBorrowLend">借贷</param>
		public void Add(Hashtable htParam, string strBorrowLend)
		{
			string strName = XmlFunc.GetString(m_xmlBook, "@表名");

			// The where 1=2 query returns no rows but loads the column schema, which gives NewRow
			// the right columns and gives the command builder what it needs for the insert.
			SqlDataAdapter dap = new SqlDataAdapter(
				new SqlCommand("select * from [" + strName + "] where 1=2", m_command.Connection, m_command.Transaction));
			SqlCommandBuilder comm = new SqlCommandBuilder(dap);
			DataSet dst = new DataSet();
			dap.Fill(dst, "t1");

			DataRow drCurr = dst.Tables[0].NewRow();
			drCurr["借贷"] = strBorrowLend;
			FillRows(drCurr, htParam);

			dst.Tables[0].Rows.Add(drCurr);

			dap.Update(dst, "t1");
		}

		/// <summary>
		/// 模板列取自参数, 参数名缺省为列名
		/// </summary>
		protected void FillRows(DataRow dr, Hashtable hsTable)
		{
			foreach(XmlNode node in m_xmlBook.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					string strFieldName = XmlFunc.GetString(node, "@名称");
					string strItemName = XmlFunc.GetString(node, "@参数名", strFieldName);
					// A key that is present but holds null counts as missing, and the whole row is
					// abandoned before anything is saved.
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
