/*
 * Writes an item record from XML into the database, driven by the template tree m_xmlFound, where
 * each template is picked by element name and @子类 and names its parent through @父类. Add climbs
 * that chain to the template whose 子类 is empty and upserts the shared [基本信息] row keyed by 类型 and
 * 编号. On the way back down it fills each level's own table (@表名) keyed by the returned ID.
 * CheckNoExist and CheckNoNotExist guard a number's presence or absence, DropSub clears level
 * tables of a soft-deleted record, and CheckUnit rebuilds an item's unit tables. Most methods
 * share the caller's SqlCommand, overwriting its text and parameters.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	internal class FoundItem
	{
		private XmlNode m_xmlFound;
		private Account m_account;

		public FoundItem(Account acc, XmlNode foundTpl)
		{
			m_account = acc;
			m_xmlFound = foundTpl;
		}

		/// <summary>
		/// This overload marks the root row with 删除 'N'; the one below takes the flag as strFlag.
		/// </summary>
		public ID Add(string strFoundType, XmlNode node, string strSubType, string strNo, SqlCommand sqlComm)
		{
			ID id;
			// The template is looked up among m_xmlFound's children by element name strFoundType
			// and @子类; an empty subtype selects the root template.
			XmlNode nodeTemplate = m_xmlFound.SelectSingleNode(strFoundType + "[@子类='"+strSubType+"']");

			if (nodeTemplate == null)
			{
				throw new Exception("找不到模板");
			}

			// A subtype first adds its parent level, recursing until the template with an empty
			// 子类, so the @父类 chain must reach '' and a cycle recurses without end; level tables
			// are then filled root first.
			if (strSubType == "")
			{
				//加入基本信息
				id = AddNewRoot(strFoundType, node, strNo, nodeTemplate, "N", sqlComm);	
			}
			else
			{
                //获取父类型
				string strParentName = XmlFunc.GetString(nodeTemplate, "@父类");
				id = Add(strFoundType, node, strParentName, strNo, sqlComm);
			}

			// Every level, root included, gets its own table row keyed by the same ID.
			AddSub(node, id, nodeTemplate, sqlComm);

			return id;
		}

        //自动增加商品决定流水
        public ID Add(string strFoundType, XmlNode node, string strSubType, string strNo, string strFlag, SqlCommand sqlComm)
        {
            ID id;
            XmlNode nodeTemplate = m_xmlFound.SelectSingleNode(strFoundType + "[@子类='" + strSubType + "']");

            if (nodeTemplate == null)
            {
                throw new Exception("找不到模板");
            }

            if (strSubType == "")
            {
                //加入基本信息
                id = AddNewRoot(strFoundType, node, strNo, nodeTemplate, strFlag, sqlComm);
            }
            else
            {
                //获取父类型
                string strParentName = XmlFunc.GetString(nodeTemplate, "@父类");
                // Parent levels pass strFlag on, so the root row written by the parent chain
                // carries it.
                id = Add(strFoundType, node, strParentName, strNo, strFlag, sqlComm);
            }

            AddSub(node, id, nodeTemplate, sqlComm);

            return id;
        }

        //检查店内码
        public void CheckShopNo(ID id, XmlElement node, SqlCommand sqlComm)
        {
            // Only the root 商品 template controls automatic 店内码; without it nothing is done.
            XmlElement itemTpl = (XmlElement)m_xmlFound.SelectSingleNode("商品[@子类='']");

            if (itemTpl == null)
            {
                return;
            }

            string strAuto = itemTpl.GetAttribute("自动店内码");
            string strLength = itemTpl.GetAttribute("店内码位数");

            // An empty 店内码位数 means a width of 5 digits.
            if (strLength == "")
            {
                strLength = "5";
            }

            if (strAuto!="Y" && strAuto!="y") 
            {
                return;//不使用自动店内码
            }
            string strTable=itemTpl.GetAttribute("表名");

            sqlComm.CommandText = "select [店内码] from ["+strTable+"] where [ID]='"+id.ToString()+"'"; 
            // ExecuteScalar yields null when no row matches, and Convert.ToInt32 turns null into
            // 0.
            int nNum = Convert.ToInt32(sqlComm.ExecuteScalar());

            int nCount = Convert.ToInt32(strLength);

            strLength="";
            // The mask is nCount zeros, so with the default 5 the number 42 becomes "00042"; a
            // number longer than the mask keeps all its digits.
            for (int i=0;i<nCount;i++)
            {
                strLength+="0";
            }

            node.SetAttribute("店内码",nNum.ToString(strLength));

            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(sqlComm);

            sqlComm.CommandText = "Select * from [基本信息] where [ID]='"+id.ToString()+"'";
            new SqlCommandBuilder(da);
            da.Fill(ds, "基本信息");

            // The [基本信息] row for id must already exist; its 内容 is replaced by the node that now
            // carries 店内码, so the stored XML matches the table.
            ds.Tables[0].Rows[0]["内容"]=node.OuterXml;

            da.Update(ds,"基本信息");
        }

		private ID AddNewRoot(string strFoundType, XmlNode node, string strNo, XmlNode nodeTemplate, string strFlag, SqlCommand sqlComm)
		{
			string strType = strFoundType;
			// Subtype and name come from the item node itself, not from the template.
			string strSubType = XmlFunc.GetString(node, "@子类");
			string strSubTypeName = XmlFunc.GetString(node, "@名称");

			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(sqlComm);

			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@type", strType ?? "");
			sqlComm.Parameters.AddWithValue("@no", strNo ?? "");
			// 类型 and 编号 together identify the record: an existing row is updated in place,
			// otherwise one is added, so repeated Adds of one number do not add a second row.
			sqlComm.CommandText = "Select * from [基本信息] where [类型]=@type and [编号]=@no";
			new SqlCommandBuilder(da);
			da.Fill(ds, "t1");

			bool bAdd = false;
			DataRow dr;

			if (ds.Tables[0].Rows.Count > 0)
			{
				dr = ds.Tables[0].Rows[0];
			}
			else
			{
				bAdd = true;
				dr = ds.Tables[0].NewRow();
			}

			dr["类型"] = strType;
			dr["编号"] = strNo;
			dr["子类"] = strSubType;
			dr["名称"] = strSubTypeName;
			dr["内容"] = node.OuterXml;

            dr["删除"] = strFlag;
            
			if (bAdd)
			{
				ds.Tables[0].Rows.Add(dr);
			}

			// The @type and @no parameters are still on the command, so the select below reuses
			// them to read the ID back from the database rather than from dr.
			da.Update(ds, "t1");

			object objId;

			sqlComm.CommandText = "Select [ID] from [基本信息] where [类型]=@type and [编号]=@no";
			objId = sqlComm.ExecuteScalar();
			return new ID(objId);
		}

		private void AddSub(XmlNode node, ID nID, XmlNode nodeTemplate, SqlCommand sqlComm)
		{
			string strTableName = XmlFunc.GetString(nodeTemplate, "@表名");
			// A template without @表名 has no level table, so that level exists only through the
			// base row.
			if (strTableName == "")
			{
				return;
			}

			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(sqlComm);
			// One row per ID in the level table: a found row is updated, a missing one is created.
			sqlComm.CommandText = "Select * from [" + strTableName + "] where [ID]='" + nID.ToString() + "'";
			new SqlCommandBuilder(da);
			da.Fill(ds, "t1");

			bool bAdd = false;
			DataRow dr;
			if (ds.Tables[0].Rows.Count <= 0)
			{
				dr = ds.Tables[0].NewRow();
				dr["ID"] = nID.ToString();
				bAdd = true;
			}
			else
			{
				dr = ds.Tables[0].Rows[0];
			}

			// Each element child of the template maps one column; comments and text nodes in the
			// template are skipped.
			foreach (XmlNode n in nodeTemplate.ChildNodes)
			{
				if (n.NodeType == XmlNodeType.Element) 
				{
					EditRow(dr, n, node);
				}
			}

			if (bAdd)
			{
				ds.Tables[0].Rows.Add(dr);
			}

			da.Update(ds, "t1");
		}

		private void EditRow(DataRow dr, XmlNode nodeTpl, XmlNode node)
		{
			// @字段 names the target column, and @uri is the expression XmlFunc.GetString evaluates
			// on the item node.
			string strField = XmlFunc.GetString(nodeTpl, "@字段");
			string strUri = XmlFunc.GetString(nodeTpl, "@uri");

			string strDefautValue = XmlFunc.LoadString(nodeTpl, "@默认值");
			if (strDefautValue == null )
			{
				dr[strField] = XmlFunc.GetString(node, strUri);
			}
			else
			{
				dr[strField] = XmlFunc.GetString(node, strUri, strDefautValue);
			}
		}

		public void CheckNo(string strFoundType, string strNo, SqlCommand sqlComm)
		{
			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@type", strFoundType ?? "");
			sqlComm.Parameters.AddWithValue("@no", strNo ?? "");
			sqlComm.CommandText = "Select [删除] from [基本信息] where [类型]=@type and [编号]=@no";
		}

		public void CheckNoExist(string strFoundType, string strNo, SqlCommand sqlComm)
		{
			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@type", strFoundType ?? "");
			sqlComm.Parameters.AddWithValue("@no", strNo ?? "");
			sqlComm.CommandText = "Select [删除] from [基本信息] where [类型]=@type and [编号]=@no";
			// Any matching row passes, whatever its 删除 value, so soft-deleted numbers count as
			// existing.
			if (((string)sqlComm.ExecuteScalar()) != null)
			{
				return;
			}
			throw new Exception("编号["+strNo+"]不存在!");
		}

		public void CheckNoNotExist(string strFoundType, string strNo, SqlCommand sqlComm)
		{
			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@type", strFoundType ?? "");
			sqlComm.Parameters.AddWithValue("@no", strNo ?? "");
			sqlComm.CommandText = "Select [删除] from [基本信息] where [类型]=@type and [编号]=@no";
			// Null means no row, so the number is free. A 删除 of 'Y' marks a soft-deleted record
			// whose number may be reused once its level rows are dropped. Any other value blocks
			// the number.
			string strDel = (string)sqlComm.ExecuteScalar();
			if (strDel == null)
			{
				return;
			}
			if (strDel != "Y" )
			{
				throw new Exception("编号["+strNo+"]已经存在!");
			}
			// Only level tables are cleared; the [基本信息] row stays and is later overwritten in
			// place by AddNewRoot's upsert on the same 类型 and 编号.
			DropSub(strFoundType, strNo, sqlComm);
		}

		private void DropSub(string strFoundType, string strNo, SqlCommand sqlComm)
		{
			XmlNode nodeTemplate;
			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(sqlComm);
			sqlComm.Parameters.Clear();
			sqlComm.Parameters.AddWithValue("@type", strFoundType ?? "");
			sqlComm.Parameters.AddWithValue("@no", strNo ?? "");
			sqlComm.CommandText = "Select [ID], [子类] from [基本信息] where [类型]=@type and [编号]=@no";
			da.Fill(ds, "t1");			
			if (ds.Tables[0].Rows.Count <= 0)
			{
				throw new Exception("找不到编号为\"" + strNo + "\"的信息");
			}

			DataRow dr = ds.Tables[0].Rows[0];			
			
			ID id = new ID(dr["ID"]);
			string strSubType = (string)dr["子类"];
			
			// Walks from the record's stored subtype up the @父类 chain, deleting its row from each
			// level table that has one; the root template, with 子类 '', is not visited.
			while (strSubType != "")
			{
				nodeTemplate = m_xmlFound.SelectSingleNode(strFoundType + "[@子类='"+strSubType+"']");
				if (nodeTemplate == null)
				{
					throw new Exception("找不到模板");
				}
				string strTableName = XmlFunc.GetString(nodeTemplate, "@表名", "");
				if (strTableName != "")
				{
					sqlComm.CommandText = "Delete [" + strTableName + "] where [ID]=" + id.ToString();
					sqlComm.ExecuteNonQuery();
				}
				strSubType = XmlFunc.GetString(nodeTemplate, "@父类");
			}
		}

        public void CheckUnit(ID id, XmlNode nodeItem,SqlCommand command)
        {
            XmlElement unit=(XmlElement)nodeItem.SelectSingleNode("单位");
            if (unit==null)
            {
                throw(new Exception("商品没有定义单位"));
            }

            // Existing unit and conversion rows for the item are removed first, so each call
            // rebuilds both tables from the node.
            command.CommandText="delete from [商品单位] where [ID]='"+id.ToString()+"'";
            command.ExecuteNonQuery();
            command.CommandText="delete from [商品单位换算] where [ID]='"+id.ToString()+"'";
            command.ExecuteNonQuery();

            // ChildNodes counts every node type, and the loop below casts each one to XmlElement,
            // so 单位 must hold exactly five element children and nothing else.
            if (unit.ChildNodes.Count!=5)
            {
                throw new Exception("单位数量不是5个");
            }

            int nLevel=1;
            string unitType=unit.GetAttribute("类型");

            string[] unitNames=new string[5];
            decimal[] raters=new decimal[5];
            decimal[] ratea=new decimal[5];

            decimal unitRate=1;

            System.Collections.Hashtable hashUnits=new System.Collections.Hashtable();
            
            int i=0;
            foreach (XmlElement child in unit.ChildNodes)
            {
                string unitName=child.GetAttribute("名称");
                unitNames[i]=unitName;
                raters[i]=Convert.ToDecimal(child.GetAttribute("换算率"));
                if (raters[i]<(decimal)1)
                {
                    throw new Exception("单位换算率不能小于1");
                }
                // The absolute rate is the running product of relative rates: 换算率 1, 10, 2, 1, 1
                // gives 1, 10, 20, 20, 20, and the check above keeps it from shrinking.
                unitRate*=raters[i];
                ratea[i]=unitRate;

                // Levels are numbered 1 to 5 in document order.
                InsertUnit((int)id,unitName,(i+1).ToString(),unitType,raters[i],ratea[i],command);

                i++;

                // Keyed by name, so a repeated name keeps only its last absolute rate and yields
                // fewer pairs below.
                hashUnits[unitName]=unitRate;
            }


            // Hashtable key order is unspecified, but order does not matter here because every
            // ordered pair is inserted, including each unit with itself.
            System.Collections.ArrayList unitLevels=new System.Collections.ArrayList(hashUnits.Keys);
            nLevel=unitLevels.Count;

            for (i=0;i<nLevel;i++)
            {
                string unitName=(string)unitLevels[i];
                decimal rate=(decimal)hashUnits[unitName];

                int j;
                for (j=0;j<nLevel;j++)
                {
                    string secondUnitName=(string)unitLevels[j];
                    decimal secondRate=(decimal)hashUnits[secondUnitName];

                    // The stored rate is the first unit's absolute rate divided by the second's:
                    // absolute rates 20 and 10 give 2, and the reverse pair gets 0.5.
                    InsertUnitRate((int)id,unitName,secondUnitName,rate/secondRate,command);
                }
            }
        }

        private void InsertUnit(int id,string unitName, string unitLevel, string unitType,decimal rater,decimal ratea,SqlCommand command)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@level", unitLevel ?? "");
            command.Parameters.AddWithValue("@name", unitName ?? "");
            command.Parameters.AddWithValue("@unitType", unitType ?? "");
            // Rates are written as quoted text with 14 decimal places; the names and type go
            // through parameters.
            command.CommandText="insert into [商品单位]([ID], [量级], [名称], [类型], [相对换算率], [绝对换算率]) values("
                                +id.ToString()
                                +", @level, @name, @unitType,'"+rater.ToString("0.00000000000000")
                                +"', '"+ratea.ToString("0.00000000000000")
                                +"')";
            command.ExecuteNonQuery();
        }

        private void InsertUnitRate(int id,string unitName, string unitSecondName, decimal unitRate,SqlCommand command)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@name", unitName ?? "");
            command.Parameters.AddWithValue("@secondName", unitSecondName ?? "");
            command.CommandText="insert into [商品单位换算]([ID], [单位], [换算单位], [换算率]) values("
                                +id.ToString()
                                +", @name, @secondName, '"+unitRate.ToString("0.00000000000000")
                                +"')";
            command.ExecuteNonQuery();
        }
    }
}
