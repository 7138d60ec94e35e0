/*
 * Reads retail items that have not yet been shipped and, for each one, spreads its quantity across
 * storage locations that hold the same item and unit, earliest expiry first. The result is a 零售出库
 * table of location, batch, expiry and quantity rows. Collect fetches the pending items, and
 * CollectOne reuses its adapter and command for each item's location query.
 */
using System;
using ERPWebService;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace RetailCollect {
    public class Retail : ICollectionRetailData {
        public Retail() {
        }

        // 需要保证零售出库不被拆零
        public DataSet  Collect(SqlCommand sqlComm,XmlDocument Parameter) {
            DataSet ds = new DataSet();
            sqlComm.CommandText = "select A.*, B.编号, B.名称 " +
                 "from [零售未出商品] A left join [基本信息] B on A.商品ID=B.ID";
            SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
            sqlAda.Fill(ds, "零售未出商品");
            DataTable dt = ds.Tables[0];
            // With no pending items there is nothing to allocate, so the call fails with an
            // exception instead of returning an empty table.
            if (dt.Rows.Count == 0) {
                throw new Exception("所以零售未出库的商品已经全部出库,已经可以进行盘点等工作!");
            }
            // 建立目的表
            DataSet dsRes = new DataSet();
            dsRes.Tables.Add("零售出库");
            DataTable dtOut = dsRes.Tables[0];
            dtOut.Columns.Add("编号");
            dtOut.Columns.Add("名称");
            dtOut.Columns.Add("单位");
            dtOut.Columns.Add("货位");
            dtOut.Columns.Add("批号");
            dtOut.Columns.Add("失效期", Type.GetType("System.DateTime"));
            dtOut.Columns.Add("数量", Type.GetType("System.Decimal"));

            // 获得要筛选的仓库
            string FilterStore = Parameter.DocumentElement.GetAttribute("RetailCollectStoreNo");

            foreach (DataRow dr in dt.Rows)  {
                CollectOne(sqlAda, dr, dtOut, FilterStore);
            }
            return dsRes;

        }

        /// <summary>
        /// 处理每一行数据
        /// </summary>
        private void CollectOne(SqlDataAdapter sqlAda,
             DataRow drSrc, DataTable dtDst,string FilterStore) {
            string code = (string)drSrc["编号"];
            string name = (string)drSrc["名称"];
            string id = drSrc["商品ID"].ToString();
            string unit = (string)drSrc["单位"];
            decimal num = (decimal)drSrc["数量"];

            // This is the command Collect used, so its text is replaced and its old parameters are
            // cleared before this item's are added.
            SqlCommand sqlComm =  sqlAda.SelectCommand;
            sqlComm.CommandText = "select * from [货位商品] " +
                "where [商品ID]=@id and [单位]=@unit " + FilterStore + " order by [失效期]";
            sqlComm.Parameters.Clear();
            sqlComm.Parameters.Add(new SqlParameter("@id", id));
            sqlComm.Parameters.Add(new SqlParameter("@unit", unit));
            DataTable dt = new DataTable();
            sqlAda.Fill(dt);
            // Each location gives the lesser of its stock and the amount still needed. For
            // example, needing 5 against locations holding 3 then 4 gives rows of 3 and 2. If the
            // locations together hold less, the loop ends with the remainder unallocated.
            foreach (DataRow dr in dt.Rows) {
                decimal numAct = (decimal)dr["数量"];
                if (numAct > num) {
                    numAct = num;
                }
                // 构建了出库所需的记录
                DataRow drOne = dtDst.NewRow();
                drOne["编号"] = code;
                drOne["名称"] = name;
                drOne["单位"] = unit;
                drOne["货位"] = dr["货位"];
                drOne["批号"] = dr["批号"];
                drOne["失效期"] = dr["失效期"];
                drOne["数量"] = numAct;
                dtDst.Rows.Add(drOne);
                num -= numAct;
                if (num == 0) {
                    break;
                }
            }
        }
    }
}
