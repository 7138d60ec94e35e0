/*
 * Applies an XML batch (m_xmlSrc) of items, class levels and item-to-level relations to the
 * database through one shared SqlCommand. Update runs DoFound, DoClass and DoRelation in that
 * order, then UpdateUpdateTime saves m_nFoundTime, m_nClassTime and m_nRelationTime. Items are
 * saved through FoundItem, while levels and relations are edited as rows in DataViews.
 * DataView.Find searches a view's sort key, so those views must be sorted on 编号, or on ID for the
 * relation view.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	internal partial class FoundUpdate
	{
		private XmlNode m_xmlFound;
		private XmlNode m_xmlClass;
		private Account m_account;
		private SqlCommand m_sqlComm;
		private XmlDocument m_xmlSrc;
        private decimal m_nClassTime;
        private decimal m_nRelationTime;
        private decimal m_nFoundTime;

		public FoundUpdate(Account acc, XmlNode foundTpl, XmlNode classTpl, XmlDocument xmlSrc, SqlCommand sqlComm)
		{
			m_account = acc;
			m_xmlFound = foundTpl;
			m_xmlClass = classTpl;
			m_xmlSrc = xmlSrc;
			m_sqlComm = sqlComm;
		}

		public void Update()
		{
			DoFound();
			DoClass();
			DoRelation();

            UpdateUpdateTime();
		}

		private void UpdateItem(string strNo, XmlElement item, string strDel)
		{
			// A 删除 of 'Y' only marks the 商品 record deleted; any other value is saved as the
			// record's 删除 flag through EditFoundItem.
			if (strDel == "Y")
			{
				DeleteFoundItem(strNo);
				return;
			}
			EditFoundItem(strNo, item, strDel);

		}
		
		private void DeleteFoundItem(string strNo)
		{
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@no", strNo ?? "");
			m_sqlComm.CommandText = "update [基本信息] set [删除]='Y' where [类型]='商品' and [编号]=@no";
			m_sqlComm.ExecuteNonQuery();
		}

		private void EditFoundItem(string strNo, XmlElement node, string strFlag)
		{
			string strSubType = node.GetAttribute("子类");

			FoundItem foundItem = new FoundItem(m_account, m_xmlFound);

			foundItem.CheckNo("商品", strNo, m_sqlComm);

            // Add writes the base and level rows and returns the record ID, which CheckUnit needs
            // to rebuild the unit tables.
            ID id = foundItem.Add("商品", (XmlNode)node, strSubType, strNo, strFlag, m_sqlComm);
			foundItem.CheckUnit(id, node, m_sqlComm);
		}

		private void DelClassItem(string strNo, DataView dv)
		{
			// A number not in the view is ignored; a found level is marked deleted and moved under
			// root PID 0 rather than removed.
			int nPos = dv.Find(strNo);
			if (nPos < 0)
			{
				return;
			}
			DataRowView dr = dv[nPos];
			dr["删除"] = "Y";
			dr["PID"] = 0;
		}

		private void EditClassItem(XmlElement item, DataView dv)
		{
			DataRow dr;
			string strNo = item.GetAttribute("编号");
			DataTable dt = dv.Table;

			int nPos = dv.Find(strNo);
			if (nPos < 0)
			{
				dr = dt.NewRow();
				// New levels start under the root; UpdateParentNo later sets the real PID and can
				// only find parents whose rows are already in the view.
				dr["PID"] = 0;
				dr["编号"] = strNo;
			}
			else
			{
				dr = dv[nPos].Row;
			}

			dr["连锁"] = 1;
			dr["删除"] = "N";
			dr["类型"] = "商品";
			dr["名称"] = item.GetAttribute("名称");
			dr["备注"] = item.GetAttribute("备注");

			if (nPos < 0)
			{
				dt.Rows.Add(dr);
			}
		}

		private void UpdateParentNo(XmlElement item, DataView dv)
		{
			string strNo = item.GetAttribute("编号");
			string strParentNo = item.GetAttribute("父编号");

			int nPos = dv.Find(strNo);
			DataRow drItem = dv[nPos].Row;

			if (strParentNo == "")
			{
				drItem["PID"] = 0;
				return;
			}

			nPos = dv.Find(strParentNo);
			if (nPos < 0)
			{
				throw new Exception("级别["+strParentNo+"]不存在");
			}

			DataRow drParent = dv[nPos].Row;
			// The parent's database ID, not its 编号, is stored in PID; an empty 父编号 means root, an
			// unknown one throws.
			drItem["PID"] = drParent["ID"];
		}

		private void UpdateRelation(XmlElement item, DataView dvRelation, DataView dvFound, DataView dvClass)
		{
			string strNo = item.GetAttribute("编号");
			
			object objId = IDFromNo(strNo, dvFound);
			if (objId == null)
			{
				// An item whose number is not in dvFound gets no relation row.
				return;
			}
			int nPos = dvRelation.Find(objId);
			DataRow dr;
			if (nPos < 0)
			{
				dr = dvRelation.Table.NewRow();
				dr["ID"] = objId;
				dr["类型"] = "商品";
			}
			else
			{
				dr = dvRelation[nPos].Row;
			}

			string strDel = item.GetAttribute("删除");
			dr["删除"] = strDel;

			// CID 0 stands for no level: it is used for deleted relations, an empty 级别编号, or a
			// 级别编号 not found in dvClass.
			if (strDel == "Y")
			{
				dr["CID"] = 0;
			}
			else
			{
				string strClassNo = item.GetAttribute("级别编号");
				if (strClassNo == "")
				{
					dr["CID"] = 0;
				}
				else
				{
					object objCid = IDFromNo(strClassNo, dvClass);
					if (objCid == null)
					{
						dr["CID"] = 0;
					}
					else
					{
						dr["CID"] = objCid;
					}
				}
			}

			if (nPos < 0)
			{
				dvRelation.Table.Rows.Add(dr);
			}
		}
		
		private object IDFromNo(string strNo, DataView dv)
		{
			int nPos = dv.Find(strNo);
			if (nPos < 0)
			{
				return null;
			}
			return dv[nPos]["ID"];
		}

        private void UpdateUpdateTime()
        {
			DataSet ds = new DataSet();

            m_sqlComm.CommandText  = "select * from [下载更新时间] where [ID] = 1";
			SqlDataAdapter da = new SqlDataAdapter(m_sqlComm);
			new SqlCommandBuilder(da);
			da.Fill(ds, "t1");

			DataTable dt = ds.Tables[0];

			DataRow dr;
			// Only the row with ID 1 is used; the first save creates it with all three values.
			if (dt.Rows.Count <= 0)
			{
				dr = dt.NewRow();
				dr["ID"] = 1;
				dr["T1"] = m_nFoundTime;
				dr["T2"] = m_nClassTime;
				dr["T3"] = m_nRelationTime;
				dt.Rows.Add(dr);
			}
			else
			{
				dr = dt.Rows[0];
                decimal nTime = (decimal)dr["T1"];
                // Stored times only move forward: a stored T1 of 100 stays when m_nFoundTime is
                // 90.
                if (m_nFoundTime > nTime)
                {
                    dr["T1"] = m_nFoundTime;
                }
                nTime = (decimal)dr["T2"];
                if (m_nClassTime > nTime)
                {
                    dr["T2"] = m_nClassTime;
                }
                nTime = (decimal)dr["T3"];
                if (m_nRelationTime > nTime)
                {
                    dr["T3"] = m_nRelationTime;
                }
			}

			da.Update(ds, "t1");
        }
	}
}
