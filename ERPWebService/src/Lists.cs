/*
 * Runs named list queries defined in the account's XML template. Each list under the 查询表模板 element
 * holds an SQL format string and an optional 条件 node. The children of 条件 turn caller-supplied
 * strings into format arguments, either as quote-escaped text or as IDs resolved through the
 * Account. LoadList fills a DataSet, and QueryObject returns a single value. The overloads with an
 * error out-parameter open their own connection, always close it, and turn any exception into a
 * message with a null result. The SqlCommand overload uses the caller's command and lets
 * exceptions propagate.
 */
using System;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	class Lists
	{
		XmlNode m_xml; // 查询表模板根结点
		Account m_account;

		public Lists(Account acc)
		{
			// init member
			m_account = acc;
			
			// 创建查询表模板根结点
			XmlNode adoc = acc.Template.DocumentElement;
			// When the root or the 查询表模板 node is missing, m_xml stays null and every later query
			// fails in FindListTemplate.
			if (adoc == null)
				return;
			adoc = adoc.SelectSingleNode("查询表模板");
			if (adoc == null)
				return;
			m_xml = adoc;
		}

		public DataSet LoadList(string strListName, string[] strConditions, out string strError)
		{
			strError = "";
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();
			}
			catch (Exception exp)
			{
				strError = GlobalFunc.GetExceptionMessage(exp);
				return null;
			}
			DataSet dsets = null;
			try 
			{
				SqlCommand sqlComm = new SqlCommand();	
				sqlComm.CommandTimeout = 600; // 10分钟查询时间
				sqlComm.Connection = sqlConn;
				// Failures in template lookup, parameter resolution or SQL execution all end up in
				// the catch below, which returns null with the message.
				dsets = LoadList(strListName, strConditions, sqlComm);
			}
			catch (Exception exp)
			{
				strError = GlobalFunc.GetExceptionMessage(exp);
				dsets = null;
			}
			finally 
			{
				sqlConn.Close();
			}
			return dsets;
		}

		public DataSet LoadList(string strListName, string[] strConditions, SqlCommand sqlComm)
		{
			XmlNode nodeTpl = FindListTemplate(strListName);	
			string strSqlGet = LoadSqlTemplateString(nodeTpl);
			object[] QueryStrings = LoadSqlQueryParam((XmlElement) nodeTpl, strConditions, sqlComm);
			// Arguments are spliced into the SQL text by string.Format rather than bound as
			// parameters. A template containing {0} and {1} therefore needs two 条件 children, and
			// any literal braces in the SQL must be doubled.
			sqlComm.CommandText = string.Format(strSqlGet, QueryStrings);
			DataSet dsResult = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(sqlComm);
			// FillSchema first copies key and column constraints from the source into a table
			// named after the list, then Fill loads the rows into that same table.
			da.FillSchema(dsResult, SchemaType.Source, strListName);
			da.Fill(dsResult, strListName);
			return dsResult;
		}

		private XmlNode FindListTemplate(string strListName)
		{
			// 检测存取表模板已经创建
			if (m_xml == null) 
				throw new Exception("系统错误: 没有查询表模板, 请检查是否正确安装!");
			XmlNode nodeTpl = m_xml.SelectSingleNode(strListName);	
			if (nodeTpl == null) 
				throw new Exception("系统错误: 没有所需的列表[" + strListName + "]");
			return nodeTpl;
		}

		private string LoadSqlTemplateString(XmlNode nodeTpl)
		{
			XmlNode nodeSql = nodeTpl.SelectSingleNode("SQL");
			if (nodeSql == null) 
				throw new Exception("系统错误: 列表[" + nodeTpl.Name + "]找不到SQL查询");
			return nodeSql.InnerText;
		} 

		private object[] LoadSqlQueryParam(XmlElement nodeTpl, string[] strConditions, SqlCommand sqlComm)
		{
			XmlNode nodeCondition = nodeTpl.SelectSingleNode("条件");
			if (nodeCondition == null) 
				return new object[0];
			
			int nCount = nodeCondition.ChildNodes.Count;
			// Too few strings throws, while extra strings are ignored. For example, 3 children
			// with 2 strings throws an exception that names 3.
			if (strConditions == null || strConditions.Length < nCount)
				throw new Exception("参数数量不足,需要[" + nCount.ToString() + "]个参数");

			object[] objResult = new object[nCount];
			for (int i = 0; i < nCount; i ++) 
			{
				// Child i is paired with string i by position, so the order of the template's
				// children sets the order of the format arguments.
				objResult[i] = LoadOneCondition(nodeCondition.ChildNodes[i], strConditions[i], sqlComm);
			}
			return objResult;
		}

		private object LoadOneCondition(XmlNode nodeTpl, string strCondition, SqlCommand sqlComm)
		{
			switch (nodeTpl.Name)
			{
				case "ID" :
					return LoadIDCondition((XmlElement) nodeTpl, strCondition, sqlComm);
				case "字串" :
					// Doubling single quotes keeps the value inside an SQL literal, so the
					// template itself must put quotes around its {n} placeholder.
					return strCondition == null ? null : strCondition.Replace("'", "''");
				default :
					throw new Exception("系统错误, 错误的列表参数类型[" + nodeTpl.Name + "]");
			}
		}

		private object LoadIDCondition(XmlElement nodeTpl, string strCondition, SqlCommand sqlComm)
		{
			// The first non-empty attribute wins, checked in the order 编号, 信息编号, then 级别编号.
			// GetAttribute returns an empty string when an attribute is absent.
			string strNoName = nodeTpl.GetAttribute("编号");
			string strInfom = nodeTpl.GetAttribute("信息编号");
			string strClsNo = nodeTpl.GetAttribute("级别编号");
			if (strNoName.Length > 0)
			{
				return m_account.NoToID(strNoName, strCondition, sqlComm);
			}
			if (strInfom.Length > 0)
			{
				// Unlike the other two lookups, this one is not given the command.
				return m_account.FoundNoToID(strInfom, strCondition);
			}
			if (strClsNo != "")
			{
				return m_account.ClassNoToID(strClsNo, strCondition, sqlComm);
			}
			throw new Exception("系统错误, 列表参数错误,没有编号类型");
		}

		public object QueryObject(string strListName, string[] strConditions, out string strError)
		{
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			object aObj = null;
			strError = null;
			try 
			{
				sqlConn.Open();
				XmlNode nodeTpl = FindListTemplate(strListName);	
				string strSqlGet = LoadSqlTemplateString(nodeTpl);
				SqlCommand sqlComm = new SqlCommand();	
				sqlComm.CommandTimeout = 600; // 10分钟查询时间
				sqlComm.Connection = sqlConn;	
				object[] QueryStrings = LoadSqlQueryParam((XmlElement) nodeTpl, strConditions, sqlComm);
				sqlComm.CommandText = string.Format(strSqlGet, QueryStrings);
				// ExecuteScalar returns the first column of the first row, or null when no rows
				// come back.
				aObj = sqlComm.ExecuteScalar();
			}
			catch (Exception exp)
			{
				strError = GlobalFunc.GetExceptionMessage(exp);
				aObj = null;
			}
			finally
			{
				sqlConn.Close();
			}
			return aObj;
		}
	}
} // end of namespace
