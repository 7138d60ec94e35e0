/*
 * Applies product, level and level-relation records sent down from head office, all on the
 * connection and transaction in m_sqlComm. DoFound passes each product's content element to
 * UpdateItem. DoClass edits the 信息级别 rows of type 商品 in two saved passes and then calls
 * UpdateNestedTable. DoRelation loads product and level ID/code lookups to update 信息级别对应. Each
 * method raises its own mark field (m_nFoundTime, m_nClassTime, m_nRelationTime) to the largest 更新
 * value it meets.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// 总店下传的 商品组 / 级别组 / 对应组, 每次一组
	/// </summary>
	internal partial class FoundUpdate
	{
		// <商品组><商品 更新 删除><商品内容/></商品></商品组>
		private void DoFound()
		{
			foreach (XmlElement node in m_xmlSrc.SelectNodes("/商品组/商品"))
			{
				m_nFoundTime = MaxTime(m_nFoundTime, node);
				// The first child element of each 商品 holds the content; its 编号 attribute is the
				// key, and the wrapper's 删除 value is passed through unchanged.
				XmlElement item = (XmlElement)node.SelectSingleNode("*");
				UpdateItem(item.GetAttribute("编号"), item, node.GetAttribute("删除"));
			}
		}

		// <级别组><级别 更新 删除 编号 父编号 名称 备注/></级别组>
		private void DoClass()
		{
			XmlNodeList items = m_xmlSrc.SelectNodes("/级别组/级别");
			if (items.Count == 0)
			{
				return;
			}

			SqlCommand sqlComm = new SqlCommand("select * from [信息级别] where [类型]=@type", m_sqlComm.Connection, m_sqlComm.Transaction);
			sqlComm.Parameters.AddWithValue("@type", "商品");
			SqlDataAdapter da = new SqlDataAdapter(sqlComm);
			new SqlCommandBuilder(da);
			DataSet ds = new DataSet();
			da.Fill(ds, "t1");
			DataView dv = new DataView(ds.Tables[0]);
			// Sorted by 编号 so the view can be searched by level code.
			dv.Sort = "编号";

			foreach (XmlElement item in items)
			{
				m_nClassTime = MaxTime(m_nClassTime, item);
				if (item.GetAttribute("删除") == "Y")
				{
					DelClassItem(item.GetAttribute("编号"), dv);
				}
				else
				{
					EditClassItem(item, dv);
				}
			}
			da.Update(ds, "t1");

			// 新级别的ID在保存后才有
			ds.Tables[0].Clear();
			da.Fill(ds, "t1");
			// The second pass runs after the refill and skips deleted items, so parent codes can
			// refer to levels saved in the first pass.
			foreach (XmlElement item in items)
			{
				if (item.GetAttribute("删除") != "Y")
				{
					UpdateParentNo(item, dv);
				}
			}
			da.Update(ds, "t1");

			new FoundClass(m_account, m_xmlClass).UpdateNestedTable("商品", m_sqlComm);
		}

		// <对应组><级别 更新 删除 编号 级别编号/></对应组>
		private void DoRelation()
		{
			XmlNodeList items = m_xmlSrc.SelectNodes("/对应组/级别");
			if (items.Count == 0)
			{
				return;
			}

			DataSet ds = new DataSet();
			SqlCommand sqlComm = new SqlCommand("select * from [信息级别对应] where [类型]=@type", m_sqlComm.Connection, m_sqlComm.Transaction);
			sqlComm.Parameters.AddWithValue("@type", "商品");
			SqlDataAdapter da = new SqlDataAdapter(sqlComm);
			new SqlCommandBuilder(da);
			da.Fill(ds, "t1");

			// t2 and t3 hold ID and 编号 of non-deleted products and levels; one adapter serves both
			// because changing sqlRead's text changes its select command.
			SqlCommand sqlRead = new SqlCommand("select [ID], [编号] from [基本信息] where [类型]=@type and [删除]='N'", m_sqlComm.Connection, m_sqlComm.Transaction);
			sqlRead.Parameters.AddWithValue("@type", "商品");
			SqlDataAdapter daRead = new SqlDataAdapter(sqlRead);
			daRead.Fill(ds, "t2");
			sqlRead.CommandText = "select [ID], [编号] from [信息级别] where [类型]=@type and [删除]='N'";
			daRead.Fill(ds, "t3");

			DataView dvRelation = new DataView(ds.Tables["t1"]);
			// The relation view is keyed by ID, while both lookup views are keyed by 编号.
			dvRelation.Sort = "ID";
			DataView dvFound = new DataView(ds.Tables["t2"]);
			dvFound.Sort = "编号";
			DataView dvClass = new DataView(ds.Tables["t3"]);
			dvClass.Sort = "编号";

			foreach (XmlElement item in items)
			{
				m_nRelationTime = MaxTime(m_nRelationTime, item);
				UpdateRelation(item, dvRelation, dvFound, dvClass);
			}
			da.Update(ds, "t1");
		}

		private static decimal MaxTime(decimal nTime, XmlElement item)
		{
			// An item without 更新 leaves the mark unchanged; otherwise the larger value wins, e.g.
			// mark 100 and 更新 "120" give 120. Non-numeric text makes Convert.ToDecimal throw.
			string strTime = item.GetAttribute("更新");
			if (strTime == "")
			{
				return nTime;
			}
			decimal nItem = Convert.ToDecimal(strTime);
			return nItem > nTime ? nItem : nTime;
		}
	}
}
