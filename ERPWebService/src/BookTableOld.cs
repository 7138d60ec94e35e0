/*
 * Inserts one row into the table named by the template's @表名, on the caller's connection and
 * transaction. It first inserts a placeholder with '0' in the @基本字段 column to get an identity. It
 * then loads that row, sets the template's fields from the parameter table, and writes the row
 * back through a command builder.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections;

namespace ERPWebService
{
	/// <summary>
	/// 对流水账余额的操作
	/// </summary>
	internal class BookTableOld
	{
		private SqlCommand m_command;

		public BookTableOld(SqlCommand sqlComm)
		{
			m_command = sqlComm;
		}

		/// <summary>
		/// 插入一行缺省记录
		/// </summary>
		/// <param name="htParam">缺省参数</param>
		/// <param name="nodeTemplate">单据模板中的数据表部分</param>
		private void Add(Hashtable htParam, XmlNode nodeTemplate)
		{
			string strName = XmlFunc.GetString(nodeTemplate, "@表名");
			string strBasicFields = XmlFunc.GetString(nodeTemplate, "@基本字段");

			SqlCommand comm = new SqlCommand("Insert Into [" + strName + "]([" + 
				strBasicFields + "]) Values('0') select ID=cast(@@Identity as integer)",
				m_command.Connection, m_command.Transaction);
			// @@Identity is the last identity generated on this connection, cast to integer and
			// wrapped in ID for the follow-up select.
			ID idLocal = new ID(comm.ExecuteScalar());

			comm.CommandText = "select * from [" + strName + "] where ID=" + idLocal.ToString();
			SqlDataAdapter dap = new SqlDataAdapter(comm);
			SqlCommandBuilder builder = new SqlCommandBuilder(dap);
			DataSet dst = new DataSet();
			dap.Fill(dst, "t1");
			DataRow drCurr = dst.Tables[0].Rows[0];
			FillRow(drCurr, htParam, nodeTemplate);

			// A command builder attached to this adapter generates the update command for the
			// modified row.
			dap.Update(dst, "t1");
		}
		/// <summary>
		/// 获得一个主单的详细内容
		/// </summary>
		/// <param name="dr">数据集</param>
		/// <param name="hsTable">参数</param>
		/// <param name="nodeTemplate">数据表模板</param>
		private void FillRow(DataRow dr, Hashtable hsTable, XmlNode nodeTemplate)
		{
			// Each element child names a column by @字段, and the value is looked up under that same
			// column name; @名称 is used only in the error text. A missing key throws after the
			// placeholder is already inserted, so only a rollback of the caller's transaction
			// removes it.
			foreach(XmlNode node in nodeTemplate.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					string strFieldName = XmlFunc.GetString(node, "@字段");
					string strItemName = XmlFunc.GetString(node, "@名称");
					object objTLValue = hsTable[strFieldName];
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
