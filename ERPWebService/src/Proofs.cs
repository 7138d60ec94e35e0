/*
 * Stores, numbers, edits, deletes, audits, reverses (红冲) and queries business documents (单据) that
 * arrive as XML, using the account's template and its SQL Server database. Each public batch
 * method opens its own connection and transaction. ProofProc then runs one per-node operation over
 * every 项 child, so one failing node rolls back the whole batch. New assigns a number, inserts a
 * 单据 row whose 内容 holds the full XML and 目录 holds the XML without 明细, and fills the index columns
 * from the template's 单据索引 mapping. Audit and Red reload that row and run the template's 审核 or 红冲
 * script through ProofAudit or ProofRed. After that they write the changed XML back and record the
 * auditor. The upload and settlement methods chain New and Audit inside one transaction;
 * SaveSettleProof instead uses the caller's command and transaction.
 */
using System;
using System.Xml;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
    /// <summary>
    /// 单据类
    /// </summary>
    class Proofs
    {
        // 基本单据模板
        private XmlNode m_xml;

        // 单据模板
        XmlNode m_xmlproofs;

        /// <summary>
        /// Account that supplies the connection string, the XML template, the code-to-ID lookups
        /// and the login day, month and year used for numbering and audit dates.
        /// </summary>
        Account m_account;

        /// <summary>
        /// The template fields stay null unless both 基本模板/基本单据模板 and 单据模板 exist. The m_xml null
        /// checks in the public methods therefore stand in for a missing or partial template.
        /// </summary>
        public Proofs(Account acc)
        {
            m_account = acc;

            XmlNode nodeTemplate = acc.Template.DocumentElement;
            if (nodeTemplate == null)
                return;

            XmlNode nodeBase = nodeTemplate.SelectSingleNode("基本模板/基本单据模板");
            if (nodeBase == null)
                return;

            XmlNode nodeProofs = nodeTemplate.SelectSingleNode("单据模板");
            if (nodeProofs == null)
                return;

            // Assigned together only after both lookups succeed, so a non-null m_xml implies a
            // non-null m_xmlproofs.
            m_xml = nodeBase;
            m_xmlproofs = nodeProofs;
        }

        // 设置带参数的查询语句, 参数依次命名为 @p0, @p1 ...
        static void SetCommand(SqlCommand sqlComm, string strSql, params string[] values)
        {
            // Clearing first matters because one SqlCommand is reused across many steps in a
            // transaction. Without it, parameters left over from an earlier query would collide
            // with the new @p0, @p1 names. A null value is sent as an empty string, not DBNull.
            sqlComm.Parameters.Clear();
            sqlComm.CommandText = strSql;
            for (int i = 0; i < values.Length; i++)
            {
                sqlComm.Parameters.AddWithValue("@p" + i.ToString(),
                    values[i] == null ? "" : values[i]);
            }
        }

        /// <summary>
        /// 处理单据的公共操作
        /// </summary>
        bool ProofProc(ProofOperate po, XmlDocument doc, out string strError)
        {
            // Shared batch runner. It checks the template and the input, then calls po once per 项
            // node on a single command bound to one transaction. It commits only if every call
            // returns without throwing; any exception rolls back all nodes and turns into strError
            // with a false result.
            if (m_xml == null)
            {
                strError = "模板错误: 没有[基本模板/基本单据模板], 请检查是否正确安装!";
                return false;
            }

            // 找到所有的单据节点
            XmlNodeList listProof = doc.DocumentElement.SelectNodes("项");
            // An upload with no 项 children is rejected before any connection is opened.
            if (listProof.Count <= 0)
            {
                strError = "上传内容中单据数为0";
                return false;
            }

            strError = "";

            SqlConnection connection = new SqlConnection(m_account.ConnectionString);
            SqlTransaction trans = null;
            bool bRet = true;

            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                SqlCommand sqlComm = new SqlCommand();
                // A CommandTimeout of zero lets long batches run without the ADO.NET time limit.
                sqlComm.CommandTimeout = 0;
                sqlComm.Connection = connection;
                sqlComm.Transaction = trans;

                // The nodes are handled in document order and share the same command. Each
                // operation must therefore set its own CommandText and parameters rather than rely
                // on earlier state.
                foreach (XmlNode node in listProof)
                {
                    po(node, sqlComm);
                }

                trans.Commit();
            }
            catch (Exception ex)
            {
                // The rollback runs only if the transaction was begun; a failure in Open leaves
                // trans null.
                strError = GlobalFunc.GetExceptionMessage(ex);
                if (trans != null)
                    trans.Rollback();
                bRet = false;
            }
            finally
            {
                connection.Close();
            }

            return bRet;
        }

        /// <summary>
        /// 新建
        /// </summary>
        public bool New(XmlDocument doc, out string strError)
        {
            // Creates every 项 document in one transaction. Numbers assigned by New(XmlNode,
            // SqlCommand) are written back into doc, so on success the returned strError carries
            // the updated XML, not an error.
            ProofOperate po = new ProofOperate(this.New);
            bool bRet = ProofProc(po, doc, out strError);
            // When a failure message starts with "并发冲突", the whole batch is run again, giving at
            // most 50 attempts in total. Any other error, or success, ends the loop at once. Each
            // retry starts a new transaction, and the earlier attempt was rolled back.
            for (int i = 1; i < 50; i++)
            {
                if (bRet == false
                    && strError.Length >= 4
                    && strError.Substring(0, 4) == "并发冲突")
                {
                    bRet = ProofProc(po, doc, out strError);
                    continue ;
                }
                break ;
            }
            // On success the caller gets the input XML back, now with the assigned 编号 values.
            if (bRet)
                strError = doc.OuterXml;
            return bRet;
        }

        /// <summary>
        /// 新建, 如果已经存在则覆盖
        /// </summary>
        public bool Save(XmlDocument doc, out string strError)
        {
            // Rewrites existing documents in one transaction and on success returns the input XML
            // in strError. Each 项 must name an existing row; Edit throws when none is found.
            ProofOperate po = new ProofOperate(this.Save);
            bool bRet = ProofProc(po, doc, out strError);
            if (bRet)
                strError = doc.OuterXml;
            return bRet;
        }

        /// <summary>
        /// Per-node step for Save. The 编号 attribute is required and picks the row that Edit
        /// overwrites.
        /// </summary>
        string Save(XmlNode node, SqlCommand sqlComm)
        {
            string strNo = XmlFunc.GetString(node, "@编号");
            if (strNo == "")
                throw new Exception("输入模板错误: 单据编号不存在");
            this.Edit(strNo, node, sqlComm);
            return strNo;
        }

        // 将数据保存在表里，设置行的字段
        void Edit(string strNo, XmlNode node, SqlCommand sqlComm)
        {
            // 从数据库里读到一行记录
            SetCommand(sqlComm, "select * from [单据] where [编号]=@p0", strNo);
            // The adapter keeps a reference to sqlComm, and the builder derives its update command
            // from this select. The select must stay on [单据] until Update runs.
            SqlDataAdapter adapter = new SqlDataAdapter(sqlComm);
            SqlCommandBuilder builder = new SqlCommandBuilder(adapter);
            DataSet sqlDataSet1 = new DataSet();
            adapter.Fill(sqlDataSet1, "t1");

            // Only an existing row can be overwritten; a missing number aborts the batch.
            if (sqlDataSet1.Tables[0].Rows.Count == 0)
            {
                throw new Exception("找不到原单");
            }

            DataRow row = sqlDataSet1.Tables[0].Rows[0];

            // 状态
            if ((string)row["状态"] != "普")
            {
                throw new Exception("单据不能修改");
            }

            // 检查单据类型是否相同
            string strName = XmlFunc.GetString(node, "@名称");
            // The incoming 名称 is mapped to its type code and must match the stored 类型. This stops
            // a document from overwriting one of a different kind under the same number.
            if (m_account.ProofNameToType(strName) != (string)row["类型"])
            {
                throw new Exception("单据类型不同,不能覆盖该单据");
            }

            // FillRow replaces 日期, 内容, 目录, 红冲原单 and the index columns. 编号, 类型 and 状态 keep their
            // stored values.
            FillRow(row, node, sqlComm);
            adapter.Update(sqlDataSet1, "t1");
        }

        // 为一个单据计算编号, 填写单据表
        string New(XmlNode node, SqlCommand sqlComm)
        {
            // 检查试用版的单据数量
            if (GlobalFunc.ProbationDog == true)
            {
                // Trial-mode guard. The total count of 单据 rows is compared with a limit obtained
                // through EncryptString, and creation is refused once the count exceeds it.
                sqlComm.CommandText = "select count(*) from 单据";
                object o = sqlComm.ExecuteScalar();
                if (o != null && Convert.ToInt32(o) > Convert.ToInt32(EncryptString.Decode(EncryptString.Encode("1000"))))
                    throw new Exception("试用版单据数量达到极限! 要继续使用请购买正式版!");
            }

            // 单据名称
            string strName = XmlFunc.GetString(node, "@名称");
            // 单据类型
            string strType = m_account.ProofNameToType(strName);

            // The template element is found by the document's 名称. Its 自动编号 and 编号 attributes drive
            // the numbering below.
            XmlNode nodeTpl = m_xmlproofs.SelectSingleNode(strName);
            if (nodeTpl == null)
            {
                throw new Exception("模板错误: 找不到单据模板");
            }

            // 自动编号
            string strAuto = ((XmlElement)nodeTpl).GetAttribute("自动编号");

            // 编号
            string strNo = XmlFunc.GetString(node, "@编号");
            // Any 自动编号 value other than 自编号 makes the server generate the number and overwrite the
            // node's @编号. With 自编号 the caller's number is kept but must not be empty.
            if (strAuto != "自编号")
            {
                strNo = this.CreateNewProofNo(strAuto, (XmlElement)nodeTpl, sqlComm);
                XmlFunc.SetString(node, "@编号", strNo);
            }
            else if (strNo == "")
                throw new Exception("没有单据编号.");

            // 从数据库里读一行单据记录
            SqlDataAdapter sqlDataAdapter1 = new SqlDataAdapter(sqlComm);
            // The adapter was built on sqlComm before the text was set. That works because it
            // keeps the command object and reads its text only when Fill runs.
            SetCommand(sqlComm, "select * from [单据] where [编号]=@p0", strNo);
            SqlCommandBuilder builer = new SqlCommandBuilder(sqlDataAdapter1);
            DataSet sqlDataSet1 = new DataSet();
            sqlDataAdapter1.Fill(sqlDataSet1, "t1");
            // Numbers must be unique in [单据]. A generated number that already exists fails the
            // whole transaction instead of being skipped.
            if (sqlDataSet1.Tables[0].Rows.Count > 0)
            {
                throw new Exception("单据编号已经存在.");
            }

            // 设置单据的表的行字段
            DataRow row = sqlDataSet1.Tables[0].NewRow();
            // A new row always starts in state 普. Edit, Delete and Audit all require that state.
            row["类型"] = strType;
            row["状态"] = "普";
            row["编号"] = strNo;
            // FillRow runs before Rows.Add, so every index column is set before the insert command
            // built by SqlCommandBuilder sees the row.
            this.FillRow(row, node, sqlComm);

            // 将新行添加到数据集在
            sqlDataSet1.Tables[0].Rows.Add(row);

            // 更新数据库
            sqlDataAdapter1.Update(sqlDataSet1, "t1");

            // 刷新架构(如果不这么做新更新的数据库就换不回来)
            SetCommand(sqlComm, "select * from [单据名称] where [类型]=@p0", strType);
            // RefreshSchema drops the insert and update commands the builder made for [单据].
            // Without it, the Update on t2 would reuse commands for the wrong table.
            builer.RefreshSchema();

            sqlDataAdapter1.Fill(sqlDataSet1, "t2");

            DataTable dataTable = sqlDataSet1.Tables["t2"];

            // 单据模板里的编号
            string strTemplateNo = XmlFunc.GetString(nodeTpl, "@编号");

            // Keeps one [单据名称] row per type code. It is inserted the first time a type is used and
            // updated when the template's name or 编号 has changed.
            if (dataTable.Rows.Count == 0)	// 没找到行，表示还没有创建, 则创建新表，写入字段
            {
                // The positional Add assumes the table's columns are ordered 类型, 名称, 编号.
                dataTable.Rows.Add(strType, strName, strTemplateNo);
                sqlDataAdapter1.Update(sqlDataSet1, "t2");
            }
            else
            {
                // Writing only on a change avoids an update round trip for every new document of
                // an already known type.
                if (dataTable.Rows[0]["名称"].ToString() != strName
                    || dataTable.Rows[0]["编号"].ToString() != strTemplateNo)
                {
                    dataTable.Rows[0]["名称"] = strName;
                    dataTable.Rows[0]["编号"] = strTemplateNo;
                    sqlDataAdapter1.Update(sqlDataSet1, "t2");
                }
            }
            return strNo;
        }

        // 根据输入的结点,设值表的行
        void FillRow(DataRow dr, XmlNode node, SqlCommand sqlComm)
        {
            // 日期
            dr["日期"] = XmlFunc.GetString(node, "@日期");

            // 内容 keeps the complete node, including 明细. Load returns it and Audit reparses it.
            dr["内容"] = node.OuterXml;

            // 目录 is the header-only copy; LoadHeader and Dir return it.
            dr["目录"] = this.GetCatalogXml(node);

            // 红冲原单
            string strOriNo = XmlFunc.GetString(node, "@红冲原单", "");
            // A missing 红冲原单 is stored as "0". Otherwise the referenced number is resolved to its
            // row ID through NoToID.
            if (strOriNo == "")
                dr["红冲原单"] = "0";
            else
                dr["红冲原单"] = m_account.NoToID("单据", strOriNo, sqlComm);

            // Every stored document must pass through the 单据索引 mapping. A template without it
            // makes both New and Save fail.
            XmlNode nodeIndex = m_xml.SelectSingleNode("单据索引");
            if (nodeIndex == null)
                throw new Exception("模板错误: 没有[单据索引]");
            FillRowIndex(dr, node, nodeIndex, sqlComm);
        }

        // 根据单据的结点设置单据索引的表
        void FillRowIndex(DataRow dr, XmlNode node,XmlNode nodeIndex, SqlCommand sqlComm)
        {
            // Each element child of the index template maps one value from the document, at XPath
            // @uri, into the column named by @字段. Comments and text nodes are skipped.
            foreach (XmlNode n in nodeIndex.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element)
                    continue;
                string strValue;
                string strField = XmlFunc.GetString(n, "@字段");
                string strAttr = XmlFunc.GetString(n, "@uri");
                string strInfoNo = XmlFunc.GetString(n, "@信息编号", "");
                string strClsNo = XmlFunc.GetString(n, "@级别编号", "");
                string strTableNo = XmlFunc.GetString(n, "@编号", "");
                string strDefault = XmlFunc.LoadString(n, "@默认值");

                // A null from LoadString means the template has no 默认值, and the single-argument
                // GetString is used. Otherwise that default is passed to GetString as a fallback.
                if (strDefault == null)
                {
                    strValue = XmlFunc.GetString(node, strAttr);
                }
                else
                {
                    strValue = XmlFunc.GetString(node, strAttr, strDefault);
                }

                // Only the first non-empty attribute applies, in this order: 信息编号 via FoundNoToID,
                // then 级别编号 via ClassNoToID, then 编号 via NoToID. The raw text is stored only when
                // none is set.
                if (strInfoNo != "")
                {
                    strValue = m_account.FoundNoToID(strInfoNo, strValue);
                }
                else if (strClsNo != "")
                {
                    strValue = m_account.ClassNoToID(strClsNo, strValue, sqlComm);
                }
                else if (strTableNo != "")
                {
                    strValue = m_account.NoToID(strTableNo, strValue, sqlComm);
                }
                // Assigning to a column the table lacks throws, so a template field name that is
                // not in the table aborts the batch.
                dr[strField] = strValue;
            }
        }

        // 获得一张单据的目录
        string GetCatalogXml(XmlNode node)
        {
            // Works on a clone so the caller's node, and so 内容, keeps its 明细 children. Only direct
            // 明细 children are removed.
            XmlNode nodeClone = node.Clone();
            // 删除所有的"明细"节点
            foreach (XmlNode n in nodeClone.SelectNodes("明细"))
            {
                nodeClone.RemoveChild(n);
            }
            return nodeClone.OuterXml;
        }

        // 为一个单据计算编号, 不填写单据表
        string CreateNewProofNo(string strAuto,
            XmlElement nodeTpl, SqlCommand sqlComm)
        {
            // Builds a number as the template's 编号 plus a period text plus a zero-padded sequence.
            // With 单流水号 and the default 8 digits, sequence 5 gives the prefix followed by
            // 00000005.
            string strNoLen = "4";
            string strPeriod = "";
            if (strAuto == null)
                throw new Exception("系统错误: 错误的自动编号方式[" + strAuto + "]");
            // Each scheme has its own default sequence width and period format, and the template
            // can override both with 流水号位数 and 时间格式.
            switch (strAuto)
            {
                // An empty 自动编号 is treated as monthly numbering.
                case "":
                case "月流水号":
                    strNoLen = XmlFunc.GetString(nodeTpl, "@流水号位数", "4");
                    {
                        string s1 = XmlFunc.GetString(nodeTpl, "@时间格式", "yyMM");
                        strPeriod = m_account.MonthPeriod.ToString(s1);
                    }
                    break;
                // Yearly numbering uses a six-digit sequence by default, so the counter restarts
                // each period text.
                case "年流水号":
                    strNoLen = XmlFunc.GetString(nodeTpl, "@流水号位数", "6");
                    {
                        string s1 = XmlFunc.GetString(nodeTpl, "@时间格式", "yy");
                        strPeriod = m_account.YearPeriod.ToString(s1);
                    }
                    break;
                // 单流水号 leaves strPeriod empty, so all documents of this type share one counter
                // row.
                case "单流水号":
                    strNoLen = XmlFunc.GetString(nodeTpl, "@流水号位数", "8");
                    break;
                // 日流水号 and every unknown scheme use the login day, so an unrecognised value still
                // yields a number.
                case "日流水号":
                default:
                    strNoLen = XmlFunc.GetString(nodeTpl, "@流水号位数", "4");
                    {
                        string s1 = XmlFunc.GetString(nodeTpl, "@时间格式", "yyMMdd");
                        strPeriod = m_account.LoginDay.ToString(s1);
                    }
                    break;
            }

            int nNoLen;
            try
            {
                // A non-numeric 流水号位数 is reported as a width error instead of a format exception.
                nNoLen = System.Convert.ToInt32(strNoLen);
            }
            catch
            {
                throw new Exception("系统错误: 单据流水号位数错误");
            }

            // The width is limited to 2 through 8 digits.
            if (nNoLen < 2 || nNoLen > 8)
            {
                throw new Exception("系统错误: 单据流水号位数错误, 应该取值在2-8之间");
            }

            // The template's 编号 is both the number prefix and the counter key in [单据流水号].
            string strType = XmlFunc.GetString(nodeTpl, "@编号");

            decimal nNo = this.GetNextNo(strType, strPeriod, sqlComm);

            // 将序号左边补0
            string strDecNo = FormatDecNo(nNo, nNoLen);

            // The period text is part of the counter key, so a new period text starts again from
            // 1.
            return strType + strPeriod + strDecNo;
        }


        // 获得一个单据的自动编码
        decimal GetNextNo(string strType,
            string strPeriod,
            SqlCommand sqlComm)
        {
            // Reads and advances the per-type, per-period counter inside the caller's transaction,
            // so a rollback also undoes the increment.
            decimal nNo = 1;        // 默认是1

            // 从数据库里读到一行记录
            SetCommand(sqlComm, "select * from [单据流水号] where [编号]=@p0 and [周期]=@p1",
                strType, strPeriod);
            DataSet sqlDataSet = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(sqlComm);
            SqlCommandBuilder builder = new SqlCommandBuilder(adapter);
            adapter.Fill(sqlDataSet, "单据流水号");

            DataTable dataTable = sqlDataSet.Tables[0];

            // With an existing row the stored 流水号 is increased by one. A stored 41 returns 42 and
            // writes 42 back.
            if (dataTable.Rows.Count > 0)	// 找到行，表示已经创建, 则从字段值中读出
            {
                DataRow dr = dataTable.Rows[0];
                nNo = (decimal)dr["流水号"] + 1;
                dr["流水号"] = (decimal)nNo;
            }
            else	// 没找到行，表示还没有创建, 则创建新表，写入字段
            {
                // The first use of a type and period inserts a counter row holding 1, and 1 is
                // returned.
                DataRow dr = dataTable.NewRow();;
                dr["编号"] = strType;
                dr["周期"] = strPeriod;
                dr["流水号"] = (decimal)nNo;
                dataTable.Rows.Add(dr);
            }

            // The same Update call handles both the modified row and the added row.
            adapter.Update(sqlDataSet, "单据流水号");

            return nNo;
        }

        // 将输入的一个数按指定位数左边补0转换成string
        // 如果超过所能表示的最大数，则格式再多加两位
        string FormatDecNo(decimal decNo,
            int nNoLen)
        {
            string strFormat = "";

            // Each digit multiplies the threshold by ten, so width 4 gives 10000 and format
            // "0000". Then 37 becomes "0037".
            decimal decValue = 1;
            for (int i = 0; i < nNoLen; i++)
            {
                decValue = decValue * 10;
                strFormat = strFormat + "0";
            }

            // A sequence that no longer fits gets two more digits instead of failing. With width
            // 4, 10000 formats with "000000" as "010000".
            if (decNo >= decValue)
            {
                strFormat = strFormat + "00";
            }

            return decNo.ToString(strFormat);
        }

        // 删除一个单据
        public bool Delete(XmlDocument doc, out string strError)
        {
            // Marks every 项 document as deleted in one transaction; nothing is returned besides
            // the status.
            ProofOperate po = new ProofOperate(this.Delete);
            return ProofProc(po, doc, out strError);
        }

        string Delete(XmlNode node, SqlCommand sqlComm)
        {
            // Deletion is a state change only. The row stays in [单据] with 状态 set to 删.
            string strNo = XmlFunc.GetString(node, "@编号");
            if (strNo == "")
                throw new Exception("没有单据编号");

            // 从数据库里读到一行记录
            DataSet sqlDataSet1 = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(sqlComm);
            SqlCommandBuilder builder = new SqlCommandBuilder(adapter);
            SetCommand(sqlComm, "select * from [单据] where [编号] = @p0", strNo);
            adapter.Fill(sqlDataSet1, "单据");
            if (sqlDataSet1.Tables[0].Rows.Count <= 0)
            {
                throw new Exception("找不到单据:" + strNo);
            }
            DataRow dr = sqlDataSet1.Tables[0].Rows[0];
            string strState = (string)dr["状态"];
            // Only a document in state 普 may be deleted; every other state throws, with the
            // message chosen by the state.
            switch (strState)
            {
                case "删":
                    {
                        throw new Exception("该单据不能删除");
                    }
                case "普":
                    break;
                default:
                    throw new Exception("单据已经删除");
            }
            dr["状态"] = "删";
            adapter.Update(sqlDataSet1, "单据");

            return strNo;
        }

        // 装入一个单据
        public bool Load(string strNo, out string strXmlRet, out string strError)
        {
            return Load("单据", strNo, out strXmlRet, out strError);
        }

        /// <summary>
        /// Returns the raw 内容 XML of one row from the named table. It opens its own connection and
        /// uses no transaction. strTable is put into the SQL text as given, while the number is
        /// sent as a parameter.
        /// </summary>
        public bool Load(string strTable, string strNo, out string strXmlRet, out string strError)
        {
            strXmlRet = "";

            if (m_xml == null)
            {
                strError = "系统模板错误, 请检查是否正确安装!";
                return false;
            }

            SqlConnection connection = new SqlConnection(m_account.ConnectionString);

            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                return false;
            }

            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            strError = "";
            try
            {
                SetCommand(command, "select [内容] from ["+strTable+"] where [编号] = @p0", strNo);

                object value = command.ExecuteScalar();
                // ExecuteScalar yields null when no row matches, and that case is reported as
                // 找不到单据.
                if (value == null)
                {
                    throw new Exception("找不到单据");
                }

                strXmlRet = (string)value;
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                return false;
            }
            finally
            {
                connection.Close();
            }
            return true;
        }

        /// <summary>
        /// Same as Load but returns the header-only 目录 column of [单据]. strError is set on every
        /// path, and the connection is closed in finally.
        /// </summary>
        public bool LoadHeader(string strNo, out string strXmlRet, out string strError)
        {
            strXmlRet = "";

            if (m_xml == null)
            {
                strError = "系统模板错误, 请检查是否正确安装!";
                return false;
            }

            SqlConnection connection = new SqlConnection(m_account.ConnectionString);

            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                return false;
            }

            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            bool bRet = true;
            strError = "";
            try
            {
                // Reading 目录 avoids transferring the 明细 lines; Dir lists the same column.
                SetCommand(command, "select [目录] from [单据] where [编号] = @p0", strNo);

                object value = command.ExecuteScalar();
                if (value == null)
                {
                    throw new Exception("找不到单据");
                }

                strXmlRet = (string)value;
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                bRet = false;
            }
            finally
            {
                connection.Close();
            }

            return bRet ;
        }

        /// <summary>
        /// Searches [视图_单据] from a query document. It returns a data set with at most nMaxSize rows
        /// in table 目录, and nTotalCount holds the full match count. It returns null and sets
        /// strError on any failure.
        /// </summary>
        public DataSet Dir(XmlDocument doc, int nMaxSize, out int nTotalCount, out string strError)
        {
            nTotalCount = 0 ;
            strError = "";
            if (m_xml == null)
            {
                strError = "系统模板错误, 请检查是否正确安装!";
                return null;
            }

            SqlConnection connection = new SqlConnection(m_account.ConnectionString);

            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                return null;
            }

            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            string strQuery = "";
            DataSet ds = null;

            try
            {
                // Building the query adds @q parameters to command, so the same command must run
                // both Dir statements.
                strQuery = this.GetQueryString(doc, command);
                ds = Dir(strQuery, nMaxSize, command, out nTotalCount);
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                ds = null;
            }
            finally
            {
                connection.Close();
            }

            return ds;
        }

        // 获得查询语句
        string GetQueryString(XmlDocument doc, SqlCommand sqlComm)
        {
            // Each element child of the root adds one or more clauses, and each clause begins with
            // " and ".
            string strQuery = "";

            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element)
                    continue;
                strQuery += this.GetQueryCell(n, sqlComm);
            }

            // An empty condition document is refused, so a search never returns the whole view.
            if (strQuery == "")
                throw new Exception("没有查询条件");

            // Substring(4) removes the leading " and". For example " and [类型]=@q0 and [日期] >= @q1"
            // becomes " [类型]=@q0 and [日期] >= @q1".
            return strQuery.Substring(4);
        }

        // 根据输入的一个Xml节点, 获得一个表达式, [注意前面的空格]
        string GetQueryCell(XmlNode node, SqlCommand sqlComm)
        {
            string strQuery = "";

            // A 单据类型 condition is handled on its own, as an equality test on the type code.
            if (node.Name == "单据类型")
            {
                return this.GetQueryTypeCell(node, sqlComm);
            }

            // Any other condition name must have a matching child under 查询条件 in the base template,
            // or the search fails.
            XmlNode nodeTpl = m_xml.SelectSingleNode("查询条件/" + node.Name);
            if (nodeTpl == null)
            {
                throw new Exception("查询条件错误:" + node.Name);
            }

            // Each element under that template entry can add one clause. Entries whose source node
            // is missing add nothing.
            foreach (XmlNode n in nodeTpl.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element)
                    continue;
                strQuery += this.GetQueryCellItem((XmlElement)n, node, sqlComm);
            }

            return strQuery;
        }

        string GetQueryTypeCell(XmlNode node, SqlCommand sqlComm)
        {
            string strType = ((XmlElement)node).GetAttribute("名称");
            strType = m_account.ProofNameToType(strType);
            // The name is taken from the current parameter count, so @q0, @q1 and so on stay
            // unique on the shared command.
            string strParam = "@q" + sqlComm.Parameters.Count.ToString();
            sqlComm.Parameters.AddWithValue(strParam, strType == null ? "" : strType);
            return " and [类型]=" + strParam;
        }

        // [注意前面的空格]
        string GetQueryCellItem(XmlElement nodeTpl, XmlNode node, SqlCommand sqlComm)
        {
            // 查询条件里的xml节点
            string strQueryUri = nodeTpl.GetAttribute("uri");

            // 查找输入数据里对应的节点
            XmlNode nodeSource = node.SelectSingleNode(strQueryUri);
            // A query node without the sub-node named by uri gives no clause, so such filters are
            // optional.
            if (nodeSource == null)
                return "";

            // 取得查询值
            string strValue = nodeSource.InnerText;

            // 取得查询条件里的字段
            string strField = nodeTpl.GetAttribute("字段");

            // 取得查询条件的运算
            string strCalc = nodeTpl.GetAttribute("运算");

            // 取得查询值对应的信息表
            string strInfoNo = nodeTpl.GetAttribute("信息编号");

            // 取得查询值对应的级别编号
            string strClsNo = nodeTpl.GetAttribute("级别编号");

            // 取得查询值对应的表编号
            string strTableNo = nodeTpl.GetAttribute("编号");

            // The value is converted with the same precedence as FillRowIndex, so it matches the
            // ID stored in the index column.
            if (strInfoNo != "")
            {
                strValue = m_account.FoundNoToID(strInfoNo, strValue);
            }
            else if (strClsNo != "")
            {
                strValue = m_account.ClassNoToID(strClsNo, strValue, sqlComm);
            }
            else if (strTableNo != "")
            {
                strValue = m_account.NoToID(strTableNo, strValue, sqlComm);
            }

            // Only the value is sent as a parameter. The field name and the 运算 operator come from
            // the template and go straight into the SQL text.
            string strParam = "@q" + sqlComm.Parameters.Count.ToString();
            sqlComm.Parameters.AddWithValue(strParam, strValue == null ? "" : strValue);

            string strQuery = " and [" + strField + "] ";

            // A like condition is a prefix match: the value with '%' appended.
            if (strCalc == "like")
            {
                strQuery += "like " + strParam + " + '%'";
            }
            else
            {
                strQuery += strCalc + " " + strParam;
            }

            return strQuery;
        }

        // 获得一段脚本语句
        DataSet Dir(string strQuery, int nMaxSize,
            SqlCommand sqlComm, out int nTotalCount)
        {
            // Runs two statements on the same command and parameters: a count over all matches,
            // then the listing.
            nTotalCount = 0 ;

            // 加载数据集
            sqlComm.CommandText = "select Count(*) from [视图_单据] where " + strQuery;
            // The count is taken before any limit, so callers can tell when the listing was cut
            // short.
            nTotalCount = (int)sqlComm.ExecuteScalar();

            // A size of zero or less means no top clause, so every match is returned.
            if (nMaxSize > 0)
            {
                sqlComm.CommandText = "select top " + nMaxSize.ToString();
            }
            else
            {
                sqlComm.CommandText = "select" ;
            }
            // Ordering by [ID] gives a stable, insertion-ordered listing, so the top N are the
            // earliest matching documents.
            sqlComm.CommandText += " [编号], [名称], [状态], [目录] from [视图_单据] where "
                + strQuery + " order by [ID]";

            DataSet sqlDataSet = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(sqlComm);
            adapter.Fill(sqlDataSet, "目录");

            return sqlDataSet;
        }

        /// <summary>
        /// Audits every 项 document in one transaction; each node must carry 编号 and 审核员编号.
        /// </summary>
        public bool Audit(XmlDocument doc, out string strError)
        {
            ProofOperate po = new ProofOperate(this.Audit);
            return ProofProc(po, doc, out strError);
        }

        /// <summary>
        /// Reverses every 项 document in one transaction through Red(XmlNode, SqlCommand).
        /// </summary>
        public bool Red(XmlDocument doc, out string strError)
        {
            ProofOperate po = new ProofOperate(this.Red);
            return ProofProc(po, doc, out strError);
        }

        /// <summary>
        /// Reads the request node and delegates to the five-argument Audit. The audit date is the
        /// account's login day, not the clock.
        /// </summary>
        string Audit(XmlNode node, SqlCommand sqlComm)
        {
            string strNo = XmlFunc.GetString(node, "@编号");
            if (strNo == "")
                throw new Exception("没有单据编号");
            string strAuditorNo = XmlFunc.GetString(node, "@审核员编号");
            if (strAuditorNo == "")
                throw new Exception("没有审核员编号");
            string strAuditorName = XmlFunc.GetString(node, "@审核员");
            string strAuditDate = m_account.LoginDay.ToString("yyyy-MM-dd");
            this.Audit(strNo, strAuditorNo, strAuditorName, strAuditDate, sqlComm);
            return strNo;
        }

        // strAuditor是审核人的名字,strAuditorNo是审核人的编号
        void Audit(string strNo, string strAuditorNo,
            string strAuditor, string strAuditDate, SqlCommand sqlComm)
        {
            // 查询出单据的ID
            string strProofID = m_account.NoToID("单据", strNo, sqlComm);

            // 查询出审核人的ID
            string strAuditorID = m_account.FoundNoToID("职员", strAuditorNo);

            // 从数据库里读到一行记录
            DataSet sqlDataSet1 = new DataSet();
            // A dedicated command keeps adapter1's select and parameters intact. Other steps
            // change sqlComm's text before adapter1.Update runs.
            SqlCommand comm = new SqlCommand("", sqlComm.Connection, sqlComm.Transaction);
            SqlDataAdapter adapter1 = new SqlDataAdapter(comm);
            SqlCommandBuilder builder = new SqlCommandBuilder(adapter1);

            SetCommand(comm, "select * from [单据] where [编号] = @p0", strNo);
            adapter1.Fill(sqlDataSet1, "t1");
            if (sqlDataSet1.Tables[0].Rows.Count <= 0)
            {
                throw new Exception("找不到单据" + strNo);
            }
            DataRow dr = sqlDataSet1.Tables[0].Rows[0];
            string strState = (string)dr["状态"];
            // Only a document in state 普 can be audited; every other state throws, with the
            // message chosen by the state.
            switch (strState)
            {
                case "删":
                    throw new Exception("该单据不能审核");
                case "普":
                    break;
                default:
                    throw new Exception("单据已经删除");
            }

            // 目录
            string strCatalog = (string)dr["目录"];
            string strContent = (string)dr["内容"];

            // 保存审核员
            XmlDocument docCat = new XmlDocument();
            // The auditor element is written into the stored catalog and then into the content.
            // docCat ends up holding the content, which is what the audit script receives.
            docCat.LoadXml(strCatalog);
            this.SaveAuditorToDoc(docCat.DocumentElement, strAuditor, strAuditorNo);
            strCatalog = docCat.OuterXml;

            docCat.LoadXml(strContent);
            this.SaveAuditorToDoc(docCat.DocumentElement, strAuditor, strAuditorNo);
            strContent = docCat.OuterXml;

            // The audit script gets its own command on the same connection and transaction, so its
            // statements cannot disturb comm or sqlComm.
            SqlCommand sqlExecuter = new SqlCommand("", sqlComm.Connection,
                sqlComm.Transaction);

            // 执行审核, 修改数据的内容
            string strLocalName = (string)dr["类型"];
            string strName = m_account.ProofTypeToName(strLocalName);
            // The stored type code is mapped back to the template name. This runs the script of
            // the stored kind, whatever the request says.
            this.AuditProof(strName, docCat.DocumentElement, strProofID, strAuditDate, sqlExecuter);

            // Adds one [单据审核] record keyed by the document ID, with the login-day date and the
            // actual server time.
            this.AddAuditor(strProofID, strAuditorID, strAuditDate, sqlComm);

            // 修改目录和内容
            strContent = docCat.OuterXml;
            // The catalog is rebuilt from the content after the script ran, so changes the script
            // made to the XML reach both columns.
            strCatalog = this.GetCatalogXml(docCat.DocumentElement);
            dr["目录"] = strCatalog;
            dr["内容"] = strContent;
            // State 审 is the only state Red accepts.
            dr["状态"] = "审";

            // 保存到数据库
            adapter1.Update(sqlDataSet1, "t1");
        }

        // 审核单据
        // [注: 这里使用运行XML脚本的方法来完成用户对数据库存取的控制]
        //
        // strName---单据名称
        // node----单据节点
        // strProofID---单据ID
        // strDate--审核日期
        void AuditProof(string strName, XmlNode node, string strProofID,
            string strDate, SqlCommand sqlComm)
        {
            // 找到单据模板
            XmlNode nodeTemplate = m_xmlproofs.SelectSingleNode(strName);

            // A template name with no 单据模板 entry aborts the audit.
            if (nodeTemplate == null)
            {
                throw new Exception("找不到单据模板");
            }

            // 单据审核动作节点
            nodeTemplate = nodeTemplate.SelectSingleNode("审核");

            // Without a 审核 child the audit still succeeds; only the state, the auditor and the 审核员
            // element change.
            if (nodeTemplate == null)
            {
                // 如果模板里没有审核,
                return;
            }
            // ProofAudit runs the template's audit actions for this document ID and date on the
            // given command, inside the caller's transaction.
            ProofAudit pa = new ProofAudit(nodeTemplate, strProofID, strDate,
                m_account, sqlComm);
            pa.Audit(node);
        }

        /// <summary>
        /// Keeps at most one 审核员 element under the node. An existing element is overwritten,
        /// otherwise one is appended, and both 名称 and 编号 are always set.
        /// </summary>
        void SaveAuditorToDoc(XmlNode node, string strAuditor, string strAuditorNo)
        {
            XmlElement el = (XmlElement)node.SelectSingleNode("审核员") ;
            if (el == null)
            {
                el = node.OwnerDocument.CreateElement("审核员");
                el = (XmlElement)node.AppendChild(el);
            }
            el.SetAttribute("名称", strAuditor);
            el.SetAttribute("编号", strAuditorNo);
        }

        // 新建单据审核
        void AddAuditor(string strProofID, string strAuditorID,
            string strAuditDate, SqlCommand sqlComm)
        {
            DataSet sqlDataSet1 = new DataSet();
            // The 1=2 filter returns no rows, only the table layout the builder needs to produce
            // an insert command.
            sqlComm.CommandText = "select * from [单据审核] where 1=2";
            SqlDataAdapter adapter1 = new SqlDataAdapter(sqlComm);
            SqlCommandBuilder builder = new SqlCommandBuilder(adapter1);
            adapter1.Fill(sqlDataSet1, "t1");

            DataRow dr = sqlDataSet1.Tables[0].NewRow();
            dr["ID"] = strProofID;
            dr["审核员ID"] = strAuditorID;
            dr["日期"] = strAuditDate;
            dr["实际时间"] = DateTime.Now;
            sqlDataSet1.Tables[0].Rows.Add(dr);

            adapter1.Update(sqlDataSet1, "t1");
        }

        /// <summary>
        /// Reads the request node and delegates to the five-argument Red. The date is the account's
        /// login day.
        /// </summary>
        string Red(XmlNode node, SqlCommand sqlComm)
        {
            string strNo = XmlFunc.GetString(node, "@编号");
            if (strNo == "")
                throw new Exception("没有单据编号");
            string strAuditorNo = XmlFunc.GetString(node, "@审核员编号");
            if (strAuditorNo == "")
                throw new Exception("没有审核员编号");
            string strAuditorName = XmlFunc.GetString(node, "@审核员");
            string strAuditDate = m_account.LoginDay.ToString("yyyy-MM-dd");
            this.Red(strNo, strAuditorNo, strAuditorName, strAuditDate, sqlComm);
            return strNo;
        }

        /// <summary>
        /// Reverses an audited document. The original is marked 冲, and a copy of its content
        /// becomes a new document that points back to it. The template's 红冲 script runs on the
        /// copy, the copy is marked 红, and an audit record is added for it.
        /// </summary>
        void Red(string strNo, string strAuditorNo,
            string strAuditor, string strAuditDate, SqlCommand sqlComm)
        {
            // 查询出审核人的ID
            string strAuditorID = m_account.FoundNoToID("职员", strAuditorNo);

            // 从数据库里读到一行记录
            DataSet sqlDataSet1 = new DataSet();
            SqlCommand comm = new SqlCommand("", sqlComm.Connection, sqlComm.Transaction);
            SqlDataAdapter adapter1 = new SqlDataAdapter(comm);

            SetCommand(comm, "select * from [单据] where [编号] = @p0", strNo);
            adapter1.Fill(sqlDataSet1, "t1");
            if (sqlDataSet1.Tables[0].Rows.Count <= 0)
            {
                throw new Exception("找不到单据" + strNo);
            }
            DataRow dr = sqlDataSet1.Tables[0].Rows[0];
            string strState = (string)dr["状态"];
            // Only documents in state 审 can be reversed, so a document is reversed at most once.
            if (strState != "审")
            {
                throw new Exception("单据不能红冲");
            }

            string strContent = (string)dr["内容"];
            string strOldProofID = dr["ID"].ToString() ;

            // 修改旧单据的状态
            SetCommand(comm, "update [单据] set [状态]='冲' where [编号] = @p0", strNo);
            // The original is marked 冲 before the copy is created. Both changes share the
            // transaction and fail together.
            comm.ExecuteNonQuery();

            // 【注: 红冲的单据, 要自动置新编号】
            // 读出旧单据信息, 创建一张新单据

            // 保存修改后的内容到新的表内容
            XmlDocument docNew = new XmlDocument();
            docNew.LoadXml(strContent);
            XmlElement nodeDoc = docNew.DocumentElement;
            this.SaveAuditorToDoc(nodeDoc, strAuditor, strAuditorNo);
            // 红冲原单 makes FillRow store the original's row ID on the new row.
            nodeDoc.SetAttribute("红冲原单", strNo);
            nodeDoc.SetAttribute("编号", strNo + "H");
            nodeDoc.SetAttribute("日期", strAuditDate);
            // The suggested number is the original's number plus H, such as X001 becoming X001H.
            // If the template generates numbers, New replaces it, so the returned strNewNo is used
            // from here on.
            string strNewNo = this.New(nodeDoc, comm);

            //新建单据要重查
            // 查询新单据的ID
            string strNewProofID = m_account.NoToID("单据", strNewNo, comm);

            // 执行红冲, 修改数据的内容
            string strLocalName = (string)dr["类型"];
            string strName = m_account.ProofTypeToName(strLocalName);
            // The reversal script gets a fresh command so it cannot disturb comm.
            SqlCommand commExec = new SqlCommand("", sqlComm.Connection,
                sqlComm.Transaction);
            this.RedProof(strName, nodeDoc, strNewProofID, strOldProofID,
                strAuditDate, commExec);

            // 修改新单据的状态
            SetCommand(comm, "update [单据] set [状态]='红' where [编号] = @p0", strNewNo);
            // 红 is set only after the script ran, so the new document never stays in state 普.
            comm.ExecuteNonQuery();

            // The auditor is recorded against the new reversal document, not the original.
            this.AddAuditor(strNewProofID, strAuditorID, strAuditDate, sqlComm);
        }

        /// <summary>
        /// Runs the template's 红冲 script with both the new and the original ID. It then rewrites
        /// the new row's 内容 and 目录 from node, so XML changes made by the script are persisted.
        /// </summary>
        void RedProof(string strName, XmlNode node, string strProofID,
            string strOldID, string strDate, SqlCommand sqlComm)
        {
            // 找到单据模板
            XmlNode nodeTemplate = m_xmlproofs.SelectSingleNode(strName);

            if (nodeTemplate == null)
            {
                throw new Exception("找不到单据模板");
            }

            // 单据红冲动作节点
            nodeTemplate = nodeTemplate.SelectSingleNode("红冲");

            if (nodeTemplate == null)
            {
                // 如果模板里没有红冲,
                return;
            }
            // A template without a 红冲 child has already returned, so the new row keeps the content
            // New wrote.
            ProofRed pr = new ProofRed(nodeTemplate, strProofID,
                strOldID, strDate, m_account, sqlComm);
            pr.Audit(node);

            // 读出生成的单据的固定索引信息

            SetCommand(sqlComm, "select * from [单据] where [ID]=@p0", strProofID);
            DataSet sqlDataSet = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(sqlComm);
            SqlCommandBuilder builder = new SqlCommandBuilder(adapter);

            adapter.Fill(sqlDataSet, "t1");

            // The row was inserted earlier in the same transaction, so the lookup by ID finds it.
            DataRow dr = sqlDataSet.Tables[0].Rows[0];

            dr["内容"] = node.OuterXml;
            dr["目录"] = this.GetCatalogXml(node);

            adapter.Update(sqlDataSet, "t1");
        }

        /// <summary>
        /// 上传商户单据到总店
        /// </summary>
        /// <param name="strBranchNo">商户编号</param>
        /// <param name="doc">单据内容</param>
        /// <param name="strError">错误信息</param>
        /// <returns>操作是否成功</returns>
        public bool Upload(string strBranchNo, XmlDocument doc, out string strError)
        {
            // Accepts one document from a branch. It is stored and audited only if this branch's
            // 原编号 has not been recorded before, so repeating the same upload changes nothing and
            // still returns true.
            if (m_xml == null)
            {
                strError = "系统模板错误, 请检查是否正确安装!";
                return false;
            }

            strError = "";
            SqlConnection connection = new SqlConnection(m_account.ConnectionString);
            bool bRet = true;
            SqlTransaction trans = null ;

            // The branch number is resolved to its ID inside the try, so an unknown branch is
            // reported through strError.
            try
            {
                // 查询出商户的ID
                string strBranchID = m_account.FoundNoToID("商户", strBranchNo);

                connection.Open();
                trans = connection.BeginTransaction();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.CommandTimeout = 0;
                sqlComm.Connection = connection;
                sqlComm.Transaction = trans;

                string strOldNo;
                XmlElement nodeDoc = doc.DocumentElement;
                strOldNo = XmlFunc.GetString(doc.DocumentElement, "@原编号");
                // Duplicates are detected per branch: the same 原编号 from two branches counts as two
                // documents.
                if (this.CheckBranchProofExist(strBranchID, strOldNo, sqlComm) == false)
                {
                    // 设置上传日期
                    string strRecvDate = m_account.LoginDay.ToString("yyyy-MM-dd");
                    // The receive date is stamped into the XML before New, so it is stored in 内容
                    // and, through the index mapping, in any column that reads it.
                    doc.DocumentElement.SetAttribute("接收日期", strRecvDate);

                    // 新建单据
                    string strNo = this.New(doc.DocumentElement, sqlComm);

                    // 保存分店单据编号和总店单据编号的对应关系
                    this.SaveBranchProofNo(strBranchID, strNo, strOldNo, sqlComm);

                    // 审核单据
                    string strAuditorNo = XmlFunc.GetString(nodeDoc, "操作员/@编号", "");
                    string strAuditorName = XmlFunc.GetString(nodeDoc, "操作员/@名称", "");
                    // The uploaded document is audited at once. The auditor comes from its 操作员
                    // element, with empty strings when that is missing.
                    this.Audit(strNo, strAuditorNo, strAuditorName, strRecvDate, sqlComm);

                    // 将单据状态修改为接收状态
                    SetCommand(sqlComm, "update [单据] set [状态]='收' where [编号]=@p0", strNo);
                    // The final state is 收. This overrides the 审 that Audit set, so the received
                    // document cannot be reversed by Red.
                    sqlComm.ExecuteNonQuery();
                }

                // The commit covers the new row, the number mapping, the audit and the state
                // change together.
                trans.Commit();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                bRet = false;
                if (trans != null)
                    trans.Rollback();
            }
            finally
            {
                connection.Close();
            }

            return bRet;
        }


        // 查看一张单据是否已经存在于总公司了
        bool CheckBranchProofExist(string strBranchID, string strOldNo, SqlCommand sqlComm)
        {
            // A non-null scalar means a mapping row exists. The stored 新编号 value itself is not
            // used.
            SetCommand(sqlComm, "select [新编号] from [分店上传单据目录] where [分店ID]=@p0 and [原编号]=@p1",
                strBranchID, strOldNo);

            object o = sqlComm.ExecuteScalar();

            return o != null;
        }

        // 记录分店单据同步到总店时的编号对应关系
        void SaveBranchProofNo(string strBranchID, string strNo, string strOldNo, SqlCommand sqlComm)
        {
            // Records branch ID, branch number and the local number assigned by New, which
            // CheckBranchProofExist later consults.
            SetCommand(sqlComm, "insert into [分店上传单据目录]([分店ID], [原编号], [新编号]) values (@p0, @p1, @p2)",
                strBranchID,
                strOldNo,
                strNo);
            sqlComm.ExecuteNonQuery();
        }

        /// <summary>
        /// 上传总店的单据
        /// </summary>
        /// <param name="doc">上传的单据XML内容</param>
        /// <param name="strError">错误返回信息</param>
        /// <returns>操作是否成功</returns>
        public bool Upload(XmlDocument doc, out string strError)
        {
            // Receives a document from head office the same way as the branch upload. Duplicates
            // are keyed only on 原编号 in [下载单据目录], and the command keeps the default timeout.
            if (m_xml == null)
            {
                strError = "模板错误: 请检查是否正确安装!";
                return false;
            }


            strError = "";
            SqlConnection connection = new SqlConnection(m_account.ConnectionString);
            bool bRet = true;
            SqlTransaction trans = null;

            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = connection;
                sqlComm.Transaction = trans;

                string strOldNo;
                XmlElement nodeDoc = doc.DocumentElement;
                strOldNo = XmlFunc.GetString(nodeDoc, "@原编号");
                // When 原编号 is already recorded nothing is written and true is returned.
                if (this.CheckHeadProofExist(strOldNo, sqlComm) == false)
                {
                    // 设置上传日期
                    string strRecvDate = m_account.LoginDay.ToString("yyyy-MM-dd");
                    nodeDoc.SetAttribute("接收日期", strRecvDate);

                    // 新建单据
                    string strNo = this.New(nodeDoc, sqlComm);

                    // 保存总店单据编号和原编号的对应关系
                    this.SaveHeadProofNo(strNo, strOldNo, sqlComm);

                    // 审核单据
                    string strAuditorNo = XmlFunc.GetString(nodeDoc, "操作员/@编号", "");
                    string strAuditorName = XmlFunc.GetString(nodeDoc, "操作员/@名称", "");
                    this.Audit(strNo, strAuditorNo, strAuditorName, strRecvDate, sqlComm);

                    // 将单据状态修改为接收状态
                    SetCommand(sqlComm, "update [单据] set [状态]='收' where [编号]=@p0", strNo);
                    sqlComm.ExecuteNonQuery();

                    // The commit sits inside the branch, so only a newly received document is
                    // committed.
                    trans.Commit() ;
                }
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                bRet = false;
                if (trans != null)
                    trans.Rollback();
            }
            finally
            {
                connection.Close();
            }
			
            return bRet;
        }

        // 查看一张总店单据是否已经下载过了
        bool CheckHeadProofExist(string strOldNo, SqlCommand sqlComm)
        {
            // A non-null result means this head-office number was received before.
            SetCommand(sqlComm, "select [新编号] from [下载单据目录] where [原编号]=@p0", strOldNo);
            object o = sqlComm.ExecuteScalar();
            return o != null;
        }

        // 记录总店单据下载时的编号对应关系
        void SaveHeadProofNo(string strNo, string strOldNo, SqlCommand sqlComm)
        {
            // Records the head-office number against the local number so later uploads of the same
            // document are skipped.
            SetCommand(sqlComm, "insert into [下载单据目录]([原编号], [新编号]) values (@p0, @p1)",
                strOldNo, strNo);
            sqlComm.ExecuteNonQuery();
        }

        public bool SaveRetailProof(XmlDocument xml,
            out string strError)
        {
            // Stores every 项 retail document in one transaction. On success strError is set to an
            // empty string, and the XML is not returned.
            ProofOperate po = new ProofOperate(this.SaveRetailProof);
            bool bRet = ProofProc(po, xml, out strError);
            // Unlike New, success clears strError instead of returning XML, because retail numbers
            // come from the caller.
            if (bRet)
                strError = "";
            return bRet;
        }

        // 保存一个电脑下载的零售单
        private string SaveRetailProof(XmlNode node,
            SqlCommand sqlComm)
        {
            DateTime t1;

            // 单据名称
            string strName = XmlFunc.GetString(node, "@名称");

            // 日期
            string strDate = XmlFunc.GetString(node, "@日期");
            // An unparseable 日期 throws here and rolls back the whole batch.
            t1 = Convert.ToDateTime(strDate);

            // The retail document must match a 单据模板 entry, whose 审核 script runs after the insert.
            XmlNode nodeTpl = m_xmlproofs.SelectSingleNode(strName);
            if (nodeTpl == null)
            {
                throw new Exception("模板错误: 找不到单据[" + strName + "]的模板");
            }


            // 编号
            string strNo = XmlFunc.GetString(node, "@编号");
            if (strNo == "")
                throw new Exception("没有编号");

            // 读取电脑零售所用的单据结构

            SetCommand(sqlComm, "select * from [零售单据] where [编号]=@p0", strNo);
            SqlDataAdapter adapter =
                new SqlDataAdapter(sqlComm);

            SqlCommandBuilder builder = new SqlCommandBuilder(adapter);

            DataSet sqlDataSet1 = new DataSet();

            adapter.Fill(sqlDataSet1, "t1");
            // Retail numbers come from the till and must be unique in [零售单据]. A repeat aborts the
            // batch, and the message points at the till number setting.
            if (sqlDataSet1.Tables[0].Rows.Count > 0)
            {
                throw new Exception("零售单[" + strNo + "]已经存在,请检查款台号是否正确设置!");
            }

            // 设置单据的表的行字段
            DataRow row = sqlDataSet1.Tables[0].NewRow();
            row["编号"] = strNo;
            this.FillRetailRow(row, node, sqlComm);

            // 将新行添加到数据集在
            sqlDataSet1.Tables[0].Rows.Add(row);

            // 更新数据库
            adapter.Update(sqlDataSet1, "t1");

            // 找到刚加进去的行的ID
            SetCommand(sqlComm, "select [ID] from [零售单据] where [编号]=@p0", strNo);
            // The new row's ID is read back by number after the insert, for use as the document ID
            // in the audit script.
            string strProofID = sqlComm.ExecuteScalar().ToString();

            // 执行零售单据审核内容
            DateTime t = m_account.LoginDay;
            // Retail documents are audited right away with the login day. No auditor is recorded
            // and no state is set.
            this.AuditProof(strName, node, strProofID,
                t.ToString("yyyy-MM-dd"), sqlComm);

            return strNo;
        }

        // 为一个零售单计算编号, 并且可能新建周期
        int CreateNewRetailID(int nPeriod, SqlCommand sqlComm)
        {
            // 找到周期中最大的编号
            sqlComm.CommandText = "select max([流水号]) from [零售单据] where [周期]="
                + nPeriod.ToString();
            object o = sqlComm.ExecuteScalar();
            // MAX over no rows gives DBNull, so an empty period starts at 1; a maximum of 41 gives
            // 42. The period is put into the SQL text as an integer.
            if (o == System.DBNull.Value)
                return 1;
            else
                return (int)o + 1;
        }

        // 根据输入的结点,设值表的行
        void FillRetailRow(DataRow dr, XmlNode node, SqlCommand sqlComm)
        {
            // 日期
            dr["日期"] = XmlFunc.GetString(node, "@日期");

            dr["内容"] = node.OuterXml;

            // Retail rows use the separate 零售单据索引 mapping and store no 目录 or 红冲原单.
            XmlNode nodeIndex = m_xml.SelectSingleNode("零售单据索引");
            if (nodeIndex == null)
                throw new Exception("模板错误: 没有[零售单据索引]");
            FillRowIndex(dr, node, nodeIndex, sqlComm);
        }

        // 电脑零售时, 查询单据
        // 装入一个单据
        public bool LoadRetailProof(string strNo, out string strXmlRet, out string strError)
        {
            // Reads the 内容 of a retail document from [零售单据] by number through the shared Load.
            return Load("零售单据", strNo, out strXmlRet, out strError);
        }

        /// <summary>
        /// 新建结算单据
        /// </summary>
        public bool NewSettleProof(XmlDocument doc, out string strError)
        {
            // Creates and audits one settlement document in its own transaction. The auditor comes
            // from the document's 操作员 element.
            if (m_xml == null)
            {
                strError = "模板错误: 请检查是否正确安装!";
                return false;
            }

            strError = "";
            SqlConnection connection = new SqlConnection(m_account.ConnectionString);
            bool bRet = true;
            SqlTransaction trans = null ;

            try
            {
                connection.Open();
                trans = connection.BeginTransaction();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = connection;
                sqlComm.Transaction = trans;

                XmlElement nodeDoc = doc.DocumentElement;

                // 新建单据
                string strNo = this.New(nodeDoc, sqlComm);

                // 审核单据
                string strUserNo = XmlFunc.GetString(nodeDoc, "操作员/@编号", "");
                string strUserName = XmlFunc.GetString(nodeDoc, "操作员/@名称", "");
                string strAuditDate = m_account.LoginDay.ToString("yyyy-MM-dd");
                // The audit date is the login day formatted as yyyy-MM-dd, and the auditor is the
                // settlement's operator.
                this.Audit(strNo, strUserNo, strUserName, strAuditDate, sqlComm);

                trans.Commit();
            }
            catch (Exception ex)
            {
                strError = GlobalFunc.GetExceptionMessage(ex);
                if (trans != null)
                    trans.Rollback();
                bRet = false;
            }
            finally
            {
                connection.Close();
            }

            return bRet;
        }

        /// <summary>
        /// 保存生成的结算单据
        /// </summary>
        /// <param name="doc">单据内容</param>
        /// <param name="sqlComm">数据库命令</param>
        public void SaveSettleProof(XmlDocument doc, SqlCommand sqlComm)
        {
            // Same New then Audit sequence as NewSettleProof, but it runs on the caller's command
            // and transaction and commits nothing. Errors are thrown to the caller.
            if (m_xml == null)
            {
                throw new Exception("模板错误: 请检查是否正确安装!");
            }

            XmlElement nodeDoc = doc.DocumentElement;

            // 新建单据
            string strNo = this.New(nodeDoc, sqlComm);

            // 审核单据
            string strUserNo = XmlFunc.GetString(nodeDoc, "操作员/@编号", "");
            string strUserName = XmlFunc.GetString(nodeDoc, "操作员/@名称", "");
            // The date is taken from LoginDayString here, where the other audit paths format
            // LoginDay themselves.
            string strAuditDate = m_account.LoginDayString;
            this.Audit(strNo, strUserNo, strUserName, strAuditDate, sqlComm);
        }

        /// <summary>
        /// 生成一个结算单据的XML描述
        /// </summary>
        /// <param name="dt">原始结算数据表</param>
        /// <param name="nBegin">开始行</param>
        /// <param name="nCount">行数, 0表示到最后一行</param>
        /// <param name="strProofName">单据名称</param>
        /// <param name="strUserNo">操作员编号</param>
        /// <param name="strUserName">操作员名称</param>
        /// <returns>单据的XML形式</returns>
        public XmlDocument CreateSettleProof(DataTable dt, int nBegin, int nCount,
            string strProofName, string strUserNo, string strUserName)
        {
            // 创建XML描述
            XmlDocument doc = new XmlDocument();
            // Starts from XmlFunc's default document, sets 名称, 日期 and the operator, then adds one
            // 明细 element with a 行 per selected table row. The result is suited to NewSettleProof
            // or SaveSettleProof.
            doc.LoadXml(XmlFunc.GetDefaultProofXml());
            XmlElement root = doc.DocumentElement;
            root.SetAttribute("名称", strProofName);
            root.SetAttribute("日期", m_account.LoginDayString);
            XmlFunc.SetString(root, "操作员/@编号", strUserNo);
            XmlFunc.SetString(root, "操作员/@名称", strUserName);
            XmlNode nodeDetail = doc.CreateElement("明细");
            nodeDetail = root.AppendChild(nodeDetail);
            // Only the chosen slice of dt is copied, so a large table can be split across several
            // settlement documents.
            this.AppendDetails(nodeDetail, dt, nBegin, nCount);
            return doc;
        }

        // 加入明细
		void AppendDetails(XmlNode nodeDetail, DataTable dt, int nBegin, int nCount)
        {
            // Row numbers 行号 restart at 1 in each document, whatever nBegin is.
            int nStartNo = 1;
            DataRow row;
            int j, nEnd;
            // nCount 0 means through the last row, and a larger range is cut at the end of the
            // table. With 10 rows, nBegin 8 and nCount 5, the end is clamped to 10, and rows 8 and
            // 9 become 行号 1 and 2.
            if (nCount == 0)
                nEnd = dt.Rows.Count;
            else
            {
                nEnd = nBegin + nCount;
                if (nEnd > dt.Rows.Count)
                    nEnd = dt.Rows.Count ;
            }
            // 遍历每一行
            for (j = nBegin; j < nEnd; j++)
            {
                row = dt.Rows[j];
                // 加入新行
                XmlElement nodeItem = nodeDetail.OwnerDocument.CreateElement("行");
                // Every column becomes an attribute named after the column, so the column names
                // must be valid XML names.
                nodeItem.SetAttribute("行号", nStartNo.ToString());
                nStartNo++;
                // 遍历项, 将资料填入行中
                foreach (DataColumn dc in dt.Columns)
                {
                    object v = row[dc];
                    // A null value is written as 0 for int and decimal columns and as an empty
                    // string otherwise, so each attribute is always present.
                    if (v == DBNull.Value)
                    {
                        if (dc.DataType == typeof(int))
                        {
                            v = 0;
                        }
                        else if (dc.DataType == typeof(decimal))
                        {
                            v = 0m;
                        }
                        else
                        {
                            v = "";
                        }
                    }
                    nodeItem.SetAttribute(dc.ColumnName, v.ToString());
                }
                nodeDetail.AppendChild(nodeItem);
            }
        }




    }
}
