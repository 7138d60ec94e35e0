/*
 * Reverses a proof using the same audit template that posted it: it loads header variables,
 * reverses each 明细 line, and then runs the header's 主表操作. It differs from an audit in three ways.
 * 单据ID holds the original proof's ID and 红单ID the new red proof's ID. Quantity and amount
 * variables can be negated. Stock-book operations call RedOperate instead of the normal posting
 * path.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.Collections;

namespace ERPWebService
{
	/// <summary>
	/// 审核单据的过程
	/// </summary>
	internal class ProofRed: AuditNode
	{
		public ProofRed(XmlNode nodeTpl, string strProofID, string strOldID, string strDate, Account acc, SqlCommand sqlComm): base(nodeTpl, acc, sqlComm)
		{
			ID id = new ID(strProofID);
			ID idOld = new ID(strOldID);
			// The two IDs are swapped on purpose: 单据ID is the original proof being reversed and
			// 红单ID is the red proof, which matches what a book's RedOperate reads from its
			// parameters.
			m_variable["单据ID"] = idOld.Value;
			m_variable["红单ID"] = id.Value;
			m_variable["日期"] = strDate;
		}

		/// <summary>
		/// 根据模板式,审核审核节点的数据
		/// </summary>
		/// <param name="node"></param>
		public override void Audit(XmlNode node)
		{
			XmlNode varNode = m_xmlTpl.SelectSingleNode("变量");
			if(varNode != null)
				LoadRedVariant(m_variable, node, (XmlElement)varNode);

			//先红冲明细
			XmlNodeList sectionNodeList = node.SelectNodes("明细");
			foreach(XmlNode sectionNode in sectionNodeList)
				RedSection(sectionNode);

			//后红冲主表
			XmlNode nodeSubTpl = m_xmlTpl.SelectSingleNode("主表操作");
			if(nodeSubTpl != null)
			{
				foreach(XmlNode nodeOpt in nodeSubTpl.ChildNodes)
				{
					if(nodeOpt.NodeType == XmlNodeType.Element)
						RedOneOperation(node, (XmlElement)nodeOpt);
				}
			}
		}

		/// <summary>
		/// 红冲明细节点
		/// </summary>
		/// <param name="node"></param>
		protected void RedSection(XmlNode node)
		{
			string strType = XmlFunc.GetString(node, "类型", "");
			XmlNode sectionTpl = m_xmlTpl.SelectSingleNode("明细[@类型='" + strType + "']");
			if(sectionTpl == null)
				return;
			foreach(XmlNode nodeLine in node.ChildNodes)
			{
				if(nodeLine.NodeType == XmlNodeType.Element)
					RedLine(nodeLine, (XmlElement)sectionTpl);
			}
		}

		/// <summary>
		/// 审核每一明细行的数据
		/// </summary>
		/// <param name="nodeLine"></param>
		/// <param name="lineTpl"></param>
		protected void RedLine(XmlNode nodeLine, XmlElement lineTpl)
		{
			XmlNode varNode = lineTpl.SelectSingleNode("变量");
			if(varNode != null)
				LoadRedVariant(m_variable, nodeLine, (XmlElement)varNode);
			XmlNode nodeSubTpl = lineTpl.SelectSingleNode("操作");
			if(nodeSubTpl == null)
				throw new Exception("系统错误: 没有明细操作模板");
			foreach(XmlNode nodeOpt in nodeSubTpl.ChildNodes)
			{
				if(nodeOpt.NodeType == XmlNodeType.Element)
					RedOneOperation(nodeLine, (XmlElement)nodeOpt);
			}
		}

		/// <summary>
		/// 读取变量
		/// </summary>
		/// <param name="hsVariable"></param>
		/// <param name="node"></param>
		/// <param name="nodeTpl"></param>
		protected void LoadRedVariant(Hashtable hsVariable, XmlNode node, XmlElement nodeTpl)
		{
			//循环所有变量
			foreach(XmlNode nodeVar in nodeTpl.ChildNodes)
			{
				if(nodeVar.NodeType != XmlNodeType.Element)
					continue;
				// ID and 字串 variables load as in an audit. 数量 and 金额 go through LoadRedVarDecimal,
				// and any other variable kind throws.
				switch(nodeVar.Name)
				{
					case "ID":
						LoadVarID(hsVariable, node, (XmlElement)nodeVar);
						break;
					case "数量":
						LoadRedVarDecimal(hsVariable, node, (XmlElement)nodeVar);
						break;
					case "金额":
						LoadRedVarDecimal(hsVariable, node, (XmlElement)nodeVar);
						break;
					case "字串":
						LoadVarString(hsVariable, node, (XmlElement)nodeVar);
						break;
					default:
						throw new Exception("系统错误: 定义了错误的变量类型:" + nodeVar.Name);
				}
			}
		}

		/// <summary>
		/// 读取decimal型变量
		/// </summary>
		/// <param name="hsVariable"></param>
		/// <param name="node"></param>
		/// <param name="nodeTpl"></param>
		protected void LoadRedVarDecimal(Hashtable hsVariable, XmlNode node, XmlElement nodeTpl)
		{
			string strName = nodeTpl.GetAttribute("名称");
			string strValue = nodeTpl.GetAttribute("初值");
			string strRed = nodeTpl.GetAttribute("红字");
			//取得变量值
			decimal deValue;
			// A template 初值 is used as given and never negated. Only values read from the proof
			// XML go through the 红字 negation.
			if(strValue == "")
			{
				//从数据取
				string strUri = XmlFunc.GetString(nodeTpl, "@uri");
				strValue = XmlFunc.GetString(node, strUri);
				if(strValue == "")
				{
					// An empty source value stores the PMNull marker under the name instead of
					// leaving the key unset.
					hsVariable[strName] = PMNull.Value;				//找到空变量, 与没有此变量的情况是不一样的
					return;
				}
				// Convert.ToDecimal throws on text that is not numeric, which stops the whole red
				// operation.
				deValue = Convert.ToDecimal(strValue);
				if(strRed == "Y")
				{
					deValue = -deValue;
					// The negated value is also written back into the proof XML, so table and SQL
					// operations that read the node see the reversed figure. For example, 数量 "3"
					// with 红字="Y" becomes -3 in both the variable and the node.
					XmlFunc.SetString(node, strUri, deValue.ToString());
				}
			}
			else
			{
				deValue = Convert.ToDecimal(strValue);			//从模板取
			}
			hsVariable[strName] = deValue;
		}

		/// <summary>
		/// 执行一个操作
		/// </summary>
		/// <param name="nodeLine"></param>
		/// <param name="opTpl"></param>
		protected void RedOneOperation(XmlNode nodeLine, XmlElement opTpl)
		{
			switch(opTpl.Name)
			{
				// Only book operations have a red-specific path. 表 and 过程 use the same handlers as
				// an audit, with the negated values already in place.
				case "台账":
					RedBook(nodeLine, opTpl);
					break;
				case "表":
					OperateTable(nodeLine, opTpl);
					break;
				case "过程":
					OperateSql(nodeLine, opTpl);
					break;
				default:
					throw new Exception("系统错误: 定义了错误的单行红冲操作类型:" + opTpl.Name);
			}
		}

		/// <summary>
		/// 单行红冲
		/// </summary>
		/// <param name="nodeLine"></param>
		/// <param name="opTpl"></param>
		protected void RedBook(XmlNode nodeLine, XmlElement opTpl)
		{
			// Nothing is reversed when the operation's option check fails.
			if(!CheckOption(opTpl))
				return;

			//整理参数
			Hashtable htParam = new Hashtable();
			LoadParam(htParam, nodeLine, opTpl);
			string strAccountName = opTpl.GetAttribute("名称");
			ITakeDetailRecord book = GlobalFunc.GetAccountBook(m_account, strAccountName, m_command);
			//执行红冲
			string strOp = opTpl.GetAttribute("操作");
			// The book reads 单据ID and 红单ID from the loaded parameters, so LoadParam must have
			// copied them from the variables.
			book.RedOperate(strOp, htParam);
			//取得参数返回值
			XmlNodeList varTplList = opTpl.SelectNodes("参数/变量[@输出='Y']");
			foreach(XmlNode nodeVar in varTplList)
			{
				string strColumnName = XmlFunc.GetString(nodeVar, "@参数名");
				// The variable name defaults to the parameter name when 变量名 is absent. A parameter
				// missing from the table is copied as null.
				string strVarName = XmlFunc.GetString(nodeVar, "@变量名", strColumnName);
				object objValue = htParam[strColumnName];
				//返回变量
				m_variable[strVarName] = objValue;
			}
		}

	}
}
