/*
 * Keeps one balance row of 数量 and 金额 for each key combination in the status table named by the
 * template. The key columns come from the 约束 element, and AddCostStatus and DeleteCostStatus both
 * start by selecting the matching row with those values. Receipts add onto the row or create it,
 * while issues remove quantity and work out the matching cost share. Both then copy the new
 * balance into htParam as 结余数量 and 结余金额, may delete a row that has reached zero, and save through
 * a command builder on the shared command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections;

namespace ERPWebService
{
	/// <summary>
	/// 台账状态表
	/// </summary>
	internal class CostStatusTable
	{
		protected XmlElement m_xmlStatus;
		protected SqlCommand m_command;

		/// <summary>
		/// 名称
		/// </summary>
		protected string m_strName;
		/// <summary>
		/// 是否将为0的记录删除
		/// </summary>
		protected string m_strDeleteNull;

		public CostStatusTable(XmlElement nodeTpl, SqlCommand sqlComm, string strName)
		{
			m_strName = strName;
			m_xmlStatus = nodeTpl;
			m_command = sqlComm;

			// Only the exact value "N" keeps zero-balance rows; any other value, or no attribute
			// at all, lets them be deleted.
			m_strDeleteNull = m_xmlStatus.GetAttribute("清零");
		}

		public void AddCostStatus(Hashtable htParam)
		{
			SqlDataAdapter dap;
			DataSet dst;

			// The text of the shared command is overwritten, so callers must not rely on what they
			// had set in it.
			m_command.CommandText = GetSelectCommandText(htParam);
			dst = new DataSet();
			dap = new SqlDataAdapter(m_command);
			SqlCommandBuilder comm = new SqlCommandBuilder(dap);
			dap.Fill(dst, "t1");
			DataTable dtTable = dst.Tables["t1"];
			// More than one match means the 约束 columns do not identify a single row.
			if (dtTable.Rows.Count > 1)
			{
				throw new System.Exception("系统错误,请检查[" + m_strName + "]的状态表的约束条件,发现重复键");
			}
			else if (dtTable.Rows.Count == 0)
			{
				DataRow dr = dtTable.NewRow();
				// fAdd true seeds 数量 and 金额 from the incoming values; the key and 其他 fields come
				// from htParam.
				AddNewStatusRow(dr, htParam, true);
				dtTable.Rows.Add(dr);
				// Called after the values are set, so the parameters carry the balance after this
				// movement.
				LoadRemaining(htParam, dr);
			}
			else 
			{
				DataRow dr = dtTable.Rows[0];
				bool fDelete = false;
				AddCaculateRow(dr, htParam, out fDelete);
				LoadRemaining(htParam, dr);
				// The row is deleted only after LoadRemaining, so the zero balance is still
				// reported.
				if (fDelete)
				{
					dr.Delete();
				}
			}
			dap.Update(dst, "t1");
		}

		public void DeleteCostStatus(Hashtable htParam)
		{
			m_command.CommandText = GetSelectCommandText(htParam);
			DataSet dst = new DataSet();
			SqlDataAdapter dap = new SqlDataAdapter(m_command);
			SqlCommandBuilder comm = new SqlCommandBuilder(dap);
			dap.Fill(dst, "t1");
			DataTable dtTable = dst.Tables["t1"];
			if (dtTable.Rows.Count > 1)
			{
				throw new System.Exception("系统错误,请检查[" + m_strName + "]的状态表的约束条件,发现重复键");
			}
			else if (dtTable.Rows.Count == 0)
			{
				// Issuing against a key that has no row fails rather than creating a negative
				// balance.
				throw new System.Exception("台账[" + m_strName + "]没有余额");
			}
			else 
			{
				DataRow dr = dtTable.Rows[0];
				bool fDelete;
				DeleteCostCaculateRow(dr, htParam, out fDelete);
				LoadRemaining(htParam, dr);
				if (fDelete)
				{
					dr.Delete();
				}
			}
			dap.Update(dst, "t1");
		}

		/// <summary>
		/// Example: 约束 elements 物品 and 仓库 with values A and W1 give "select * from [T] where
		/// [物品]='A' and [仓库]='W1'". Substring(4) drops the leading " and", and single quotes in
		/// values are doubled. It throws when 约束 is missing or has no element children.
		/// </summary>
		protected string GetSelectCommandText(Hashtable htParam)
		{
			string strName = XmlFunc.GetString(m_xmlStatus, "@表名");
			string strRet = "select * from [" + strName + "] where ";
			string strAnd = "";
			XmlNode nodeCons = m_xmlStatus.SelectSingleNode("约束");
			if (nodeCons == null)
			{
				throw new System.Exception("模板错误, [" + strName + "]无约束字段定义");
			}
			foreach(XmlNode node in nodeCons.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					string strItemName = XmlFunc.GetString(node, "@名称");
					string strParamName = XmlFunc.GetString(node, "@参数名", strItemName);
					object objValue = htParam[strParamName];
					if (objValue == null)
					{
						throw new System.Exception("参数错误,缺少[" + strParamName + "]");
					}
					strAnd = strAnd + " and [" + strItemName + "]='" + objValue.ToString().Replace("'", "''") + "'";
				}
			}
			if (strAnd == "")
			{
				throw new System.Exception("模板错误, [" + strName + "]无约束字段定义");
			}
			strRet = strRet + strAnd.Substring(4);
			return strRet;
		}

		/// <summary>
		/// 添加新行
		/// </summary>
		/// <param name="dr">行</param>
		/// <param name="htParam">参数</param>
		/// <param name="fAdd">增加</param>
		protected void AddNewStatusRow(DataRow dr, Hashtable htParam, bool fAdd)
		{
			XmlNode nodeCons = m_xmlStatus.SelectSingleNode("约束");
			FillRowItems(dr, nodeCons, htParam);
			XmlNode nodeOther = m_xmlStatus.SelectSingleNode("其他");
			if (nodeOther != null)
			{
				FillRowItems(dr, nodeOther, htParam);
			}

			FillNewCaculateRow(dr, htParam, fAdd);
		}

		/// <summary>
		/// 添加新行
		/// </summary>
		/// <param name="dr">行</param>
		/// <param name="htParam">参数</param>
		protected void FillRowItems(DataRow dr, XmlNode nodeTpl, Hashtable htParam)
		{
			foreach(XmlNode node in nodeTpl.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					string strItemName = XmlFunc.GetString(node, "@名称");
					string strParamName = XmlFunc.GetString(node, "@参数名", strItemName);
					FillRow(dr, htParam, strItemName, strParamName);
				}
			}
		}

		/// <summary>
		/// 添加新记录时的赋值
		/// </summary>
		/// <param name="dr">行</param>
		/// <param name="htParam">参数</param>
		/// <param name="fAdd">是否要添加的</param>
		protected void FillNewCaculateRow(DataRow dr, Hashtable htParam, bool fAdd)
		{
			// With fAdd false both values are negated. Only the quantity is then checked, so a new
			// row never starts with a negative quantity.
			decimal nQuantity = GlobalFunc.GetDecimalParam(htParam, "数量");
			if (!fAdd)
			{
				nQuantity = -nQuantity;
			}
			if (nQuantity < System.Decimal.Zero)
			{
				throw new System.Exception("台账[" + m_strName + "]余额出现负值");
			}
			dr["数量"] = nQuantity;
			
			decimal nMoney = GlobalFunc.GetDecimalParam(htParam, "金额");
			if (!fAdd)
			{
				nMoney = -nMoney;
			}
			dr["金额"] = nMoney;
		}

		/// <summary>
		/// 计算调整
		/// </summary>
		/// <param name="dr">行</param>
		/// <param name="htParam">参数</param>
		/// <param name="fDelete">是否删除该行</param>
		protected void AddCaculateRow(DataRow dr, Hashtable htParam, out bool fDelete)
		{
			string strDetail;
			try
			{
				// A missing 行号 makes ToString throw on null; that is caught, and "无" is shown in
				// the messages instead.
				strDetail = htParam["行号"].ToString();
			}
			catch 
			{
				strDetail = "无";
			}

			fDelete = false;

			// Adds the incoming values to the stored ones. A result inside ±0.01 is snapped to
			// zero.
			decimal nQuantity = FillCaculateRow(dr, htParam, "数量", true);
			decimal nMoney = FillCaculateRow(dr, htParam, "金额", true);

			if (nQuantity < GlobalFunc.Dec0)
			{
				throw new System.Exception("台账[" + m_strName + "]余额出现负值,即库存不足!   " + strDetail);
			}
			// Example: stock 2 at 10.00 plus a receipt of -2 at -9.99 leaves quantity 0 with money
			// 0.01, which is not snapped, so this throws.
			if (nQuantity == GlobalFunc.Dec0 && nMoney != GlobalFunc.Dec0)
			{
				throw new System.Exception("台账[" + m_strName + "]将出现数量为0,金额不为0错误!   " + strDetail);
			}
			if (m_strDeleteNull != "N" && nQuantity == GlobalFunc.Dec0 && nMoney == GlobalFunc.Dec0)
			{
				fDelete = true;
			}
		}

		protected void FillRow(DataRow dr, Hashtable htParam, string strName, string strParamName)
		{
			object objValue = htParam[strParamName];
			if (objValue == null)
			{
				throw new System.Exception("参数错误,缺少[" + strParamName + "]");
			}
			dr[strName] = objValue;
		}

		protected decimal FillCaculateRow(DataRow dr, Hashtable htParam, string strName, bool fAdd)
		{
			decimal nValue = GlobalFunc.GetDecimalParam(htParam, strName);
			decimal nOld = GlobalFunc.GetDecimalRow(dr, strName);
			if (fAdd)
			{
				nOld = nOld + nValue;
			}
			else
			{
				nOld = nOld - nValue;
			}

			// Example: 5.00 + (-4.995) = 0.005, which becomes 0.
			if (nOld > new decimal(-0.01) && nOld < new decimal(0.01))
			{
				nOld = System.Decimal.Zero;
			}

			dr[strName] = nOld;
			return nOld;
		}

		protected void LoadRemaining(Hashtable htParam, DataRow dr)
		{
			htParam["结余数量"] = dr["数量"];
			htParam["结余金额"] = dr["金额"];
		}

		protected void DeleteCostCaculateRow(DataRow dr, Hashtable htParam, out bool fDelete)
		{
			fDelete = false;
			decimal nQuantity = GlobalFunc.GetDecimalRow(dr, "数量");
			decimal nMoney = GlobalFunc.GetDecimalRow(dr, "金额");
			decimal nIssue = GlobalFunc.GetDecimalParam(htParam, "数量");
			decimal nIssueMoney;
			decimal nDif = nQuantity - nIssue;
			// An issue within 0.0001 of the stock counts as the whole stock and takes all
			// remaining money, so any rounding residue leaves with the last unit. This test runs
			// before the shortfall check, so a tiny overshoot is also treated as a full issue.
			if (nDif > new decimal(-0.0001) && nDif < new decimal(0.0001))
			{
				nIssueMoney = nMoney;
				dr["数量"] = 0;
				dr["金额"] = 0;
				if (m_strDeleteNull != "N")
				{
					fDelete = true;
				}
			}
			else if (nQuantity < nIssue)
			{
				throw new System.Exception("台账[" + m_strName + "]余额不足");
			}
			else
			{
				// Otherwise the cost is proportional. Example: stock 3 costing 10.00 with an issue
				// of 1 takes GlobalFunc.Cent(3.333…), and 2 units keep the remainder.
				nIssueMoney = GlobalFunc.Cent(nMoney * nIssue / nQuantity);
				nQuantity = nQuantity - nIssue;
				nMoney = nMoney - nIssueMoney;
				dr["数量"] = nQuantity;
				dr["金额"] = nMoney;
			}
			// The computed issue cost replaces 金额 in htParam, so any later journal write records
			// the cost actually removed instead of the amount the caller passed.
			htParam["金额"] = nIssueMoney;
		}
	}
}
