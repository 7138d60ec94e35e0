/*
 * Turns named queries run through Common.Global.Request into yes/no checks, single decimals, first
 * rows and whole tables for Windows Forms callers. Each public overload passes a query name and
 * one to four string parameters, then hands the returned DataSet or decimal to a private helper
 * that reduces it. The two check helpers may show an information box with the caller's message, so
 * the boolean methods can block on the UI before they return. Every query call writes its error
 * text into one shared static field. Only the first table of a returned DataSet is read.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FirstManage
{
    public class Manage
    {
        
        #region 构造方法
        public Manage()
        {

        }

        #endregion

        /// <summary>
        /// 首次业务判断
        /// </summary>
        /// <param name="sNo">编号</param>
        public static bool IsFirstBusiness(string sNo)
        {
            return true;
        }


        /// <summary>
        /// Runs the named query and returns true when its first table has rows. Otherwise it shows
        /// sMessageInfo and returns false. The overloads differ only in how many parameters reach
        /// QueryList.
        /// </summary>
        public static bool IsFirstBusiness(string sQueryName, string strParam1, string sMessageInfo)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1);
            return (IsValidData(ds, sMessageInfo));
        }

        public static bool IsFirstBusiness(string sQueryName, string strParam1, string strParam2, string sMessageInfo)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2);
            return (IsValidData(ds, sMessageInfo));
        }

        public static bool IsFirstBusiness(string sQueryName, string strParam1, string strParam2, string strParam3, string sMessageInfo)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2, strParam3);
            return (IsValidData(ds, sMessageInfo));
        }

        public static bool IsFirstBusiness(string sQueryName, string strParam1, string strParam2, string strParam3, string strParam4, string sMessageInfo)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2, strParam3, strParam4);
            return (IsValidData(ds, sMessageInfo));
        }

        /// <summary>
        /// 判断是否存在数据
        /// </summary>
        /// <param name="ds">需要判断的DataSet</param>
        /// <param name="sMessageInfo">未找到到消息提示</param>
        /// <returns>true 存在 false 不存在</returns>
        private static bool IsValidData(DataSet ds, string sMessageInfo)
        {
            // A null DataSet reaches the message just as an empty first table does, so both cases
            // show sMessageInfo and return false. Only a first table with at least one row returns
            // true, and it shows no message.
            if (ds == null)
            {
                
            }
            else
            {
                // Tables[0] is read without checking the table count, so a DataSet that holds no
                // tables throws here instead of returning.
                if (ds.Tables[0].Rows.Count > 0)
                    return true;
            }

            ShowMessageInfo(sMessageInfo);
            return false;
        }

        /// <summary>
        /// Works the opposite way to IsValidData. A null DataSet or an empty first table returns
        /// false with no message, while at least one row shows sMessageInfo and returns true. For
        /// example, a result of 3 rows shows the box and then yields true.
        /// </summary>
        private static bool IsTrueData(DataSet ds, string sMessageInfo)
        {
            if (ds == null)
                return false;
            if (ds.Tables[0].Rows.Count <= 0)
                return false;

            ShowMessageInfo(sMessageInfo);
            return true;
        }

        private static void ShowMessageInfo(string sInfo)
        {
            // The box is modal, so the calling check returns its boolean only after the user
            // presses OK.
            MessageBox.Show(sInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 如果select的结果不为空，返回真，反之返回假
        /// </summary>
        public static bool IsTureValue(string sQueryName, string strParam1, string sMessageInfo)
        {
            // Returns true with a message when the query finds rows. A null or empty result
            // returns false silently.
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1);
            return (IsTrueData(ds, sMessageInfo));
        }

        public static bool IsTureValue(string sQueryName, string strParam1, string strParam2, string sMessageInfo)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2);
            return (IsTrueData(ds, sMessageInfo));
        }

        public static bool IsTureValue(string sQueryName, string strParam1, string strParam2, string strParam3, string sMessageInfo)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2, strParam3);
            return (IsTrueData(ds, sMessageInfo));
        }

        /// <summary>
        /// Reads one decimal from the named query and passes it through TransactResult, so a
        /// returned decimal.MinValue or decimal.MaxValue reaches the caller as 0.
        /// </summary>
        public static decimal GetDecimal(string sQueryName, string strParam1)
        {
            decimal dResult = Common.Global.Request.QueryDecimal(sQueryName, strParam1, out sError);
            return TransactResult(dResult);
        }

        public static decimal GetDecimal(string sQueryName, string strParam1, string strParam2)
        {
            decimal dResult = Common.Global.Request.QueryDecimal(sQueryName, strParam1, strParam2, out sError);
            return TransactResult(dResult);
        }

        public static decimal GetDecimal(string sQueryName, string strParam1, string strParam2, string strParam3)
        {
            decimal dResult = Common.Global.Request.QueryDecimal(sQueryName, strParam1, strParam2, strParam3, out sError);
            return TransactResult(dResult);
        }

        public static decimal GetDecimal(string sQueryName, string strParam1, string strParam2, string strParam3, string strParam4)
        {
            decimal dResult = Common.Global.Request.QueryDecimal(sQueryName, strParam1, strParam2, strParam3, strParam4, out sError);
            return TransactResult(dResult);
        }

        /// <summary>
        /// Returns the first row of the first table. It returns null when the DataSet is null or
        /// that table has no rows, and any further rows are ignored.
        /// </summary>
        public static DataRow GetDataRow(string sQueryName, string strParam1)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count <= 0)
                return null;

            return dt.Rows[0];
        }

        public static DataRow GetDataRow(string sQueryName, string strParam1, string strParam2)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count <= 0)
                return null;

            return dt.Rows[0];
        }

        public static DataRow GetDataRow(string sQueryName, string strParam1, string strParam2, string strParam3)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2, strParam3);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count <= 0)
                return null;

            return dt.Rows[0];
        }

        public static DataRow GetDataRow(string sQueryName, string strParam1, string strParam2, string strParam3, string strParam4)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2, strParam3, strParam4);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count <= 0)
                return null;

            return dt.Rows[0];
        }

        /// <summary>
        /// Unlike GetDataRow, this returns an empty table as it is. Callers get null only for a
        /// null DataSet, so they must check Rows.Count themselves.
        /// </summary>
        public static DataTable GetDataTable(string sQueryName, string strParam1)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            return dt;
        }

        public static DataTable GetDataTable(string sQueryName, string strParam1, string strParam2)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            return dt;
        }

        public static DataTable GetDataTable(string sQueryName, string strParam1, string strParam2, string strParam3)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2, strParam3);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            return dt;
        }

        public static DataTable GetDataTable(string sQueryName, string strParam1, string strParam2, string strParam3, string strParam4)
        {
            DataSet ds = Common.Global.Request.QueryList(sQueryName, out sError, strParam1, strParam2, strParam3, strParam4);
            if (ds == null)
                return null;

            DataTable dt = ds.Tables[0];
            return dt;
        }

        private static decimal TransactResult(decimal result)
        {
            // Maps the two extreme decimal values to 0 and passes every other value through
            // unchanged. For example, decimal.MaxValue becomes 0, while 12.5 stays 12.5.
            if (result == decimal.MinValue || result == decimal.MaxValue)
                result = 0;
            return result;
        }

        //＝＝＝获取两个单位的换算关系=====
        public static decimal GetUnitRateRatio(string sArticleNo, string sOldUnitName, string sNewUnitName)
        {
            // Builds the whole SQL statement by concatenation and sends it as the single parameter
            // of the query named 通用查询. sArticleNo matches B.编号, sNewUnitName matches A.单位 and
            // sOldUnitName matches A.换算单位. Each value is escaped first, and top 1 keeps one row
            // when several match.
            string sql = "SELECT top 1 换算率 FROM 商品单位换算 A left join 基本信息 B on A.ID = B.ID where B.编号 = '" + EscapeSql(sArticleNo) + "' and A.单位='" + EscapeSql(sNewUnitName) + "' and A.换算单位='" + EscapeSql(sOldUnitName) + "'";
            // The ratio comes back through GetDecimal, so a MinValue or MaxValue from the query
            // becomes 0.
            return GetDecimal("通用查询", sql);
        }

        private static string EscapeSql(string sValue)
        {
            // Doubles every single quote so the value stays inside its quoted SQL literal. For
            // example, it's becomes it''s. A null value is returned as null, and string
            // concatenation then puts nothing between the quotes.
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Every QueryList and QueryDecimal call here uses this field as its shared out target.
        /// Each call overwrites it, so it holds only the most recent call's error text, and all
        /// callers share that one value.
        /// </summary>
        private static string sError = "";
    }
}
