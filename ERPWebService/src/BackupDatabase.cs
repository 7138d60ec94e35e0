/*
 * Copies one SQL Server database into a newly created one in three passes driven by CopyDB. First
 * it creates the database and runs the script's non-index batches, then it copies every user
 * table, and last it runs the script's index and ALTER TABLE batches. The script is split on "GO"
 * followed by CRLF. IDENTITY clauses are stripped and timestamp columns become binary(8), so the
 * copied rows, including their ID and timestamp values, can be inserted with select *. Each
 * database step opens its own connection from the stored server-level string and rethrows any
 * failure as a new exception carrying GlobalFunc's message.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// 数据库备份
	/// </summary>
	internal class BackupDatabase
	{
        /// <summary>
        /// Server-level connection string. "Database=" is appended to it directly, so it must
        /// already end with a separator such as a semicolon.
        /// </summary>
        private string m_strConnect;
        /// <summary>
        ///  数据库备份
        /// </summary>
        /// <param name="strConnect">连接字符串:无数据库</param>
        public BackupDatabase(string strConnect)
        {
            m_strConnect = strConnect;
        }
        /// <summary>
        /// The order is required: the tables must exist before CopyTables inserts into them, and
        /// the index and ALTER TABLE batches run only after the data is in place.
        /// </summary>
        public void CopyDB(string strDBName, string strNewDBName, string strScript)
        {
            CreateNewDB(strNewDBName, strScript);
            CopyTables(strDBName, strNewDBName);
			CreateIndex(strNewDBName, strScript);
		}
		/// <summary>
		/// 创建一个数据库
		/// </summary>
		/// <param name="strDBName">数据库名</param>
		/// <param name="strScript">数据库脚本</param>
		private void CreateNewDB(string strDBName, string strScript)
		{
			SqlConnection cnn = null;
			cnn = new SqlConnection(m_strConnect);
			string strError = null;
			try
			{
				cnn.Open();
				// The name is bracket-quoted with "]" doubled, so a name containing a bracket
				// still forms one identifier.
				SqlCommand command = new SqlCommand("CREATE DATABASE [" + strDBName.Replace("]", "]]") + "]", cnn);
				command.CommandTimeout = 600;
				command.ExecuteNonQuery();
				cnn.Close();
				cnn.Dispose();

				// Reconnects with the new database as the default, so the script's unqualified
				// statements create objects there; the same command object is moved onto this
				// connection.
				cnn = new SqlConnection(m_strConnect + "Database=" + strDBName);
				command.Connection = cnn;
				cnn.Open();
				RunScript(strScript, command, false);
			}
			catch (System.Exception e)
			{
				// The error is captured so that finally closes the connection before rethrowing;
				// only the message survives, not the original exception type.
				strError = GlobalFunc.GetExceptionMessage(e);
			}
			finally
			{
				cnn.Close();
			}
			if (strError != null)
			{
				throw new System.Exception(strError);
			}
		}

		/// <summary>
		/// 创建索引
		/// </summary>
		private void CreateIndex(string strDBName, string strScript)
		{
			SqlConnection cnn = null;
			cnn = new SqlConnection(m_strConnect);
			string strError = null;
			try
			{
				cnn.Open();
				cnn = new SqlConnection(m_strConnect + "Database=" + strDBName);
				SqlCommand command = new SqlCommand();
				command.CommandTimeout = 600;
				command.Connection = cnn;
				cnn.Open();
				// Passing true runs only the batches that CreateNewDB skipped.
				RunScript(strScript, command, true);
			}
			catch (System.Exception e)
			{
				strError = GlobalFunc.GetExceptionMessage(e);
			}
			finally
			{
				cnn.Close();
			}
			if (strError != null)
			{
				throw new System.Exception(strError);
			}
		}

		/// <summary>
		/// 根据脚本创建数据库
		/// </summary>
		/// <param name="strScript">脚本</param>
		/// <param name="sqlComm">命令</param>
		private static void RunScript(string strScript, SqlCommand sqlComm, bool fIndex)
		{
			int n;
			// Example: "A\r\nGO\r\nGO\r\nB\r\nGO\r\n" runs "A\r\n", skips the empty batch at n ==
			// 0, then runs "B\r\n". Text after the last separator is never executed.
			while(strScript.Length > 0 && (n = strScript.IndexOf("GO\r\n")) >= 0)
			{
				if (n == 0)
				{
					strScript = strScript.Substring(4);
				}
				else
				{
					string strCommand = strScript.Substring(0, n);
					strScript = strScript.Substring(n + 4);
					// Each batch runs in exactly one of the two passes, the one whose fIndex
					// equals IsIndexCommand's answer.
					if (fIndex == IsIndexCommand(strCommand))
					{
						strCommand = DropIdentity(strCommand);
						strCommand = DropTimeStamp(strCommand);

						sqlComm.CommandText = strCommand;
						sqlComm.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// 删除指定命令的自动编号
		/// </summary>
		/// <param name="strCommand">查询字符串</param>
		private static string DropIdentity(string strCommand)
		{
			// Removes every IDENTITY keyword up to and including the next ")". For example, "[ID]
			// [int] IDENTITY (1, 1) NOT NULL" becomes "[ID] [int]  NOT NULL". The copied IDs then
			// go in as ordinary values. It throws if no ")" follows.
			string strRet = "";
			int n;
			while(strCommand.Length > 0 && (n = strCommand.IndexOf("IDENTITY")) >= 0)
			{
				if (n > 0)
				{
					strRet += strCommand.Substring(0, n);
					strCommand = strCommand.Substring(n);
				}
				n = strCommand.IndexOf(")");
				if (n < 0)
				{
					throw new System.Exception("系统错误: 数据库脚本错误, IDENTITY 后没有()");
				}
				strCommand = strCommand.Substring(n + 1);
			}
			strRet += strCommand;

			return strRet;
		}

		/// <summary>
		/// 删除指定命令的自动编号
		/// </summary>
		/// <param name="strCommand">查询字符串</param>
		private static string DropTimeStamp(string strCommand)
		{
			// Replaces each "[timestamp]" with "[binary] (8)", so "[ts] [timestamp] NULL" becomes
			// "[ts] [binary] (8) NULL". A timestamp column cannot take explicit values, but this
			// column can hold the copied bytes.
			string strRet = "";
			int n;
			string strTimeStamp = "[timestamp]";
			while(strCommand.Length > 0 && (n = strCommand.IndexOf(strTimeStamp)) >= 0)
			{
				if (n > 0)
				{
					strRet += strCommand.Substring(0, n);
				}
				strRet += "[binary] (8)";
				strCommand = strCommand.Substring(n + strTimeStamp.Length);
			}
			strRet += strCommand;

			return strRet;
		}

		/// <summary>
		/// 是否创建索引命令
		/// </summary>
		/// <param name="strCommand">命令</param>
		/// <returns>是否创建索引命令</returns>
		private static bool IsIndexCommand(string strCommand)
		{
			// Matching is case-sensitive and needs the exact double spacing shown; a statement
			// spaced differently is run in the schema pass instead.
			if (strCommand.IndexOf("ALTER TABLE") >= 0)
			{
				return true;
			}
			if (strCommand.IndexOf("CREATE  UNIQUE  CLUSTERED  INDEX") >= 0)
			{
				return true;
			}
			if (strCommand.IndexOf("CREATE  INDEX") >= 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 复制数据表
		/// </summary>
		/// <param name="strDBName">缺省数据库</param>
		/// <param name="strNewDBName">新数据库</param>
		private void CopyTables(string strDBName, string strNewDBName)
		{
			SqlConnection cnn = null;
			cnn = new SqlConnection(m_strConnect + "Database=" + strDBName);
			string strError = null;
			try
			{
				// This runs on a connection whose default database is strDBName, so the names are
				// those of the source tables.
				string strCommand =
					"select [name] from sysobjects where OBJECTPROPERTY(id, N'IsUserTable') = 1 and status>0";
				SqlCommand command = new SqlCommand(strCommand, cnn);
				// A timeout of zero means no limit, so a long copy of a large table is not cut
				// off.
				command.CommandTimeout = 0;
				
				cnn.Open();
				DataSet dstTables = new DataSet();
				SqlDataAdapter dapTables = new SqlDataAdapter(command);
				dapTables.Fill(dstTables, "名称");
				foreach (DataRow dr in dstTables.Tables[0].Rows)
				{
					// One command on the source connection serves every copy and both updates; the
					// target is reached through three-part names.
					CopyTable((string)dr["name"], strNewDBName, command);
				}
				// These updates touch every row of 系统信息 and 系统状态 in the new database, so both
				// tables must come from the script.
				command.CommandText = "update [" + strNewDBName.Replace("]", "]]") + "].dbo.[系统信息] set [禁止写入]=1";
				command.ExecuteNonQuery();
				command.CommandText = "update [" + strNewDBName.Replace("]", "]]") + "].dbo.[系统状态] set [结账锁定]=0";
				command.ExecuteNonQuery();
			}
			catch (System.Exception e)
			{
				strError = GlobalFunc.GetExceptionMessage(e);
			}
			finally
			{
				cnn.Close();
			}
			if (strError != null)
			{
				throw new System.Exception(strError);
			}
		}

		/// <summary>
		/// 复制数据表
		/// </summary>
		/// <param name="strTableName">数据表</param>
		/// <param name="strNewDBName">新数据库</param>
		/// <param name="sqlComm">缺省数据库</param>
		private void CopyTable(string strTableName, string strNewDBName, SqlCommand sqlComm)
		{
			// Plain "insert ... select *" needs the target table to have the same columns, in the
			// same order, as the source table.
			sqlComm.CommandText = "insert into [" + strNewDBName.Replace("]", "]]") + "].dbo.[" + strTableName.Replace("]", "]]") + "] select * from [" + strTableName.Replace("]", "]]") + "]";
			sqlComm.ExecuteNonQuery();
		}
	}
}
