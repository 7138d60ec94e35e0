/*
 * Reads three sections of the account's XML template and uses them to check and store foundation
 * items, class hierarchies, item-to-class relations, users, branches and posts in SQL Server, and
 * to serve incremental downloads. Most batch writes hand a per-item delegate to FoundProc, which
 * opens one connection and one transaction, runs the delegate for every "项" child of the uploaded
 * element, then runs an optional after-step, and commits only if all of them succeed. Public
 * methods report failure through an out error string and a false or null return. Private helpers
 * throw instead and rely on the caller's catch. Download methods read at most 200 rows newer than
 * a decimal timestamp from views whose names are "视图_查询更新" plus a suffix.
 */
using System;
using System.Data;
using System.Xml;
using System.Web;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// Holds the account and three template nodes that every template-driven method dereferences.
	/// If the template lacks 基本模板/基本信息模板, all three nodes stay null.
	/// </summary>
	internal class Foundations
	{
		/// <summary>
		/// The 基本信息 template node, passed to FoundItem and FoundUpdate. While it is null,
		/// FoundProc, Update and Load return the template error instead of touching the database.
		/// </summary>
		XmlNode m_xmlFound = null;
		/// <summary>
		/// Has one child per class type. Each child's 信息类型 attribute maps that class type to the
		/// foundation type used in 基本信息 and relation lookups.
		/// </summary>
		XmlNode m_xmlClass = null;
		/// <summary>
		/// Its element children define how FillPostItem maps a posted item onto 岗位 columns.
		/// PostSave refuses to run while it is null.
		/// </summary>
		XmlElement m_xmlPost = null;
		Account m_account = null;
		/// <summary>
		/// m_account is stored before the early returns, so connection-based methods such as user
		/// and branch maintenance still work when the template is incomplete.
		/// </summary>
		public Foundations(Account acc)
		{
			m_account = acc;

			XmlNode nodeRoot = acc.Template.DocumentElement;
			if (nodeRoot == null) 
				return;
			nodeRoot = nodeRoot.SelectSingleNode("基本模板/基本信息模板");
			if (nodeRoot == null) 
				return;
			m_xmlFound = nodeRoot.SelectSingleNode("基本信息");
			m_xmlClass = nodeRoot.SelectSingleNode("级别信息");
			m_xmlPost = (XmlElement)nodeRoot.SelectSingleNode("岗位信息");
		}

		/// <summary>
		/// A null value is sent as an empty string, so a missing attribute reaches SQL as '' and
		/// never as a null parameter value.
		/// </summary>
		static void AddParam(SqlCommand sqlComm, string strName, string strValue)
		{
			sqlComm.Parameters.AddWithValue(strName, strValue == null ? "" : strValue);
		}

		/// <summary>
		/// Unlike most public methods here, it throws instead of returning an error flag. Callers
		/// must catch both the missing-template case and the unknown-class-type case.
		/// </summary>
		public string FountTypeFromClassType(string strType)
		{
			if (m_xmlClass == null)
				throw new Exception("系统模板错误, 请检查是否正确安装!");
			XmlNode node = m_xmlClass.SelectSingleNode(strType);
			if (node == null) 
				throw new Exception("系统错误, 没有所需的级别类型");
			return ((XmlElement)node).GetAttribute("信息类型");
		}

		/// <summary>
		/// Shared driver for the batch operations. The checks run in this order: template, input
		/// element, at least one 项 child, connection open. Every item then runs inside a single
		/// transaction, so one throwing item rolls back all earlier items in the batch. On success
		/// strError keeps the value "成功".
		/// </summary>
		bool FoundProc(FoundationOperate fo, AfterOperate ao, object[] objs, XmlNode doc, out string strError)
		{
			if (m_xmlFound == null || m_xmlClass == null)
			{
				strError = "系统模板错误, 请检查是否正确安装!";
				return false;
			}

			if (doc == null)
			{
				strError = "上传内容中没有基础信息.";
				return false;
			}

			// Only direct children named 项 are processed. Any other children of the uploaded
			// element are ignored.
			XmlNodeList nodes = doc.SelectNodes("项");

			strError = "成功";
			if (nodes.Count == 0) 
			{
				strError = "上传内容中没有基础信息.";
				return false;
			}

			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				return false;
			}

			SqlTransaction sqlTrans = sqlConn.BeginTransaction();
			// The delegates must use this command and never open their own, so that their
			// statements join the transaction. Each delegate overwrites CommandText and Parameters
			// as it needs.
			SqlCommand sqlComm = new SqlCommand("", sqlConn, sqlTrans);
			try 
			{
				foreach (XmlNode t in nodes) 
				{
					fo(objs, t, sqlComm);
				}

				// The after-step runs once, after all items, in the same transaction. If it
				// throws, every item write is rolled back as well.
				if (ao != null)
					ao(objs, sqlComm);

				sqlTrans.Commit();
			}
			catch (System.Exception e) 
			{
				sqlTrans.Rollback();
				strError = GlobalFunc.GetExceptionMessage(e);
				return false;
			}
			finally 
			{
				// The connection is closed on both paths, after the transaction has already been
				// committed or rolled back.
				sqlConn.Close();
			}
			return true;
		}
		#region 增加资料
		/// <summary>
		/// objs passes the class type at index 0 and the class number at index 1 to the per-item
		/// Add. For 职员, the credential regeneration becomes the after-step, so it runs within the
		/// same commit. RefreshID runs only after a successful commit.
		/// </summary>
		public bool Add(string strClassType, string strClassNo, XmlDocument doc, out string strError)
		{
			if (strClassType == null || strClassType.Length <= 0) 
			{
				strError = "输入参数错误, 没有信息类型";
				return false;
			}

			FoundationOperate fo = new FoundationOperate(this.Add);
			AfterOperate after = null;
			if (strClassType == "职员") 
			{
				after = new AfterOperate(m_account.CredenceInstance.ReGenerate);
			}
			bool bSuccess = FoundProc(fo, after, new object[]{strClassType, strClassNo}, doc.DocumentElement, out strError);
			if (bSuccess)
				m_account.RefreshID();
			return bSuccess;
		}

		/// <summary>
		/// Order matters here. The number must not exist yet, then the item is written, and only
		/// then does SetRelation look the number up again through FoundNoToID to attach it to
		/// strClassNo. That lookup finds the new row only because it runs in the same transaction
		/// after fi.Add.
		/// </summary>
		void Add(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strSubType = XmlFunc.GetString(node, "@子类");
			string strNo = XmlFunc.GetString(node, "@编号");
			if (strNo == "") 
			{
				throw new Exception("格式错误, 没有\"编号\"属性");
			}

			string strClassType = (string)objs[0];
			string strClassNo = (string)objs[1];

			// The class node is resolved for each item. An unknown type throws, which rolls back
			// the whole batch.
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				throw new Exception("找不到信息类型["+strClassType+"]");
			}
			string strFoundType = nodeClass.GetAttribute("信息类型");

			FoundItem fi = new FoundItem(m_account, m_xmlFound);
			fi.CheckNoNotExist(strFoundType, strNo, sqlComm);
			ID id = fi.Add(strFoundType, node, strSubType, strNo, sqlComm);

			// Only 商品 items get the shop-number check and the unit check, both keyed by the ID
			// that fi.Add returned.
			if (strFoundType == "商品")
			{
				fi.CheckShopNo(id, (XmlElement)node, sqlComm);
				fi.CheckUnit(id, node, sqlComm);
			}
			this.SetRelation(strClassType, strNo, strClassNo, sqlComm);
		}
		#endregion

		#region 编辑资料
		/// <summary>
		/// Only the class type travels in objs, because editing leaves an item's class relation
		/// unchanged. No RefreshID follows a successful edit.
		/// </summary>
		public bool Edit(string strClassType, XmlDocument doc, out string strError)
		{
			if (strClassType == null || strClassType.Length <= 0) 
			{
				strError = "输入参数错误, 没有信息类型";
				return false;
			}
			FoundationOperate fo = new FoundationOperate(Edit);
			AfterOperate after = null;
			if (strClassType == "职员") 
			{
				after = new AfterOperate(m_account.CredenceInstance.ReGenerate);
			}

			return this.FoundProc(fo, after, new object[]{strClassType}, doc.DocumentElement, out strError);
		}

		/// <summary>
		/// Unlike Add, this requires the number to exist already (CheckNoExist), then writes the
		/// item through the same fi.Add call. For 商品 only the unit check runs, and SetRelation is
		/// not called.
		/// </summary>
		void Edit(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strSubType = XmlFunc.GetString(node, "@子类");
			string strNo = XmlFunc.GetString(node, "@编号");
			if (strNo == "") 
			{
				throw new Exception("没有\"编号\"");
			}

			string strClassType = (string)objs[0];
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				throw new Exception("找不到信息类型["+strClassType+"]");
			}
			string strFoundType = nodeClass.GetAttribute("信息类型");

			FoundItem fi = new FoundItem(m_account, m_xmlFound);
			fi.CheckNoExist(strFoundType, strNo, sqlComm);

			ID id = fi.Add(strFoundType, node, strSubType, strNo, sqlComm);
			if (strFoundType == "商品")
			{
				fi.CheckUnit(id, node, sqlComm);
			}
		}
		#endregion

		#region 删除资料
		/// <summary>
		/// No after-step is used, even for 职员. RefreshID runs only after a successful commit.
		/// </summary>
		public bool Delete(string strClassType, XmlDocument doc, out string strError)
		{
			if (strClassType == null || strClassType.Length <= 0) 
			{
				strError = "输入参数错误, 没有信息类型";
				return false;
			}

			FoundationOperate fo = new FoundationOperate(Delete);
			bool bSuccess = this.FoundProc(fo, null, new object[]{strClassType}, doc.DocumentElement, out strError);
			if (bSuccess) 
				m_account.RefreshID();
			return bSuccess;
		}

		/// <summary>
		/// This is a soft delete: the item's rows stay in place and are only flagged. An ID of "0"
		/// from FoundNoToID is treated as not found and aborts the batch.
		/// </summary>
		void Delete(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strNo = XmlFunc.GetString(node, "@编号");
			if (strNo == "") 
			{
				throw new Exception("没有\"编号\"");
			}

			string strClassType = (string)objs[0];
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				throw new Exception("找不到信息类型["+strClassType+"]");
			}
			string strFoundType = nodeClass.GetAttribute("信息类型");
			string strID = m_account.FoundNoToID(strFoundType, strNo, sqlComm);
			if (strID == "0") 
			{
				throw new Exception("没有信息编号");
			}

			// The relation is flagged deleted and detached from its class (CID 0) first, then the
			// base row is flagged. Both statements commit or roll back together with the rest of
			// the batch.
			sqlComm.CommandText = "update [信息级别对应] set [删除]='Y', [CID]='0' where [ID]='" + strID + "'";
			sqlComm.ExecuteNonQuery();

			sqlComm.CommandText = "update [基本信息] set [删除]='Y' where [ID]='" + strID + "'";
			sqlComm.ExecuteNonQuery();

		}
		#endregion

		#region 设置级别
		/// <summary>
		/// Re-points existing items to class number strClassNo. The item data is left unchanged.
		/// </summary>
		public bool SetClass(string strClassType, string strClassNo, XmlDocument doc, out string strError)
		{
			if (strClassType == null || strClassType.Length <= 0) 
			{
				strError = "输入参数错误, 没有信息类型";
				return false;
			}
			FoundationOperate fo = new FoundationOperate(SetClass);
			AfterOperate after = null;
			if (strClassType == "职员") 
			{
				after = new AfterOperate(m_account.CredenceInstance.ReGenerate);
			}

			return this.FoundProc(fo, after, new object[]{strClassType, strClassNo}, doc.DocumentElement, out strError);
		}

		void SetClass(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strNo = XmlFunc.GetString(node, "@编号");
			if (strNo == "") 
			{
				throw new Exception("格式错误, 没有\"编号\"属性");
			}

			string strClassType = (string)objs[0];
			string strClassNo = (string)objs[1];
			SetRelation(strClassType, strNo, strClassNo, sqlComm);
		}

		/// <summary>
		/// Works as an update-then-insert keyed by item ID. The update also sets 删除 back to N, so a
		/// soft-deleted relation row is revived rather than duplicated. Example: an item with ID 57
		/// and no relation row makes the update affect 0 rows, so the insert creates (57, CID,
		/// type).
		/// </summary>
		void SetRelation(string strClassType, string strNo, string strClassNo, SqlCommand sqlComm)
		{
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				throw new Exception("找不到级别类型["+strClassType+"]");
			}
			string strFoundType = nodeClass.GetAttribute("信息类型");

			string strID = m_account.FoundNoToID(strFoundType, strNo, sqlComm);
			if (strID == "0") 
			{
				throw new Exception("没有信息编号");
			}

			string strClassID = m_account.ClassNoToID(strClassType, strClassNo, sqlComm);

			// Clearing is required because the command is shared, and earlier steps in the batch
			// may have left parameters with the same names on it.
			sqlComm.Parameters.Clear();
			AddParam(sqlComm, "@RelCID", strClassID);
			AddParam(sqlComm, "@RelID", strID);
			// @RelType is used only by the insert, but it is added before the update so the same
			// parameter set serves both statements.
			AddParam(sqlComm, "@RelType", strClassType);
			sqlComm.CommandText = "update [信息级别对应] set [删除]='N', [CID]=@RelCID where [ID]=@RelID";
			if (sqlComm.ExecuteNonQuery() == 0)
			{
				sqlComm.CommandText = "Insert Into [信息级别对应] ([ID], [CID], [类型]) values (@RelID, @RelCID, @RelType)";
				sqlComm.ExecuteNonQuery();
			}

		}
		#endregion

		#region 载入资料
		/// <summary>
		/// Reads a single item outside any transaction and returns its stored 内容 string. The class
		/// type is first mapped to its foundation type, because 基本信息 rows are keyed by foundation
		/// type and number.
		/// </summary>
		public string Load(string strClassType, string strNo, out string strError)
		{
			strError = "";

			if (m_xmlFound == null)
			{
				strError = "系统模板错误, 请检查是否正确安装!";
				return null;
			}

			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				strError = "找不到信息类型["+strClassType+"]";
				return null;
			}
			string strFoundType = nodeClass.GetAttribute("信息类型");

			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				return null;
			}
			// No transaction is attached, because this path only reads.
			SqlCommand sqlComm = new SqlCommand();
			sqlComm.Connection = sqlConn;

			string strResult = null;
			try 
			{
				strResult = Load(strFoundType, strNo, sqlComm);
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				strResult = null;
			}
			finally
			{
				sqlConn.Close();
			}
			return strResult;
		}

		/// <summary>
		/// ExecuteScalar returns null when no row matches, and that case becomes an exception
		/// naming the type and number.
		/// </summary>
		string Load(string strFoundType, string strNo, SqlCommand sqlComm)
		{
			sqlComm.Parameters.Clear();
			AddParam(sqlComm, "@FoundType", strFoundType);
			AddParam(sqlComm, "@FoundNo", strNo);
			sqlComm.CommandText = "Select [内容] from [基本信息] where [类型]=@FoundType and [编号]=@FoundNo";
			string strResult = (string)sqlComm.ExecuteScalar();
			if (strResult == null)
			{
				throw new Exception("找不到指定信息["+strFoundType+"]编号为:"+strNo);
			}
			return strResult;
		}
		#endregion

		#region 添加级别类型
		/// <summary>
		/// AfterClassAdd is always the after-step, so FoundClass.UpdateNestedTable runs once per
		/// batch, after all class rows are written.
		/// </summary>
		public bool ClassAdd(string strClassType, XmlDocument doc, out string strError)
		{
			FoundationOperate fo = new FoundationOperate(ClassAdd);
			AfterOperate after = new AfterOperate(AfterClassAdd);
			return FoundProc(fo, after, new object[]{strClassType}, doc.DocumentElement, out strError);
		}

		/// <summary>
		/// The parent number is resolved to an ID first, then the branch flag must match the
		/// parent's flag. A row with the same type and number is reused if it is soft-deleted and
		/// rejected if it is live. Otherwise a new row is created, and SqlCommandBuilder generates
		/// the insert or update.
		/// </summary>
		void ClassAdd(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strClassType = (string)objs[0];
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				throw new Exception("找不到级别类型["+strClassType+"]");
			}

			XmlElement element = (XmlElement)node;
			string strDBParent = m_account.ClassNoToID(strClassType, element.GetAttribute("父编号"), sqlComm);
			// An item without @连锁 is treated as flag "0".
			string strBranchFlag = XmlFunc.GetString(node, "@连锁", "0");
			CheckBranchFlag(strDBParent, strBranchFlag, sqlComm);

			string strNo = element.GetAttribute("编号");
			if (strNo == "")
			{
				throw new Exception("没有级别编号");
			}

			sqlComm.Parameters.Clear();
			AddParam(sqlComm, "@ClassType", strClassType);
			AddParam(sqlComm, "@ClassNo", strNo);
			sqlComm.CommandText = "select * from [信息级别] where [类型]=@ClassType and [编号]=@ClassNo";

			// SqlCommandBuilder derives the insert and update statements from this select * on
			// 信息级别. That needs the key columns in the result, which select * provides.
			SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
			SqlCommandBuilder sqlCb = new SqlCommandBuilder(sqlAda);
			DataSet ds = new DataSet();
			sqlAda.Fill(ds, "t1");
			DataRow row;
			if (ds.Tables[0].Rows.Count > 0)
			{
				row = ds.Tables[0].Rows[0];
				// A soft-deleted row with the same number is overwritten in place below, keeping
				// its ID.
				if ((string)row["删除"] != "Y")
				{
					throw new Exception("级别编号已经存在");
				}
			}
			else
			{
				row = ds.Tables[0].NewRow();
			}
			row["PID"] = strDBParent;
			row["名称"] = element.GetAttribute("名称");
			row["备注"] = element.GetAttribute("备注");
			row["编号"] = strNo;
			row["类型"] = strClassType;
			row["连锁"] = strBranchFlag;
			row["删除"] = "N";
			// A row from NewRow is Detached until it is added. A revived row already belongs to
			// the table, and adding it again would throw.
			if (row.RowState == DataRowState.Detached)
				ds.Tables[0].Rows.Add(row);
			sqlAda.Update(ds, "t1");
		}

		/// <summary>
		/// Runs inside the same transaction as the inserts, so a failure here also undoes the class
		/// rows added in the batch.
		/// </summary>
		void AfterClassAdd(object[] objs, SqlCommand sqlComm)
		{
			string strClassType = (string)objs[0];
			FoundClass fc = new FoundClass(m_account, m_xmlClass);
			fc.UpdateNestedTable(strClassType, sqlComm);
		}

		/// <summary>
		/// A parent ID of "0" means there is no parent, so no check is made. Example: if the
		/// parent's 连锁 is "1" and the child's attribute is absent (giving "0"), the add throws.
		/// </summary>
		void CheckBranchFlag(string strParentID, string strBranchFlag, SqlCommand sqlComm)
		{
			if (strParentID == "0")
				return;

			sqlComm.CommandText = "select [连锁] from [信息级别] where [ID]='"+strParentID+"'";
			string strBranchFlagDB = sqlComm.ExecuteScalar().ToString();
			if (strBranchFlagDB != strBranchFlag) 
			{
				throw new Exception("连锁标志与父级别不符");
			}
		}
		#endregion

		#region 编辑级别类型
		/// <summary>
		/// No after-step is used, so renaming a class does not call UpdateNestedTable.
		/// </summary>
		public bool ClassEdit(string strClassType, XmlDocument doc, out string strError)
		{
			FoundationOperate fo = new FoundationOperate(ClassEdit);
			return FoundProc(fo, null, new object[]{strClassType}, doc.DocumentElement, out strError);
		}

		/// <summary>
		/// Renumbers a class while keeping its ID. The live row takes 新编号, and a placeholder row
		/// with the old number, PID 0, 连锁 "0" and 删除 Y is inserted. Relations and child classes
		/// refer to the class by ID, so they follow the renamed row.
		/// </summary>
		void ClassEdit(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strClassType = (string)objs[0];
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			XmlElement element = (XmlElement)node;
			if (nodeClass == null) 
			{
				throw new Exception("找不到级别类型["+strClassType+"]");
			}
			string strNo = element.GetAttribute("编号");
			if (strNo == "")
			{
				throw new Exception("没有级别编号");
			}
			string strNewNo = element.GetAttribute("新编号");
			// A new number equal to the old one is treated as no rename.
			if (strNo == strNewNo)
			{
				strNewNo = "";
			}

			if (strNewNo != "") 
			{
				// This runs before the select below, so a soft-deleted row already holding the new
				// number is removed before the rename tries to reuse that number.
				this.CheckNewClassNo(strClassType, strNewNo, sqlComm);
			}

			sqlComm.Parameters.Clear();
			AddParam(sqlComm, "@ClassType", strClassType);
			AddParam(sqlComm, "@ClassNo", strNo);
			sqlComm.CommandText = "select * from [信息级别] where [类型]=@ClassType and [编号]=@ClassNo";

			SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
			SqlCommandBuilder sqlCb = new SqlCommandBuilder(sqlAda);
			DataSet ds = new DataSet();
			sqlAda.Fill(ds, "t1");
			DataTable dt = ds.Tables["t1"];
			DataRow row = null;
			DataRow rowNew = null;
			if (dt.Rows.Count <= 0)
			{
				throw new Exception("找不到原编号["+strNo+"]");
			}
			row = dt.Rows[0];
			// The ID is captured before Update and is used later to find the relation rows and
			// child classes.
			string strID = row["ID"].ToString();
			if (strNewNo != "")
			{
				// Example: renaming "01" to "02" leaves the original row's ID unchanged with 编号
				// "02", and adds a row with 编号 "01" flagged deleted.
				rowNew = dt.NewRow();
				rowNew["编号"] = row["编号"];
				rowNew["PID"] = 0;
				rowNew["类型"] = row["类型"];
				rowNew["名称"] = row["名称"];
				rowNew["备注"] = row["备注"];
				rowNew["连锁"] = "0";
				rowNew["删除"] = "Y";

				row["编号"] = strNewNo;
				dt.Rows.Add(rowNew);
			}
			row["名称"] = element.GetAttribute("名称");
			row["备注"] = element.GetAttribute("备注");
			row["删除"] = "N";

			sqlAda.Update(ds, "t1");
			// After a rename, relation rows pointing at this class (CID) and child classes (PID)
			// are given the same class type.
			if (strNewNo != "")
			{
				sqlComm.Parameters.Clear();
				AddParam(sqlComm, "@ClassType", strClassType);
				AddParam(sqlComm, "@ClassID", strID);
				sqlComm.CommandText = "update [信息级别对应] set [类型]=@ClassType where [CID]=@ClassID";
				sqlComm.ExecuteNonQuery();
				sqlComm.CommandText = "update [信息级别] set [类型]=@ClassType where [PID]=@ClassID";
				sqlComm.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// If no row has the number, it is free. A live row rejects it. A soft-deleted row is
		/// physically deleted so that the rename does not create two rows with the same type and
		/// number.
		/// </summary>
		void CheckNewClassNo(string strType, string strNewNo, SqlCommand sqlComm)
		{
			sqlComm.Parameters.Clear();
			AddParam(sqlComm, "@ClassType", strType);
			AddParam(sqlComm, "@ClassNo", strNewNo);
			sqlComm.CommandText = "select [删除] from [信息级别] where [类型]=@ClassType and [编号]=@ClassNo";
			string strDel = (string)sqlComm.ExecuteScalar();
			if (strDel == null) 
			{
				return;
			}
			if (strDel != "Y")
			{
				throw new Exception("新编号已经存在");
			}

			sqlComm.CommandText = "delete from [信息级别] where [类型]=@ClassType and [编号]=@ClassNo";
			sqlComm.ExecuteNonQuery();

		}
		#endregion

		#region 设置级别类型的父级别
		/// <summary>
		/// For 职员, the credential regeneration runs as the after-step in the same transaction.
		/// </summary>
		public bool ClassSetParent(string strClassType, XmlDocument doc, out string strError)
		{
			FoundationOperate fo = new FoundationOperate(ClassSetParent);
			AfterOperate after = null;
			if (strClassType == "职员") 
			{
				after = new AfterOperate(m_account.CredenceInstance.ReGenerate);
			}
			return FoundProc(fo, after, new object[]{strClassType}, doc.DocumentElement, out strError);
		}

		/// <summary>
		/// Both numbers are resolved to IDs before the parameters are cleared and the select is
		/// built. A self-parent is rejected by number, and a deeper cycle is rejected by
		/// CheckCircle. After PID is saved, UpdateNestedTable runs for every item, not once per
		/// batch, so later items in the same batch see the updated nesting.
		/// </summary>
		void ClassSetParent(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strClassType = (string)objs[0];
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			XmlElement element = (XmlElement)node;
			if (nodeClass == null) 
			{
				throw new Exception("找不到级别类型["+strClassType+"]");
			}
			string strNo = element.GetAttribute("编号");
			string strParentNo = element.GetAttribute("父编号");
			if (strNo == "")
			{
				throw new Exception("没有级别编号");
			}
			if (strNo == strParentNo)
			{
				throw new Exception("父级别不能指向自身");
			}
			string strParentID = m_account.ClassNoToID(strClassType, strParentNo, sqlComm);
			string strID = m_account.ClassNoToID(strClassType, strNo, sqlComm);
			CheckCircle(strID, strParentID, sqlComm);

			sqlComm.Parameters.Clear();
			AddParam(sqlComm, "@ClassType", strClassType);
			AddParam(sqlComm, "@ClassNo", strNo);
			sqlComm.CommandText = "select * from [信息级别] where [类型]=@ClassType and [编号]=@ClassNo";

			SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
			SqlCommandBuilder sqlCb = new SqlCommandBuilder(sqlAda);

			DataSet ds = new DataSet();
			sqlAda.Fill(ds, "t1");

			DataTable dt = ds.Tables["t1"];
			if (dt.Rows.Count <= 0)
			{
				throw new Exception("找不到原编号["+strNo+"]");
			}
			DataRow row = dt.Rows[0];

			row["PID"] = strParentID;

			sqlAda.Update(ds, "t1");

			FoundClass fc = new FoundClass(m_account, m_xmlClass);
			fc.UpdateNestedTable(strClassType, sqlComm);
		}

		/// <summary>
		/// Looks in 信息级别N for a row pairing the proposed parent (ID) with the moved class (PID). A
		/// hit is treated as a cycle. Example: moving class 10 under class 25, when 信息级别N holds (ID
		/// 25, PID 10), throws.
		/// </summary>
		void CheckCircle(string strID, string strParentID, SqlCommand sqlComm)
		{
			sqlComm.CommandText = "select [ID] from [信息级别N] where [ID]='"
				+strParentID+"' and [PID]='"+strID+"'";
			object o = sqlComm.ExecuteScalar();
			if (o != null)
			{
				throw new Exception("系统错误, 将导致循环引用");
			}
		}
		#endregion

		#region 删除级别类型
		/// <summary>
		/// For 职员, the credential regeneration runs as the after-step in the same transaction.
		/// </summary>
		public bool ClassDelete(string strType, XmlDocument doc, out string strError)
		{
			FoundationOperate fo = new FoundationOperate(ClassDelete);
			AfterOperate after = null;
			if (strType == "职员") 
			{
				after = new AfterOperate(m_account.CredenceInstance.ReGenerate);
			}
			return FoundProc(fo, after, new object[]{strType}, doc.DocumentElement, out strError);
		}

		/// <summary>
		/// The attribute holds a class number, despite the variable name, and ClassNoToID turns it
		/// into the database ID. DropRelation runs first because both steps read 信息级别N, and
		/// DropClass deletes those rows.
		/// </summary>
		void ClassDelete(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strClassType = (string)objs[0];
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			XmlElement element = (XmlElement)node;
			if (nodeClass == null) 
			{
				throw new Exception("找不到级别类型["+strClassType+"]");
			}
			string strID = element.GetAttribute("编号");
			if (strID == "")
			{
				throw new Exception("没有级别编号");
			}
			string strClassID = m_account.ClassNoToID(strClassType, strID, sqlComm);

			DropRelation(strClassID, strClassType, sqlComm);
			DropClass(strClassID, sqlComm);
		}

		/// <summary>
		/// Detaches (CID 0) every item attached to the class, or to any class that 信息级别N lists with
		/// this class as PID.
		/// </summary>
		void DropRelation(string strID, string strType, SqlCommand sqlComm)
		{
			sqlComm.CommandText = "update [信息级别对应] set [CID]=0 where [CID]='"+strID
				+"' or [CID] in (select [ID] from [信息级别N] where [PID]='"+strID+"')";
			sqlComm.ExecuteNonQuery();
		}

		/// <summary>
		/// The soft delete has to run before the 信息级别N delete, because its subquery depends on the
		/// rows that the second statement removes.
		/// </summary>
		void DropClass(string strID, SqlCommand sqlComm)
		{
			sqlComm.CommandText = "update [信息级别] set [删除]='Y' where [ID]='"
				+strID+"' or [ID] in (select [ID] from [信息级别N] where [PID]='"+strID+"')";
			sqlComm.ExecuteNonQuery();
			sqlComm.CommandText = "delete from [信息级别N] where [ID]='"+strID
				+"' or [ID] in (select [ID] from [信息级别N] where [PID]='"+strID+"')";
			sqlComm.ExecuteNonQuery();
		}
		#endregion

		#region 下载
		/// <summary>
		/// strTableType chooses both the view suffix and the name of the table in the returned
		/// DataSet. Any other value throws inside the try, which turns it into a null result and an
		/// error message.
		/// </summary>
		public DataSet GetUpdate(string strClassType, string strTableType, decimal nTime, out string strError)
		{
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				strError = "找不到级别类型["+strClassType+"]";
				return null;
			}
			string strFoundType = nodeClass.GetAttribute("信息类型");

			DataSet ds = null;
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();

				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;

				ds = new DataSet();
				SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);

				switch (strTableType)
				{
					case "级别":
						// Example: class type "商品" reads view "视图_查询更新商品级别" into a table named
						// "级别".
						GetClassUpdate(strClassType+"级别", nTime, ds, "级别", sqlAda);
						break;
					case "对应":
						GetClassUpdate(strClassType+"级别对应", nTime, ds, "对应", sqlAda);
						break;
					case "基本信息":
						// Base information uses the class type itself as the view suffix.
						GetFoundUpdate(strClassType, nTime, ds, sqlAda);
						break;
					default:
						throw new Exception("获取更新时指定的表名错误");
				}
				strError = "";
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				ds = null;
			}
			finally 
			{
				sqlConn.Close();
			}
			return ds;
		}

		/// <summary>
		/// Returns at most 200 rows with 更新时间 greater than nClassTime, in ascending 更新时间 order. A
		/// caller can therefore continue by passing the largest 更新时间 it received. "]" is doubled so
		/// the view name stays inside its brackets, and FillSchema runs before Fill so the table
		/// gets the view's column types and keys.
		/// </summary>
		void GetClassUpdate(string strViewName, decimal nClassTime, DataSet ds, string strSaveTableName, SqlDataAdapter sqlAda)
		{
			string strView = "视图_查询更新" + strViewName;
			sqlAda.SelectCommand.CommandText = "select top 200 * from ["+strView.Replace("]", "]]")+"] where [更新时间] > "
				+nClassTime.ToString()+"order by [更新时间]";
			sqlAda.FillSchema(ds, SchemaType.Mapped, strSaveTableName);
			sqlAda.Fill(ds, strSaveTableName);
		}

		/// <summary>
		/// Runs the same query as GetClassUpdate. GetBranchUpdate is its only caller here, and it
		/// always passes fixed view suffixes.
		/// </summary>
		void GetClassUpdateTop(string strViewName, decimal nClassTime, DataSet ds, string strSaveTableName, SqlDataAdapter sqlAda)
		{
			string strView = "视图_查询更新" + strViewName;
			sqlAda.SelectCommand.CommandText = "select top 200 * from ["+strView+"] where [更新时间] > "
				+nClassTime.ToString()+"order by [更新时间]";
			sqlAda.FillSchema(ds, SchemaType.Mapped, strSaveTableName);
			sqlAda.Fill(ds, strSaveTableName);
		}

		/// <summary>
		/// Uses the same 200-row ascending page as GetClassUpdate, stored in a table named 基本信息.
		/// </summary>
		void GetFoundUpdate(string strViewName, decimal nLastTime, DataSet ds, SqlDataAdapter sqlAda)
		{
			string strView = "视图_查询更新" + strViewName;
			sqlAda.SelectCommand.CommandText = "select top 200 * from ["+strView.Replace("]", "]]")+"] where [更新时间] > "
				+nLastTime.ToString()+"order by [更新时间]";
			sqlAda.FillSchema(ds, SchemaType.Mapped, "基本信息");
			sqlAda.Fill(ds, "基本信息");
		}
		/// <summary>
		/// Runs the same query as GetFoundUpdate. It is called only from GetBranchUpdate, with the
		/// fixed suffix 连锁商品.
		/// </summary>
		void GetFoundUpdateTop(string strViewName, decimal nLastTime, DataSet ds, SqlDataAdapter sqlAda)
		{
			string strView = "视图_查询更新" + strViewName;
			sqlAda.SelectCommand.CommandText = "select top 200 * from ["+strView+"] where [更新时间] > "
				+nLastTime.ToString()+"order by [更新时间]";
			sqlAda.FillSchema(ds, SchemaType.Mapped, "基本信息");
			sqlAda.Fill(ds, "基本信息");
		}
		#endregion

		#region 连锁前端下载
		/// <summary>
		/// Serves the branch front end from the fixed 连锁商品 views and returns XML instead of a
		/// DataSet. nCount is set to 0 before the try so it stays assigned on failure, and it
		/// reports the page size, which is at most 200.
		/// </summary>
		public string GetBranchUpdate(string strType, out int nCount, decimal nTime, out string strError)
		{
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			string strResult = null;
			nCount = 0;
			try 
			{
				sqlConn.Open();

				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;

				DataSet ds = new DataSet();
				SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);

				switch (strType)
				{
					case "商品":
						this.GetFoundUpdateTop("连锁商品", nTime, ds, sqlAda);
						nCount = ds.Tables[0].Rows.Count;
						strResult = ConvertBranchDownloadFoundToXml(ds.Tables[0]);
						break;
					case "级别":
						this.GetClassUpdateTop("连锁商品级别", nTime, ds, "级别", sqlAda);
						nCount = ds.Tables[0].Rows.Count;
						strResult = ConvertBranchDownloadClassToXml(ds.Tables[0]);
						break;
					case "对应":
						this.GetClassUpdateTop("连锁商品级别对应", nTime, ds, "对应", sqlAda);
						nCount = ds.Tables[0].Rows.Count;
						strResult = ConvertBranchDownloadRelationToXml(ds.Tables[0]);
						break;
					default:
						throw new Exception("错误的请求, 不支持下载["+strType+"]");
				}
				strError = "";
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				strResult = null;
			}
			finally 
			{
				sqlConn.Close();
			}
			return strResult;
		}
		#endregion

		#region 添加用户
		/// <summary>
		/// The operator number is resolved as a 职员 foundation ID. Any exception, including one
		/// rethrown by the private AddUser, becomes a false return with a message.
		/// </summary>
		public bool AddUser(string strOperatorNo, string strUsr, string strPwd, out string strError)
		{
			strError = "";
			if (strUsr == null || strUsr == "") 
			{
				strError = "用户名不能为空";
				return false;
			}
			bool succ = true;
			try 
			{
				string strOpID = m_account.FoundNoToID("职员", strOperatorNo);
				this.AddUser(strOpID, strUsr, strPwd, true);
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			return succ;
		}

		/// <summary>
		/// Calls the same routine as AddUser with fNew false. It therefore requires an existing
		/// login row for the staff ID and does not check the user limit.
		/// </summary>
		public bool ChangeUser(string strOperatorNo, string strUsr, string strPwd, out string strError)
		{
			strError = "";
			if (strUsr == null || strUsr == "") 
			{
				strError = "用户名不能为空";
				return false;
			}
			bool succ = true;
			try 
			{
				string strOpID = m_account.FoundNoToID("职员", strOperatorNo);
				this.AddUser(strOpID, strUsr, strPwd, false);
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			return succ;
		}

		/// <summary>
		/// Runs without a transaction. A user name taken by another staff ID is rejected, while the
		/// same staff ID may keep its name. The user limit applies only to new rows, and a staff ID
		/// may have at most one row. Errors are collected and rethrown only after the finally block
		/// has closed the connection.
		/// </summary>
		void AddUser(string strOpID, string strUsr, string strPwd, bool fNew)
		{
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			bool succ = true;
			string strError = "";
			try 
			{
				sqlConn.Open();
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				AddParam(sqlComm, "@UserName", strUsr);
				sqlComm.CommandText = "select [职员ID] from [用户] where [用户名]=@UserName";
				object ob = sqlComm.ExecuteScalar();
				if (ob != null && strOpID != ob.ToString()) 
				{
					throw new Exception("用户名已经存在");
				}
				// 检查最大值
				sqlComm.CommandText = "select count(*) from [用户]";
				ob = sqlComm.ExecuteScalar();
				// count(*) comes back as int, which makes the cast valid. Example: with
				// GlobalState.UserCount at 5 and 5 rows present, a new user is rejected but a
				// change is still allowed.
				if (fNew && ob != null && (int)ob >= GlobalState.UserCount)
				{
					throw new Exception("用户数已达限额!");
				}

				// The 用户 row is found by staff ID, not by user name, so a change can rename the
				// login.
				sqlComm.CommandText = "select * from [用户] where [职员ID]='"+strOpID+"'";
				DataSet ds = new DataSet();
				SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
				SqlCommandBuilder sqlCb = new SqlCommandBuilder(sqlAda);
				sqlAda.Fill(ds, "t1");
				DataRow row;
				DataTable dt = ds.Tables["t1"];
				if (dt.Rows.Count > 0)
				{
					if (fNew)
					{
						throw new Exception("职员登录账号已经存在");
					}
					row = dt.Rows[0];
					row["用户名"] = strUsr;
					row["密码"] = strPwd;
				}
				else
				{
					if (!fNew)
					{
						throw new Exception("职员登录账号不存在");
					}
					row = dt.NewRow();
					row["用户名"] = strUsr;
					row["密码"] = strPwd;
					row["职员ID"] = strOpID;
					dt.Rows.Add(row);
				}
				sqlAda.Update(ds, "t1");
				m_account.RefreshID();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			if (!succ)
				throw new Exception(strError);
		}
		#endregion

		#region 删除用户
		/// <summary>
		/// Deletes by user name. If no row matches, the method still returns true, and RefreshID
		/// runs in both cases.
		/// </summary>
		public bool DeleteUser(string strUser, out string strError)
		{
			strError = "";
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			bool succ = true;
			try 
			{
				sqlConn.Open();
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				AddParam(sqlComm, "@UserName", strUser);
				sqlComm.CommandText = "delete from [用户] where [用户名]=@UserName";
				sqlComm.ExecuteNonQuery();
				m_account.RefreshID();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			return succ;
		}
		#endregion

		#region 添加分店
		/// <summary>
		/// The branch number is resolved as a 商户 foundation ID before the private AddBranch is
		/// called.
		/// </summary>
		public bool AddBranch(string strBranchNo, string strPwd, out string strError)
		{
			strError = "";
			bool succ = true;
			try 
			{
				if (strBranchNo == "")
					throw new Exception("没有指定门店编号");
				string strBranchID = m_account.FoundNoToID("商户", strBranchNo);
				this.AddBranch(strBranchID, strPwd);
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			return succ;
		}

		/// <summary>
		/// The item's relation row must have type 门店. The 分店 row is then inserted or updated with
		/// the password, and GUID is reset to "" on both paths.
		/// </summary>
		void AddBranch(string strBranchID, string strPwd)
		{
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			bool succ = true;
			string strError = "";
			try 
			{
				sqlConn.Open();
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandText = "select [类型] from [信息级别对应] where [ID]='"+strBranchID+"'";
				string strType = sqlComm.ExecuteScalar().ToString();
				if (strType != "门店") 
				{
					throw new Exception("没有找到门店编号");
				}

				sqlComm.CommandText = "select * from [分店] where [ID]='"+strBranchID+"'";
				DataSet ds = new DataSet();
				SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
				SqlCommandBuilder sqlCb = new SqlCommandBuilder(sqlAda);
				sqlAda.Fill(ds, "t1");
				DataRow row;
				DataTable dt = ds.Tables["t1"];
				if (dt.Rows.Count > 0)
				{
					row = dt.Rows[0];
					row["密码"] = strPwd;
					row["GUID"] = "";
				}
				else
				{
					row = dt.NewRow();
					row["ID"] = strBranchID;
					row["密码"] = strPwd;
					row["GUID"] = "";
					dt.Rows.Add(row);
				}
				sqlAda.Update(ds, "t1");
				m_account.RefreshID();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			if (!succ)
				throw new Exception(strError);
		}
		#endregion

		#region 删除分店
		public bool DeleteBranch(string strBranchNo, out string strError)
		{
			strError = "";

			bool succ = true;
			try 
			{
				if (strBranchNo == "")
					throw new Exception("没有指定分店编号");
				string strBranchID = m_account.FoundNoToID("商户", strBranchNo);
				this.DeleteBranch(strBranchID);
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			return succ;
		}

		/// <summary>
		/// Deletes the 分店 row by ID. Errors are rethrown after the connection has been closed.
		/// </summary>
		void DeleteBranch(string strBranchID)
		{
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			bool succ = true;
			string strError = "";
			try 
			{
				sqlConn.Open();

				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandText = "delete from [分店] where [ID]='"+strBranchID+"'";
				sqlComm.ExecuteNonQuery();
				m_account.RefreshID();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				succ = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			if (!succ)
				throw new Exception(strError);
		}
		#endregion

		/// <summary>
		/// Hands all the work to FoundUpdate on a command bound to one transaction. RefreshID runs
		/// after the finally block, so it runs whether the update committed or rolled back.
		/// </summary>
		public bool Update(string strType, XmlDocument xml, out string strError)
		{
			if (m_xmlFound == null || m_xmlClass == null)
			{
				strError = "系统模板错误, 请检查是否正确安装!";
				return false;
			}

			strError = "";
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				return false;
			}
			SqlTransaction sqlTrans = sqlConn.BeginTransaction();
			SqlCommand sqlComm = new SqlCommand();
			sqlComm.Connection = sqlConn;
			sqlComm.Transaction = sqlTrans;

			bool bSuccess = true;
			try 
			{
				FoundUpdate update = new FoundUpdate(m_account, m_xmlFound, m_xmlClass, xml, sqlComm);
				update.Update();
				sqlTrans.Commit();
			}
			catch (System.Exception e) 
			{
				sqlTrans.Rollback();
				strError = GlobalFunc.GetExceptionMessage(e);
				bSuccess = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			m_account.RefreshID();
			return bSuccess;
		}

		#region 获取更新时间
		/// <summary>
		/// Reads row ID=1 of 下载更新时间 and takes its first three columns by position as decimals. When
		/// the row is missing, all three values are 0. On error the result is null.
		/// </summary>
		public decimal[] GetUpdateTime(out string strError)
		{
			decimal[] nTime = null;
			strError = "";
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();

				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandText = "select * from [下载更新时间] where [ID]=1";
				DataSet ds = new DataSet();
				SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
				sqlAda.Fill(ds, "t1");
				if (ds.Tables[0].Rows.Count <= 0)
				{
					nTime = new decimal[]{0, 0, 0};
				}
				else
				{
					nTime = new decimal[3];
					DataRow row = ds.Tables[0].Rows[0];
					nTime[0] = (decimal)row[0];
					nTime[1] = (decimal)row[1];
					nTime[2] = (decimal)row[2];
				}
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				nTime = null;
			}
			finally 
			{
				sqlConn.Close();
			}
			return nTime;
		}
		#endregion

		/// <summary>
		/// Each row's 内容 is parsed and wrapped in a 商品 element that carries 更新 and 删除. docItem is
		/// reused, which works because ImportNode copies its root into doc on every pass. A row
		/// whose content is not valid XML aborts the whole page with its number in the message.
		/// </summary>
		string ConvertBranchDownloadFoundToXml(DataTable dt)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<商品组/>");
			XmlElement nodeRoot = doc.DocumentElement;
			XmlDocument docItem = new XmlDocument();
			foreach (DataRow row in dt.Rows)
			{
				XmlElement elementNew = doc.CreateElement("商品");
				elementNew.SetAttribute("更新", row["更新时间"].ToString());
				elementNew.SetAttribute("删除", row["删除"].ToString());
				try
				{
					docItem.LoadXml((string)row["内容"]);
				}
				catch (System.Exception e)
				{
					string strNo = (string)row["编号"];
					throw new Exception("商品编号["+strNo+"]发现Xml格式错误", e);
				}
				XmlNode nodeItem = doc.ImportNode(docItem.DocumentElement, true);
				elementNew.AppendChild(nodeItem);
				nodeRoot.AppendChild(elementNew);
			}
			return doc.OuterXml;
		}
		
		/// <summary>
		/// 父编号 is written only when the column is not DBNull, so top-level classes come out without
		/// the attribute.
		/// </summary>
		string ConvertBranchDownloadClassToXml(DataTable dt)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<级别组/>");
			XmlElement nodeRoot = doc.DocumentElement;
			foreach (DataRow row in dt.Rows)
			{
				XmlElement elementNew = doc.CreateElement("级别");
				elementNew.SetAttribute("更新", row["更新时间"].ToString());
				elementNew.SetAttribute("删除", row["删除"].ToString());
				elementNew.SetAttribute("编号", row["编号"].ToString());
				if (row["父编号"] != System.DBNull.Value)
					elementNew.SetAttribute("父编号", row["父编号"].ToString());
				elementNew.SetAttribute("名称", row["名称"].ToString());
				elementNew.SetAttribute("备注", row["备注"].ToString());
				nodeRoot.AppendChild(elementNew);
			}
			return doc.OuterXml;
		}

		/// <summary>
		/// Each relation row becomes a 级别 element under 对应组. 级别编号 is omitted when the item has no
		/// class.
		/// </summary>
		string ConvertBranchDownloadRelationToXml(DataTable dt)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<对应组/>");
			XmlElement nodeRoot = doc.DocumentElement;
			foreach (DataRow row in dt.Rows)
			{
				XmlElement elementNew = doc.CreateElement("级别");
				elementNew.SetAttribute("删除", row["删除"].ToString());
				elementNew.SetAttribute("编号", row["编号"].ToString());
				elementNew.SetAttribute("更新", row["更新时间"].ToString());
				if (row["级别编号"] != System.DBNull.Value)
					elementNew.SetAttribute("级别编号", row["级别编号"].ToString());
				nodeRoot.AppendChild(elementNew);
			}
			return doc.OuterXml;
		}

		#region 上传下载信息

		/// <summary>
		/// When no row exists for the name, time stays 0 and the method still returns true.
		/// </summary>
		public bool GetFoundUploadLastTime(string strFoundName, out decimal time, out string strError)
		{
			bool bSucc = true;
			time = 0;
			strError = "";
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();

				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;

				AddParam(sqlComm, "@FoundName", strFoundName);
				sqlComm.CommandText = "select 更新 from [信息上传更新时间] where [名称]=@FoundName";
				object ob = sqlComm.ExecuteScalar();
				if (ob != null)
					time = Convert.ToDecimal(ob);
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				bSucc = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			return bSucc;
		}	

		/// <summary>
		/// Uses update-then-insert. The time is written as a literal with six decimals, for example
		/// 12.5 becomes 12.500000.
		/// </summary>
		public bool SetFoundUploadLastTime(string strFoundName, decimal time, out string strError)
		{
			bool bSucc = true;
			strError = "";
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				AddParam(sqlComm, "@FoundName", strFoundName);
				sqlComm.CommandText = "update [信息上传更新时间] set [更新] = " + time.ToString("0.000000") + " where [名称]=@FoundName";
				if (sqlComm.ExecuteNonQuery() <= 0)
				{
					sqlComm.CommandText = "insert into [信息上传更新时间] ([名称], [更新]) values (@FoundName, "
						+time.ToString("0.000000")+")";
					sqlComm.ExecuteNonQuery();
				}
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				bSucc = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			return bSucc;
		}	

		/// <summary>
		/// The connection is never opened here. SqlDataAdapter.Fill opens and closes a closed
		/// connection by itself. The 内容 strings of up to 200 rows are concatenated inside one 基本信息
		/// root. An empty page returns an empty root with newMaxTime 0.
		/// </summary>
		public XmlNode GetFoundUploadData(string strFoundName, decimal time, out decimal newMaxTime, out int nCount, out string strError)
		{
			newMaxTime = 0;
			nCount = 0;
			strError = "";
			XmlDocument doc = new XmlDocument();
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				DataSet ds = new DataSet();
				SqlDataAdapter sqlAda = new SqlDataAdapter(sqlComm);
				this.GetFoundUpload(strFoundName, time, ds, sqlAda);
				doc.LoadXml("<基本信息/>");
				DataTable dt = ds.Tables[0];
				nCount = dt.Rows.Count;
				if (nCount == 0)
				{
					doc.LoadXml("<基本信息/>");
				}
				else
				{
					doc.LoadXml("<基本信息>" + this.TranslateFoundUpload(dt, out newMaxTime) + "</基本信息>");
				}
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				doc = null;
			}
			if (doc == null)
				return null;
			return doc.DocumentElement;
		}

		/// <summary>
		/// Concatenates the raw content strings and tracks the largest 更新时间, starting from 0.
		/// Example: times 3.2 and 5.1 give newMaxTime 5.1.
		/// </summary>
		string TranslateFoundUpload(DataTable dt, out decimal newMaxTime)
		{
			string strResult = "";
			decimal maxTime = 0;
			foreach (DataRow row in dt.Rows)
			{
				decimal time = (decimal)row["更新时间"];
				if (time > maxTime)
					maxTime = time;
				strResult += (string)row["内容"];
			}
			newMaxTime = maxTime;
			return strResult;
		}

		/// <summary>
		/// Uses the same 200-row ascending page as GetFoundUpdate, stored in a table named 基本信息.
		/// </summary>
		void GetFoundUpload(string strViewName, decimal nLastTime, DataSet ds, SqlDataAdapter sqlAda)
		{
			string strView = "视图_查询更新" + strViewName;
			sqlAda.SelectCommand.CommandText = "select top 200 * from ["+strView.Replace("]", "]]")+"] where [更新时间] > "
				+nLastTime.ToString()+"order by [更新时间]";
			sqlAda.FillSchema(ds, SchemaType.Mapped, "基本信息");
			sqlAda.Fill(ds, "基本信息");
		}

		#endregion

		/// <summary>
		/// Takes the uploaded element directly instead of an XmlDocument. RefreshID runs only after
		/// a successful commit.
		/// </summary>
		public bool BranchUploadFound(string strClassType, XmlNode doc, out string strError)
		{
			if (strClassType == null || strClassType.Length <= 0) 
			{
				strError = "输入参数错误, 没有信息类型";
				return false;
			}

			FoundationOperate fo = new FoundationOperate(this.BranchUploadFound);
			AfterOperate after = null;
			bool bSuccess = FoundProc(fo, after, new object[]{strClassType}, doc, out strError);
			if (bSuccess)
				m_account.RefreshID();
			return bSuccess;
		}

		/// <summary>
		/// Unlike Add, there is no existence check, so a number that already exists is simply
		/// written again through fi.Add. The relation is set with an empty class number.
		/// </summary>
		void BranchUploadFound(object[] objs, XmlNode node, SqlCommand sqlComm)
		{
			string strSubType = XmlFunc.GetString(node, "@子类");
			string strNo = XmlFunc.GetString(node, "@编号");
			if (strNo == "") 
			{
				throw new Exception("格式错误, 没有\"编号\"属性");
			}

			string strClassType = (string)objs[0];
			XmlElement nodeClass = (XmlElement)m_xmlClass.SelectSingleNode(strClassType);
			if (nodeClass == null) 
			{
				throw new Exception("找不到信息类型["+strClassType+"]");
			}
			string strFoundType = nodeClass.GetAttribute("信息类型");

			FoundItem fi = new FoundItem(m_account, m_xmlFound);
			ID id = fi.Add(strFoundType, node, strSubType, strNo, sqlComm);

			if (strFoundType == "商品")
			{
				fi.CheckShopNo(id, (XmlElement)node, sqlComm);
				fi.CheckUnit(id, node, sqlComm);
			}
			this.SetRelation(strClassType, strNo, "", sqlComm);
		}

		#region 部门岗位管理
		/// <summary>
		/// Saves every 项 element in one transaction. Any failing item rolls back all posts in the
		/// batch.
		/// </summary>
		public bool PostSave(XmlElement xml, out string strError)
		{
			if (xml == null)
			{
				strError = "上传内容中没有岗位信息.";
				return false;
			}
			if (m_xmlPost == null)
			{
				strError = "系统错误, 没有定义岗位信息模板";
				return false;
			}

			XmlNodeList nodes = xml.SelectNodes("项");

			strError = "成功";
			if (nodes.Count == 0) 
			{
				strError = "上传内容中没有岗位信息.";
				return false;
			}

			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				return false;
			}

			SqlTransaction sqlTrans = sqlConn.BeginTransaction();
			SqlCommand sqlComm = new SqlCommand();
			sqlComm.Connection = sqlConn;
			sqlComm.Transaction = sqlTrans;

			bool bSuccess = true;
			try 
			{
				foreach (XmlElement t in nodes) 
				{
					PostSaveItem(t, sqlComm);
				}

				sqlTrans.Commit();
			}
			catch (System.Exception e) 
			{
				sqlTrans.Rollback();
				strError = GlobalFunc.GetExceptionMessage(e);
				bSuccess = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			return bSuccess;
		}

		/// <summary>
		/// The post number has its quotes doubled before being placed in the select. The 岗位 row is
		/// then updated if present or created with that number.
		/// </summary>
		void PostSaveItem(XmlElement item, SqlCommand command)
		{
			string strNo = item.GetAttribute("编号");
			if (strNo == "")
			{
				throw new Exception("没有指定岗位编号");
			}
			command.CommandText = "select * from 岗位 where 编号='" + strNo.Replace("'", "''") + "'";

			DataSet ds = new DataSet();
			SqlDataAdapter sqlAda = new SqlDataAdapter(command);
			SqlCommandBuilder sqlCb = new SqlCommandBuilder(sqlAda);
			sqlAda.Fill(ds, "岗位");
			DataTable dt = ds.Tables[0];
			DataRow row;
			if (dt.Rows.Count != 0)
			{
				row = dt.Rows[0];
				FillPostItem(row, item);
			}
			else
			{
				row = dt.NewRow();
				row["编号"] = strNo;
				FillPostItem(row, item);
				dt.Rows.Add(row);
			}
			sqlAda.Update(ds, "岗位");
		}

		void FillPostItem(DataRow row, XmlElement item)
		{
			string strField;
			string strUri;
			string strDefault;
			foreach (XmlNode node in m_xmlPost.ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				strField = XmlFunc.GetString(node, "@字段");
				strUri = XmlFunc.GetString(node, "@uri");
				strDefault = XmlFunc.LoadString(node, "@默认值");
				if (strDefault == null)
					row[strField] = XmlFunc.GetString(item, strUri);
				else
					row[strField] = XmlFunc.GetString(item, strUri, strDefault);
			}
		}

		/// <summary>
		/// Deletes the post and its rows in the four 岗位权限 tables with the same number, all in one
		/// transaction, so either all five tables change or none do.
		/// </summary>
		public bool PostDelete(string no, out string strError)
		{
			strError = "";
			SqlConnection sqlConn = new SqlConnection(m_account.ConnectionString);
			try 
			{
				sqlConn.Open();
			}
			catch (System.Exception e) 
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				return false;
			}

			SqlTransaction sqlTrans = sqlConn.BeginTransaction();
			SqlCommand sqlComm = new SqlCommand();
			sqlComm.Connection = sqlConn;
			sqlComm.Transaction = sqlTrans;

			bool bSuccess = true;
			try 
			{
				string strNo = no.Replace("'", "''");
				sqlComm.CommandText = "delete from 岗位 where 编号='" + strNo + "'";
				sqlComm.ExecuteNonQuery();
				sqlComm.CommandText = "delete from 岗位权限_单据 where 编号='" + strNo + "'";
				sqlComm.ExecuteNonQuery();
				sqlComm.CommandText = "delete from 岗位权限_基础信息 where 编号='" + strNo + "'";
				sqlComm.ExecuteNonQuery();
				sqlComm.CommandText = "delete from 岗位权限_查询 where 编号='" + strNo + "'";
				sqlComm.ExecuteNonQuery();
				sqlComm.CommandText = "delete from 岗位权限_报表 where 编号='" + strNo + "'";
				sqlComm.ExecuteNonQuery();

				sqlTrans.Commit();
			}
			catch (System.Exception e) 
			{
				sqlTrans.Rollback();
				strError = GlobalFunc.GetExceptionMessage(e);
				bSuccess = false;
			}
			finally 
			{
				sqlConn.Close();
			}
			return bSuccess;
		}	
		#endregion
	}
}
