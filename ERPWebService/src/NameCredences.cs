/*
 * Saves, lists and rebuilds name-based permissions of one type for staff members and staff groups.
 * Each permission is stored twice: as an encoded XML snapshot in 权限_名称用户 or 权限_名称用户组, and as flag
 * rows in the per-type detail table named by the template's 表名 attribute. Save replaces every row
 * for one name. ReGenerate rebuilds the detail table from the stored snapshots. GenerateEncrypt
 * writes an encoded list of visible names into 名称内容表. All the methods share one SqlCommand and its
 * transaction, and each one clears its parameters before and after use so that values do not leak
 * between statements.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// 名称类权限
	/// </summary>
	internal class NameCredences
	{
		Account m_account;
		XmlElement m_xmlTpl;
		/// <summary>
		/// Matched against the 类型 column of the two list tables, and selects the fixed row name in
		/// GenerateEncrypt.
		/// </summary>
		string m_strType;					//权限类型
		string m_strTableName;				//表名
		SqlCommand m_sqlComm;
		/// <summary>
		/// Current permission name. Save sets it, and the ReGenerate loops reset it for each stored
		/// row. SaveNameCredenceItem, SaveUserDetail and SaveGroupDetail read it, so it must be set
		/// before they are called.
		/// </summary>
		string m_strName;					//权限名称

		public NameCredences(Account acc, string strType, XmlElement nodeTpl, SqlCommand sqlComm)
		{
			m_account = acc;
			m_xmlTpl = nodeTpl;
			m_strType = strType;
			m_sqlComm = sqlComm;
			m_strTableName = m_xmlTpl.GetAttribute("表名");
			// GetAttribute returns an empty string for a missing attribute, so this catches a
			// template with no table name.
			if(m_strTableName == "")
				throw new Exception("系统错误, 权限[" + strType + "]找不到表名");
		}

		#region 保存权限

		/// <summary>
		/// 保存一组权限
		/// </summary>
		/// <param name="node"></param>
		public void Save(XmlElement node)
		{
			m_strName = node.GetAttribute("名称");
			if(m_strName == "")
				throw new Exception("输入错误, 没有名称");
			// The name has to be stored first, because the delete and every insert in the save
			// path read m_strName.
			SaveCredenceLine(node);
		}

		/// <summary>
		/// Replaces a whole name: it first deletes every existing row for the name, then writes
		/// staff members, then named groups, and writes the 所有职员 group last even when it appears
		/// earlier in the XML.
		/// </summary>
		private void SaveCredenceLine(XmlNode node)
		{
			//删除已有权限
			DropCredenceList();
			//针对用户处理
			XmlNodeList nodelist = node.SelectNodes("职员");
			foreach(XmlNode nodeChild in nodelist)
				SaveUserCredenceItem((XmlElement)nodeChild);
			//针对用户组处理
			nodelist = node.SelectNodes("职员组");
			foreach(XmlNode nodeChild in nodelist)
			{
				// The all-staff group is skipped here so that it is written once, after every
				// other group.
				if(((XmlElement)nodeChild).GetAttribute("编号") != "所有职员")
					SaveGroupCredenceItem((XmlElement)nodeChild);
			}

			//所有人
			XmlNode nodeAll = node.SelectSingleNode("职员组[@编号='所有职员']");
			if(nodeAll != null)
				SaveGroupCredenceItem((XmlElement)nodeAll);
		}

		/// <summary>
		/// 删除列表权限
		/// </summary>
		private void DropCredenceList()
		{
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@Type", m_strType ?? "");
			m_sqlComm.Parameters.AddWithValue("@Name", m_strName ?? "");
			// This detail-table delete filters only by name, while the two list-table deletes
			// below also filter by type.
			m_sqlComm.CommandText = "delete from [" + m_strTableName + "] where [名称]=@Name";
			m_sqlComm.ExecuteNonQuery();
			m_sqlComm.CommandText = "delete from [权限_名称用户] where [类型]=@Type and [名称]=@Name";
			m_sqlComm.ExecuteNonQuery();
			m_sqlComm.CommandText = "delete from [权限_名称用户组] where [类型]=@Type and [名称]=@Name";
			m_sqlComm.ExecuteNonQuery();
			m_sqlComm.Parameters.Clear();
		}

		/// <summary>
		/// 保存个人权限节点
		/// </summary>
		/// <param name="nodeItem"></param>
		private void SaveUserCredenceItem(XmlElement nodeItem)
		{
			string strNo = nodeItem.GetAttribute("编号");
			string strID = m_account.FoundNoToID("职员", strNo);
			SaveNameCredenceItem(nodeItem, strID, "权限_名称用户");
			SaveUserDetail(nodeItem, strID);		
		}

		/// <summary>
		/// 保存获取权限的人员或人员组节点
		/// </summary>
		/// <param name="nodeItem"></param>
		/// <param name="strID"></param>
		/// <param name="strTable"></param>
		private void SaveNameCredenceItem(XmlElement nodeItem, string strID, string strTable)
		{
			DataSet ds = new DataSet();
			// The 1=2 filter returns no rows and only the schema, which gives the command builder
			// what it needs to generate an INSERT for the single new row.
			m_sqlComm.CommandText = "select * from [" + strTable + "] where 1=2";
			SqlDataAdapter da = new SqlDataAdapter(m_sqlComm);
			new SqlCommandBuilder(da);
			da.Fill(ds, "t1");
			DataRow dr = ds.Tables[0].NewRow();
			dr["类型"] = m_strType;
			dr["名称"] = m_strName;
			dr["UID"] = strID;
			// The full XML of the member or group element is stored encoded, so ReGenerate can
			// decode it and rebuild the detail rows later.
			dr["权限"] = EncryptString.Encode(nodeItem.OuterXml);
			ds.Tables[0].Rows.Add(dr);
			da.Update(ds, "t1");
		}

		/// <summary>
		/// 保存组权限节点
		/// </summary>
		/// <param name="nodeItem"></param>
		private void SaveGroupCredenceItem(XmlElement nodeItem)
		{
			string strID;
			string strNo = nodeItem.GetAttribute("编号");
			// The all-staff group is stored with UID -1. SaveGroupDetail and ReGenerateGroups both
			// depend on that value.
			if(strNo == "所有职员")
				strID = "-1";
			else
				strID = m_account.ClassNoToID("职员", strNo, m_sqlComm);
			SaveNameCredenceItem(nodeItem, strID, "权限_名称用户组");

			SaveGroupDetail(nodeItem, strID);
		}

		/// <summary>
		/// 保存详细权限列表
		/// </summary>
		/// <param name="nodeItem"></param>
		/// <param name="strID"></param>
		private void SaveGroupDetail(XmlNode nodeItem, string strID)
		{
			//取出字段名和字段值
			string strColumn, strValue;
			LoadValue(nodeItem, out strColumn, out strValue);
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@Name", m_strName ?? "");
			//取得具有子权限的编号
			string strPre = "insert [" + m_strTableName + "] ([UID], [名称]" + strColumn + ") ";
			// Inserts one row per distinct staff ID from 视图_信息级别对应 that belongs to the group's
			// CID. Every row gets the same name and the same 0/1 flags.
			string strCmd = "select distinct [ID], @Name" + strValue + " from [视图_信息级别对应] where ";
			if(strID != "-1")
			{
				m_sqlComm.Parameters.AddWithValue("@CID", strID ?? "");
				strCmd += " [CID]=@CID and [类型]='职员'";
			}
			else
			{
				// For the -1 group no CID filter applies, so every staff ID of type 职员 in the view
				// gets a row.
				strCmd += "[类型]='职员'";
			}
			m_sqlComm.CommandText = strPre + strCmd;
			m_sqlComm.ExecuteNonQuery();
			m_sqlComm.Parameters.Clear();
		}

		/// <summary>
		/// 保存详细权限列表
		/// </summary>
		/// <param name="nodeItem"></param>
		/// <param name="strID"></param>
		private void SaveUserDetail(XmlNode nodeItem, string strID)
		{
			//取出字段名和字段值
			string strColumn, strValue;
			LoadValue(nodeItem, out strColumn, out strValue);
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@UID", strID ?? "");
			m_sqlComm.Parameters.AddWithValue("@Name", m_strName ?? "");
			//取得具有子权限的编号
			string strPre = "insert [" + m_strTableName + "] ([UID], [名称]" + strColumn + ") ";
			// A staff member gets exactly one detail row, keyed by the resolved staff ID.
			string strCmd = "values (@UID, @Name" + strValue + ")";
			m_sqlComm.CommandText = strPre + strCmd;
			m_sqlComm.ExecuteNonQuery();
			m_sqlComm.Parameters.Clear();
		}

		/// <summary>
		/// 取得字段名和字段值
		/// </summary>
		/// <param name="node"></param>
		/// <param name="strColumn"></param>
		/// <param name="strValue"></param>
		private void LoadValue(XmlNode node, out string strColumn, out string strValue)
		{
			strColumn = "";
			strValue = "";
			XmlElement nodeElem = (XmlElement)node;
			// Each 字段 child of the template names a detail-table column. Its flag is 1 only when
			// the element's attribute of that name is exactly "Y". For example, fields 查看 and 修改
			// with 查看="Y" give ", [查看], [修改]" and ", 1, 0". A template with no 字段 children leaves
			// both strings empty.
			foreach(XmlNode nodeCel in m_xmlTpl.SelectNodes("字段"))
			{
				string strFieldName = nodeCel.InnerText;
				string strFieldVal = nodeElem.GetAttribute(strFieldName);
				strColumn += ", [" + strFieldName + "]";
				if(strFieldVal == "Y")
					strValue += ", 1";
				else
					strValue += ", 0";
			}
		}
		#endregion

		#region 取得权限列表

		/// <summary>
		/// 为列表风格返回数据
		/// </summary>
		/// <param name="strUserID"></param>
		/// <returns></returns>
		public DataSet LoadList(string strUserID)
		{
			DataSet ds = new DataSet();
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@UID", strUserID ?? "");
			// Lists only the names whose 查看 flag is 1 for the user, so the detail table must have
			// a 查看 column.
			m_sqlComm.CommandText = "select [名称] from [" + m_strTableName + "] where [UID]=@UID and [查看]=1";
			SqlDataAdapter da = new SqlDataAdapter(m_sqlComm);
			da.Fill(ds, "列表");
			m_sqlComm.Parameters.Clear();
			return ds;
		}

		/// <summary>
		/// 返回该用户的名称权限
		/// </summary>
		/// <param name="strName"></param>
		/// <param name="strUserID"></param>
		/// <returns></returns>
		public DataSet GetUserCredence(string strName, string strUserID)
		{
			DataSet ds = new DataSet();
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@UID", strUserID ?? "");
			m_sqlComm.Parameters.AddWithValue("@Name", strName ?? "");
			m_sqlComm.CommandText = "select * from [" + m_strTableName + "] where [UID]=@UID and [名称]=@Name";
			SqlDataAdapter da = new SqlDataAdapter(m_sqlComm);
			da.Fill(ds, "列表");
			m_sqlComm.Parameters.Clear();
			DataTable dt = ds.Tables[0];
			// The UID column is dropped, so callers receive only the name and the flag columns.
			dt.Columns.Remove("UID");
			return ds;
		}
		#endregion

		#region 重新生成权限
		
		/// <summary>
		/// 重新生成权限
		/// </summary>
		public void ReGenerate()
		{
			// Order matters: the detail table is emptied first, so the rebuild does not duplicate
			// rows. Group rows are written after user rows.
			DropAllDetail();
			ReGenerateUsers();
			ReGenerateGroups();
		}

		/// <summary>
		/// 删除所有
		/// </summary>
		private void DropAllDetail()
		{
			// Every detail row for this permission type is removed. The next two deletes remove
			// list rows only for staff members and groups flagged 删除='Y'.
			m_sqlComm.CommandText = "delete [" + m_strTableName + "]";
			m_sqlComm.ExecuteNonQuery();
			m_sqlComm.CommandText = "delete from [权限_名称用户] where [UID] in (select [ID] as [UID] from [基本信息] where [类型]='职员' and [删除]='Y')";
			m_sqlComm.ExecuteNonQuery();
			m_sqlComm.CommandText = "delete from [权限_名称用户组] where [UID] in (select [ID] as [UID] from [信息级别] where [类型]='职员' and [删除]='Y')";
			m_sqlComm.ExecuteNonQuery();
		}

		private void ReGenerateUsers()
		{
			DataSet ds = new DataSet();
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@Type", m_strType ?? "");
			m_sqlComm.CommandText = "select * from [权限_名称用户] where [类型]=@Type";
			SqlDataAdapter da = new SqlDataAdapter(m_sqlComm);
			da.Fill(ds, "t1");
			m_sqlComm.Parameters.Clear();
			DataTable dt = ds.Tables[0];
			XmlDocument xml = new XmlDocument();
			foreach(DataRow dr in dt.Rows)
			{
				// The stored name is copied into m_strName, because SaveUserDetail reads the name
				// from there and not from the row.
				m_strName = (string)dr["名称"];
				string strXml = EncryptString.Decode((string)dr["权限"]);
				// Rows whose decoded snapshot is empty are skipped, so they produce no detail
				// rows.
				if(strXml == "" || strXml == null)
					continue;
				string strID = dr["UID"].ToString();
				xml.LoadXml(strXml);
				SaveUserDetail(xml.DocumentElement, strID);
			}
		}

		/// <summary>
		/// 重新生成组权限列表
		/// </summary>
		private void ReGenerateGroups()
		{
			DataSet ds = new DataSet();
			m_sqlComm.Parameters.Clear();
			m_sqlComm.Parameters.AddWithValue("@Type", m_strType ?? "");
			// Named groups are loaded into t1 and the all-staff group (-1) into t2, and t2 is
			// processed second. This keeps the order Save uses.
			m_sqlComm.CommandText = "select * from [权限_名称用户组] where [类型]=@Type and [UID] <> -1";
			SqlDataAdapter da = new SqlDataAdapter(m_sqlComm);
			da.Fill(ds, "t1");
			m_sqlComm.CommandText = "select * from [权限_名称用户组] where [类型]=@Type and [UID] = -1";
			// The adapter's select command is the same shared command, so changing CommandText
			// makes this second Fill run the -1 query.
			da.Fill(ds, "t2");
			m_sqlComm.Parameters.Clear();
			DataTable dt = ds.Tables["t1"];
			ReGenerateGroups(dt);
			dt = ds.Tables["t2"];
			ReGenerateGroups(dt);
		}

		/// <summary>
		/// 重新生成组权限列表
		/// </summary>
		/// <param name="dt"></param>
		private void ReGenerateGroups(DataTable dt)
		{
			// One XmlDocument is reused across rows. LoadXml replaces its content each time, and
			// the empty-snapshot check runs before any load.
			XmlDocument xml = new XmlDocument();
			foreach(DataRow dr in dt.Rows)
			{
				string strID = dr["UID"].ToString();
				m_strName = (string)dr["名称"];
				string strXml = EncryptString.Decode((string)dr["权限"]);
				if(strXml == "" || strXml == null)
					continue;
				xml.LoadXml(strXml);
				SaveGroupDetail(xml.DocumentElement, strID);
			}
		}

		/// <summary>
		/// 生成加密权限
		/// </summary>
		public void GenerateEncrypt()
		{
			string strName;
			switch(m_strType)
			{
				// Only these three permission types have a fixed target row name. Any other type
				// returns without writing anything.
				case "单据": strName = "##001##"; break;
				case "报表": strName = "##002##"; break;
				case "查询": strName = "##003##"; break;
				default: return;
			}
			// A separate command on the same connection and transaction leaves the shared
			// command's text and parameters untouched.
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_sqlComm.Connection;
			cmd.Transaction = m_sqlComm.Transaction;

			DataSet dsFrom = new DataSet();
			cmd.CommandText = "select [名称], [UID] from [" + m_strTableName + "] where [查看]=1";
			SqlDataAdapter daFrom = new SqlDataAdapter(cmd);
			daFrom.Fill(dsFrom, "权限");

			// The adapter's SelectCommand is cmd, so changing the text here makes the next Fill
			// read 名称内容表. The builder is created after this change, so its generated UPDATE and
			// INSERT target that table.
			cmd.CommandText = "select * from [名称内容表] where [名称]='" + strName + "'";
			new SqlCommandBuilder(daFrom);
			DataSet dsSave = new DataSet();
			daFrom.Fill(dsSave, "名称内容表");

			// The visible name and UID pairs are serialized as DataSet XML and encoded before they
			// are stored in 内容.
			string strSaved = EncryptString.Encode(dsFrom.GetXml());
			DataTable dt = dsSave.Tables[0];
			// Creates the row when the name has none yet; otherwise it overwrites only the first
			// matching row.
			if(dt.Rows.Count == 0)
			{
				DataRow dr = dt.NewRow();
				dr["名称"] = strName;
				dr["内容"] = strSaved;
				dt.Rows.Add(dr);
			}
			else
			{
				DataRow dr = dt.Rows[0];
				dr["内容"] = strSaved;
			}
			daFrom.Update(dsSave, "名称内容表");
		}
		#endregion
	}
}
