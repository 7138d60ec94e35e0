/*
 * Saves rows into account tables described by the "存取表模板" section of the account template. The
 * constructor caches that section in m_xml, and each save method looks up the named table element
 * there and uses its "表操作" attribute to decide whether input comes as XML or as a DataTable. XML
 * input goes node by node through AuditNode, and DataTable input goes through AuditDataTable, each
 * inside one transaction. SaveUpdate then records the newest "更新时间" in [表信息下载更新时间]. The overload
 * taking a SqlCommand leaves connection and transaction to its caller and throws instead of
 * returning false.
 */
using System;
using System.Xml;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// 顺序进行多表保存
	/// </summary>
	internal class SaveTable
	{
		// 保存表模板XML文件
		private XmlNode m_xml;

		// 帐套信息
		private Account m_account;

		public SaveTable( Account acc )
		{
			// The account is kept even when the template section is missing; m_xml then stays
			// null, and the save methods report an error instead of saving.
			m_account	= acc;

			// 加载单据模板
			XmlNode root = acc.Template.DocumentElement;
			if(root == null)
				return;

			// 存取表模板
			root = root.SelectSingleNode("存取表模板");
			if(root == null)
				return;
			
			m_xml		= root;
		}


		/// <summary>
		/// 保存Xml数据
		/// </summary>
		public bool Save(string strTableName, XmlDocument doc, out string strError)
		{
			if(m_xml == null)
			{
				strError = "系统错误: 没有存取表模板";
				return false;
			}
			
			// 检查定义
			XmlNode tbl	= m_xml.SelectSingleNode(strTableName);
			if(tbl == null)
			{
				strError = "找不到的存取表:" + strTableName;
				return false;
			}
			// A "表操作" of Y or y marks a table saved from a DataTable; any other value, or no
			// attribute, marks one saved from XML, so this method and the DataTable methods accept
			// opposite sets of tables.
			string str	= ((XmlElement)tbl).GetAttribute("表操作");
			if(str == "Y" || str == "y")
			{
				strError = "系统错误: 存取表[" + strTableName + "]不支持Xml";
				return false;
			}

			//检查输入
			XmlNodeList items	= doc.DocumentElement.SelectNodes("项");
			if(items.Count <= 0)
			{
				items			= doc.DocumentElement.SelectNodes("行");
				if(items.Count <= 0)
				{
					strError = "输入内容为空";
					return false;
				}
			}

			strError			= "";

			SqlConnection sqlConn		= new SqlConnection(m_account.ConnectionString);
			SqlTransaction sqlTrans		= null;
			bool result					= true;

			try
			{
				sqlConn.Open();
				sqlTrans				= sqlConn.BeginTransaction();
				SqlCommand sqlComm		= new SqlCommand();
				sqlComm.Connection		= sqlConn;
				sqlComm.Transaction		= sqlTrans;

				// One AuditNode serves every item on the same command, so a failure on any item
				// also rolls back the items written before it.
				AuditNode auditNode		= new AuditNode(tbl, m_account, sqlComm);
				foreach(XmlNode item in items)
				{
					auditNode.Audit(item);
				}

				sqlTrans.Commit();
			}
			catch(Exception err)
			{
				strError			= GlobalFunc.GetExceptionMessage(err);
				// sqlTrans is still null when Open or BeginTransaction threw, and then there is
				// nothing to roll back.
				if(sqlTrans != null)
				{
					sqlTrans.Rollback();
				}
				result				= false;
			}
			finally
			{
				sqlConn.Close();
			}

			return result;
		}

		public bool SaveUpdate(string strTableName, System.Data.DataTable dt, out string strError)
		{
			if(m_xml == null)
			{
				strError = "系统错误: 没有存取表模板";
				return false;
			}
			
			// 检查定义
			XmlNode tbl	= m_xml.SelectSingleNode(strTableName);
			if(tbl == null)
			{
				strError = "系统错误: 找不到存取表:" + strTableName;
				return false;
			}
			string str	= ((XmlElement)tbl).GetAttribute("表操作");
			if(str != "Y" && str != "y")
			{
				strError = "系统错误: 存取表[" + strTableName + "]不支持DataTable";
				return false;
			}

			strError			= "";

			SqlConnection sqlConn		= new SqlConnection(m_account.ConnectionString);
			SqlTransaction sqlTrans		= null;
			bool result					= true;

			try
			{
				sqlConn.Open();
				sqlTrans				= sqlConn.BeginTransaction();
				SqlCommand sqlComm		= new SqlCommand();
				sqlComm.CommandTimeout	= 0;
				sqlComm.Connection		= sqlConn;
				sqlComm.Transaction		= sqlTrans;
				AuditDataTable auditDT	= new AuditDataTable(tbl, m_account, sqlComm);

				auditDT.Audit(dt);

				// The newest "更新时间" among the rows is taken, starting from 0: rows with 5, 12 and
				// 9 give 12, and an empty table gives 0. A value that is not a decimal makes the
				// cast throw, and the whole save rolls back.
				decimal decMax			= 0;
				foreach(System.Data.DataRow dr in dt.Rows)
				{
					decimal decTime		= (decimal)dr["更新时间"];
					if(decTime > decMax)
					{
						decMax			= decTime;
					}
				}
				UpdateTableTime(strTableName, decMax, sqlComm);

				sqlTrans.Commit();
			}
			catch(Exception err)
			{
				strError			= GlobalFunc.GetExceptionMessage(err);
				if(sqlTrans != null)
				{
					sqlTrans.Rollback();
				}

				result				= false;
			}
			finally
			{
				sqlConn.Close();
			}

			return result;
		}

		/// <summary>
		/// Keeps one row per table name: a missing row is inserted, and an existing one only moves
		/// forward. With 12 stored, a new 9 returns without writing and a new 15 stores 15.
		/// SqlCommandBuilder derives the insert and update from the select.
		/// </summary>
		private void UpdateTableTime(string strTableName, decimal decMaxTime, SqlCommand sqlComm)
		{
			System.Data.DataSet ds				= new System.Data.DataSet();
			sqlComm.CommandText					= "select * from [表信息下载更新时间] where [名称] = @name";
			// The command has already run the audit, so its old parameters are cleared before
			// @name is added.
			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@name", strTableName);
			SqlDataAdapter da	= new SqlDataAdapter(sqlComm);
			SqlCommandBuilder cb	= new SqlCommandBuilder(da);
			da.Fill(ds, "t1");

			System.Data.DataTable dt	= ds.Tables[0];
			if(dt.Rows.Count <= 0)
			{
				System.Data.DataRow dr	= dt.NewRow();
				dr["名称"]				= strTableName;
				dr["更新时间"]			= decMaxTime;
				dt.Rows.Add(dr);
			}
			else
			{
				System.Data.DataRow dr	= dt.Rows[0];
				decimal dec				= (decimal)dr["更新时间"];
				if(dec >= decMaxTime)
				{
					return;
				}
				dr["更新时间"]			= decMaxTime;
			}
			da.Update(ds, "t1");
		}

		/// <summary>
		/// Runs on the caller's command and transaction and never opens, commits or rolls back
		/// anything itself.
		/// </summary>
		public void Save(string strTableName, System.Data.DataTable dt, SqlCommand sqlComm)
		{
			if(m_xml == null)
			{
				throw (new Exception("系统错误: 没有存取表模板"));
			}
			
			// 检查定义
			XmlNode tbl	= m_xml.SelectSingleNode(strTableName);
			if(tbl == null)
			{
				throw (new Exception("找不到存取表:" + strTableName));
			}
			string str	= ((XmlElement)tbl).GetAttribute("表操作");
			if(str != "Y" && str != "y")
			{
				throw (new Exception("系统错误: 存取表[" + strTableName + "]不支持DataTable"));
			}

			AuditDataTable auditDT	= new AuditDataTable(tbl, m_account, sqlComm);
			auditDT.Audit(dt);
		}


		public string FindAccountStyle(out string strError)
		{
			strError				= "";

			SqlConnection sqlConn	= new SqlConnection(m_account.ConnectionString);
			sqlConn.Open();
			try
			{
				SqlCommand sqlComm		= new SqlCommand("select 账套类型 from 系统信息", sqlConn);
				return sqlComm.ExecuteScalar().ToString();
			}
			finally
			{
				sqlConn.Close();
			}
		}

	}
}
