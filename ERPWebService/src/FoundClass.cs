/*
 * Rebuilds, for one 类型, the flattened table [信息级别N] from the parent links in [信息级别]. Each level
 * gets one row per ancestor, including root 0, and one row pointing to itself. UpdateNestedTable
 * loads both tables through the caller's SqlCommand. CreateNestedTable walks the tree depth-first
 * from ID 0, so each parent is written before its children.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	internal class FoundClass
	{
		private XmlNode m_xmlClass;
		private Account m_account;

		public FoundClass(Account acc, XmlNode classTpl)
		{
			m_account = acc;
			m_xmlClass = classTpl;
		}

		public void UpdateNestedTable(string strType, SqlCommand sqlComm)
		{
			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@type", strType ?? "");

			sqlComm.CommandText = "delete from [信息级别N] where [类型]=@type";
			sqlComm.ExecuteNonQuery();

			sqlComm.CommandText = "select [ID], [PID] from [信息级别] where [删除]='N' and [类型]=@type";

			SqlDataAdapter da = new SqlDataAdapter(sqlComm);
			DataSet ds = new DataSet();
			da.Fill(ds, "t1");

			sqlComm.CommandText = "Select * from [信息级别N] where [类型]=@type";
			// The builder derives the insert command from sqlComm's current select of [信息级别N] when
			// Update runs, so CommandText must not change before da.Update.
			new SqlCommandBuilder(da);
			da.Fill(ds, "t2");

			DataTable dt1 = ds.Tables["t1"];
			DataTable dt2 = ds.Tables["t2"];

			ID id = new ID(0);
			CreateNestedTable(strType, id, dt1, dt2);

			da.Update(ds, "t2");
		}

		private void CreateNestedTable(string strType, ID id, DataTable dtSrc, DataTable dtDst)
		{
			ID cid = new ID(0);
			DataRow[] drs;

			if (id.Value != 0)
			{
				drs = dtSrc.Select("ID = '"+id.ToString()+"'");
				if (drs.Length <= 0)
				{
					throw new Exception("系统错误, 级别[ID='"+id.ToString()+"]不存在");
				}
				cid.SetValue(drs[0][1]);
				AddToNestedTable(strType, id, cid, dtDst);
			}
			else
			{
				DataRow dr = dtDst.NewRow();
				dr[0] = 0;
				dr[1] = 0;
				dr[2] = strType;
				dtDst.Rows.Add(dr);
			}
			
			drs = dtSrc.Select("PID = '"+id.ToString()+"'");
			foreach (DataRow dr in drs)
			{
				cid.SetValue(dr[0]);
				CreateNestedTable(strType, cid, dtSrc, dtDst);
			}
		}

		private void AddToNestedTable(string strType, ID id, ID pid, DataTable dt)
		{
			DataRow dr;
			// Copies each ancestor row of the parent: with A under root and B under A, B gets
			// (B,0) and (B,A) here, then (B,B) below.
			foreach (DataRow d in dt.Select("ID = '"+pid.ToString()+"'"))
			{	
				dr = dt.NewRow();
				dr[0] = id.Value;
				dr[1] = d[1];
				dr[2] = strType;
				dt.Rows.Add(dr);
			}

			dr = dt.NewRow();
			dr[0] = id.Value;
			dr[1] = id.Value;
			dr[2] = strType;
			dt.Rows.Add(dr);
		}
	}
}
