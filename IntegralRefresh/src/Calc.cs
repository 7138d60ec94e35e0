/*
 * Credits an amount to a member card's points and monthly points, then climbs the parent-card
 * chain crediting each ancestor the same amount, and saves every changed row in one update.
 * GetObject must run first, since AuditOperate reuses the command it stores.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using ERPWebService;

namespace IntegralRefresh
{
    public class Calc : ITakeDetailRecord
    {
        private SqlCommand m_sqlComm;
        public Calc()
        { 
        
        }
        #region ITakeDetailRecord 成员

        public ITakeDetailRecord GetObject(SqlCommand sqlComm)
        {
            m_sqlComm = sqlComm;
            return this;
        }

        public void AuditOperate(string strOp, Hashtable htParam)
        {
            string strNo = htParam["会员卡编号"].ToString();
            decimal amount = (decimal)htParam["金额"];
            DataSet ds = new DataSet();
            m_sqlComm.CommandText = "select * from 会员信息";
            SqlDataAdapter sda = new SqlDataAdapter(m_sqlComm);
            // The builder supplies the update command that sda.Update needs to write the changed
            // rows.
            SqlCommandBuilder scb = new SqlCommandBuilder(sda); 
            sda.Fill(ds, "会员信息");
            DataTable dt = ds.Tables[0];
            DataView dv = new DataView(dt);
            // Find searches on the sort key, so this sort makes card numbers the lookup key.
            dv.Sort = "会员卡编号";
            Calculate(strNo, amount, dv);
             sda.Update(ds, "会员信息");
        }
        private void Calculate(string strNo, decimal amount, DataView dv)
        {
            int i = dv.Find(strNo);
            if (i < 0)
            {
                return;
            }
            DataRowView drv = dv[i];
            drv["积分"] = (decimal)drv["积分"] + amount;
            drv["本月积分"] = (decimal)drv["本月积分"] + amount;
            string strParent = drv["上级卡编号"].ToString();
            // Recursion stops at parent "0" or an unknown card; e.g. card C under B, B under "0":
            // both gain the amount.
            if (strParent == "0")
            {
                return ;
            }
            Calculate(strParent, amount, dv);

        }
        public void RedOperate(string strOp, Hashtable htParam)
        { 
           
        }
        #endregion
    }
}
