/*
 * Holds one retail return slip while it is being entered: the item now being keyed in, a DataTable
 * of finished lines, a running total, and up to five parked slips stored as XML. Setting Price,
 * Quantity or StorePrice calls CalcuAmount, which keeps the line amount and the total in step;
 * DataAddRow then moves the item into the table and clears the entry fields. LoadSetting has to
 * run before SaveProof, because CreateNo and SaveSetting write into the settings document it
 * creates. SaveProof numbers the slip, builds its XML with GetXml(true), sends it through
 * Global.Request and prints only if the server accepts it. WaitProof parks GetXml(false) and
 * SetXml restores a parked slip into the table.
 */
namespace 零售退货台
{
    using System;
    using System.Data;
    using System.Collections;
    using System.Xml;
    using Common;
    /// <summary>
    /// 销售数据处理
    /// </summary>
    public class SalesDataProcess
    {
        /// <summary>
        /// Relative path appended to Path.Data; LoadSetting reads the desk number, date, ticket
        /// number and print template from attributes on this file's root element.
        /// </summary>
        private const string csSettingFile = @"Sys/零售前台设置.xml";  // 本机销售设置文件 (Data 下的 Sys 文件夹; Mono 下文件名区分大小写)
        private DataTable m_DataTable;          // 数据表
        /// <summary>
        /// Always equals the sum of the table's 金额 column plus m_dAmount, the amount of the item
        /// still being entered; CalcuAmount, DataDeleteRow and SetXml all keep that sum.
        /// </summary>
        private decimal m_dTotalAmount;         // 销售合计
        private string m_sArticleNo;            // 商品编码
        private string m_sArticleName;          // 商品名称
        private string m_sArticleUnit;          // 单位
        private decimal m_dQuantity;            // 数量
        private decimal m_dPrice;               // 单价
        /// <summary>
        /// Amount of the item being entered; it is already counted in m_dTotalAmount, so it must be
        /// taken back out before it is replaced.
        /// </summary>
        private decimal m_dAmount;              // 金额
        private string m_sShiefNo;              // 柜台号
        private string m_sSerialNo;             // 批号
        private string m_sValidDate;            // 失效期
        private string m_sMemberNo;             // 会员号
        private string m_sEmployeeNo;           // 业务员编号
        private string m_sEmployeeName;         // 业务员名称
        private decimal m_dStorePrice;          // 成本价
        private decimal m_dStoreAmount;         // 成本金额
        private XmlDocument m_xmlSettingFile;   // 本机零售设置文件
        private string m_sPrintXml;             // 打印文件
        private string m_sCashDeskNo;           // 款台号
        /// <summary>
        /// Last used ticket sequence for the current date, combined by CreateNo into the slip
        /// number.
        /// </summary>
        private int m_nSerialNo;                // 零售号
        private DateTime m_Date;                // 日期
        /// <summary>
        /// Assigned only by SaveProof, so a slip parked by WaitProof carries whatever number was
        /// last assigned.
        /// </summary>
        private string m_sProofNo;              // 本次单据号
        private bool m_bBackFlag;

        /// <summary>
        /// Key for the next parked slip; it starts at 1 and goes up once for each call to
        /// WaitProof.
        /// </summary>
        private int m_nSerial = 1;
        /// <summary>
        /// Parked slips as XmlDocuments keyed by m_nSerial; WaitProof keeps no more than five of
        /// them.
        /// </summary>
        private Hashtable m_WaitingList = new Hashtable(5);

        /// <summary>
        /// 构造
        /// </summary>
        public SalesDataProcess()
        {
            // These column names also serve as the XML attribute names in GetXml and SetXml, so
            // renaming one changes the slip format in both directions.
            m_DataTable = new DataTable();
            m_DataTable.Columns.Add("商品编号", typeof(string));
            m_DataTable.Columns.Add("商品名称", typeof(string));
            m_DataTable.Columns.Add("单位", typeof(string));
            m_DataTable.Columns.Add("货位", typeof(string));
            m_DataTable.Columns.Add("批号", typeof(string));
            m_DataTable.Columns.Add("失效期", typeof(string));
            m_DataTable.Columns.Add("数量", typeof(decimal));
            m_DataTable.Columns.Add("单价", typeof(decimal));
            m_DataTable.Columns.Add("金额", typeof(decimal));
            m_DataTable.Columns.Add("成本", typeof(decimal));

            // The bound view cannot add or edit rows, so the grid can only change the table
            // through DataAddRow and DataDeleteRow.
            m_DataTable.DefaultView.AllowNew = false;
            m_DataTable.DefaultView.AllowEdit = false;

        }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string ArticleNo
        {
            set
            {
                m_sArticleNo = value;
            }
            get 
            {
                return m_sArticleNo;
            }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ArticleName
        {
            set
            {
                m_sArticleName = value;
            }
            get 
            {
                return m_sArticleName;
            }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string ArticleUnit
        {
            set
            {
                m_sArticleUnit = value;
            }
            get 
            {
                return m_sArticleUnit;
            }
        }
        /// <summary>
        /// 柜台号
        /// </summary>
        public string ShiefNo
        {
            set
            {
                m_sShiefNo = value;
            }
            get 
            {
                return m_sShiefNo;
            }
        }
        /// <summary>
        /// 批号
        /// </summary>
        public string SerialNo
        {
            set
            {
                m_sSerialNo = value;
            }
            get 
            {
                return m_sSerialNo;
            }
        }

        /// <summary>
        /// 失效期
        /// </summary>
        public string ValidDate
        {
            set
            {
                m_sValidDate = value;
            }
            get 
            {
                return m_sValidDate;
            }
        }

        /// <summary>
        /// 零售数量
        /// </summary>
        public decimal Quantity
        {
            set
            {
                m_dQuantity = value;
                CalcuAmount();  // 重新计算金额
            }
            get
            {
                return m_dQuantity;
            }
        }
        /// <summary>
        /// 重新计算金额
        /// </summary>
        private void CalcuAmount()
        {
            // Subtracting the old amount before adding the new one keeps the total right however
            // often price or quantity changes. Example: qty 2 at 12.50 gave 25.00; setting qty 3
            // removes 25.00 and adds 37.50.
            m_dTotalAmount -= m_dAmount;  // 消去原金额
            m_dAmount = m_dQuantity * m_dPrice;  // 计算金额
            m_dAmount = Global.Round(m_dAmount,2);
            m_dTotalAmount += m_dAmount;  // 新金额

            // The cost amount is rounded the same way but is not added to the total; it only goes
            // into the row's 成本 column.
            m_dStoreAmount = m_dQuantity * m_dStorePrice;  // 成本金额
            m_dStoreAmount = Global.Round(m_dStoreAmount,2);
        }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price
        {
            set
            {
                m_dPrice = value;
                CalcuAmount();  // 重新计算金额
            }
            get
            {
                return m_dPrice;
            }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount
        {
            get
            {
                return m_dAmount;
            }
        }
        /// <summary>
        /// 成本价
        /// </summary>
        public decimal StorePrice
        {
            set
            {
                m_dStorePrice = value;
                CalcuAmount();  // 重新计算金额
            }
            get
            {
                return m_dStorePrice;
            }
        }

        /// <summary>
        /// 成本金额
        /// </summary>
        public decimal StoreAmount
        {
            get
            {
                return m_dStoreAmount;
            }
        }

        /// <summary>
        /// 销售合计
        /// </summary>
        public decimal TotalAmount
        {
            get
            {
                return m_dTotalAmount;
            }
        }

        /// <summary>
        /// 会员号
        /// </summary>
        public string MemberNo
        {
            set
            {
                m_sMemberNo = value;
            }
            get 
            {
                return m_sMemberNo;
            }
        }

        /// <summary>
        /// 业务员编号
        /// </summary>
        public string EmployeeNo
        {
            set
            {
                m_sEmployeeNo = value;
            }
            get 
            {
                return m_sEmployeeNo;
            }
        }

        /// <summary>
        /// 业务员名称
        /// </summary>
        public string EmployeeName
        {
            set
            {
                m_sEmployeeName = value;
            }
            get 
            {
                return m_sEmployeeName;
            }
        }
        /// <summary>
        /// 数据表
        /// </summary>
        public DataTable GridDataTable
        {
            get 
            {
                return m_DataTable;
            }
        }
        /// <summary>
        /// 取数据条数
        /// </summary>
        public int DataCount
        {
            get 
            {
                return m_DataTable.Rows.Count;
            }
        }
        /// <summary>
        /// 暂存单据表
        /// </summary>
        public Hashtable WaitingList
        {
            get 
            {
                return m_WaitingList;
            }
        }
        /// <summary>
        /// 退货标志
        /// </summary>
        public bool BackFlag
        {
            set
            {
                m_bBackFlag = value;
            }
        }
        /// <summary>
        /// 新建单据
        /// </summary>
        public void NewProof()
        {
            // Clears the lines, the entry fields and the total for a new slip; the waiting list,
            // m_nSerial and m_sProofNo are not touched.
            m_DataTable.Rows.Clear();
            m_dTotalAmount = 0;
            m_sArticleNo = "";
            m_sArticleName = "";
            m_sArticleUnit = "";
            m_sShiefNo = "";
            m_sSerialNo = "";
            m_sValidDate = "";
            m_dQuantity = 0;
            m_dPrice = 0;
            m_dAmount = 0;
            m_dStorePrice = 0;
            m_dStoreAmount = 0;

            m_sMemberNo = "";
            m_sEmployeeNo = "";
            m_sEmployeeName = "";
            m_bBackFlag = false;
        }
        /// <summary>
        /// 读取本机销售设置
        /// </summary>
        public void LoadSetting()
        {
            // Any failure goes to the defaults: a missing file, or a missing attribute, whose
            // empty string makes DateTime.Parse or int.Parse throw. The catch also loads an empty
            // 设置 root so SaveSetting always has an element to write to.
            m_xmlSettingFile = new XmlDocument();
            try
            {
                    m_xmlSettingFile.Load( Path.Data+csSettingFile);
                    m_sCashDeskNo = m_xmlSettingFile.DocumentElement.GetAttribute("款台号");
                    m_Date = DateTime.Parse(m_xmlSettingFile.DocumentElement.GetAttribute("日期"));
                    m_nSerialNo = int.Parse(m_xmlSettingFile.DocumentElement.GetAttribute("票号"));
                    m_sPrintXml = m_xmlSettingFile.DocumentElement.GetAttribute("退货打印");
            }
            catch
            {
                m_xmlSettingFile.LoadXml("<设置/>");
                m_sCashDeskNo = "00";
                m_nSerialNo = 0;
                m_Date = Global.LogDate;
                m_sPrintXml = "print零售退货单.XML";
            }
        }
        /// <summary>
        /// 保存本机销售设置
        /// </summary>
        private void SaveSetting()
        {
            // Only the in-memory document is changed here. The date written is
            // Global.LogDateString, not m_Date.
            m_xmlSettingFile.DocumentElement.SetAttribute("款台号", m_sCashDeskNo);
            m_xmlSettingFile.DocumentElement.SetAttribute("票号", m_nSerialNo.ToString());
            m_xmlSettingFile.DocumentElement.SetAttribute("日期", Global.LogDateString);
            m_xmlSettingFile.DocumentElement.SetAttribute("退货打印", m_sPrintXml);
        }
        /// <summary>
        /// 建立单据号
        /// 款台号 + 月份(2位) + 日期(2位) + 序号(4位)
        /// </summary>
        /// <returns></returns>
        private string CreateNo()
        {
            // When the business date has moved on, the sequence restarts at 0. GetSerialNo below
            // can still replace it with the last number stored in the database for that day.
            if (m_Date != Global.LogDate)
            {
                m_nSerialNo = 0;
                m_Date = Global.LogDate;
            }
            GetSerialNo();
            
            m_nSerialNo++;
            SaveSetting();
            // Example: desk "01", 7 March, last stored number "0103070042" gives sequence 42, then
            // 43, and the result is "0103070043". From 10000 on, the sequence takes five digits.
            return m_sCashDeskNo + Global.LogDate.Month.ToString("00") + Global.LogDate.Day.ToString("00") + m_nSerialNo.ToString("0000"); 
        }
        /// <summary>
        /// 取当前票号
        /// </summary>
        public void GetSerialNo()
        {
            string sTag;
            string sResult = null;

            // 查找当前款台该日的最后单编号
            sTag = (m_sCashDeskNo ?? "").Replace("'", "''") + Global.LogDate.Month.ToString("00") + Global.LogDate.Day.ToString("00");  
            // Looks for the newest number (highest ID) in 零售单据 that starts with desk + MMDD.
            // Doubling single quotes keeps a quote in the desk number inside the SQL string
            // literal. The sResult message is not used.
            DataSet ds = Global.Request.ExecuteSQLQuery("Select Top 1 ID, 编号 From 零售单据 Where 编号 Like '" + sTag
                    + "%' Order By ID Desc", out sResult);
            // If the query returns no DataSet or no row, m_nSerialNo keeps its current value.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                sTag = ds.Tables[0].Rows[0]["编号"].ToString();
                int len = sTag.Length;
                // The last four characters are read as the sequence; int.Parse throws if they are
                // not digits.
                m_nSerialNo = int.Parse(sTag.Substring(len - 4));
            }
        }
        /// <summary>
        /// 建立零售退货单
        /// </summary>
        public string SaveProof()
        {
            // The number is created first so GetXml puts it into the 编号 attribute.
            m_sProofNo = CreateNo();  // 建立单据号

            XmlDocument xml = GetXml(true);
            string sResult = null;
            bool bFlag = Global.Request.ProofNewAudit(xml.OuterXml, out sResult);
            if (bFlag)
            {
                // The slip is printed only when ProofNewAudit reports success; sResult is returned
                // in either case.
                Print.ShowPrintDialog(m_sPrintXml, xml);
            }
            return sResult;
        }

        /// <summary>
        /// 添加商品明细
        /// </summary>
        public void DataAddRow()
        {
            DataRow row = m_DataTable.NewRow();
            row["商品编号"] = m_sArticleNo;
            row["商品名称"] = m_sArticleName;
            row["单位"] = m_sArticleUnit;
            row["货位"] = m_sShiefNo;
            row["批号"] = m_sSerialNo;
            row["失效期"] = m_sValidDate;
            row["数量"] = m_dQuantity;
            row["单价"] = m_dPrice;
            row["金额"] = m_dAmount;
            row["成本"] = m_dStoreAmount;
            m_DataTable.Rows.Add(row);

            // 数据重新初始化
            m_dAmount = 0;
            // m_dAmount was set to zero just above without being subtracted from the total, so its
            // value stays counted as the new row's 金额. The other entry fields are cleared for the
            // next item.
            m_sArticleNo = "";
            m_sArticleName = "";
            m_sArticleUnit = "";
            m_sShiefNo = "";
            m_sSerialNo = "";
            m_sValidDate = "";
            m_dQuantity = 0;
            m_dPrice = 0;
            m_dStorePrice = 0;
            m_dStoreAmount = 0;
        }
        /// <summary>
        /// 删除商品明细
        /// </summary>
        public void DataDeleteRow(int nRowIndex)
        {
            try
            {
                // nRowIndex indexes DefaultView, which is in view order, not in Rows order.
                DataRow row = m_DataTable.DefaultView[nRowIndex].Row;
                row.Delete();  // 删除
                // AcceptChanges removes the deleted row physically, so CalcuTotalAmount does not
                // read a row in the Deleted state, which would throw.
                m_DataTable.AcceptChanges();
                CalcuTotalAmount();
                // Any exception, such as an index out of range, is swallowed and the row and total
                // stay as they were.
                m_dTotalAmount += m_dAmount;  // 加回正在录入的金额
            }
            catch
            {
            }
        }
        /// <summary>
        /// 计算金额合计
        /// </summary>
        public void CalcuTotalAmount()
        {
            // Sums only the committed rows. A caller that wants the total to include the item
            // being entered must add m_dAmount itself, as DataDeleteRow does.
            m_dTotalAmount = 0;   // 初始化
            if (m_DataTable.Rows.Count == 0)
            {
                return;
            }
            foreach(DataRow row in m_DataTable.Rows)
            {
                m_dTotalAmount += (decimal)row["金额"];
            }
        }
        /// <summary>
        /// 挂单
        /// </summary>
        public void WaitProof()
        {
            // An empty slip is not parked. This method does not clear the current table.
            if (m_DataTable.Rows.Count == 0)
            {
                return;
            }
            // When five slips are already parked, the one removed is the key the Hashtable
            // enumerates fifth; a Hashtable does not keep insertion order.
            if (m_WaitingList.Count == 5)  // 限制挂单数5
            {
                int i=0;
                foreach(object key in m_WaitingList.Keys)
                {
                    i++;
                    if(i==5)
                    {
                        m_WaitingList.Remove(key);
                        break;
                    }
                }
            }
            // Parked without 行号 attributes, because SaveFlag is false.
            m_WaitingList.Add(m_nSerial,GetXml(false));
            m_nSerial++;
        }
        /// <summary>
        /// 获取内存Xml
        /// < 项 名称, 日期, 编号, 合计金额>
        ///    < 业务员 编号, 名称 />
        ///    < 操作员 编号, 名称 />
        ///    < 明细 >< 行 商品编号, 商品名称, 单位, 货位, 批号, 失效期, 数量, 单价, 金额, 成本 />
        /// </summary>
        /// <returns></returns>
        public XmlDocument GetXml(bool SaveFlag)
        {
            XmlElement col;
            XmlElement row;
            int i=0;

            // 数据集初始化
            XmlDocument xml = new XmlDocument();
            xml.LoadXml("<项 />");
            XmlElement root = xml.DocumentElement;
            root.SetAttribute("名称", "零售退货单");
            root.SetAttribute("日期", Global.LogDateString);
            root.SetAttribute("编号", m_sProofNo);
            // The total includes the amount of any item still being entered but not added as a
            // row.
            root.SetAttribute("合计金额", m_dTotalAmount.ToString());
            col = xml.CreateElement("业务员");
            root.AppendChild(col);
            col.SetAttribute("编号", m_sEmployeeNo);
            col.SetAttribute("名称", m_sEmployeeName);
            col = xml.CreateElement("操作员");
            root.AppendChild(col);
            col.SetAttribute("编号", Global.OperatorNo);
            col.SetAttribute("名称", Global.OperatorName);
            col = xml.CreateElement("明细");
            root.AppendChild(col);
            foreach (DataRow rowdata in m_DataTable.Rows)
            {
                row = xml.CreateElement("行");
                col.AppendChild(row);
                // 遍历所有列值
                foreach (DataColumn column in m_DataTable.Columns)
                {
                    // Each value is written as text with ToString; SetXml reads it back by the
                    // same column name.
                    row.SetAttribute(column.ColumnName, rowdata[column].ToString());
                }

                // 判断是否保存
                if (SaveFlag)
                {
                    row.SetAttribute("行号", i.ToString());
                    i++;
                }
            }

            return xml;
        }
        /// <summary>
        /// 从内存Xml中获取
        /// </summary>
        public void SetXml(XmlDocument xml)
        {
            // Replaces the current lines with a parked slip. The entry is not removed from
            // WaitingList here.
            XmlElement root = xml.DocumentElement;
            DataRow row;
            m_DataTable.Rows.Clear();
            m_dTotalAmount = m_dAmount;
            // Only the rows under 明细 are restored; the root attributes and the staff elements are
            // ignored. Each child node is cast to XmlElement.
            foreach(XmlElement xe in root.SelectSingleNode("明细").ChildNodes)
            {
                row = m_DataTable.NewRow();
                foreach(DataColumn column in m_DataTable.Columns)
                {
                    // Text attributes are converted to each column's type when assigned, so
                    // "37.50" is stored as decimal 37.50 and the (decimal) cast below works.
                    row[column] = xe.GetAttribute(column.ColumnName);
                }
                // The total is rebuilt from the loaded rows and the item being entered, replacing
                // the earlier one.
                m_dTotalAmount += (decimal)row["金额"];
                m_DataTable.Rows.Add(row);
            }
        }
        /// <summary>
        /// 设置零售价
        /// </summary>
        public void SetSalePrice()
        {
        }
    }
}
