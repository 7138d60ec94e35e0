/*
 * Loads, caches and serves the per-account state that the rest of the service relies on. Init
 * first asks GlobalState for a cached Account and builds a new one only when none exists. Building
 * one loads the XML template and creates the helper objects that receive this account, then reads
 * the single rows of [系统信息] and [系统状态], then fills in-memory lookup tables from [基本信息], [用户] and
 * [分店]. Login, branch and number-to-ID checks are answered from those cached DataViews, while the
 * overloads that take a SqlCommand query through the caller's own connection and transaction.
 * Period boundary dates are worked out from the day after the last closing and the configured
 * settle day and month.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace ERPWebService
{
  
    /// <summary>
    /// One instance exists per account name once cached in GlobalState, so every caller for that
    /// account shares these fields and cached tables.
    /// </summary>
    class Account
    {
        private string m_strAccountName;
        private string m_strConnection;
        private string m_strBaseConnection;

        private XmlDocument m_xmlTemplate;

        private string m_strTemplateType;

        private DateTime m_dtMonthPeriod;
        private DateTime m_dtYearPeriod;

        /// <summary>
        /// Set to the stored last closing day plus one, so it is the first day still open for
        /// entries.
        /// </summary>
        private DateTime m_dateDayLogin;

        /// <summary>
        /// The two Next dates are computed from the login day; the two Last dates are read directly
        /// from [系统状态].
        /// </summary>
        private DateTime m_dateNextMonthDay;
        private DateTime m_dateNextYearDay;
        private DateTime m_dateLastMonthDay;
        private DateTime m_dateLastYearDay;

        private int m_nSettleDay;      //月结日
        private int m_nSettleMonth;    //年结月份
        private bool m_bReadOnly;

        private string m_guid;
        private bool m_bLock;      //结账锁定

        /// <summary>
        /// Holds every [基本信息] row whose [删除] is not 'Y'; the view is sorted on 类型 then 编号 so Find
        /// can take a two-value key in that order.
        /// </summary>
        private DataTable m_dtFoundID;
        private DataView m_dvFoundID;

        /// <summary>
        /// Sorted on 用户名 so GetUserID can Find by user name alone.
        /// </summary>
        private DataTable m_dtUserID;
        private DataView m_dvUserID;
        /// <summary>
        /// Sorted on 编号 so CheckBranch can Find by branch number.
        /// </summary>
        private DataTable m_dtBranch;
        private DataView m_dvBranch;

        private Foundations m_foundation;
        private Proofs m_proof;
        private Lists m_list;
        private Credences m_credence;
        private SaveTable m_saveTable;
        private Settle m_settle;

        /// <summary>
        /// Inverse maps built from the same template elements by LoadProofNameTable, so each holds
        /// exactly the pairs of the other.
        /// </summary>
        private Hashtable m_htProofTypeToName;
        private Hashtable m_htProofNameToType;

        public string AccountName
        {
            get { return m_strAccountName; }
        }
        public string ConnectionString
        {
            get { return m_strConnection; }
            set { m_strConnection = value; }
        }
        public string BaseConnectionString
        {
            get { return m_strBaseConnection; }
            set { m_strBaseConnection = value; }
        }
        public XmlDocument Template
        {
            get { return m_xmlTemplate; }
        }
        public Foundations FoundationInstance
        {
            get { return m_foundation; }
        }
        public Proofs ProofInstance
        {
            get { return m_proof; }
        }
        public Lists ListInstance
        {
            get { return m_list; }
        }
        public Credences CredenceInstance
        {
            get { return m_credence; }
        }
        public SaveTable SaveTableInstance
        {
            get { return m_saveTable; }
        }
        public Settle SettleInstance
        {
            get { return m_settle; }
        }

        public DateTime MonthPeriod
        {
            get { return m_dtMonthPeriod; }
        }
        public DateTime YearPeriod
        {
            get { return m_dtYearPeriod; }
        }

        public DateTime LoginDay
        {
            get { return m_dateDayLogin; }
        }
        public string LoginDayString
        {
            get { return m_dateDayLogin.ToShortDateString(); }
        }

        public int SettleDay
        {
            get { return m_nSettleDay; }
        }

        public int SettleMonth
        {
            get { return m_nSettleMonth; }
        }
        public string Guid
        {
            get { return m_guid; }
        }
        public string TemplateType
        {
            get { return m_strTemplateType; }
        }
        public bool LockFlag
        {
            get { return m_bLock; }
        }
        public bool ReadOnly
        {
            get { return m_bReadOnly; }
        }

        public DateTime NextMonthDay
        {
            get { return m_dateNextMonthDay; }
        }

        public DateTime NextYearDay
        {
            get { return m_dateNextYearDay; }
        }

        public DateTime LastMonthDay
        {
            get { return m_dateLastMonthDay; }
        }

        public DateTime LastYearDay
        {
            get { return m_dateLastYearDay; }
        }


        /// <summary>
        /// Only stores the name and creates empty maps; the instance is not usable until
        /// LoadCyclostyleFile, LoadAccountInfo and RefreshID have run, which Init does in that
        /// order.
        /// </summary>
        public Account(string strAccountName)
        {
            m_strAccountName = strAccountName;
            m_htProofTypeToName = new Hashtable();
            m_htProofNameToType = new Hashtable();
        }

        /// <summary>
        /// Returns the cached instance when there is one, so the loading below runs once per
        /// account name. The new object is added to the cache only after every load succeeds; a
        /// throwing load leaves nothing cached, and the next call tries again.
        /// </summary>
        public static Account Init(GlobalState gState, string strAccountName)
        {
            Account acc = gState.GetAccountObject(strAccountName);
            if (acc != null) return acc;

            if (!gState.AccountExist(strAccountName))
                throw new Exception("账套不存在");

            acc = new Account(strAccountName);

            acc.BaseConnectionString = gState.ConnectString;
            // The database name is appended straight after the shared connection string, so that
            // string must already end with a separator that lets a new keyword follow.
            acc.ConnectionString = gState.ConnectString +
                            "Database=" + strAccountName;

            // The template must load before the account info, because the helper objects are
            // created from the template while the account info is being built.
            acc.LoadCyclostyleFile(gState);
            acc.LoadAccountInfo();
            acc.RefreshID();

            gState.AddAccountObject(strAccountName, acc);
            return acc;

        }
        /// <summary>
        /// A single adapter serves both queries: changing sqlComm.CommandText also changes the
        /// adapter's select command. Fill opens and closes the connection itself. Both tables must
        /// return at least one row, and only the first row of each is used.
        /// </summary>
        private void LoadAccountInfo()
        {
            DataSet ds = new DataSet();

            SqlConnection sqlConn = new SqlConnection(this.ConnectionString);
            SqlCommand sqlComm = new SqlCommand(
         "select * from [系统信息] where [ID] = 1",
                sqlConn);

            SqlDataAdapter sqlDA = new SqlDataAdapter(sqlComm);
            if (sqlDA.Fill(ds, "系统信息") <= 0)
                throw new Exception("系统错误: 没有[系统信息]");

            sqlComm.CommandText =
 "select * from [系统状态] where [ID] = 1";
            if (sqlDA.Fill(ds, "系统状态") <= 0)
                throw new Exception("系统错误: 没有[系统状态]");

            this.LoadAccountSystemInfo(ds.Tables["系统信息"].Rows[0]);
            this.LoadAccountSystemStatus(ds.Tables["系统状态"].Rows[0]);
        }

        /// <summary>
        /// Direct casts require the exact column types; a DBNull or a differently typed value
        /// raises InvalidCastException. Read-only is true only when 禁止写入 is exactly 1.
        /// </summary>
        private void LoadAccountSystemInfo(DataRow dr)
        {
            m_strTemplateType = (string)dr["账套类型"];
            m_bReadOnly = ((Int32)dr["禁止写入"] == 1);
            m_guid = dr["GUID"].ToString();
        }
        /// <summary>
        /// The settle day, settle month and login day must all be assigned before the two Calculate
        /// calls, because those methods read the fields and take no arguments. Example: a last
        /// closing on the last day of a month makes the login day the 1st of the following month.
        /// </summary>
        public void LoadAccountSystemStatus(DataRow dr)
        {
            m_nSettleDay = (Int32)dr["月结日期"];
            m_nSettleMonth = (Int32)dr["年结月份"];
            m_dateDayLogin = (DateTime)dr["最近结账日"];
            m_dateDayLogin = m_dateDayLogin.AddDays(1);
            m_bLock = ((Int32)dr["结账锁定"] == 1);

            m_dtMonthPeriod = (DateTime)dr["月编号周期"];
            m_dtYearPeriod = (DateTime)dr["年编号周期"];

            m_dateNextMonthDay = CalculateNextMonthDay();
            m_dateNextYearDay = CalculateNextYearDay();

            m_dateLastMonthDay = (DateTime)dr["最近月结日"];
            m_dateLastYearDay = (DateTime)dr["最近年结日"];
        }

        public void LoadCyclostyleFile(GlobalState gState)
        {
            m_xmlTemplate = new XmlDocument();
            try
            {
                m_xmlTemplate.Load(gState.CyclostyleFile);
            }
            catch { m_xmlTemplate = null; throw new Exception("系统错误: 模板Xml为空"); }
            if (!this.LoadProofNameTable())
                throw new Exception("系统错误: 获取单据名称错误");

            m_foundation = new Foundations(this);;
            m_proof = new Proofs(this);

            m_list = new Lists(this);
            m_credence = new Credences(this);
            m_saveTable = new SaveTable(this);
            m_settle = new Settle(this);
        }


        /// <summary>
        /// Returns the settle day in the login day's month, or in the next month when the login day
        /// is already past the settle day; December rolls over to January of the next year.
        /// Example: settle day 25 with a login on the 28th of March gives month 4, so the result is
        /// 25 January plus 3 months, which is 25 April. The settle day must be 1–31 or the DateTime
        /// constructor throws. AddMonths clamps to month end, so settle day 31 in April gives the
        /// 30th.
        /// </summary>
        private DateTime CalculateNextMonthDay() //计算下一月结日
        {
            int iYear = m_dateDayLogin.Year;
            int iMonth = m_dateDayLogin.Month;
            int iDay = m_dateDayLogin.Day;

            if (iDay > m_nSettleDay)
            {
                iMonth++;
                if (iMonth > 12)
                {
                    iMonth = 1;
                    iYear++;
                }
            }

            DateTime dtDate = new DateTime(iYear, 1, m_nSettleDay);
            if (iMonth > 1)
                dtDate = dtDate.AddMonths(iMonth - 1);
            return dtDate;
        }

        /// <summary>
        /// Moves to the next year only when the login day is past the settle month, or is in the
        /// settle month after the settle day. Example: settle month 6 and day 30 with a login on 5
        /// July gives 30 June of the following year; a login on 10 June gives 30 June of the same
        /// year. The date is built in January and then shifted, with the same month-end clamping as
        /// above.
        /// </summary>
        private DateTime CalculateNextYearDay()  //计算下一年结日
        {
            int iYear = m_dateDayLogin.Year;
            int iMonth = m_dateDayLogin.Month;
            int iDay = m_dateDayLogin.Day;

            if (iMonth > m_nSettleMonth || (iMonth == m_nSettleMonth && iDay > m_nSettleDay))
            {
                iYear++;
            }

            DateTime dtDate = new DateTime(iYear, 1, m_nSettleDay);
            if (m_nSettleMonth > 1)
                dtDate = dtDate.AddMonths(m_nSettleMonth - 1);
            return dtDate;

        }
        /// <summary>
        /// Returns false only when the root or the 单据模板 node is missing. Each element child
        /// supplies its element name and its 类型 attribute; a missing attribute gives an empty type.
        /// Hashtable.Add throws on a duplicate key, so a repeated name or type makes the whole load
        /// throw.
        /// </summary>
        private bool LoadProofNameTable()
        {
            m_htProofTypeToName.Clear();
            m_htProofNameToType.Clear();

            XmlNode nodeRoot = m_xmlTemplate.DocumentElement;
            if (nodeRoot == null) return false;

            nodeRoot = nodeRoot.SelectSingleNode("单据模板");
            if (nodeRoot == null) return false;

            string strName;
            string strType;
            foreach (XmlNode nodeProof in nodeRoot.ChildNodes)
            {
                if (nodeProof.NodeType != XmlNodeType.Element) continue;
                strName = nodeProof.Name;
                strType = ((XmlElement)nodeProof).GetAttribute("类型");
                m_htProofTypeToName.Add(strType, strName);
                m_htProofNameToType.Add(strName, strType);
            }
            return true;
        }
        /// <summary>
        /// An unknown type throws instead of returning null, so callers never have to check the
        /// result.
        /// </summary>
        public string ProofTypeToName(string strType)
        {
            object  nameObj = m_htProofTypeToName[strType];
            if (nameObj == null)
                throw new Exception("没有单据类型[" + strType + "]");
            return (string)nameObj;
        }
        public string ProofNameToType(string strName)
        {

            object typeObj = m_htProofNameToType[strName];
            if (typeObj == null)
                throw new Exception("没有单据种类[" + strName + "]");
            return (string)typeObj;
        }

        /// <summary>
        /// Existing DataTables are cleared and refilled rather than replaced, but new DataViews are
        /// built each time. The single command object is reused, so each change to CommandText
        /// redirects the same adapter. Any failure, including one that happens partway through, is
        /// rethrown as one exception with a combined message.
        /// </summary>
        public void RefreshID()
        {
            SqlConnection sqlConn = new SqlConnection(ConnectionString);
            SqlCommand sqlComm = new SqlCommand(
            "select [ID], [类型], [编号], [名称] from [基本信息] where [删除]<>'Y'",
                sqlConn);
            try
            {
                if (m_dtFoundID == null)
                {
                    m_dtFoundID = new DataTable("ID");
                }
                else
                {
                    m_dtFoundID.Clear();
                }
                SqlDataAdapter sqlDA = new SqlDataAdapter(sqlComm);
                sqlDA.Fill(m_dtFoundID);
                m_dvFoundID = new DataView(m_dtFoundID);
                m_dvFoundID.Sort = "类型, 编号";

                if (m_dtUserID == null)
                {
                    m_dtUserID = new DataTable("UserID");
                }
                else
                {
                    m_dtUserID.Clear();
                }
                Int32 iUserCount = GlobalState.UserCount;
                // Only the first UserCount rows are returned, so a user outside them is absent
                // from the cache and GetUserID returns null for that user.
                sqlComm.CommandText =
                  "select top " + iUserCount.ToString() +
                  " [ID], [职员ID], [用户名], [密码] from [用户]";
                sqlDA.Fill(m_dtUserID);
                m_dvUserID = new DataView(m_dtUserID);
                m_dvUserID.Sort = "用户名";
                if (m_dtBranch == null)
                {
                    m_dtBranch = new DataTable("Branch");
                }
                else
                {
                    m_dtBranch.Clear();
                }
                // The branch password comes from [分店], but the branch number comes from the [基本信息]
                // row joined on the same ID.
                sqlComm.CommandText =
                    "select [编号], [密码] from [分店] A inner join [基本信息] B on A.ID=B.ID";
                sqlDA.Fill(m_dtBranch);
                m_dvBranch = new DataView(m_dtBranch);
                m_dvBranch.Sort = "编号";
            }
            catch (Exception e)
            {
                throw new Exception("系统错误: 加载编号表失败, " + GlobalFunc.GetExceptionMessage(e));
            }

        }
        /// <summary>
        /// Returns null when the cache is not loaded, the user name is not found, the password
        /// string differs (ordinal, case-sensitive), or the linked staff ID has no 职员 row in the
        /// cached table. Returns an empty string when the user's 职员ID yields an ID value of 0.
        /// Otherwise returns that staff member's 编号.
        /// </summary>
        public string GetUserID(string strUser, string strPwd)
        {
            if (m_dvUserID == null)
                return null;
            int index = m_dvUserID.Find(strUser);
            
            if(index < 0)
                return null;
            string passwordFound = (string)m_dvUserID[index]["密码"];
            if (passwordFound != strPwd)
                return null;
            object objID = m_dvUserID[index]["职员ID"];

            ID id = new ID(objID);
            if (id.Value == 0) 
                return "";
            // Searches the full cached table rather than the sorted view, because the view is
            // keyed on 类型 and 编号, not on ID.
            DataRow[] rows = m_dtFoundID.Select("ID='"+id.ToString()+"' and 类型='职员'");
            if(rows.Length <= 0) 
                return null;
            return (string)rows[0]["编号"];

        }
        /// <summary>
        /// Returns false when the cache is not loaded, the branch number is absent, or the stored
        /// password differs; a match needs both values to be equal.
        /// </summary>
        public bool CheckBranch(string strBranchNo, string strPwd)
        {
            if (m_dvBranch == null)
                return false;
            int index = m_dvBranch.Find(strBranchNo);

            if (index < 0)
                return false;
            string passwordFound = (string)m_dvBranch[index]["密码"];
            if (passwordFound != strPwd)
                return false;
            return true;
        }

        /// <summary>
        /// Resolves the 商户 number through the cached table, which throws when the number is
        /// unknown, then runs the database check. Every exception is turned into a false return
        /// with its message in strError.
        /// </summary>
        public bool CheckBranchGuid(string strBranch, string strBranchGuid, out string strError)
        {
            strError = "";
            bool bRet = true;
            try
            {
                string strID = this.FoundNoToID("商户",strBranch);
                CheckBranchGuid(strID, strBranchGuid);

            }
            catch (Exception e)
            {
                strError = GlobalFunc.GetExceptionMessage(e);
                bRet = false;
            }
            return bRet;
            
        }

        /// <summary>
        /// The branch ID must map to type 门店 in [信息级别对应]. If no mapping row exists, ExecuteScalar
        /// returns null and ToString throws; that exception is caught like the others. A stored
        /// GUID that is empty is overwritten with the supplied GUID and saved, so the first caller
        /// binds the branch. After that, only the same GUID passes. Every failure is rethrown as a
        /// plain Exception, after finally has closed the connection.
        /// </summary>
        void CheckBranchGuid(string strBranchID, string strBranchGuid)
        {
            SqlConnection sqlConn = new SqlConnection(this.ConnectionString);
            bool bRet = true;
            string strError = "";
            try
            {
                sqlConn.Open();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandText = "select [类型] from [信息级别对应] where [ID]=@ID";
                sqlComm.Parameters.AddWithValue("@ID", strBranchID);
                string strClassType = sqlComm.ExecuteScalar().ToString();
                if (strClassType != "门店") 
                    throw new Exception("没有找到门店编号");
                // The @ID parameter added earlier stays on the command, so this second query
                // reuses it.
                sqlComm.CommandText =
                    "select * from [分店] where [ID]=@ID";

                DataSet ds = new DataSet();
                SqlDataAdapter sqlDA = new SqlDataAdapter(sqlComm);
                // The builder generates the UPDATE used by sqlDA.Update below, which needs [分店] to
                // expose a primary key.
                SqlCommandBuilder sqlCmdBldr = new SqlCommandBuilder(sqlDA);

                sqlDA.Fill(ds, "t1");

                DataRow dr;
                DataTable dt = ds.Tables["t1"];

                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                    string strGuid = (string)dr["GUID"];
                    if (strGuid == "")
                    {
                        dr["GUID"] = strBranchGuid;
                        sqlDA.Update(ds, "t1");
                        return;
                    }
                    if (strGuid != strBranchGuid)
                    {
                        throw new Exception("门店GUID不符");
                    }

                }
                else
                {
                    throw new Exception("找不到门店登录账号");
                }
            }
            catch (Exception e)
            {
                strError = GlobalFunc.GetExceptionMessage(e);
                bRet = false;
            }
            finally { sqlConn.Close(); }
            if (!bRet)
            {
                throw new Exception(strError);
            }
        }


        /// <summary>
        /// A separate command shares the caller's connection and transaction. The lookup therefore
        /// sees rows the caller has not committed yet, and leaves the caller's CommandText and
        /// Parameters untouched. An empty number maps to "0" without a query, and a number that is
        /// not found throws.
        /// </summary>
        public string NoToID(string strTableName, string strNo, SqlCommand sqlComm)
        {
            SqlCommand sqlCommTmp = new SqlCommand();
            sqlCommTmp.Connection = sqlComm.Connection;
            sqlCommTmp.Transaction = sqlComm.Transaction;


            if (strNo == "") return "0";
            object obj;
            sqlCommTmp.CommandText =
"select [ID] from " + QuoteName(strTableName) + " where [编号]=@No";
            sqlCommTmp.Parameters.AddWithValue("@No", strNo);
            obj = sqlCommTmp.ExecuteScalar();
            if (obj == null)
                throw new Exception("[" + strTableName + "] 中找不到编号:" + strNo);
            return obj.ToString();
        }

        /// <summary>
        /// Same pattern as NoToID, but the number is matched within one 类型 in [信息级别].
        /// </summary>
        public string ClassNoToID(string strClassType, string strNo, SqlCommand sqlComm)
        {
            SqlCommand sqlCommTmp = new SqlCommand();
            sqlCommTmp.Connection = sqlComm.Connection;
            sqlCommTmp.Transaction = sqlComm.Transaction;

            if (strNo == "") return "0";
            sqlCommTmp.CommandText =
"select [ID] from [信息级别] where [类型]=@Type and [编号]=@No";
            sqlCommTmp.Parameters.AddWithValue("@Type", strClassType);
            sqlCommTmp.Parameters.AddWithValue("@No", strNo);
            object idObj = sqlCommTmp.ExecuteScalar();
            if (idObj == null)
                throw new Exception("[" + strClassType + "]中找不到编号:" + strNo);
            return idObj.ToString();
        }

        /// <summary>
        /// Queries the live table inside the caller's transaction, so rows with [删除]='Y' and rows
        /// added since the last RefreshID can be found. The cached overload below finds neither.
        /// </summary>
        public string FoundNoToID(string strFoundType, string strNo, SqlCommand sqlComm)
        {
            SqlCommand sqlCommTmp = new SqlCommand();
            sqlCommTmp.Connection = sqlComm.Connection;
            sqlCommTmp.Transaction = sqlComm.Transaction;

            if (strNo == "") return "0";
            object obj;
            sqlCommTmp.CommandText =
         "select [ID] from [基本信息] where [类型]=@Type and [编号]=@No";
            sqlCommTmp.Parameters.AddWithValue("@Type", strFoundType);
            sqlCommTmp.Parameters.AddWithValue("@No", strNo);
            obj = sqlCommTmp.ExecuteScalar();
            if (obj == null)
                throw new Exception("[" + strFoundType + "]中找不到编号:" + strNo);
            return obj.ToString();
        }
        /// <summary>
        /// The key array must follow the view's sort order: type first, then number. An empty
        /// number gives "0", an uninitialised cache throws, and a number that is not found throws.
        /// </summary>
        public string FoundNoToID(string strFoundType, string strNo)
        {
            if (strNo == "") return "0";
            if (m_dvFoundID == null)
                throw new Exception("系统错误,基本信息编号表没有初始化");
            int i = m_dvFoundID.Find(new object[] { strFoundType, strNo });
            if (i < 0)
                throw new Exception("[" + strFoundType + "]中找不到编号:" + strNo);
            return m_dvFoundID[i]["ID"].ToString();
        }
        /// <summary>
        /// Same lookup as the cached FoundNoToID, but returns 名称; an empty number gives an empty
        /// string instead of "0".
        /// </summary>
        public string FoundNameFromNo(string strFoundType, string strNo)
        {
            if (strNo == "") return "";
            if (m_dvFoundID == null)
                throw new Exception("系统错误,基本信息编号表没有初始化");
            int i = m_dvFoundID.Find(new object[] { strFoundType, strNo });
            if (i < 0)
                throw new Exception("[" + strFoundType + "]中找不到编号:" + strNo);
            return m_dvFoundID[i]["名称"].ToString();
        }

        /// <summary>
        /// Unlike the lookups above, this reuses the caller's command: it overwrites CommandText
        /// and clears Parameters both before and after the query, so the caller must set both again
        /// afterwards. Returns "-1" when there is no mapping row.
        /// </summary>
        public string ClassIDFromFoundID(string strID, SqlCommand sqlComm)
        {
            sqlComm.CommandText =
                "select [CID] from [信息级别对应] where [ID]=@ID";
            sqlComm.Parameters.Clear();
            sqlComm.Parameters.AddWithValue("@ID", strID);
            object obj = sqlComm.ExecuteScalar();
            sqlComm.Parameters.Clear();
            if (obj == null) return "-1";
            return obj.ToString();
        }

        /// <summary>
        /// Returns the outer XML of 基本模板/万能查询表, or an empty string when the template or that node
        /// is missing.
        /// </summary>
        public string GetQueryListTemplate()
        {
            if (m_xmlTemplate == null)
                return "";

            XmlNode tplNode = m_xmlTemplate.DocumentElement.SelectSingleNode("基本模板/万能查询表");
            if (tplNode == null)
                return "";
            return tplNode.OuterXml;
        }
        /// <summary>
        /// The condition 1=2 returns no rows, so FillSchema adds only column and key metadata, in a
        /// table named after the queried object. The return inside try still runs finally, which
        /// closes the connection. On failure the result is null and the message is placed in
        /// strError.
        /// </summary>
        public DataSet GetQuerySchema(string strName, out string strError)
        {
            strError = "";


            SqlConnection sqlConn = new SqlConnection(ConnectionString);
            DataSet ds = null;

            try
            {
                sqlConn.Open();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;

                ds = new DataSet();

                sqlComm.CommandText =
                 "select * from " + QuoteName(strName) + " where 1=2";
                SqlDataAdapter sqlDA = new SqlDataAdapter(sqlComm);
                sqlDA.FillSchema(ds, SchemaType.Mapped, strName);

                return ds;

            }
            catch (Exception e)
            {
                strError = "查询失败 :" + GlobalFunc.GetExceptionMessage(e);
                ds = null;

            }
            finally
            {
                sqlConn.Close();
            }
            return ds;
        }

        /// <summary>
        /// Doubling every ']' keeps the whole name inside one bracketed identifier; for example
        /// "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteName(string strName)
        {
            return "[" + strName.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Runs the given text exactly as supplied, with a 600-second timeout; each result set
        /// becomes its own table in the DataSet. On failure it returns null and sets strError, as
        /// GetQuerySchema does.
        /// </summary>
        public DataSet ExcuteSqlQuery(string strSql, out string strError)
        {
            strError = "";


            SqlConnection sqlConn = new SqlConnection(ConnectionString);
            DataSet ds = null;

            try
            {
                sqlConn.Open();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.CommandTimeout = 600;
                sqlComm.Connection = sqlConn;

                ds = new DataSet();

                sqlComm.CommandText = strSql;

                SqlDataAdapter sqlDA = new SqlDataAdapter(sqlComm);
                sqlDA.Fill(ds);

                return ds;
            }
            catch (Exception e)
            {
                strError = "查询失败 :" + GlobalFunc.GetExceptionMessage(e);
                ds = null;

            }
            finally
            {
                sqlConn.Close();
            }
            return ds;
        }

        /// <summary>
        /// Returns true at once, without touching the database, when the in-memory flag is already
        /// set. The flag is set only after the UPDATE succeeds, so a failed update leaves memory
        /// and database in agreement.
        /// </summary>
        public bool Lock(DateTime date, out string strError)
        {


            strError = "";
            if (LockFlag) return true;
            SqlConnection sqlConn = new SqlConnection(this.ConnectionString);
            try
            {
                sqlConn.Open();
                SqlCommand sqlComm = new SqlCommand(
                    "update [系统状态] set [结账锁定]=1 where [ID]=1", sqlConn);
                sqlComm.ExecuteNonQuery();
                m_bLock = true;
                 
            }
            catch (Exception e)
            {
                strError = GlobalFunc.GetExceptionMessage(e);
                return false;
            }
            finally
            {
                sqlConn.Close();
            }
            return true;
        }
    }
}
