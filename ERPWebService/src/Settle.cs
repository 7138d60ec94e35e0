/*
 * Runs the closing steps of an account from the "结账模板" section of its template. SettleRetail loads
 * an assembly named in "零售汇总", lets its ICollectionRetailData class collect rows, and saves them
 * as one settle proof when any exist. SettleAccount runs the day, month and year sections in that
 * order on one connection, then updates the [系统状态] row. Month and year sections run only when the
 * login day equals NextMonthDay or NextYearDay. Each "汇总" and "清理数据" step commits in its own
 * transaction together with a [结账日志] row for the login day, so running the close again that day
 * skips steps already done.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// 实现结账
	/// </summary>
	internal class Settle
	{
		// 表信息模板XML文件
		private XmlNode	m_xml;

		// 帐套信息
		private Account m_account;

		public Settle(Account acc)
		{
			// A missing section leaves m_xml null, and both public methods then return an error.
			m_account			= acc;

			// 加载单据模板
			XmlNode root		= acc.Template.DocumentElement;
			if(root == null)
				return;

			// 存取表模板
			root				= root.SelectSingleNode("结账模板");
			if(root == null)
				return;
			
			m_xml				= root;
		}

		// 零售汇总
		public bool SettleRetail(string strUserNo, GlobalState state, out string strError)
		{
			strError		= null;
			if(m_xml == null)
			{
				strError	= "系统错误: 没有定义结账汇总模板";
				return false;
			}

			// 零售汇总模板
			XmlNode nodeRetail	= m_xml.SelectSingleNode("零售汇总");
			if(nodeRetail == null)
			{
				strError	= "系统错误: 没有定义零售汇总模块定义模板";
				return false;
			}

			bool blnResult		= false;

			SqlConnection sqlConn		= new SqlConnection(m_account.ConnectionString);
			SqlTransaction sqlTrans		= null;

			try
			{
				// Collection runs before any transaction begins, and the transaction starts only
				// when the first table has rows, so an empty collection writes nothing and still
				// returns true.
				sqlConn.Open();

				SqlCommand sqlComm		= new SqlCommand("", sqlConn);
				sqlComm.CommandTimeout	= 0;
				
				// 构造单据结构
				// 加载相关模块
				System.Data.DataSet ds	= RetailCallModule((XmlElement)nodeRetail, sqlComm, state);

				// 有数据才保存
				if(ds.Tables[0].Rows.Count > 0)
				{
					// 开始事务
					sqlTrans		= sqlConn.BeginTransaction();
					string name		= m_account.FoundNameFromNo("职员", strUserNo);

					// 生成报表单据
					string t		= ((XmlElement)nodeRetail).GetAttribute("单据名称");
					XmlDocument doc	= m_account.ProofInstance.CreateSettleProof(ds.Tables[0], 0, 0, t, strUserNo, name);
					// Collect ran with no transaction; the command must now join the new one,
					// because SqlClient rejects commands on a connection with a pending local
					// transaction that they are not part of.
					sqlComm.Transaction		
									= sqlTrans;

					// 保存单据
					m_account.ProofInstance.SaveSettleProof(doc, sqlComm);

					sqlTrans.Commit();
				}
				blnResult		= true;
			}
			catch(Exception err)
			{
				strError	= GlobalFunc.GetExceptionMessage(err);
				if(sqlTrans != null)
				{
					sqlTrans.Rollback();
				}
				blnResult		= false;
			}
			finally
			{
				sqlConn.Close();
			}
			
			return blnResult;	
		}

		/// <summary>
		/// The assembly is loaded from "BIN/" under the application base directory, and "类" names
		/// the type to create. That type must implement ICollectionRetailData, or the cast throws.
		/// </summary>
		private System.Data.DataSet RetailCallModule(XmlElement node, SqlCommand sqlComm, GlobalState state)
		{
			// 加载模块
			string strModule	= node.GetAttribute("模块");
			if(strModule == "")
			{
				throw (new Exception("系统错误: 零售汇总模块调用没有指定模块文件名"));
			}
			string strRuntime	= node.GetAttribute("类");
			if(strRuntime == "")
			{
				throw (new Exception("系统错误: 零售汇总模块调用没有指定调用类"));
			}

			// 创建运行时实例
			strModule			= AppDomain.CurrentDomain.BaseDirectory + "BIN/" + strModule;
			Assembly assem		= Assembly.LoadFrom(strModule);
			if(assem == null)
			{
				throw (new Exception("系统错误: 加载模块[" + strModule + "]失败"));
			}

			// 取得接口
			object o			= assem.CreateInstance(strRuntime);
			if(o == null)
			{
				throw (new Exception("系统错误: 创建[" + strRuntime + "]失败"));
			}

			return ((ICollectionRetailData)o).Collect(sqlComm, state.Data_Templ_Conf);
		}

		// 月年结账
		public bool SettleAccount(GlobalState gState, out string strError)
		{
			strError		= null;
			if(m_xml == null)
			{
				strError	= "系统错误: 没有定义结账汇总模板";
				return false;
			}

			bool blnResult	= true;

			SqlConnection sqlConn		= new SqlConnection(m_account.ConnectionString);

			try
			{
				// The sections share one connection but no outer transaction. Steps that committed
				// stay committed if a later one fails, and [系统状态] is updated only after every
				// section succeeded.
				sqlConn.Open();

				// 日结
				DaySettle(sqlConn, gState);

				MonthSettle(sqlConn, gState);
				YearSettle(sqlConn, gState);

				ChangeSystemStatus(sqlConn);
			}			
			catch(Exception err)
			{
				strError	= GlobalFunc.GetExceptionMessage(err);
				blnResult	= false;
			}
			finally
			{
				sqlConn.Close();
			}

			return blnResult;
		}

		private void DaySettle(SqlConnection sqlConn, GlobalState gState)
		{
			// 日结模板
			XmlNode nodeDayTpl	= m_xml.SelectSingleNode("日结模板");
			if(nodeDayTpl == null)
			{
				throw (new Exception("系统错误: 没有定义日结模板"));
			}
			if(nodeDayTpl.ChildNodes.Count == 0)
			{
				return;
			}

			// Day parameters are the login day twice, then the next day: a LoginDay of 2010-05-31
			// gives 2010-05-31, 2010-05-31, 2010-06-01.
			string[] strParams	= new string[3];
			strParams[0]		= m_account.LoginDay.ToString("yyyy-MM-dd");
			strParams[1]		= strParams[0];
			strParams[2]		= m_account.LoginDay.AddDays(1).ToString("yyyy-MM-dd");

			SettleSection(nodeDayTpl, sqlConn, strParams, gState);

			// 备份日志
			SqlCommand sqlComm	= new SqlCommand("backup log [" + m_account.AccountName.Replace("]", "]]") + "] with no_log", sqlConn);
			sqlComm.CommandTimeout	= 0;
			sqlComm.ExecuteNonQuery();
		}

		private void MonthSettle(SqlConnection sqlConn, GlobalState gState)
		{
			// 月结模板
			XmlNode nodeMonthTpl	= m_xml.SelectSingleNode("月结模板");
			if(nodeMonthTpl == null)
			{
				throw (new Exception("系统错误: 没有定义月结模板"));
			}
			if(nodeMonthTpl.ChildNodes.Count == 0)
			{
				return;
			}
			if(m_account.LoginDay != m_account.NextMonthDay)
			{
				return;
			}

			string[] strParams	= new string[3];
			// Month parameters are the login day, the day after LastMonthDay, and the day after
			// the login day. With LastMonthDay 2010-04-30 and LoginDay 2010-05-31 they are
			// 2010-05-31, 2010-05-01, 2010-06-01.
			strParams[0]		= m_account.LoginDay.ToString("yyyy-MM-dd");
			strParams[1]		= m_account.LastMonthDay.AddDays(1).ToString("yyyy-MM-dd");
			strParams[2]		= m_account.LoginDay.AddDays(1).ToString("yyyy-MM-dd");

			SettleSection(nodeMonthTpl, sqlConn, strParams, gState);
		}

		private void YearSettle(SqlConnection sqlConn, GlobalState gState)
		{
			// 年结模板
			XmlNode nodeYearTpl	= m_xml.SelectSingleNode("年结模板");
			if(nodeYearTpl == null)
			{
				throw (new Exception("系统错误: 没有定义年结模板"));
			}
			if(nodeYearTpl.ChildNodes.Count == 0)
			{
				return;
			}
			if(m_account.LoginDay != m_account.NextYearDay)
			{
				return;
			}

			string[] strParams	= new string[3];
			// Year parameters follow the month pattern with LastYearDay: 2009-12-31 and a login
			// day of 2010-12-31 give 2010-12-31, 2010-01-01, 2011-01-01.
			strParams[0]		= m_account.LoginDay.ToString("yyyy-MM-dd");
			strParams[1]		= m_account.LastYearDay.AddDays(1).ToString("yyyy-MM-dd");
			strParams[2]		= m_account.LoginDay.AddDays(1).ToString("yyyy-MM-dd");

			SettleSection(nodeYearTpl, sqlConn, strParams, gState);
		}

		private void SettleSection(XmlNode nodeTpl, SqlConnection sqlConn, string[] strParams, GlobalState gState)
		{
			// Child elements run in document order, and comments and whitespace are skipped. An
			// unknown element name throws, which stops the remaining steps and makes SettleAccount
			// return false.
			foreach(XmlNode node in nodeTpl.ChildNodes)
			{
				if(node.NodeType != XmlNodeType.Element)
					continue;
					
				switch(node.Name)
				{
				case "汇总":
					SettleNode((XmlElement)node, sqlConn, strParams);
					break;
				case "清理数据":
					SettleClear((XmlElement)node, sqlConn, strParams);
					break;
				case "备份数据库":
					SettleBackDB((XmlElement)node, gState, sqlConn);
					break;
				default:
					throw (new Exception("系统错误: 不支持的结算操作:" + node.Name));
				}
			}

		}

		private void SettleNode(XmlElement node, SqlConnection sqlConn, string[] strParams)
		{
			string strName		= node.GetAttribute("名称");
			if(strName == "")
			{
				throw (new Exception("系统错误: 汇总操作没有定义名称"));
			}

			// 当天已经完成
			if(ActionDone(strName, sqlConn) == true)
			{
				return;
			}

			// The log check comes before the transaction. The log row is then written on the same
			// command, so it commits or rolls back with the work.
			SqlTransaction sqlTrans		= sqlConn.BeginTransaction();
			try
			{
				SqlCommand sqlComm		= new SqlCommand("", sqlConn, sqlTrans);
				sqlComm.CommandTimeout	= 0;

				Concentrate ct			= new Concentrate(m_account, node, sqlComm);
				ct.Operate(strParams);

				AddAction(strName, sqlComm);

				sqlTrans.Commit();
			}
			catch(Exception err)
			{
				sqlTrans.Rollback();
				// The error is rethrown wrapped after the rollback, so the section stops and
				// SettleAccount reports it.
				throw (new Exception("", err));
			}
		}

		private bool ActionDone(string strName, SqlConnection sqlConn)
		{
			SqlCommand sqlComm	= new SqlCommand();
			sqlComm.Connection	= sqlConn;
			// The close date is written into the text as yyyy-MM-dd, and the step name is a
			// parameter; ExecuteScalar returns null when no log row matches.
			sqlComm.CommandText	= "select [ID] from [结账日志] where [结账日期]='"
								+ m_account.LoginDay.ToString("yyyy-MM-dd") 
								+ "' and [名称]=@name";
			sqlComm.Parameters.AddWithValue("@name", strName);
			if(sqlComm.ExecuteScalar() == null)
			{
				return false;
			}
			return true;
		}

		private void AddAction(string strName, SqlCommand sqlComm)
		{
			sqlComm.CommandText	= "insert into [结账日志] ([结账日期], [名称]) values ('"
								+ m_account.LoginDay.ToString("yyyy-MM-dd") + "', @name)";
			// Any parameters left on the shared command by the preceding work are cleared before
			// @name is added.
			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@name", strName);
			sqlComm.ExecuteNonQuery();
		}

		private void SettleClear(XmlElement node, SqlConnection sqlConn, string[] strParams)
		{
			string strName		= node.GetAttribute("名称");
			if(strName == "")
			{
				throw (new Exception("系统错误: 清理数据操作没有定义名称"));
			}

			// 当天已经完成
			if(ActionDone(strName, sqlConn) == true)
			{
				return;
			}

			SqlTransaction sqlTrans		= sqlConn.BeginTransaction();
			try
			{
				SqlCommand sqlComm		= new SqlCommand("", sqlConn, sqlTrans);
				sqlComm.CommandTimeout	= 0;

				ClearData(node, sqlComm, strParams);

				AddAction(strName, sqlComm);

				sqlTrans.Commit();
			}
			catch(Exception err)
			{
				sqlTrans.Rollback();
				throw (new Exception("", err));
			}
		}

		private void ClearData(XmlElement node, SqlCommand sqlComm, string[] strParams)
		{
			// 月差
			string strMon	= node.GetAttribute("月差");
			// The "月差" attribute moves the first parameter back by that many months. For example,
			// a close day of 2010-05-31 with 月差 3 gives 2010-02-28. It is moved in a copy, so the
			// later steps of the section keep the caller's dates.
			if(strMon != "")
			{
				strParams		= (string[])strParams.Clone();
				DateTime dtMon	= DateTime.Parse(strParams[0]);
				int iMon		= -Convert.ToInt32(strMon);
				dtMon			= dtMon.AddMonths(iMon);
				strParams[0]	= dtMon.ToString("yyyy-MM-dd");
			}

			XmlNode tpl		= node.SelectSingleNode("SQL");
			if(tpl == null)
			{
				throw (new Exception("系统错误: 清理数据模板中找不到SQL查询"));
			}

			string strCmd	= tpl.InnerText;

			// The inner text of the "SQL" child is a string.Format pattern: {0}, {1} and {2} take
			// the three dates, and any literal braces in the SQL must be doubled.
			sqlComm.CommandText	= string.Format(strCmd, strParams);
			sqlComm.ExecuteNonQuery();
		}

		private void ChangeSystemStatus(SqlConnection sqlConn)
		{
			// 修改系统状态
			SqlCommand sqlComm			= new SqlCommand();
			sqlComm.Connection			= sqlConn;
			sqlComm.CommandText			= "select * from [系统状态] where [ID] = 1";
			System.Data.DataSet ds		= new System.Data.DataSet();
			SqlDataAdapter sqlda		= new SqlDataAdapter(sqlComm);
			SqlCommandBuilder sqlcb		= new SqlCommandBuilder(sqlda);
			// Fill returns the number of rows loaded, and only the row with ID 1 is used.
			// SqlCommandBuilder derives the UPDATE from this select.
			int i						= sqlda.Fill(ds, "系统状态");
			if(i <= 0)
			{
				throw (new Exception("表[系统状态]错误, 没有记录"));
			}
			
			System.Data.DataRow dr		= ds.Tables[0].Rows[0];
			// 结账锁定 is reset to 0 on every close. The rollover tests repeat those of MonthSettle
			// and YearSettle: a month close moves the month period one month on, and a year close
			// moves the year period one year on.
			dr["最近结账日"]			= m_account.LoginDay;
			dr["结账锁定"]				= 0;
			if(m_account.LoginDay == m_account.NextMonthDay)
			{
				dr["最近月结日"]		= m_account.LoginDay;
				dr["月编号周期"]		= m_account.MonthPeriod.AddMonths(1);
			}
			if(m_account.LoginDay == m_account.NextYearDay)
			{
				dr["最近年结日"]		= m_account.LoginDay;
				dr["年编号周期"]		= m_account.YearPeriod.AddYears(1);
			}
			sqlda.Update(ds, "系统状态");
			m_account.LoadAccountSystemStatus(dr);
		}

		#region 结账备份
		/// <summary>
		/// 结账备份
		/// </summary>
		private void SettleBackDB(XmlElement node, GlobalState gState, SqlConnection sqlConn)
		{
		}
		#endregion 结账备份

	}
}
