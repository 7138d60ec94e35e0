/*
 * Keeps one balance row per key in a database table described by an XML template, and applies
 * debit, credit and reversal postings to it. Each public entry point chooses to add, subtract or
 * reverse according to the template's 余额 attribute. Every path builds a parameterized single-row
 * select from the template's 约束 children, loads the row through a SqlDataAdapter, creates, changes
 * or deletes it in memory, and writes it back with Update. The shared SqlCommand has its
 * parameters cleared and its text replaced on each select. The add and subtract paths write the
 * resulting balances back into the caller's hashtable as 结余数量 and 结余金额.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Xml;

namespace ERPWebService
{
	/// <summary>
	/// StatusTable 八股文件
	/// </summary>
	internal class StatusTable
	{
		/// <summary>
		/// 传递的状态列
		/// </summary>
		protected XmlElement m_xmlStatus;

		/// <summary>
		/// 调用的命令
		/// </summary>
		protected SqlCommand m_command;

		/// <summary>
		/// 状态计量类型
		/// </summary>
		protected string m_strCaculateType;

		/// <summary>
		/// 状态余额类型
		/// </summary>
		protected string m_strBalanceType;

		/// <summary>
		/// 状态清零删除类型
		/// </summary>
		protected string m_strDelelteNull;

		/// <summary>
		/// 状态名称
		/// </summary>
		protected string m_strName;

		/// <summary>
		/// 一般构造
		/// </summary>
		/// <param name="nodeTpl"></param>
		/// <param name="sqlComm"></param>
		/// <param name="strName"></param>
		public StatusTable(XmlElement nodeTpl, SqlCommand sqlComm, string strName)
		{
			m_strName = strName;
			m_xmlStatus = nodeTpl;
			m_command = sqlComm;

			// The three attributes are read once here. GetAttribute yields an empty string when an
			// attribute is absent. An empty 余额 skips the negative-balance checks when adding or
			// creating rows, and lets DeleteStatus create a row for a missing key.
			m_strCaculateType = m_xmlStatus.GetAttribute("计量");
			m_strBalanceType = m_xmlStatus.GetAttribute("余额");
			m_strDelelteNull = m_xmlStatus.GetAttribute("清零");
		}

		/// <summary>
		/// 其中之一接口
		/// </summary>
		public void Borrow(Hashtable htParam)
		{
			// For a "贷方" table a borrow reduces the balance. Any other value, including empty,
			// increases it. Lend below is the mirror image.
			if (m_strBalanceType == "贷方")
				DeleteStatus(htParam);
			else
				AddToStatus(htParam);
		}

		/// <summary>
		/// 其中之一接口
		/// </summary>
		public void RedBorrow(Hashtable htParam)
		{
			// On a "贷方" table this reverses a subtraction. On a table with no balance direction it
			// simply adds the values again. Otherwise the posted values must exactly cancel an
			// existing balance through RedAddToStatus.
			if (m_strBalanceType == "贷方")
				RedDeleteStatus(htParam);
			else if (m_strBalanceType == "")
				AddToStatus(htParam);
			else
				RedAddToStatus(htParam);
		}

		/// <summary>
		/// 其中之一接口
		/// </summary>
		public void Lend(Hashtable htParam)
		{
			if (m_strBalanceType == "贷方")
				AddToStatus(htParam);
			else
				DeleteStatus(htParam);
		}

		/// <summary>
		/// 其中之一接口
		/// </summary>
		public void RedLend(Hashtable htParam)
		{
			// Mirror of RedBorrow: on a "贷方" table the reversal must cancel an existing balance,
			// with an empty 余额 it subtracts again, and otherwise it reverses a subtraction.
			if (m_strBalanceType == "贷方")
				RedAddToStatus(htParam);
			else if (m_strBalanceType == "")
				DeleteStatus(htParam);
			else
				RedDeleteStatus(htParam);
		}

		/// <summary>
		/// 增加到状态表
		/// </summary>
		protected void AddToStatus(Hashtable htParam)
		{
			// Selecting by the full key must return at most one row. Zero rows means the key has
			// no balance yet, so a new row is inserted. Otherwise the existing row is adjusted and
			// removed when it reaches zero.
			m_command.CommandText = GetSelectCommandText(htParam);

			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(m_command);
			// The command builder generates the insert, update and delete commands that da.Update
			// needs from the select set above. Without it, Update fails on changed rows.
			SqlCommandBuilder cmdBld = new SqlCommandBuilder(da);

			da.Fill(ds, "t1");
			DataTable dt = ds.Tables["t1"];

			if (dt.Rows.Count > 1)
				throw new Exception("系统错误,请检查[" + m_strName + "]的状态表的约束条件,发现重复键");

			if (dt.Rows.Count == 0)
			{
				DataRow drNew = dt.NewRow();
				AddNewStatusRow(drNew, htParam, true);
				dt.Rows.Add(drNew);
			}
			else
			{
				DataRow dr = dt.Rows[0];
				bool fDelete = false;
				AddCaculateRow(dr, htParam, out fDelete);
				if (fDelete)
					dr.Delete();
			}
			// Nothing reaches the database until this call, so an exception thrown earlier in the
			// method leaves the table untouched.
			da.Update(ds, "t1");
		}

		/// <summary>
		/// 增加到状态表(红冲，对于余额方向)
		/// </summary>
		protected void RedAddToStatus(Hashtable htParam)
		{
			// A reversal here may only wipe out an entire balance. The row must exist and the
			// posted values must cancel it to within 0.0001, e.g. stored 数量 5 with posted 数量 -5.
			// The row is then deleted whatever 清零 says.
			m_command.CommandText = GetSelectCommandText(htParam);

			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(m_command);
			SqlCommandBuilder cmdBld = new SqlCommandBuilder(da);

			da.Fill(ds, "t1");
			DataTable dt = ds.Tables["t1"];

			if (dt.Rows.Count > 1)
				throw new Exception("系统错误,请检查[" + m_strName + "]的状态表的约束条件,发现重复键");

			if (dt.Rows.Count == 0)
				throw new Exception("台账[" + m_strName + "]没有余额");
			else
			{
				DataRow dr = dt.Rows[0];

				CheckRedDeleteRow(dr, htParam);

				dr.Delete();
			}

			da.Update(ds, "t1");
		}

		
		/// <summary>
		/// 从状态表删除
		/// </summary>
		protected void DeleteStatus(Hashtable htParam)
		{
			// Subtracts from the keyed balance. A missing row is an error for tables with a
			// balance direction, but with an empty 余额 a new row is created holding the negated
			// values.
			m_command.CommandText = GetSelectCommandText(htParam);

			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(m_command);
			SqlCommandBuilder cmdBld = new SqlCommandBuilder(da);

			da.Fill(ds, "t1");
			DataTable dt = ds.Tables["t1"];

			if (dt.Rows.Count > 1)
				throw new Exception("系统错误,请检查[" + m_strName + "]的状态表的约束条件,发现重复键");

			if (dt.Rows.Count == 0)
			{
				if (m_strBalanceType != "")
					throw new Exception("台账[" + m_strName + "]没有余额");
				else
				{
					DataRow drNew = dt.NewRow();
					// Passing false makes FillNewCaculateRow negate the amounts, so subtracting 数量
					// 3 from a key with no row stores -3.
					AddNewStatusRow(drNew, htParam, false);
					dt.Rows.Add(drNew);
				}
			}
			else
			{
				DataRow dr = dt.Rows[0];

				bool fDelete = false;
				DeleteCaculateRow(dr, htParam, out fDelete);

				if (fDelete)
					dr.Delete();
			}
			da.Update(ds, "t1");
		}

		
		/// <summary>
		/// 从状态表删除(红冲，对于余额方向)
		/// </summary>
		protected void RedDeleteStatus(Hashtable htParam)
		{
			// Reverses a subtraction by negating the calculated parameters, adding them, then
			// negating them back, so the caller's 数量/金额 end as they started. For example, 数量 3
			// becomes -3 for AddToStatus and 3 again afterwards. An unknown 计量 throws before any
			// database work.
			switch (m_strCaculateType)
			{
				case "数量金额":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "数量");
						htParam["数量"] = -dec;

						dec = GlobalFunc.GetDecimalParam(htParam, "金额");
						htParam["金额"] = -dec;
					}
					break;
				case "数量":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "数量");
						htParam["数量"] = -dec;
					}
					break;
				case "金额":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "金额");
						htParam["金额"] = -dec;
					}
					break;
				default:
					throw new Exception("系统错误,错误的计量类型["+m_strCaculateType+"]");
			}

			AddToStatus(htParam);

			// If AddToStatus throws, this second negation is skipped and the hashtable keeps the
			// negated values.
			switch (m_strCaculateType)
			{
				case "数量金额":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "数量");
						htParam["数量"] = -dec;

						dec = GlobalFunc.GetDecimalParam(htParam, "金额");
						htParam["金额"] = -dec;
					}
					break;
				case "数量":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "数量");
						htParam["数量"] = -dec;
					}
					break;
				case "金额":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "金额");
						htParam["金额"] = -dec;
					}
					break;
				default:
					throw new Exception("系统错误,错误的计量类型[" + m_strCaculateType + "]");
			}
		}

		/// <summary>
		/// 生成获得单行Select的命令
		/// </summary>
		protected string GetSelectCommandText(Hashtable htParam)
		{
			// For two 约束 children named A and B this yields "select * from [T] where [A]=@p0 and
			// [B]=@p1". Identifiers come from the template, and each value is bound as a string
			// parameter taken from the hashtable.
			string strTable = XmlFunc.GetString(m_xmlStatus, "@表名");

			//加上相应的Select指令内容
			string strCommand = "select * from [" + strTable + "] where ";

			//循环提出各个约束条件
			string strParameter = "";
			XmlNode nodeBond = m_xmlStatus.SelectSingleNode("约束");
			if (nodeBond == null)
				throw new Exception("模板错误, [" + strTable + "]无约束字段定义");

			// The same command object still carries the previous call's bindings, so they are
			// cleared before @p0, @p1… are added again.
			m_command.Parameters.Clear();
			int nParam = 0;

			foreach (XmlNode node in nodeBond.ChildNodes)
			{
				//防止出现换行符,换行符也是一种特殊的节点
				if (node.NodeType != XmlNodeType.Element)
					continue;

				string strName = XmlFunc.GetString(node, "@名称");
				// A child may map its column to a differently named hashtable key via 参数名. Without
				// it, the column name is also the key.
				string strParamName = XmlFunc.GetString(node, "@参数名", strName);

				object obj = htParam[strParamName];

				if (obj == null)
					throw new Exception("参数错误,缺少[" + strParamName + "]");

				string strValueName = "@p" + nParam;
				nParam++;
				m_command.Parameters.AddWithValue(strValueName, obj.ToString());

				strParameter += " and [" + strName + "]=" + strValueName;
			}

			// This also catches a 约束 node whose children are all text or whitespace. Substring(4)
			// drops the leading " and" of the first condition, so " and [A]=@p0" becomes "
			// [A]=@p0" after "where".
			if (strParameter == "")
				throw new Exception("模板错误, [" + strTable + "]无约束字段定义");

			//加共约束条件,赋值
			strCommand += strParameter.Substring(4);

			return strCommand;
		}

		
		/// <summary>
		/// 填充生成的数据行
		/// </summary>
		protected void AddNewStatusRow(DataRow dr, Hashtable htParam, bool fAdd)
		{
			// A new row gets its key columns first, then any optional 其他 columns, then the
			// calculated columns. Every listed key must be present in the hashtable, or FillRow
			// throws.
			XmlNode nodeBond = m_xmlStatus.SelectSingleNode("约束");
			FillRowItems(dr, nodeBond, htParam);

			XmlNode nodeOther = m_xmlStatus.SelectSingleNode("其他");
			if (nodeOther != null)
				FillRowItems(dr, nodeOther, htParam);

			FillNewCaculateRow(dr, htParam, fAdd);
		}

		/// <summary>
		/// 填充数据行
		/// </summary>
		protected void FillRowItems(DataRow dr, XmlNode nodeTpl, Hashtable htParam)
		{
			//生成所有填充内容
			foreach (XmlNode node in nodeTpl.ChildNodes)
			{
				//防止出现换行符,换行符也是一种特殊的节点
				if (node.NodeType != XmlNodeType.Element)
					continue;

				string strName = XmlFunc.GetString(node, "@名称");
				string strParamName = XmlFunc.GetString(node, "@参数名", strName);

				FillRow(dr, htParam, strName, strParamName);
			}
		}

		/// <summary>
		/// 填充数据行
		/// </summary>
		protected void FillNewCaculateRow(DataRow dr, Hashtable htParam, bool fAdd)
		{
			// For a fresh row the balance equals the posted amount, negated when subtracting. In
			// 数量金额 mode only the quantity is checked for a negative value.
			switch (m_strCaculateType)
			{
				case "数量金额":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "数量");
						if (!fAdd)
							dec = -dec;

						if (m_strBalanceType != "" && dec < 0)
							throw new Exception("台账[" + m_strName + "]余额出现负值");

						dr["数量"] = dec;
						htParam["结余数量"] = dec;

						dec = GlobalFunc.GetDecimalParam(htParam, "金额");
						if (!fAdd)
							dec = -dec;

						dr["金额"] = dec;
						htParam["结余金额"] = dec;
					}
					break;
				case "数量":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "数量");
						if (!fAdd)
							dec = -dec;

						if (m_strBalanceType != "" && dec < 0)
							throw new Exception("台账[" + m_strName + "]余额出现负值");

						dr["数量"] = dec;
						htParam["结余数量"] = dec;
					}
					break;
				case "金额":
					{
						decimal dec = GlobalFunc.GetDecimalParam(htParam, "金额");
						if (!fAdd)
							dec = -dec;

						if (m_strBalanceType != "" && dec < 0)
							throw new Exception("台账[" + m_strName + "]余额出现负值");

						dr["金额"] = dec;
						htParam["结余金额"] = dec;
					}
					break;
				default:
					throw new Exception("系统错误,错误的计量类型[" + m_strCaculateType + "]");
			}
		}

		/// <summary>
		/// 增加内容到数据行
		/// </summary>
		protected void AddCaculateRow(DataRow dr, Hashtable htParam, out bool fDelete)
		{
			// Adds the posted amounts to the existing row and reports the new balances. For
			// example, row 数量 2, 金额 10 plus posted -2 and -10 gives 0 and 0, so fDelete is set
			// unless 清零 is "N". In 数量金额 mode a zero quantity with nonzero money is rejected.
			fDelete = false;
			decimal decQty;
			decimal decMny;
			switch (m_strCaculateType)
			{
				case "数量金额":
					decQty = FillCaculateRow(dr, htParam, "数量", true);
					decMny = FillCaculateRow(dr, htParam, "金额", true);

					htParam["结余数量"] = decQty;
					htParam["结余金额"] = decMny;

					if (m_strBalanceType != "" && decQty < 0)
						throw new Exception("台账[" + m_strName + "]余额出现负值");

					if (decQty == 0 && decMny != 0)
						throw new Exception("台账[" + m_strName + "]将出现数量为0,金额不为0错误");

					if (m_strDelelteNull != "N" && decQty == 0 && decMny == 0)
						fDelete = true;

					break;
				case "数量":
					decQty = FillCaculateRow(dr, htParam, "数量", true);
					htParam["结余数量"] = decQty;

					if (m_strBalanceType != "" && decQty < 0)
						throw new Exception("台账[" + m_strName + "]余额出现负值");

					if (m_strDelelteNull != "N" && decQty == 0)
						fDelete = true;
					break;
				case "金额":
					decMny = FillCaculateRow(dr, htParam, "金额", true);
					htParam["结余金额"] = decMny;

					if (m_strBalanceType != "" && decMny < 0)
						throw new Exception("台账[" + m_strName + "]余额出现负值");

					if (m_strDelelteNull != "N" && decMny == 0)
						fDelete = true;
					break;
				default:
					throw new Exception("系统错误,错误的计量类型[" + m_strCaculateType + "]");
			}
		}

		/// <summary>
		/// 删除内容到数据行
		/// </summary>
		protected void DeleteCaculateRow(DataRow dr, Hashtable htParam, out bool fDelete)
		{
			// Subtracts the posted amounts from the row. The previous quantity, or money in 金额
			// mode, is read before FillCaculateRow overwrites the column, so a change of sign can
			// be reported as an insufficient balance.
			fDelete = false;
			decimal decSrcQty;
			decimal decQty;
			decimal decSrcMny;
			decimal decMny;
			switch (m_strCaculateType)
			{
				case "数量金额":
					decSrcQty = GlobalFunc.GetDecimalRow(dr, "数量");
					decQty = FillCaculateRow(dr, htParam, "数量", false);
					decMny = FillCaculateRow(dr, htParam, "金额", false);

					htParam["结余数量"] = decQty;
					htParam["结余金额"] = decMny;

					if (m_strBalanceType != "" &&
						decSrcQty >= 0 && decQty < 0 || decSrcQty < 0 && decQty > 0)
						throw new Exception("台账[" + m_strName + "]余额不足");

					if (decQty == 0 && decMny != 0)
						throw new Exception("台账[" + m_strName + "]将出现数量为0,金额不为0错误");

					if (m_strDelelteNull != "N" && decQty == 0 && decMny == 0)
						fDelete = true;
					break;
				case "数量":
					decSrcQty = GlobalFunc.GetDecimalRow(dr, "数量");
					decQty = FillCaculateRow(dr, htParam, "数量", false);
					htParam["结余数量"] = decQty;

					if (m_strBalanceType != "" &&
						decSrcQty >= 0 && decQty < 0 || decSrcQty < 0 && decQty > 0)
						throw new Exception("台账[" + m_strName + "]余额不足");

					if (m_strDelelteNull != "N" && decQty == 0)
						fDelete = true;
					break;
				case "金额":
					decSrcMny = GlobalFunc.GetDecimalRow(dr, "金额");
					decMny = FillCaculateRow(dr, htParam, "金额", false);
					htParam["结余金额"] = decMny;

					if (m_strBalanceType != "" &&
						decSrcMny >= 0 && decMny < 0 || decSrcMny < 0 && decMny > 0)
						throw new Exception("台账[" + m_strName + "]余额不足");

					if (m_strDelelteNull != "N" && decMny == 0)
						fDelete = true;
					break;
				default:
					throw new Exception("系统错误,错误的计量类型[" + m_strCaculateType + "]");
			}
		}

		/// <summary>
		/// 检查红冲数据行是否能通过相反处理
		/// </summary>
		protected void CheckRedDeleteRow(DataRow dr, Hashtable htParam)
		{
			// Checks each calculated column named by 计量 without modifying the row. The caller
			// deletes the row only if every check passes.
			switch (m_strCaculateType)
			{
				case "数量金额":
					CheckRedRow(dr, htParam, "数量");
					CheckRedRow(dr, htParam, "金额");
					break;
				case "数量":
					CheckRedRow(dr, htParam, "数量");
					break;
				case "金额":
					CheckRedRow(dr, htParam, "金额");
					break;
				default:
					throw new Exception("系统错误,错误的计量类型[" + m_strCaculateType + "]");
			}
		}
		
		/// <summary>
		/// 填充数据行
		/// </summary>
		protected void FillRow(DataRow dr, Hashtable htParam, string strName, string strParamName)
		{
			// Hashtable returns null for a missing key, so an absent parameter throws with its key
			// name.
			object obj = htParam[strParamName];

			if (obj == null)
				throw new Exception("参数错误,缺少[" + strParamName + "]");

			dr[strName] = obj;
		}

		/// <summary>
		/// 填充数据行
		/// </summary>
		protected decimal FillCaculateRow(DataRow dr, Hashtable htParam, string strName, bool fAdd)
		{
			// Results within ±0.0001 of zero are snapped to exactly 0, so tiny residues count as
			// an emptied balance. For example, 10 minus 9.99995 leaves 0.00005, which is stored as
			// 0.
			decimal decParam = GlobalFunc.GetDecimalParam(htParam, strName);
			decimal decRow = GlobalFunc.GetDecimalRow(dr, strName);

			if (fAdd)
				decRow += decParam;
			else
				decRow -= decParam;


			if (decRow > -0.0001m && decRow < 0.0001m)
				decRow = 0;

			dr[strName] = decRow;

			return decRow;
		}

		/// <summary>
		/// 检查数据行是否能通过相反处理
		/// </summary>
		protected void CheckRedRow(DataRow dr, Hashtable htParam, string strName)
		{
			// Passes only when the posted value is the negative of the stored one to within
			// 0.0001. Posted -5 against stored 5 sums to 0 and returns. Posted -4 sums to 1 and
			// throws.
			decimal decQty = GlobalFunc.GetDecimalParam(htParam, strName);
			decimal decRowQty = GlobalFunc.GetDecimalRow(dr, strName);

			decimal sum = decQty + decRowQty;

			if (sum > -0.0001m && sum < 0.0001m)
				return;

			throw new Exception("不能红冲,[" + strName + "]不符");
		}
	}
}
