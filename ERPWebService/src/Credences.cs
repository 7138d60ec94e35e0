/*
 * Reads and writes permission data in the account's database, guided by the 名称权限 node of the
 * account's template. Name-permission calls select the template child named by the type and hand a
 * SqlCommand to NameCredences, which saves, lists, queries or regenerates the rows. Post (岗位)
 * saves replace every row of one table for a given number inside a transaction. Apart from
 * ReGenerate, every public method opens its own connection, closes it in finally, and reports
 * failures through strError instead of throwing.
 */
using System;
using System.Web;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
    // 权限类
    class Credences
    {
        /// <summary>
        /// Account that supplies the template, the connection string and the number-to-ID lookups
        /// FoundNoToID and ClassNoToID.
        /// </summary>
        Account m_account = null;

        /// <summary>
        /// Stays null when the template has no document element or no node at that path. The
        /// name-permission methods then fail early with a template error, and ReGenerate needs it
        /// to be set.
        /// </summary>
        XmlNode m_xmlName = null;	// 模板<名称权限>结点

        public Credences(Account acc)
        {
            m_account = acc;

            // Returning early leaves m_xmlName null, so construction never fails on a missing
            // template section.
            if (acc.Template.DocumentElement == null)
                return;
            XmlNode xml = acc.Template.DocumentElement.SelectSingleNode("基本模板/权限模板/名称权限");
            if (xml == null)
                return;
            m_xmlName = xml;
        }

        // 保存"名称权限"
        public bool SaveNameCredence(string strType,
            XmlDocument doc,
            out string strError)
        {
            // Saves every 项 element of doc under strType in one transaction: NameCredences.Save
            // runs for each item, then GenerateEncrypt runs, then the transaction commits. Any
            // exception rolls back and returns false with the message.
            if (m_xmlName == null)
            {
                strError = "系统错误,权限模板错误";
                return false;
            }

            // 模板
            XmlNode xml = m_xmlName.SelectSingleNode(strType);
            // strType is evaluated as an XPath relative to the 名称权限 node, so it must name a child
            // element there; any other value is rejected before a connection is opened.
            if (xml == null)
            {
                strError = "不支持的权限种类:" + strType;
                return false;
            }

            // 输入数据
            XmlNodeList nodeList = doc.DocumentElement.SelectNodes("项");
            // With items present and no exception, strError stays "成功" while true is returned.
            strError = "成功";
            if (nodeList.Count == 0)
            {
                // An input with no 项 items returns true with an empty message and never touches
                // the database.
                strError = "";
                return true;
            }

            bool bRet = true;
            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            // Stays null until BeginTransaction succeeds, so the catch only rolls back a
            // transaction that was actually started.
            SqlTransaction myTrans = null;
            try
            {
                myConnection.Open();
                myTrans = myConnection.BeginTransaction();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                myCommand.Transaction = myTrans;

                NameCredences credences = new NameCredences(
                    m_account,
                    strType,
                    (XmlElement)xml,
                    myCommand);

                foreach (XmlNode node in nodeList)
                {
                    credences.Save((XmlElement)node);
                }

                // GenerateEncrypt runs after all items are saved and on the same transactional
                // command, so its work commits or rolls back together with the saves.
                credences.GenerateEncrypt();

                myTrans.Commit();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                if (myTrans != null)
                    myTrans.Rollback();
                bRet = false;
            }
            finally
            {
                myConnection.Close();
            }

            return bRet;
        }

        // 获取"名称权限"
        public string LoadNameCredence(string strType,
            string strName,
            out string strError)
        {
            // Opens a connection and delegates to the private overload. There is no template
            // check, so the type is not validated against 名称权限. Any exception yields null plus the
            // message.
            string strResult = null;

            strError = "";

            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            try
            {
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;

                strResult = LoadNameCredence(strType,
                    strName,
                    myCommand);
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                strResult = null;
            }
            finally
            {
                myConnection.Close();
            }

            return strResult;
        }

        string LoadNameCredence(string strType,
            string strName,
            SqlCommand sqlComm)
        {
            // Clearing first lets a reused command run both queries with only @type and @name
            // bound.
            sqlComm.Parameters.Clear();
            // A null type or name is sent as an empty string, so the query matches rows whose
            // column is ''.
            sqlComm.Parameters.AddWithValue("@type", strType ?? "");
            sqlComm.Parameters.AddWithValue("@name", strName ?? "");

            sqlComm.CommandText = "select [权限] from [权限_名称用户] where [类型]=@type and [名称]=@name";

            DataSet ds = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(sqlComm);
            // The adapter keeps a reference to sqlComm as its select command, so changing
            // CommandText below makes the second Fill run the group query into table t2.
            adapter.Fill(ds, "t1");

            sqlComm.CommandText = "select [权限] from [权限_名称用户组] where [类型]=@type and [名称]=@name";

            adapter.Fill(ds, "t2");

            // User rows are decoded first and group rows second, then everything is wrapped. For
            // example, one user row decoding to "<a/>" and one group row decoding to "<b/>" give
            // "<权限><a/><b/></权限>". No rows gives "<权限></权限>".
            string strText = DumpCredence(ds.Tables["t1"].Rows);
            strText += DumpCredence(ds.Tables["t2"].Rows);

            return "<权限>" + strText + "</权限>";
        }

        // 获取"名称权限"列表
        // strType：类型
        // strUserNo：用户代码
        // 返回：项
        public DataSet LoadNameCredenceList(
            string strType,
            string strUserNo,
            out string strError)
        {
            // Validates the template and type as the save does, then converts the user number to
            // an ID through FoundNoToID with "职员" and returns NameCredences.LoadList for that ID.
            // No transaction is used. Any exception yields null plus the message.
            DataSet ds = null;

            strError = "";

            if (m_xmlName == null)
            {
                strError = "系统错误,权限模板错误";
                return null;
            }

            // 模板
            XmlNode xml = m_xmlName.SelectSingleNode(strType);
            if (xml == null)
            {
                strError = "不支持的权限种类:" + strType;
                return null;
            }

            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            try
            {
                myConnection.Open();
                string strUserID = m_account.FoundNoToID("职员", strUserNo);

                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;

                NameCredences credences = new NameCredences(
                    m_account,
                    strType,
                    (XmlElement)xml,
                    myCommand);

                ds = credences.LoadList(strUserID);
            }
            catch(Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                ds = null;
            }
            finally
            {
                myConnection.Close();
            }

            return ds;
        }

        // 获取用户对某名称的"名称权限"
        // strType：类型
        // strName：名称
        // strUserNo：用户代码
        public DataSet GetNameUserCredence(
            string strType,
            string strName,
            string strUserNo,
            out string strError)
        {
            // Same checks as LoadNameCredenceList, then returns NameCredences.GetUserCredence for
            // the given name and the resolved user ID, or null with the message on failure.
            DataSet ds = null;

            strError = "";

            if (m_xmlName == null)
            {
                strError = "系统错误,权限模板错误";
                return null;
            }

            // 模板
            XmlNode xml = m_xmlName.SelectSingleNode(strType);
            if (xml == null)
            {
                strError = "不支持的权限种类:" + strType;
                return null;
            }

            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            try
            {
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;

                string strUserID = m_account.FoundNoToID("职员", strUserNo);

                NameCredences credences = new NameCredences(
                    m_account,
                    strType,
                    (XmlElement)xml,
                    myCommand);

                ds = credences.GetUserCredence(strName, strUserID);
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                ds = null;
            }
            finally
            {
                myConnection.Close();
            }

            return ds;
        }

        /// <summary>
        /// Reads the first column of each row as a string, decodes it with EncryptString.Decode,
        /// and concatenates the results in row order. A DBNull value fails the cast and throws into
        /// the caller's catch.
        /// </summary>
        string DumpCredence(DataRowCollection rs)
        {
            string strText = "";

            foreach (DataRow row in rs)
            {
                strText += EncryptString.Decode((string)row[0]);
            }

            return strText;
        }

        // 根据新权限模板再生成整个权限表
        public void ReGenerate(Object[] objs, SqlCommand sqlComm)
        {
            // 名称类
            foreach (XmlNode xmlType in m_xmlName.ChildNodes)
            {
                // Rebuilds and re-encrypts the table of every element child of the template node,
                // using the caller's command, so any transaction belongs to the caller. Comments
                // and whitespace nodes are skipped. Exceptions are not caught here.
                if (xmlType.NodeType != XmlNodeType.Element)
                    continue;

                NameCredences credences = new NameCredences(
                    m_account,
                    xmlType.Name,
                    (XmlElement)xmlType,
                    sqlComm);

                credences.ReGenerate();
                credences.GenerateEncrypt();
            }
        }

        // 保存岗位单据权限
        public bool SavePostProofCredence(string no,
            XmlElement xml,
            out string strError)
        {
            // Replaces all 岗位权限_单据 rows for number no with one row per 项 element of xml. A null
            // xml or one with no items still commits the delete, leaving the post with no rows.
            bool bRet = true;

            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            SqlTransaction myTrans = null;
            strError = "";
            try
            {
                myConnection.Open();
                myTrans = myConnection.BeginTransaction();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                myCommand.Transaction = myTrans;

                // Doubling single quotes lets no sit inside a SQL string literal; for example, O'K
                // becomes O''K.
                string strNo = no.Replace("'", "''");
                // 删除
                myCommand.CommandText = "delete from 岗位权限_单据 where 编号='" + strNo + "'";
                myCommand.ExecuteNonQuery();

                if (xml != null)
                {
                    // 数据
                    XmlNodeList nodeList = xml.SelectNodes("项");

                    if (nodeList.Count != 0)
                    {
                        DataSet dataSet = new DataSet();
                        // Run after the delete, this select returns an empty table. It exists to
                        // give NewRow the schema and to let SqlCommandBuilder derive the INSERT.
                        myCommand.CommandText = "select * from 岗位权限_单据 where 编号='" + strNo + "'";

                        SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                        // The builder generates the adapter's insert command from the select
                        // command, which carries the open transaction.
                        SqlCommandBuilder cb = new SqlCommandBuilder(adapter);
                        adapter.Fill(dataSet, "岗位权限_单据");
                        DataTable table = dataSet.Tables[0];
                        // The 权限 column is optional. When it exists, each row stores the full
                        // OuterXml of its 项 element.
                        bool bEncryptField = table.Columns["权限"] != null;

                        // 单据
                        foreach (XmlElement nodeDoc in nodeList)
                        {
                            DataRow row;
                            row = table.NewRow();
                            row["编号"] = no;
                            string strName = nodeDoc.GetAttribute("名称");
                            row["名称"] = strName;
                            if (bEncryptField == true)
                                row["权限"] = nodeDoc.OuterXml;
                            table.Rows.Add(row);
                        }

                        // Sends one INSERT per added row inside the same transaction as the
                        // delete.
                        adapter.Update(dataSet, "岗位权限_单据");
                    }
                }

                myTrans.Commit();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                if (myTrans != null)
                    myTrans.Rollback();
                bRet = false;
            }
            finally
            {
                myConnection.Close();
            }

            return bRet;
        }

        // 保存岗位基础信息权限
        public bool SavePostFoundCredence(string no,
            XmlElement xml,
            out string strError)
        {
            // Same delete-then-insert pattern for 岗位权限_基础信息. In addition, each row gets a CID
            // looked up from the item's 名称 and 编号 attributes.
            bool bRet = true;

            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            SqlTransaction myTrans = null;
            strError = "";
            try
            {
                myConnection.Open();
                myTrans = myConnection.BeginTransaction();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                myCommand.Transaction = myTrans;

                string strNo = no.Replace("'", "''");
                // 删除
                myCommand.CommandText = "delete from 岗位权限_基础信息 where 编号='" + strNo + "'";
                myCommand.ExecuteNonQuery();

                if (xml != null)
                {
                    // 数据
                    XmlNodeList nodeList = xml.SelectNodes("项");

                    if (nodeList.Count != 0)
                    {
                        DataSet dataSet = new DataSet();
                        myCommand.CommandText = "select * from 岗位权限_基础信息 where 编号='" + strNo + "'";

                        SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                        SqlCommandBuilder cb = new SqlCommandBuilder(adapter);
                        adapter.Fill(dataSet, "岗位权限_基础信息");
                        DataTable table = dataSet.Tables[0];

                        // A separate command on the same connection and transaction runs the CID
                        // lookups, so myCommand's select text, which the adapter and builder rely
                        // on, is left unchanged.
                        SqlCommand tempCommand = new SqlCommand("", myConnection, myTrans);

                        bool bEncryptField = table.Columns["权限"] != null;
                        // 条
                        foreach (XmlElement nodeDoc in nodeList)
                        {
                            DataRow row;
                            row = table.NewRow();
                            row["编号"] = no;
                            string strName = nodeDoc.GetAttribute("名称");
                            string strNo2 = nodeDoc.GetAttribute("编号");
                            row["名称"] = strName;
                            if (bEncryptField == true)
                                row["权限"] = nodeDoc.OuterXml;
                            // The value resolved for the class named strName with item number
                            // strNo2 is stored in CID. A failed lookup that throws rolls back the
                            // whole save.
                            row["CID"] = m_account.ClassNoToID(strName, strNo2, tempCommand);
                            table.Rows.Add(row);
                        }

                        adapter.Update(dataSet, "岗位权限_基础信息");
                    }
                }

                myTrans.Commit();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                if (myTrans != null)
                    myTrans.Rollback();
                bRet = false;
            }
            finally
            {
                myConnection.Close();
            }

            return bRet;
        }

        // 保存岗位报表权限
        public bool SavePostReportCredence(string no,
            XmlElement xml,
            out string strError)
        {
            // Same delete-then-insert pattern for 岗位权限_报表, storing number, name and, when the
            // column exists, the item XML.
            bool bRet = true;

            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            SqlTransaction myTrans = null;
            strError = "";
            try
            {
                myConnection.Open();
                myTrans = myConnection.BeginTransaction();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                myCommand.Transaction = myTrans;

                string strNo = no.Replace("'", "''"); ;
                // 删除
                myCommand.CommandText = "delete from 岗位权限_报表 where 编号='" + strNo + "'";
                myCommand.ExecuteNonQuery();

                if (xml != null)
                {
                    // 数据
                    XmlNodeList nodeList = xml.SelectNodes("项");

                    if (nodeList.Count != 0)
                    {
                        DataSet dataSet = new DataSet();
                        myCommand.CommandText = "select * from 岗位权限_报表 where 编号='" + strNo + "'";

                        SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                        SqlCommandBuilder cb = new SqlCommandBuilder(adapter);
                        adapter.Fill(dataSet, "岗位权限_报表");
                        DataTable table = dataSet.Tables[0];

                        bool bEncryptField = table.Columns["权限"] != null;

                        // 条
                        foreach (XmlElement nodeDoc in nodeList)
                        {
                            DataRow row;
                            row = table.NewRow();
                            row["编号"] = no;
                            row["名称"] = nodeDoc.GetAttribute("名称");
                            if (bEncryptField == true)
                                row["权限"] = nodeDoc.OuterXml;
                            table.Rows.Add(row);
                        }

                        adapter.Update(dataSet, "岗位权限_报表");
                    }
                }

                myTrans.Commit();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                if (myTrans != null)
                    myTrans.Rollback();
                bRet = false;
            }
            finally
            {
                myConnection.Close();
            }

            return bRet;
        }

        // 保存岗位查询权限
        public bool SavePostQueryCredence(string no,
            XmlElement xml,
            out string strError)
        {
            // Same delete-then-insert pattern for 岗位权限_查询, storing number, name and, when the
            // column exists, the item XML.
            bool bRet = true;

            SqlConnection myConnection = new SqlConnection(m_account.ConnectionString);
            SqlTransaction myTrans = null;
            strError = "";
            try
            {
                myConnection.Open();
                myTrans = myConnection.BeginTransaction();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                myCommand.Transaction = myTrans;

                string strNo = no.Replace("'", "''");
                // 删除
                myCommand.CommandText = "delete from 岗位权限_查询 where 编号='" + strNo + "'";
                myCommand.ExecuteNonQuery();

                if (xml != null)
                {
                    // 数据
                    XmlNodeList nodeList = xml.SelectNodes("项");

                    if (nodeList.Count != 0)
                    {
                        DataSet dataSet = new DataSet();
                        myCommand.CommandText = "select * from 岗位权限_查询 where 编号='" + strNo + "'";

                        SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                        SqlCommandBuilder cb = new SqlCommandBuilder(adapter);
                        adapter.Fill(dataSet, "岗位权限_查询");
                        DataTable table = dataSet.Tables[0];

                        bool bEncryptField = table.Columns["权限"] != null;

                        // 条
                        foreach (XmlElement nodeDoc in nodeList)
                        {
                            DataRow row;
                            row = table.NewRow();
                            row["编号"] = no;
                            row["名称"] = nodeDoc.GetAttribute("名称");
                            if (bEncryptField == true)
                                row["权限"] = nodeDoc.OuterXml;
                            table.Rows.Add(row);
                        }

                        adapter.Update(dataSet, "岗位权限_查询");
                    }
                }

                myTrans.Commit();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                if (myTrans != null)
                    myTrans.Rollback();
                bRet = false;
            }
            finally
            {
                myConnection.Close();
            }

            return bRet;
        }
    }
}
