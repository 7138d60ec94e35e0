/*
 * Applies an XML audit template to every row of a DataTable. For each row it loads the template's
 * "变量" section into a name-keyed variable table, then runs each element under "操作" in document
 * order. Each operation is a ledger call ("台账"), a table call ("表") or a SQL step ("过程"), and any
 * of them may be guarded by a "条件" list checked against the variable table. Ledger outputs are
 * written back into the variable table, so later operations, and later rows, can read them. All
 * database work goes through the one SqlCommand passed in, whose parameter collection the SQL step
 * borrows and then restores.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace ERPWebService
{
	internal class AuditDataTable
	{
		protected Account			m_account;
		protected XmlNode 			m_xmlTpl;
		protected SqlCommand		m_command;
		/// <summary>
		/// Variable table shared by every row and operation. It is never cleared, so a value loaded
		/// or output for one row stays visible to the next until a value with the same name
		/// replaces it.
		/// </summary>
		protected Hashtable			m_variable;

		/// <summary>
		/// The command is used as given for every lookup and statement, so the caller must have its
		/// connection, and any transaction, ready before Audit runs.
		/// </summary>
		public AuditDataTable(XmlNode nodeTpl, Account acc, SqlCommand sqlComm)
		{
			m_xmlTpl   = nodeTpl;
			m_command  = sqlComm;
			m_account  = acc;
			m_variable = new Hashtable();
		}

		/// <summary>
		/// Rows are processed in table order. An exception from any row stops the loop, and work
		/// already sent through the shared command for earlier rows is not undone here.
		/// </summary>
		public virtual void Audit(DataTable dt)
		{
			foreach(DataRow dr in dt.Rows)
				this.AuditRow(dr);
		}//end of Audit

		protected void AuditRow(DataRow dr)
		{
			//读取变量描述
			XmlNode nodeVariable = m_xmlTpl.SelectSingleNode("变量");
			// Variables are loaded before any operation runs, so that this row's conditions and
			// parameters see this row's values.
			if(nodeVariable!=null)
				LoadVariant(m_variable, dr, (XmlElement)nodeVariable);

			//执行操作逻辑
			XmlNode nodeOperates = m_xmlTpl.SelectSingleNode("操作");
			if(nodeOperates!=null)
			{
				foreach(XmlNode node in nodeOperates.ChildNodes)
				{
					// Whitespace and comment nodes are skipped; only elements count as operations.
					if(node.NodeType == XmlNodeType.Element)
						this.AuditOneOperation(dr, (XmlElement)node);
				}
			}
		}//end of AuditRow

		protected void LoadVariant(Hashtable hsVariable, DataRow dr, XmlElement nodeTpl)
		{
			foreach(XmlNode node1 in nodeTpl.ChildNodes)
			{
				if(node1.NodeType != XmlNodeType.Element)
					continue;
				// 数量 and 金额 are both loaded as decimals. Any other element name stops the whole
				// audit with an exception.
				switch (node1.Name) 
				{
					case "ID":
					{ 
						LoadVarID(hsVariable, dr, (XmlElement)node1);
						break;
					}
					case "数量":
					{ 
						LoadVarDecimal(hsVariable, dr, (XmlElement)node1);
						break;
					}
					case "金额":
					{ 
						LoadVarDecimal(hsVariable, dr, (XmlElement)node1);
						break;
					}
					case "字串":
					{ 
						LoadVarString(hsVariable, dr, (XmlElement)node1);
						break;
					}
					default:
						throw new Exception("系统错误: 定义了错误的变量类型:"+ node1.Name);
				}//switch
			}//for
		}//end of LoadVariant

		protected void LoadVarID(Hashtable hsVariable, DataRow dr, XmlElement nodeTpl)
		{
			string sID;

			String sName		= nodeTpl.GetAttribute("名称");
			String sFoundNo		= nodeTpl.GetAttribute("信息编号");
			String sClassNo		= nodeTpl.GetAttribute("级别编号");
			String sNo			= nodeTpl.GetAttribute("编号");

			string sField;
			// 名称 is passed as the fallback, so the column defaults to the variable's own name when
			// 字段名 is absent.
			sField				= XmlFunc.GetString(nodeTpl, "@字段名", sName);

			// An 初值 attribute replaces the row value, so every row gets the same ID.
			XmlNode nodeInit	= nodeTpl.SelectSingleNode("@初值");
			if(nodeInit!=null)
				sID = nodeInit.InnerText;
			else
				sID				= dr[sField].ToString();

			ID val;
			// The first non-empty attribute among 信息编号, 级别编号 and 编号 decides how sID is resolved
			// through m_account. When all three are empty, the raw column value is wrapped
			// directly instead of its string form.
			if(sFoundNo!="")
				val = new ID(m_account.FoundNoToID(sFoundNo, sID));
			else if(sClassNo!="")
				val = new ID(m_account.ClassNoToID(sClassNo, sID, m_command));
			else if(sNo!="")
				val = new ID(m_account.NoToID(sNo, sID, m_command));
			else
				val = new ID(dr[sField]);

			// Only val.Value is stored, under 名称, replacing any value left from the previous row.
			hsVariable[sName] = val.Value;
		}//end of LoadVarID

		protected void LoadVarString(Hashtable hsVariable, DataRow dr, XmlElement nodeTpl)
		{
			string sValue;

			String sName		= nodeTpl.GetAttribute("名称");

			string sField;
			sField				= XmlFunc.GetString(nodeTpl, "@字段名", sName);

			XmlNode nodeInit	= nodeTpl.SelectSingleNode("@初值");
			if(nodeInit!=null)
				sValue = nodeInit.InnerText;
			else
				sValue			= dr[sField].ToString();

			hsVariable[sName] = sValue;
		}//end of LoadVarString

		protected void LoadVarDecimal(Hashtable hsVariable, DataRow dr, XmlElement nodeTpl)
		{
			String sName		= nodeTpl.GetAttribute("名称");
			// 初值 is read with GetAttribute here, unlike the ID and string loaders, so an empty 初值
			// attribute counts as absent and the row column is used instead.
			String sValue		= nodeTpl.GetAttribute("初值");
			if(sValue=="")	//要从取数据表取
			{
				string sField	= XmlFunc.GetString(nodeTpl, "@字段名",sName);
				// The column must hold a decimal; a DBNull or any other type throws
				// InvalidCastException here.
				hsVariable[sName] = (Decimal)dr[sField];
			}
			else	//直接给定值
			{
				// Convert.ToDecimal parses with the current culture; for example "12.50" becomes
				// 12.50m.
				hsVariable[sName] = Convert.ToDecimal(sValue);
			}
		}//end of LoadVarDecimal

		protected void AuditOneOperation(DataRow dr, XmlElement opTpl)
		{
			// Every case returns, so reaching the throw below means the element name matched no
			// operation type.
			switch (opTpl.Name) 
			{
				case "台账":
				{ 
					this.OperateBook(dr, opTpl);
					return;
				}
				case "表":
				{
					this.OperateTable(dr, opTpl);
					return;
				}
				case "过程":
				{
					this.OperateSql(opTpl);
					return;
				}
			}
			throw new Exception(@"系统错误: 定义了错误的单行操作类型:"+ opTpl.Name);
		}//end of AuditOneOperation

		protected void OperateBook(DataRow dr, XmlElement opTpl)
		{
			//检查条件是否成立， 如成立则执行操作
			if(!this.CheckOption(opTpl))
				return;

			//取得调用参数表
			Hashtable ht1 = new Hashtable();
			this.LoadParam(ht1, dr, opTpl);

			//取得自动生成台账操作对象
			String sBookName	= opTpl.GetAttribute("名称");
			// The book object is looked up by 名称 again for every row and every operation.
			ITakeDetailRecord takeBook = GlobalFunc.GetAccountBook(
				m_account, sBookName, m_command);

			String sOper	= opTpl.GetAttribute("操作");
			takeBook.AuditOperate(sOper, ht1);
		
			//将输出参数写入变量表
			foreach(XmlNode node in opTpl.SelectNodes("参数/变量[@输出='Y']"))
			{
				string sParamName = XmlFunc.GetString(node, "@参数名");
				string sVarName = XmlFunc.GetString(node, "@变量名", sParamName);

				// Output values are read back from ht1 by 参数名 after AuditOperate and stored under
				// 变量名, which defaults to 参数名. A name absent from ht1 stores null, and a later 变量
				// reference rejects that as not existing.
				object val = ht1[sParamName];
				m_variable[sVarName] = val;
			}//endof foreach 参数/变量[@输出='Y']
		}//end of OperateBook

		protected void OperateTable(DataRow dr, XmlElement opTpl)
		{
			if(!this.CheckOption(opTpl))
				return;
			Hashtable ht1 = new Hashtable();
			this.LoadParam(ht1, dr, opTpl);

			String sTableName	= opTpl.GetAttribute("名称");
			AccountTable accTable = GlobalFunc.GetAccountTable(
				m_account, sTableName, m_command);
			String sOper	= opTpl.GetAttribute("操作");
			accTable.Operate(sOper, ht1);
		}//end of OperateTable

		/// <summary>
		/// 取得调用参数
		/// </summary>
		protected void LoadParam(Hashtable ht, DataRow dr, XmlElement opTpl)
		{
			String sParamName;
			string sVarName;
			string sFieldName;
			object objVal;
			// A missing 参数 element leaves nodeParam null, and the loop then throws
			// NullReferenceException, so ledger and table operations need one, even if it is
			// empty.
			XmlNode nodeParam	= opTpl.SelectSingleNode("参数");

			XmlNode nodeTpl = null;
			foreach(object obj in nodeParam.ChildNodes)
			{
				nodeTpl = (XmlNode)obj;
				if(nodeTpl.NodeType != XmlNodeType.Element)
					continue;
				switch(nodeTpl.Name)
				{
					case "变量":
					{
						sParamName	= XmlFunc.GetString(nodeTpl, "@参数名");
						sVarName	= XmlFunc.GetString(nodeTpl, "@变量名", sParamName);
						// Both a missing variable (null) and a PMNull placeholder are rejected.
						objVal		= this.m_variable[sVarName];
						if(objVal == null)
							throw new Exception(@"模板错误: 参数["+ sVarName+ "]不存在");
						if(objVal == PMNull.Value)
							throw new Exception(@"模板错误: 引用了空参数["+ sVarName+ "]");

						//检查参数是否要求取负值
						string sMinus = XmlFunc.GetString(nodeTpl, "@负值", "");
						if(sMinus=="Y" || sMinus=="y")
							objVal = -(Decimal)objVal;
						// Hashtable.Add throws on a duplicate 参数名, so each name may appear only
						// once per operation.
						ht.Add(sParamName, objVal);
						break;
					}
					case "常数":
					{
						sParamName = XmlFunc.GetString(nodeTpl, "@参数名");
						objVal = LoadConstParam((XmlElement)nodeTpl);
						ht.Add(sParamName, objVal);
						break;
					}
					case "字段":
					{
						sParamName  = XmlFunc.GetString(nodeTpl, "@参数名");
						sFieldName	= XmlFunc.GetString(nodeTpl, "@字段名", sParamName);
						// The raw column value is passed without conversion, DBNull included.
						ht.Add(sParamName, dr[sFieldName]);
						break;
					}
					default:
						throw new Exception(@"系统错误: 调用参数类型'"+ nodeTpl.Name+ "'错误, 应为'变量', '常数', '字段'");
				}//end switch
			}//endof foreach
		}//end of LoadParam

		/// <summary>
		/// 类型 chooses how 值 is converted: 金额 and 数量 both become decimal, and an unknown type
		/// throws.
		/// </summary>
		protected object LoadConstParam(XmlElement node)
		{
			string sValue	= node.GetAttribute("值");
			string sType	= node.GetAttribute("类型");

			switch(sType)
			{
				case "字串":
				{ 
					return sValue;
				}
				case "ID":
				{
					ID id = new ID(sValue);
					return id.Value;
				}
				case "金额":
				{ 
					return Convert.ToDecimal(sValue);
				}
				case "数量":
				{ 
					return Convert.ToDecimal(sValue);
				}
			}//end of switch
			throw new Exception(@"系统错误: 错误的常数类型:"+ sType);
		}//end of LoadConstParam

		/// <summary>
		/// 检查操作执行条件
		/// </summary>
		/// <returns>操作是否可执行</returns>
		protected bool CheckOption(XmlElement nodeTpl)
		{
			// Every element child of 条件 must pass, checked in order and stopping at the first
			// false. With no 条件 element the operation always runs.
			XmlNode nodeOption = nodeTpl.SelectSingleNode("条件");

			if(nodeOption == null)
				return true;

			foreach(XmlNode node in nodeOption.ChildNodes)
			{
				if(node.NodeType != XmlNodeType.Element)
					continue;
				if(! this.CheckOneOption((XmlElement)node))
					return false;
			}//end of for
			return true;
		}//end of CheckOption

		protected bool CheckOneOption(XmlElement nodeTpl)
		{
			// Any condition element not named 数量 or 金额 is compared as a string.
			if(nodeTpl.Name=="数量" || nodeTpl.Name=="金额")
				return this.CheckDecimalOption(nodeTpl);

			return this.CheckStringOption(nodeTpl);
		}//end of CheckOneOption

		protected bool CheckStringOption(XmlElement nodeTpl)
		{
			string sName = nodeTpl.GetAttribute("名称");
			if(sName=="")
				throw new Exception(@"系统错误: 条件没有提供名称");

			object objVal = this.m_variable[sName];
			if(objVal == null)
				throw new Exception(@"系统错误: 参数["+ sName+ "]不存在");

			string sOper = nodeTpl.GetAttribute("判断");
			string sValue;
			string sRefVar = nodeTpl.GetAttribute("参考变量");
			if(sRefVar=="")	//参考值从模板定义中取
				sValue	= nodeTpl.GetAttribute("参考值");
			else	//参考值从变量中取
			{
				object objRef	= this.m_variable[sRefVar];
				if(objRef == null)
					throw new Exception(@"系统错误: 变量["+ sRefVar+ "]不存在");
				// The variable and the reference must both hold strings; a decimal variable throws
				// InvalidCastException here.
				sValue	= (string)objRef;
			}//end of 参考值从变量中取

			string sVarValue = (string)objVal;

			switch(sOper)
			{
				case "等于":
				{
					// String == is an ordinal, case-sensitive comparison.
					return sVarValue == sValue;
				}
				case "不等于":
				{ 
					return sVarValue != sValue;
				}
			}//end of switch

			throw new Exception(@"系统错误: 不支持的判断方式");
		}//end of CheckStringOption

		protected bool CheckDecimalOption(XmlElement nodeTpl)
		{
			string sName = nodeTpl.GetAttribute("名称");
			if(sName=="")
				throw new Exception(@"系统错误: 条件没有提供名称");

			string sOper = nodeTpl.GetAttribute("判断");

			decimal dLeft;
			object objVal = this.m_variable[sName];
			if(objVal == null)
				throw new Exception(@"系统错误: 参数["+ sName+ "]不存在");

			// 存在 only asks whether the variable is not PMNull. It ignores 参考值 and returns before
			// the casts below.
			if(sOper == "存在")
			{
				if(objVal == PMNull.Value)
					return false;
				return true;
			}
			dLeft = (Decimal)objVal;
			decimal dRight = 0;

			string sValue;
			string sRefVar = nodeTpl.GetAttribute("参考变量");
			if(sRefVar=="")	//参考值从模板定义中取
			{
				sValue	= nodeTpl.GetAttribute("参考值");
				// For example, 参考值="0" with 判断="大于" passes only when the variable is above 0.
				dRight	= Convert.ToDecimal(sValue);
			}
			else	//参考值从变量中取
			{
				objVal	= this.m_variable[sRefVar];
				if(objVal == null)
					throw new Exception(@"系统错误: 变量["+ sRefVar+ "]不存在");
				dRight	= (Decimal)objVal;
			}

			switch(sOper)
			{
				case "等于":
				{
					return dLeft == dRight;
				}
				case "不等于":
				{ 
					return dLeft != dRight;
				}
				case "大于":
				{ 
					return dLeft > dRight; 
				}
				case "大于等于":
				{ 
					return dLeft >= dRight; 
				}
				case "小于":
				{ 
					return dLeft < dRight; 
				}
				case "小于等于":
				{ 
					return dLeft <= dRight;
				}
			}//end of switch
			throw new Exception(@"系统错误: 不支持的判断方式");
		}//end of CheckDecimalOption

		protected void OperateSql(XmlElement opTpl)
		{
			if(!this.CheckOption(opTpl))
				return;

			// The single-argument overload is used here. It returns the text form of each variable
			// in element order, not the hashtable that ledger and table operations use.
			object[] aryParam	= this.LoadParam(opTpl);
			XmlNode nodeSql		= opTpl.SelectSingleNode("SQL");
			if(nodeSql==null)
				throw new Exception(@"系统错误: 过程中没有定义Sql语句");
			string sql			= nodeSql.InnerText;
			SqlParameter[] aryDbParam = null;
			if(aryParam != null)
			{
				string[] aryName	= new string[aryParam.Length];
				aryDbParam			= new SqlParameter[aryParam.Length];
				for(int n = 0; n < aryParam.Length; n++)
				{
					aryName[n]		= "@auditParam" + n;
					// A placeholder written quoted as '{0}' loses its quotes, because it is about
					// to become a parameter name rather than a string literal.
					sql				= sql.Replace("'{" + n + "}'", "{" + n + "}");
					// Null slots, which exist when 参数 has non-element children, are sent as
					// DBNull.
					aryDbParam[n]	= new SqlParameter(aryName[n], aryParam[n] == null ? (object)DBNull.Value : aryParam[n]);
					m_command.Parameters.Add(aryDbParam[n]);
				}
				// Worked example: "exec p '{0}', {1}" with two parameters becomes "exec p
				// @auditParam0, @auditParam1". Any other brace in the SQL text is also read by
				// string.Format, and a literal brace must be doubled.
				sql				= string.Format(sql, (object[])aryName);
			}
			m_command.CommandText = sql;
			try
			{
				m_command.ExecuteNonQuery();
			}
			finally
			{
				if(aryDbParam != null)
				{
					// Removing the parameters in finally restores the shared command's collection
					// even when execution fails, so the next step never sees leftover @auditParam
					// entries.
					foreach(SqlParameter p in aryDbParam)
						m_command.Parameters.Remove(p);
				}
			}
		}//end of OperateSql

		protected object[] LoadParam(XmlElement opTpl)
		{
			String sParamName;
			string sVarName;
			XmlNode nodeParam	= opTpl.SelectSingleNode("参数");

			// nParam counts every child node, including whitespace and comments, while i advances
			// only for elements, so such nodes leave trailing null entries.
			int nParam			= nodeParam.ChildNodes.Count;
			if(nParam==0)
				return null;
			int i				= 0;
			object[] ary		= new Object[nParam];

			object objVal;

			foreach(XmlNode node in nodeParam.ChildNodes)
			{
				if(node.NodeType != XmlNodeType.Element)
					continue;
				switch(node.Name)
				{
					case "变量":
					{
						sParamName	= XmlFunc.GetString(node, "@参数名");
						sVarName	= XmlFunc.GetString(node, "@变量名", sParamName);
						objVal		= this.m_variable[sVarName];
						if(objVal == null)
							throw new Exception(@"模板错误: 参数["+ sVarName+ "]不存在");
						if(objVal == PMNull.Value)
							throw new Exception(@"模板错误: 引用了空数值参数["+ sVarName+ "]");

						//检查参数是否要求取负值
						string sMinus = XmlFunc.GetString(node, "@负值", "");
						if(sMinus=="Y" || sMinus=="y")
							objVal = -(Decimal)objVal;
						// Values are passed as their ToString text; for example -12.5m reaches the
						// server as "-12.5".
						ary[i] = objVal.ToString();
						break;
					}
					default:
						throw new Exception(@"系统错误: 调用参数类型<"+ node.Name+ ">错误, 可取值为'变量'");
				}//end switch
				i++;
			}//endof foreach
			return ary;
		}//end of LoadParam
	}//endof class AuditDataTable
}//endof namespace
