/*
 * A static client-side cache of foundation data, keyed by type name. Load builds empty tables for
 * a type, registers them in m_Data and then calls Download. Download fetches pages of the three
 * server tables, asking for rows newer than the last update time seen for each. GetData loads a
 * type lazily the first time, and every reader goes through it. UpdateLocal and UpdateLocalTree
 * apply records the client has just saved without another download. Init drops everything, forcing
 * a full reload.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;

namespace Common
{
	/// <summary>
	/// 客户端的基础信息缓存。每种信息有三张表: 基本信息(编号为主键, 每个属性一列, 内容是记录的Xml)、
	/// 级别(编号 名称 备注 父编号)和对应(编号 -> 级别编号)。
	/// 用Basic.GetUpdate按更新时间增量下载, 每次最多200行。
	/// </summary>
	public class Foundation
	{
		/// <summary>
		/// A page with fewer rows than this ends the loop in Download. A page of exactly 200 always
		/// triggers one more request, which may return no rows.
		/// </summary>
		private const int cnPageSize = 200;

		private class FoundationData
		{
			public DataTable Items;
			public DataTable Tree;
			/// <summary>
			/// Maps item number to class number independently of Items, so a row that UpdateItem
			/// creates or rebuilds later gets its class back.
			/// </summary>
			public Hashtable Classes = new Hashtable();
			// 基本信息, 级别, 对应 的最后更新时间
			public decimal[] Times = new decimal[3];
		}

		/// <summary>
		/// Type name to FoundationData.
		/// </summary>
		private static Hashtable m_Data = new Hashtable();
		/// <summary>
		/// Type name to template root element. It holds null when the file failed to load, so that
		/// failure is cached until Init.
		/// </summary>
		private static Hashtable m_XmlDirs = new Hashtable();

		#region 下载
		public static void Init()
		{
			m_Data = new Hashtable();
			m_XmlDirs = new Hashtable();
		}

		/// <summary>
		/// 下载桌面上所有基础信息的数据。
		/// </summary>
		public static void CheckAllInfo()
		{
			if (Global.XmlDeskTop == null) return;
			DownLoadFace face = new DownLoadFace();
			try
			{
				// Selects the 类别 attribute of every 项 whose 模块 is 基础信息. Types already cached are
				// skipped, so a type listed twice is downloaded once. Errors are logged and the
				// loop goes on, and the log is closed even on an exception.
				foreach (XmlNode node in Global.XmlDeskTop.SelectNodes("//项[@模块='基础信息']/@类别"))
				{
					if (m_Data.ContainsKey(node.Value)) continue;
					face.ShowLog("下载" + node.Value + "...");
					string sError = Load(node.Value);
					if (sError != null)
						face.ShowLog(sError);
				}
			}
			finally
			{
				face.CloseLog();
			}
		}

		/// <summary>
		/// 从服务器取得更新; bAll为true时全部重新下载。
		/// </summary>
		public static void RefreshFoundation(bool bAll)
		{
			// After Init m_Data is empty, so the loop below does nothing and CheckAllInfo reloads
			// every desktop type. Other types reload lazily on their next GetData.
			if (bAll)
				Init();
			ArrayList types = new ArrayList(m_Data.Keys);
			foreach (string sType in types)
				Download(sType, (FoundationData)m_Data[sType]);
			CheckAllInfo();
		}

		// 返回错误信息, 成功返回null
		private static string Load(string sType)
		{
			FoundationData data = new FoundationData();
			data.Items = new DataTable(sType);
			data.Items.Columns.Add("编号", typeof(string));
			data.Items.Columns.Add("级别编号", typeof(string));
			data.Items.Columns.Add("内容", typeof(string));
			// 选择窗口只列出没有禁止的记录 (SelectFilter " 禁止 = 'N'")
			data.Items.Columns.Add("禁止", typeof(string)).DefaultValue = "N";
			data.Items.PrimaryKey = new DataColumn[] { data.Items.Columns["编号"] };
			data.Tree = new DataTable(sType + "级别");
			data.Tree.Columns.Add("编号", typeof(string));
			data.Tree.Columns.Add("名称", typeof(string));
			data.Tree.Columns.Add("备注", typeof(string));
			data.Tree.Columns.Add("父编号", typeof(string));
			data.Tree.PrimaryKey = new DataColumn[] { data.Tree.Columns["编号"] };
			// Registered before downloading, so a failed download leaves partly filled tables
			// cached. GetData will not retry them, and a later RefreshFoundation resumes from
			// Times.
			m_Data[sType] = data;
			return Download(sType, data);
		}

		private static string Download(string sType, FoundationData data)
		{
			// The index i selects both the server table and its slot in Times. 基本信息 comes first,
			// so item rows exist before 对应 sets their classes.
			string[] tables = new string[] { "基本信息", "级别", "对应" };
			for (int i = 0; i < tables.Length; i++)
			{
				while (true)
				{
					string sError;
					DataSet ds = Global.Request.FoundationUpdate(sType, tables[i], data.Times[i], out sError);
					if (ds == null)
						return "下载" + sType + tables[i] + "失败: " + sError;
					DataRowCollection rows = ds.Tables[0].Rows;
					foreach (DataRow row in rows)
					{
						// The 删除 column is optional, and only the exact value "Y" deletes.
						bool bDelete = row.Table.Columns.Contains("删除") && row["删除"].ToString() == "Y";
						if (i == 0)
						{
							UpdateItem(data, bDelete, row["编号"].ToString(), row["内容"].ToString(), null);
							// The row is not deleted, so UpdateItem has just created or updated it
							// and Find returns it.
							if (!bDelete && row.Table.Columns.Contains("禁止"))
								data.Items.Rows.Find(row["编号"].ToString())["禁止"] = row["禁止"];
						}
						else if (i == 1)
							UpdateClass(data, bDelete, row["编号"].ToString(), row["名称"].ToString(), row["备注"].ToString(), row["父编号"].ToString());
						else
							SetItemClass(data, row["编号"].ToString(), bDelete ? "" : row["级别编号"].ToString());
						// Keeps the newest time seen. For rows with times 5, 9 and 7, Times ends
						// at 9 and the next request starts from 9.
						data.Times[i] = Math.Max(data.Times[i], Convert.ToDecimal(row["更新时间"]));
					}
					if (rows.Count < cnPageSize) break;
				}
			}
			return null;
		}

		private static FoundationData GetData(string sType)
		{
			// 下载失败时缓存为空, 错误在CheckAllInfo的下载窗口中显示
			if (!m_Data.ContainsKey(sType))
				Load(sType);
			return (FoundationData)m_Data[sType];
		}
		#endregion

		#region 本地更新
		/// <summary>
		/// Adds a string column the first time any attribute or field name is seen, so Items gains
		/// columns as data arrives and never loses them.
		/// </summary>
		private static void UpdateItem(FoundationData data, bool bDelete, string sNo, string sXml, string sClassNo)
		{
			DataRow row = data.Items.Rows.Find(sNo);
			if (bDelete)
			{
				if (row != null) data.Items.Rows.Remove(row);
				return;
			}
			XmlDocument doc = new XmlDocument();
			// Parsing happens before the row is created, so malformed Xml throws without leaving a
			// blank row behind.
			doc.LoadXml(sXml);
			if (row == null)
			{
				row = data.Items.NewRow();
				row["编号"] = sNo;
				data.Items.Rows.Add(row);
			}
			row["内容"] = sXml;
			foreach (XmlAttribute attr in doc.DocumentElement.Attributes)
			{
				if (!data.Items.Columns.Contains(attr.Name))
					data.Items.Columns.Add(attr.Name, typeof(string));
				// 编号 is skipped because it is the primary key and was already set.
				if (attr.Name != "编号")
					row[attr.Name] = attr.Value;
			}
			// 选择框(XFoundation)的字段是以字段名为名的下级元素, 值是它的编号
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement el = node as XmlElement;
				if (el == null || !el.HasAttribute("编号"))
					continue;
				if (!data.Items.Columns.Contains(el.Name))
					data.Items.Columns.Add(el.Name, typeof(string));
				row[el.Name] = el.GetAttribute("编号");
			}
			// Only UpdateLocal passes a class. Download passes null, so the row takes its class
			// from Classes.
			if (sClassNo != null)
				data.Classes[sNo] = sClassNo;
			if (data.Classes.ContainsKey(sNo))
				row["级别编号"] = data.Classes[sNo];
		}

		/// <summary>
		/// Records the class even when the item row does not exist yet.
		/// </summary>
		private static void SetItemClass(FoundationData data, string sNo, string sClassNo)
		{
			data.Classes[sNo] = sClassNo;
			DataRow row = data.Items.Rows.Find(sNo);
			if (row != null)
				row["级别编号"] = sClassNo;
		}

		/// <summary>
		/// A delete removes only this one level row; subordinate levels are kept.
		/// </summary>
		private static void UpdateClass(FoundationData data, bool bDelete, string sNo, string sName, string sRemark, string sParentNo)
		{
			DataRow row = data.Tree.Rows.Find(sNo);
			if (bDelete)
			{
				if (row != null) data.Tree.Rows.Remove(row);
				return;
			}
			if (row == null)
			{
				row = data.Tree.NewRow();
				row["编号"] = sNo;
				data.Tree.Rows.Add(row);
			}
			row["名称"] = sName;
			row["备注"] = sRemark;
			// 根级别的父编号为NULL
			if (sParentNo == "")
				row["父编号"] = DBNull.Value;
			else
				row["父编号"] = sParentNo;
		}

		/// <summary>
		/// 把保存到服务器的&lt;单据组&gt;&lt;项 …/&gt;&lt;/单据组&gt;记录更新到缓存。
		/// </summary>
		public static void UpdateLocal(string sType, string sXml, string sClassNo)
		{
			FoundationData data = GetData(sType);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			foreach (XmlElement el in doc.DocumentElement.SelectNodes("项"))
				UpdateItem(data, false, el.GetAttribute("编号"), el.OuterXml, sClassNo);
		}

		/// <summary>
		/// 把&lt;级别组&gt;的增加、修改(有名称)或删除(只有编号, 下级一起删除)更新到级别表。
		/// </summary>
		public static void UpdateLocalTree(string sType, string sXml)
		{
			FoundationData data = GetData(sType);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			foreach (XmlElement el in doc.DocumentElement.SelectNodes("项"))
			{
				string sNo = el.GetAttribute("编号");
				if (el.HasAttribute("名称"))
				{
					UpdateClass(data, false, sNo, el.GetAttribute("名称"), el.GetAttribute("备注"), el.GetAttribute("父编号"));
					continue;
				}
				// Removes every level whose number starts with sNo. For example, deleting "01"
				// also removes "0101" and "0102". Items in those levels keep their class numbers.
				foreach (DataRow row in data.Tree.Select("编号 like '" + sNo.Replace("'", "''") + "%'"))
					data.Tree.Rows.Remove(row);
			}
		}
		#endregion

		#region 读取
		/// <summary>
		/// 基础信息列表模板: Data\Template\&lt;类型&gt;.xml
		/// </summary>
		public static XmlElement XmlDir(string sType)
		{
			if (!m_XmlDirs.ContainsKey(sType))
			{
				XmlDocument doc = new XmlDocument();
				try
				{
					doc.Load(Path.Template + sType + ".xml");
					m_XmlDirs[sType] = doc.DocumentElement;
				}
				catch
				{
					m_XmlDirs[sType] = null;
				}
			}
			return (XmlElement)m_XmlDirs[sType];
		}

		public static DataTable GetTreeTable(string sType)
		{
			return GetData(sType).Tree;
		}

		public static DataTable GetTable(string sType)
		{
			return GetData(sType).Items;
		}

		/// <summary>
		/// 某级别(包括下级)的记录; 空级别是全部记录。
		/// </summary>
		public static DataView GetView(string sType, string sClassNo)
		{
			DataView view = new DataView(GetTable(sType));
			// A prefix match, so "01" shows items in "01" and in subordinate levels such as
			// "0102".
			if (sClassNo != null && sClassNo != "")
				view.RowFilter = "级别编号 like '" + sClassNo.Replace("'", "''") + "%'";
			return view;
		}

		public static string GetFoundationFilter(string sType)
		{
			return "";
		}

		/// <summary>
		/// 记录的Xml, 找不到时返回null; sClassNo是记录所在的级别编号。
		/// </summary>
		public static string GetXml(string sType, string sNo, out string sClassNo)
		{
			// Left as "" when the record is missing. A null class cell also turns into "" through
			// ToString.
			sClassNo = "";
			DataRow row = GetTable(sType).Rows.Find(sNo);
			if (row == null)
				return null;
			sClassNo = row["级别编号"].ToString();
			return row["内容"].ToString();
		}

		public static string Property(string sType, string sNo, string sName)
		{
			// XClient 的编号不属于任何类型时类型为空: 没有属性
			if (sType == null)
				return "";
			DataTable table = GetTable(sType);
			DataRow row = table.Rows.Find(sNo);
			// A missing record or an unknown property name gives "" rather than an exception.
			if (row == null || !table.Columns.Contains(sName))
				return "";
			return row[sName].ToString();
		}

		/// <summary>
		/// 商品的单位: &lt;单位 名称 类型&gt;, 下级元素是各个单位的名称和换算率。
		/// </summary>
		public static XmlElement ArticleUnit(string sArticleNo)
		{
			string sClassNo;
			string sXml = GetXml("商品", sArticleNo, out sClassNo);
			if (sXml == null)
				return null;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			// Parses a new document on every call, so changes to the returned element do not reach
			// the cache. Returns null when there is no 单位 child.
			return (XmlElement)doc.DocumentElement.SelectSingleNode("单位");
		}

		public static FormFoundationSelector FormFoundationSelector(string sType)
		{
			// Builds a new selector on every call with only its type set.
			FormFoundationSelector form = new FormFoundationSelector();
			form.FoundationType = sType;
			return form;
		}
		#endregion
	}
}
