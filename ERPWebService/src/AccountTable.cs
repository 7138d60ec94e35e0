/*
 * Carries out one template-defined table operation inside the caller's connection and transaction.
 * Operate chooses the path from the node's 类型 attribute. A 流水表 gets one inserted row built from
 * the node's child elements. A 状态表 either gets rows deleted that match every parameter, or gets
 * one row inserted or updated, keyed by the 约束 children. Column values are looked up in htParam by
 * each element's 参数名 attribute, falling back to 名称. The shared m_command has its CommandText and
 * Parameters replaced and then cleared by the status-table paths.
 */
using System;
using System.Xml;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
    class AccountTable
    {
        private XmlElement m_xml;
        private Account m_account;
        private SqlCommand m_command;

        public AccountTable(Account acc, XmlNode nodeTpl, SqlCommand sqlComm)
        {
            m_account = acc;
            m_xml = (XmlElement)nodeTpl;
            m_command = sqlComm;
        }

        public void Operate(string strOp, Hashtable htParam)
        {
            string strType = m_xml.GetAttribute("类型");
            switch (strType)
            {
                case "流水表": OperateBookTable(htParam, strOp); break;
                case "状态表": OperateStatusTable(htParam, strOp); break;
                default: throw new Exception("系统错误,无法处理的表类型[" + strType + "]");
            }
        }

        /// <summary>
        /// Fetching with where 1=2 yields an empty table with the right columns, which lets the
        /// command builder generate the INSERT. The new command borrows m_command's connection and
        /// transaction, so the insert joins the caller's transaction.
        /// </summary>
        private void OperateBookTable(Hashtable htParam, string strOp)
        {


            string strTableName = XmlFunc.GetString((XmlNode)m_xml, "@表名");
            SqlDataAdapter sqlDA = new SqlDataAdapter(new SqlCommand(
            "select * from [" + strTableName + "] where 1=2",
                m_command.Connection, m_command.Transaction));

            SqlCommandBuilder sqlCmdBldr = new SqlCommandBuilder(sqlDA);
            DataSet ds = new DataSet();
            sqlDA.Fill(ds, strTableName);

            DataRow dr;
            dr = ds.Tables[0].NewRow();
            FillBookRow(dr, htParam);
            ds.Tables[0].Rows.Add(dr);

            sqlDA.Update(ds, strTableName);

        }

        /// <summary>
        /// Every element child of the template node becomes a column. A parameter that is missing
        /// from hsTable throws, and a name that is not a column makes the DataRow indexer throw.
        /// </summary>
        protected void FillBookRow(DataRow dr, Hashtable hsTable)
        {
            foreach (XmlNode node in ((XmlNode)m_xml).ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                string strKeyName = XmlFunc.GetString(node, "@名称");
                string strParamName = XmlFunc.GetString(node, "@参数名", strKeyName);
                object objParam = hsTable[strParamName];
                if (objParam == null)
                    throw new Exception("没有参数[" + strParamName + "]");
                dr[strKeyName] = objParam;
            }
        }

        /// <summary>
        /// "删除" must delete at least one row, "清除" accepts deleting none, and any other operation
        /// falls through to an insert-or-update.
        /// </summary>
        private void OperateStatusTable(Hashtable htParam, string strOp)
        {

            if (strOp == "删除")
            {
                DeleteStatusTable(htParam);
                return;
            }
            if (strOp == "清除")
            {
                ClearStatusTable(htParam);
                return;
            }
            SaveStatusTable(htParam);

        }

        /// <summary>
        /// More than one matching row means the 约束 columns do not form a unique key, so it throws.
        /// No matching row inserts a row with the 约束 and 其他 columns; one row updates only the 其他
        /// columns. The adapter uses m_command as its select command, so the parameters must
        /// survive until Update finishes and are cleared only after that.
        /// </summary>
        private void SaveStatusTable(Hashtable htParam)
        {
            m_command.CommandText = GetSelectCommandText(htParam);
            DataSet ds = new DataSet();
            SqlDataAdapter sqlDA = new SqlDataAdapter(m_command);
            SqlCommandBuilder sqlCmdBldr = new SqlCommandBuilder(sqlDA);
            sqlDA.Fill(ds, "t1");

            DataRow dr;
            DataTable dt = ds.Tables["t1"];

            if (dt.Rows.Count > 1)
            {
                throw new Exception("系统错误,请检查[" + ((XmlNode)m_xml).Name + "]的状态表的约束条件,发现重复键");
            }

            if (dt.Rows.Count == 0)
            {
                dr = dt.NewRow();
                FillNewStatusRow(dr, htParam);
                dt.Rows.Add(dr);

            }
            else
            {
                dr = dt.Rows[0];
                FillOtherRow(dr, htParam);
            }
            sqlDA.Update(ds, "t1");
            m_command.Parameters.Clear();

        }
        protected string GetSelectCommandText(Hashtable htParam)
        {
            string strTableName = XmlFunc.GetString((XmlNode)m_xml, "@表名");

            string strSql = "select * from [" + strTableName + "] where ";
            string strKeyValue = "";
            m_command.Parameters.Clear();
            XmlNode condNode = ((XmlNode)m_xml).SelectSingleNode("约束");
            if (condNode == null)
                throw new Exception("模板错误, [" + strTableName + "]无约束字段定义");
            foreach (XmlNode node in condNode.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                string strKeyName = XmlFunc.GetString(node, "@名称");
                string strParamName = XmlFunc.GetString(node, "@参数名", strKeyName);
                object objParam = htParam[strParamName];
                if (objParam == null)
                    throw new Exception("参数错误,缺少[" + strParamName + "]");
                string strSqlParam = "@p" + m_command.Parameters.Count.ToString();
                m_command.Parameters.AddWithValue(strSqlParam, objParam.ToString());
                strKeyValue += " and [" +
                    strKeyName + "]=" + strSqlParam;

            }
            if (strKeyValue == "")
                throw new Exception("模板错误, [" + strTableName + "]无约束字段定义");
            strSql += strKeyValue.Substring(4);
            return strSql;

        }

        /// <summary>
        /// A new row needs its key columns from 约束 as well as the 其他 columns, whereas an existing
        /// row keeps its keys.
        /// </summary>
        protected void FillNewStatusRow(DataRow dr, Hashtable htParam)
        {
            XmlNode nodeCons = ((XmlNode)m_xml).SelectSingleNode("约束");
            FillRowItems(dr, nodeCons, htParam);
            FillOtherRow(dr, htParam);

        }
        protected void FillOtherRow(DataRow dr, Hashtable htParam)
        {
            XmlNode nodeOther = ((XmlNode)m_xml).SelectSingleNode("其他");
            if (nodeOther != null)
            {
                FillRowItems(dr, nodeOther, htParam);

            }
        }
        protected void FillRowItems(DataRow dr, XmlNode nodeTpl, Hashtable htParam)
        {
            foreach (XmlNode node in  nodeTpl.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                string strKeyName = XmlFunc.GetString(node, "@名称");
                string strParamName = XmlFunc.GetString(node, "@参数名", strKeyName);

                FillRow(dr, htParam, strKeyName, strParamName);



            }
        }
        protected void FillRow(DataRow dr, Hashtable htParam, string strName, string strParamName)
        {
            object objParam = htParam[strParamName];
                if (objParam == null)
                    throw new Exception("参数错误,缺少["+strParamName+"]");
                dr[strName] = objParam;
            

        }

        /// <summary>
        /// Deletes whatever matches; unlike DeleteStatusTable, a count of zero is accepted.
        /// </summary>
        private void ClearStatusTable(Hashtable htParam)
        {
            m_command.CommandText = GetDeleteCommandText(htParam);
            m_command.ExecuteNonQuery();
            m_command.Parameters.Clear();
           
        }
        private void DeleteStatusTable(Hashtable htParam)
        {

            m_command.CommandText = GetDeleteCommandText(htParam);
            int nCount = m_command.ExecuteNonQuery();
            m_command.Parameters.Clear();
            if (nCount <= 0)
            {
                throw new Exception("表[" + ((XmlNode)m_xml).Name +
                    "]中找不到要删除的内容");

            }
        }
        protected string GetDeleteCommandText(Hashtable htParam)
        {
            string strTableName = XmlFunc.GetString((XmlNode)m_xml, "@表名");
            string strSql = "delete from [" + strTableName + "] where ";
            string strKeyValue = "";
            m_command.Parameters.Clear();

            string keyName;
            object objValue;
            foreach (object key in htParam.Keys)
            {
                keyName = (string)key;
                objValue = htParam[key];
                string strSqlParam = "@p" + m_command.Parameters.Count.ToString();
                m_command.Parameters.AddWithValue(strSqlParam, objValue.ToString());
                strKeyValue += " and [" + keyName + "]=" + strSqlParam;
            }
            if (strKeyValue == "")
                throw new Exception("系统错误: 删除表操作没有传入参数");
            strSql += strKeyValue.Substring(4);
            return strSql;
        }


    }
}
