/*
 * Validates the XML template definitions used by the designer: 单据 lists, 台账 templates, 单据表
 * templates and the 审核 section of a single 单据, including its variables, 明细 and 操作 calls.
 * CheckProofTemplate reports problems in MessageBox dialogs and keeps going. Every other check
 * throws an Exception carrying a readable message on the first problem found, so callers must
 * catch it to show it. Names are tracked in Hashtables created per call, with the value 1 as a
 * presence mark, so a second occurrence of a key counts as a duplicate. References are resolved
 * through root: 台账模板/name for 台账 and 单据表模板/name for tables. A call's parameter set is compared
 * with the parameter names collected from the referenced template's 字段 elements.
 */
using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace 模板设计器
{
	/// <summary>
	/// Holds only static validation methods that share no state. The constructor does nothing, so
	/// no instance is needed.
	/// </summary>
	public class Check
	{
		public Check()
		{
		}

		/// <summary>
		/// Treats each element child of node as one 单据 and checks it: name length at most 20, 类型
		/// present and at most 4 characters, 编号 present and at most 6 characters, 所属模块 at most 8
		/// characters, with 类型 and 编号 each unique among the siblings. Nothing is thrown, so one
		/// element can raise several dialogs in sequence.
		/// </summary>
		public static void CheckProofTemplate(XmlElement node, XmlElement root)
		{
			// Maps each 类型 value to the first 单据 name that used it, while htType maps each 编号
			// value the same way. Keeping the first owner means a third duplicate is still
			// reported against the first element.
			Hashtable htName = new Hashtable();
			Hashtable htType = new Hashtable();
			foreach (XmlNode e in node.ChildNodes)
			{
				// Skips comments, whitespace and text nodes, so only real elements are counted and
				// checked.
				if (e.NodeType != XmlNodeType.Element)
					continue;
				if (e.Name.Length > 20)
					MessageBox.Show("单据[" + e.Name +"]名称长度超过了20个字符");

				XmlElement element = (XmlElement)e;
				string strType = element.GetAttribute("类型");
				string strNumber = element.GetAttribute("编号");
				if (strType == "")
					MessageBox.Show("单据[" + e.Name + "]没有定义类型");
				else if (strType.Length > 4)
					MessageBox.Show("单据[" + e.Name + "]类型长度超过了4个字符");
				else
				{
					// A hit means an earlier sibling already used this 类型. The message shows both
					// names, and the stored owner is left unchanged.
					string val_Type = (string)htName[strType];
					if (val_Type != null)
						MessageBox.Show("单据[" + e.Name + "] [" + val_Type + "]类型重复");
					else
						htName[strType] = e.Name;
				}
				if (strNumber == "")
					MessageBox.Show("单据[" + e.Name + "]没有定义编号");
				else if (strNumber.Length > 6)
					MessageBox.Show("单据[" + e.Name + "]没有编号长度超过了6个字符");
				else
				{
					// Works the same way as the 类型 check but keyed by 编号. A 单据 may share its 类型
					// with one sibling and its 编号 with another, and each clash is reported
					// separately.
					string val_number = (string)htType[strNumber];
					if (val_number != null)
						MessageBox.Show("单据[" + e.Name + "] [" + val_number + "]编号重复");
					else
						htType[strNumber] = e.Name;
				}
				// GetAttribute returns an empty string when the attribute is missing, so an
				// undefined 所属模块 passes this length test.
				string strModelName = element.GetAttribute("所属模块");
				if (strModelName.Length > 8)
					MessageBox.Show("单据[" + e.Name + "]没有所属模块超过了6个字符");
			}
		}

		public static void CheckFoundTemplate(XmlElement node, XmlElement root)
		{

		}

		/// <summary>
		/// node is one 台账 element. A 类型 of '成本' hands the whole check to CheckCostTemplate, and any
		/// other non-empty 类型 is rejected. Otherwise the 台账 must hold at most one 流水表 and at most
		/// one 状态表, and at least one of the two.
		/// </summary>
		public static void CheckAccountTemplate(XmlElement node, XmlElement root)
		{
			string strName = node.Name;
			string strType = node.GetAttribute("类型");

			if (strType == "成本")
				CheckCostTemplate(node, root);
			else
			{
				if (strType != "")
					throw new Exception("台账[" + strName + "]中属性[类型]定义错误, 应该为'成本'或不定义");

				// A bare element name in SelectNodes matches direct children only, so nested 流水表
				// elements are not counted.
				XmlNodeList arrFlowTable = node.SelectNodes("流水表");
				if (arrFlowTable.Count > 1)
					throw new Exception("台账[" + strName + "]中流水表个数不能超过一个");
				arrFlowTable = node.SelectNodes("状态表");
				if (arrFlowTable.Count > 1)
					throw new Exception("台账[" + strName + "]中状态表个数不能超过一个");

				// The counts above guarantee at most one match each, so taking the first match
				// loses nothing.
				XmlElement xeFlowTable = (XmlElement)node.SelectSingleNode("流水表");
				XmlElement xeStatusTable = (XmlElement)node.SelectSingleNode("状态表");
				if (xeFlowTable == null && xeStatusTable == null)
					throw new Exception("台账[" + strName + "]内容为空, 没有定义流水表或状态表");
				if (xeFlowTable != null)
					CheckAccountFlowTable(strName, xeFlowTable, root);
				if (xeStatusTable != null)
					CheckAccountStatusTable(strName, xeStatusTable, root);
			}
		}

		/// <summary>
		/// A 成本 台账 carries no fields of its own. It must name, in 引用, another element directly
		/// under root/台账模板. Only the existence of that element is checked here.
		/// </summary>
		private static void CheckCostTemplate(XmlElement node, XmlElement root)
		{
			string strRefer = node.GetAttribute("引用");
			if (strRefer == "")
				throw new Exception("成本台账[" + node.Name + "]中没有定义引用的台账,应该为<" + node.Name + "类型='成本' 引用='某某台账'/>");

			XmlNode xn = null;
			try
			{
				// The 引用 value is spliced into an XPath. A value that is not a valid element name
				// makes SelectSingleNode throw, and the catch turns that into a message naming the
				// bad reference.
				xn = root.SelectSingleNode("台账模板/" + strRefer);
			}
			catch
			{
				throw new Exception("成本台账[" + node.Name + "]中引用的台账[" + strRefer + "]名称不合法");
			}
			if (xn == null)
				throw new Exception("成本台账[" + node.Name + "]中引用的台账[" + strRefer + "]没有定义");
		}

		/// <summary>
		/// Requires a 表名 and at least one child node. Every element child must be a 字段 with a
		/// non-empty 名称 that is neither 借贷 nor ID, and both 名称 and the effective 参数名 must be unique
		/// within this 流水表.
		/// </summary>
		private static void CheckAccountFlowTable(string strName, XmlElement node, XmlElement root)
		{
			string strTableName = node.GetAttribute("表名");
			if (strTableName == "")
				throw new Exception("台账[" + strName + "]中流水表没有定义数据库表名, 例如<流水表 表名='某某表'>");

			if (node.ChildNodes.Count == 0)
				throw new Exception("台账[" + strName + "]流水表中没有定义字段");

			Hashtable htName = new Hashtable();
			Hashtable htParam = new Hashtable();
			foreach(XmlNode eChild in node.ChildNodes)
			{
				if (eChild.NodeType != XmlNodeType.Element)
					continue;

				if (eChild.Name != "字段")
					throw new Exception("台账[" + strName + "]流水表中定义了子结点<" + eChild.Name + ">, 应该为<字段>");
				
				XmlElement eChildNode = (XmlElement)eChild;
				string strFieldName = eChildNode.GetAttribute("名称");
				string strParamName = eChildNode.GetAttribute("参数名");
				// 参数名 defaults to 名称. For example, <字段 名称='甲'/> registers parameter 甲, and <字段
				// 名称='甲' 参数名='乙'/> registers 乙.
				if (strParamName == "")
					strParamName = strFieldName;
				if (strFieldName == "借贷")
					throw new Exception("台账[" + strName + "]流水表中[借贷]字段是默认字段,不能再定义");
				if (strFieldName == "ID")
					throw new Exception("台账[" + strName + "]流水表中[ID]字段是默认字段,不能再定义");
				if (strFieldName == "")
					throw new Exception("台账[" + strName + "]流水表中有<字段>节点中没有定义名称属性");
				
				// Names and parameter names live in separate tables, yet they can still clash. If
				// 字段 名称='A' comes first, a later 字段 名称='B' 参数名='A' passes the name test but fails
				// the parameter test.
				if (htName[strFieldName] != null)
					throw new Exception("台账[" + strName + "]流水表中<字段>名称[" + strFieldName + "]重复出现");
				htName[strFieldName] = 1;

				if (htParam[strParamName] != null)
					throw new Exception("台账[" + strName + "]流水表中<字段>参数名[" + strParamName + "]重复出现");
				htParam[strParamName] = 1;
			}
		}

		/// <summary>
		/// Checks one 状态表 inside a 台账. It requires 表名, 计量 set to 数量, 金额 or 数量金额, 余额 empty or 借方/贷方,
		/// 清零 empty or Y/N, exactly one non-empty 约束, and at most one 其他. All 字段 in 约束 and 其他 then
		/// share a single name table and a single parameter table.
		/// </summary>
		private static void CheckAccountStatusTable(string strName, XmlElement node, XmlElement root)
		{
			string strTableName = node.GetAttribute("表名");
			if (strTableName == "")
				throw new Exception("台账[" + strName + "]中状态表没有定义数据库表名, 例如<状态表 表名='某某表'>");

			string strMeasureKind = node.GetAttribute("计量");
			if (strMeasureKind == "")
				throw new Exception("台账[" + strName + "]状态表中没有定义[计量]属性");
			if (strMeasureKind != "数量金额" && strMeasureKind != "数量" && strMeasureKind != "金额")
				throw new Exception("台账[" + strName + "]状态表中[计量]属性定义错误, 可取值为 '数量', '金额', '数量金额'");

			string strBalanceSide = node.GetAttribute("余额");
			if (strBalanceSide != "" && strBalanceSide != "借方" && strBalanceSide != "贷方")
				throw new Exception("台账[" + strName + "]状态表中[余额]属性定义错误, 可取值为 '', '借方', '贷方'");

			string strClearAfterBalance = node.GetAttribute("清零");
			if (strClearAfterBalance != "" && strClearAfterBalance != "Y" && strClearAfterBalance != "N")
				throw new Exception("台账[" + strName + "]状态表中[清零]属性定义错误, 可取值为 '', 'Y', 'N'");

			if (node.SelectNodes("约束").Count > 1)
				throw new Exception("台账[" + strName + "]状态表只能定义一个<约束>子结点");
			XmlElement xeStatusLimit = (XmlElement)node.SelectSingleNode("约束");
			if (xeStatusLimit == null)
				throw new Exception("台账[" + strName + "]状态表中没有定义<约束>子结点");
			// ChildNodes counts every node type here, not only 字段 elements.
			if (xeStatusLimit.ChildNodes.Count <= 0)
				throw new Exception("台账[" + strName + "]状态表中<约束>子结点中没有定义<字段>子节点,<约束>内容不能为空");

			if (node.SelectNodes("其他").Count > 1)
				throw new Exception("台账[" + strName + "]状态表只能定义一个<其他>子结点");
			XmlElement xeStatusOther = (XmlElement)node.SelectSingleNode("其他");

			// Shared by both loops below, so a 名称 or 参数名 used in 约束 cannot appear again in 其他.
			Hashtable htName = new Hashtable();
			Hashtable htParam = new Hashtable();
			foreach(XmlNode xnChild in xeStatusLimit.ChildNodes)
			{
				if (xnChild.NodeType != XmlNodeType.Element)
					continue;

				if (xnChild.Name != "字段")
					throw new Exception("台账[" + strName + "]状态表<约束>中定义了子结点<" + xnChild.Name + ">, 应该为<字段>");

				XmlElement xeChildNode = (XmlElement)xnChild;
				string strFieldName = xeChildNode.GetAttribute("名称");
				string strParamName = xeChildNode.GetAttribute("参数名");
				if (strParamName == "")
					strParamName = strFieldName;
				if (strFieldName == "")
					throw new Exception("台账[" + strName + "]状态表中有<字段>节点中没有定义名称属性");
				// The 数量 and 金额 names are reserved only when 计量 covers them. With 计量='金额', a 字段
				// 名称='数量' is accepted but 名称='金额' is rejected. With 数量金额, both are rejected.
				if (strFieldName == "数量")
					if (strMeasureKind == "数量" || strMeasureKind == "数量金额")
						throw new Exception("台账[" + strName + "]状态表中[数量]字段是默认字段,不能再定义");
				if (strFieldName == "金额")
					if (strMeasureKind == "金额" || strMeasureKind == "数量金额")
						throw new Exception("台账[" + strName + "]状态表中[金额]字段是默认字段,不能再定义");
				if (htName[strFieldName] != null)
					throw new Exception("台账[" + strName + "]状态表中<字段>名称[" + strFieldName + "]重复出现");
				htName[strFieldName] = 1;

				if (htParam[strParamName] != null)
					throw new Exception("台账[" + strName + "]状态表中<字段>参数名[" + strParamName + "]重复出现");
				htParam[strParamName] = 1;
			}

			// 其他 is optional. When present, its 字段 follow the same rules as those in 约束 and
			// continue filling the same tables.
			if (xeStatusOther != null)
			{
				foreach(XmlNode xnChild in xeStatusOther.ChildNodes)
				{
					if (xnChild.NodeType != XmlNodeType.Element)
						continue;

					if (xnChild.Name != "字段")
						throw new Exception("台账[" + strName + "]状态表<其他>中定义了子结点<" + xnChild.Name + ">, 应该为<字段>");

					XmlElement xeChildNode = (XmlElement)xnChild;
					string strFieldName = xeChildNode.GetAttribute("名称");
					string strParamName = xeChildNode.GetAttribute("参数名");
					if (strParamName == "")
						strParamName = strFieldName;
					if (strFieldName == "")
						throw new Exception("台账[" + strName + "]状态表中有<字段>节点中没有定义名称属性");
					if (strFieldName == "数量")
						if (strMeasureKind == "数量" || strMeasureKind == "数量金额")
							throw new Exception("台账[" + strName + "]状态表中[数量]字段是默认字段,不能再定义");
					if (strFieldName == "金额")
						if (strMeasureKind == "金额" || strMeasureKind == "数量金额")
							throw new Exception("台账[" + strName + "]状态表中[金额]字段是默认字段,不能再定义");
					if (htName[strFieldName] != null)
						throw new Exception("台账[" + strName + "]状态表中<字段>名称[" + strFieldName + "]重复出现");
					htName[strFieldName] = 1;

					if (htParam[strParamName] != null)
						throw new Exception("台账[" + strName + "]状态表中<字段>参数名[" + strParamName + "]重复出现");
					htParam[strParamName] = 1;
				}
			}
		}


		/// <summary>
		/// Validates one 单据表 template. Both 表名 and 类型 are required, and 类型 selects the 流水表 or 状态表
		/// rules. Any other 类型 value throws.
		/// </summary>
		public static void CheckTableTemplate(XmlElement node, XmlElement root)
		{
			string strName = node.Name;

			string strTableName = node.GetAttribute("表名");
			if (strTableName == "")
				throw new Exception("表[" + strName + "]没有定义数据库表名, 例如<" + strName + " 表名='某某表'>");

			string strType = node.GetAttribute("类型");
			if (strType == "")
				throw new Exception("表[" + strName + "]没有定义类型, 例如<" + strName + " 类型='流水表'>");

			if (strType == "流水表")
				CheckTableFlow(strName, node, root);
			else if (strType == "状态表")
				CheckTableStatus(strName, node, root);
			else
				throw new Exception("表[" + strName + "]中类型定义错误, 应为 '流水表' 或 '状态表'");
		}

		/// <summary>
		/// Follows the same field rules as the 台账 流水表 check, except that only ID is reserved (借贷 is
		/// allowed) and an empty table is not rejected.
		/// </summary>
		private static void CheckTableFlow(string strName, XmlElement node, XmlElement root)
		{
			Hashtable htName = new Hashtable();
			Hashtable htParam = new Hashtable();
			foreach(XmlNode eChild in node.ChildNodes)
			{
				if (eChild.NodeType != XmlNodeType.Element)
					continue;

				if (eChild.Name != "字段")
					throw new Exception("流水表[" + strName + "]中定义了子结点<" + eChild.Name + ">, 应该为<字段>");
				
				XmlElement eChildNode = (XmlElement)eChild;
				string strFieldName = eChildNode.GetAttribute("名称");
				string strParamName = eChildNode.GetAttribute("参数名");
				if (strParamName == "")
					strParamName = strFieldName;
				if (strFieldName == "ID")
					throw new Exception("流水表[" + strName + "]中[ID]字段是默认字段,不能再定义");
				if (strFieldName == "")
					throw new Exception("流水表[" + strName + "]中有<字段>节点中没有定义名称属性");
				
				if (htName[strFieldName] != null)
					throw new Exception("流水表[" + strName + "]中<字段>名称[" + strFieldName + "]重复出现");
				htName[strFieldName] = 1;

				if (htParam[strParamName] != null)
					throw new Exception("流水表[" + strName + "]中<字段>参数名[" + strParamName + "]重复出现");
				htParam[strParamName] = 1;
			}
		}


		/// <summary>
		/// Has the same 约束/其他 structure and shared duplicate tables as the 台账 状态表 check, but checks
		/// no 计量, 余额 or 清零 attributes and reserves no field names.
		/// </summary>
		private static void CheckTableStatus(string strName, XmlElement node, XmlElement root)
		{
			if (node.SelectNodes("约束").Count > 1)
				throw new Exception("状态表[" + strName + "]只能定义一个<约束>子结点");
			XmlElement xeStatusLimit = (XmlElement)node.SelectSingleNode("约束");
			if (xeStatusLimit == null)
				throw new Exception("状态表[" + strName + "]中没有定义<约束>子结点");
			if (xeStatusLimit.ChildNodes.Count <= 0)
				throw new Exception("状态表[" + strName + "]中<约束>子结点中没有定义<字段>子节点,<约束>内容不能为空");

			if (node.SelectNodes("其他").Count > 1)
				throw new Exception("状态表[" + strName + "]状态表只能定义一个<其他>子结点");
			XmlElement xeStatusOther = (XmlElement)node.SelectSingleNode("其他");

			Hashtable htName = new Hashtable();
			Hashtable htParam = new Hashtable();
			foreach(XmlNode xnChild in xeStatusLimit.ChildNodes)
			{
				if (xnChild.NodeType != XmlNodeType.Element)
					continue;

				if (xnChild.Name != "字段")
					throw new Exception("状态表[" + strName + "]状态表<约束>中定义了子结点<" + xnChild.Name + ">, 应该为<字段>");

				XmlElement xeChildNode = (XmlElement)xnChild;
				string strFieldName = xeChildNode.GetAttribute("名称");
				string strParamName = xeChildNode.GetAttribute("参数名");
				if (strParamName == "")
					strParamName = strFieldName;
				if (strFieldName == "")
					throw new Exception("状态表[" + strName + "]中有<字段>节点中没有定义名称属性");

				if (htName[strFieldName] != null)
					throw new Exception("状态表[" + strName + "]表中<字段>名称[" + strFieldName + "]重复出现");
				htName[strFieldName] = 1;

				if (htParam[strParamName] != null)
					throw new Exception("状态表[" + strName + "]表中<字段>参数名[" + strParamName + "]重复出现");
				htParam[strParamName] = 1;
			}

			if (xeStatusOther != null)
			{
				foreach(XmlNode xnChild in xeStatusOther.ChildNodes)
				{
					if (xnChild.NodeType != XmlNodeType.Element)
						continue;

					if (xnChild.Name != "字段")
						throw new Exception("状态表[" + strName + "]<其他>中定义了子结点<" + xnChild.Name + ">, 应该为<字段>");

					XmlElement xeChildNode = (XmlElement)xnChild;
					string strFieldName = xeChildNode.GetAttribute("名称");
					string strParamName = xeChildNode.GetAttribute("参数名");
					if (strParamName == "")
						strParamName = strFieldName;
					if (strFieldName == "")
						throw new Exception("状态表[" + strName + "]中有<字段>节点中没有定义名称属性");
					if (htName[strFieldName] != null)
						throw new Exception("状态表[" + strName + "]中<字段>名称[" + strFieldName + "]重复出现");
					htName[strFieldName] = 1;

					if (htParam[strParamName] != null)
						throw new Exception("状态表[" + strName + "]中<字段>参数名[" + strParamName + "]重复出现");
					htParam[strParamName] = 1;
				}
			}
		}


		public static void CheckListTemplate(XmlElement node, XmlElement root)
		{
		}


		/// <summary>
		/// Checks one 单据 element. It allows at most one 审核 and at most one 红冲, validates the 审核
		/// section, and rejects a 红冲 that has no 审核 beside it. The content of 红冲 is not examined
		/// here.
		/// </summary>
		public static void CheckOneProofTemplate(XmlElement node, XmlElement root)
		{
			string strProofName = node.Name;
			string strExpHead = "单据[" + strProofName + "]";

			if (node.SelectNodes("审核").Count > 1)
				throw new Exception(strExpHead + "中定义了多个<审核>节点,只能定义一个");
			if (node.SelectNodes("红冲").Count > 1)
				throw new Exception(strExpHead + "中定义了多个<红冲>节点,只能定义一个");

			XmlNode nodeAudit = node.SelectSingleNode("审核");
			if (nodeAudit != null)
				CheckProofAudit(strProofName, nodeAudit, root);

			// This check runs after 审核 has been validated, so a faulty 审核 is reported before a
			// missing one would be.
			XmlNode nodeRed = node.SelectSingleNode("红冲");
			if (nodeRed != null)
				if (nodeAudit == null)
					throw new Exception(strExpHead + "中只定义了<红冲>节点, 没有定义<审核>节点");
		}


		/// <summary>
		/// Builds the variable scope for the 审核 section and checks each 明细 against it. The scope
		/// starts with the built-in 单据ID and 日期 and is extended by the section-level 变量 node.
		/// </summary>
		private static void CheckProofAudit(string strProofName, XmlNode node, XmlElement root)
		{
			string strExpHead = "单据[" + strProofName + "]的<审核>节点中";
			Hashtable htMainVariant = new Hashtable();
			// These seeded names let conditions and parameters reference 单据ID and 日期 without
			// declaring them, and make CheckVariant reject any attempt to redeclare them.
			htMainVariant["单据ID"] = 1;
			htMainVariant["日期"] = 1;

			if (node.SelectNodes("变量").Count > 1)
				throw new Exception(strExpHead + "定义了多个<变量>节点,只能有一个");
			XmlNode nodeVar = node.SelectSingleNode("变量");
			if (nodeVar != null)
				CheckVariant(strExpHead, nodeVar, htMainVariant);

			XmlNodeList arrDetail = node.SelectNodes("明细");
			foreach(XmlNode nodeDetail in arrDetail)
			{
				// SelectSingleNode on the attribute is null only when 类型 is absent. An empty 类型
				// value is accepted.
				XmlNode attType = nodeDetail.SelectSingleNode("@类型");
				if (attType == null)
					throw new Exception(strExpHead + "<明细>节点没有定义[类型]属性");
				// Detects duplicates by looking up the first 明细 that has the same 类型. For example,
				// with two <明细 类型='入库'> elements, the lookup made for the second returns the
				// first, the references differ, and the check throws.
				XmlNode nodeTempDetail = node.SelectSingleNode("明细[@类型='" + attType.InnerText + "']");
				if (nodeTempDetail != nodeDetail)
					throw new Exception(strExpHead + "<明细 类型='" + attType.InnerText + "'>重复出现");
				
				string strExpHeadD = strExpHead + "的<明细 类型='" + attType.InnerText + "'>节点中";
				// Each 明细 gets a copy of the section scope, so variables it declares are visible
				// to its own conditions and parameters but do not leak into sibling 明细.
				Hashtable htVariant = new Hashtable(htMainVariant);
				CheckDetail(strExpHeadD, (XmlElement)nodeDetail, htVariant, root);
			}
		}

		/// <summary>
		/// Each element child of the 变量 node declares one variable, and the element name is its
		/// type. A variable is added to the scope passed in (the section scope or a 明细 copy), and
		/// its own attributes are then checked by type.
		/// </summary>
		private static void CheckVariant(string strExpHead, XmlNode nodeVar, Hashtable htMainVariant)
		{
			foreach(XmlNode xnItem in nodeVar.ChildNodes)
			{
				if (xnItem.NodeType != XmlNodeType.Element)
					continue;

				XmlElement item = (XmlElement)xnItem;
				// Only ID, 字串, 数量 and 金额 are allowed. Because the type is checked here,
				// CheckOneVariant can rely on it.
				switch(item.Name)
				{
					case "ID" :
					case "字串" :
					case "数量" :
					case "金额" :
						break;
					default:
						throw new Exception(strExpHead + "定义了变量节点<" + item.Name + ">, 系统不支持该种变量, 可用的类型有 <ID>, <字串>, <数量>, <金额>");
				}

				string strVarName = item.GetAttribute("名称");
				if (strVarName == "")
					throw new Exception(strExpHead + "变量节点<" + item.Name + ">没有定义名称");
				// Runs before the duplicate check, which would also reject these seeded names, so
				// the user gets the more specific message.
				if (strVarName == "单据ID" || strVarName == "日期")
					throw new Exception(strExpHead + "定义了变量[" + strVarName + "], 这是系统默认提供的变量,不能再定义");
				// Also catches a 明细 variable that repeats a section-level name, because the 明细
				// scope starts as a copy of the section scope.
				if (htMainVariant[strVarName] != null)
					throw new Exception (strExpHead + "变量名[" + strVarName + "]重复出现");
				htMainVariant[strVarName] = 1;

				CheckOneVariant(item, strExpHead, strVarName);
			}
		}


		/// <summary>
		/// Dispatches to the per-type attribute check. It needs no default branch because
		/// CheckVariant has already limited item.Name to these four values.
		/// </summary>
		private static void CheckOneVariant(XmlElement item, string strExpHead, string strVarName)
		{
			switch(item.Name)
			{
				case "ID" :
					CheckIDVariant(item, strExpHead, strVarName);
					break;
				case "字串" :
					CheckStringVariant(item, strExpHead, strVarName);
					break;
				case "数量" :
				case "金额" :
					CheckDecimalVariant(item, strExpHead, strVarName);
					break;
			}
		}

		/// <summary>
		/// An ID variable needs a non-empty uri and exactly one of 信息编号 or 编号, which must not be
		/// empty. The attributes are looked up as nodes so that an absent attribute can be told
		/// apart from an empty one.
		/// </summary>
		private static void CheckIDVariant(XmlElement item, string strExpHead, string strVarName)
		{
			XmlNode attMsgNumber = item.SelectSingleNode("@信息编号");
			XmlNode attNumber = item.SelectSingleNode("@编号");

			XmlNode attUri = item.SelectSingleNode("@uri");
			if (attUri == null || attUri.InnerText == "")
				throw new Exception(strExpHead + "ID变量[" + strVarName + "]没有定义uri属性");

			if (attMsgNumber == null && attNumber == null)
				throw new Exception(strExpHead + "ID变量[" + strVarName + "]没有定义编号类型, 需要定义[信息编号]或[编号]属性");
			if (attMsgNumber != null && attNumber != null)
				throw new Exception(strExpHead + "ID变量[" + strVarName + "]同时定义了[信息编号]和[编号]属性,只能定义一个");

			if (attMsgNumber != null && attMsgNumber.InnerText == "")
				throw new Exception(strExpHead + "ID变量[" + strVarName + "]定义的[信息编号]属性内容为空");
			if (attNumber != null && attNumber.InnerText == "")
				throw new Exception(strExpHead + "ID变量[" + strVarName + "]定义的[编号]属性内容为空");
		}

		/// <summary>
		/// A 字串 variable needs only a non-empty uri.
		/// </summary>
		private static void CheckStringVariant(XmlElement item, string strExpHead, string strVarName)
		{
			XmlNode attUri = item.SelectSingleNode("@uri");
			if (attUri == null || attUri.InnerText == "")
				throw new Exception(strExpHead + "字串变量[" + strVarName + "]没有定义uri属性");
		}

		/// <summary>
		/// A 数量 or 金额 variable needs exactly one of 初值 or uri, and it must not be empty. item.Name
		/// is put into the message, so it reads 数量变量 or 金额变量.
		/// </summary>
		private static void CheckDecimalVariant(XmlElement item, string strExpHead, string strVarName)
		{
			XmlNode attInitVal = item.SelectSingleNode("@初值");
			XmlNode attUri = item.SelectSingleNode("@uri");
			string strHead = strExpHead + item.Name + "变量[" + strVarName + "]";

			if (attInitVal == null && attUri == null)
				throw new Exception(strHead + "中应定义一个[初值]或[uri]属性");
			if (attInitVal != null && attUri != null)
				throw new Exception(strHead + "同时定义了[初值]和[uri]属性,只能定义一个");

			if (attUri != null && attUri.InnerText == "")
				throw new Exception(strHead + "定义的[uri]属性内容为空");
			if (attInitVal != null && attInitVal.InnerText == "")
				throw new Exception(strHead + "定义的[初值]属性内容为空");
		}

		/// <summary>
		/// The 变量 node is loaded into htVariant before 操作 is examined, because conditions and
		/// parameters in the operations are resolved against that scope. A 明细 without 操作 ends after
		/// the variable checks.
		/// </summary>
		private static void CheckDetail(string strExpHead, XmlElement detail, Hashtable htVariant, XmlElement root)
		{
			if (detail.SelectNodes("变量").Count > 1)
				throw new Exception(strExpHead + "定义了多个<变量>节点,只能有一个");
			XmlNode nodeVar = detail.SelectSingleNode("变量");
			if (nodeVar != null)
				CheckVariant(strExpHead, nodeVar, htVariant);

			if (detail.SelectNodes("操作").Count > 1)
				throw new Exception(strExpHead + "定义了多个<操作>节点,只能有一个");
			XmlNode nodeOperate = detail.SelectSingleNode("操作");
			if (nodeOperate == null)
				return;

			// Each element child of 操作 is one call, dispatched by name. Anything other than 台账, 表,
			// 过程 or 运算 throws.
			foreach(XmlNode xnCall in nodeOperate.ChildNodes)
			{
				if (xnCall.NodeType != XmlNodeType.Element)
					continue;

				switch(xnCall.Name)
				{
					case "台账" :
						CheckCallAccount(strExpHead, (XmlElement)xnCall, htVariant, root);
						break;
					case "表" :
						CheckCallTable(strExpHead, (XmlElement)xnCall, htVariant, root);
						break;
					case "过程" :
						CheckCallProc(strExpHead, (XmlElement)xnCall, htVariant);
						break;
					case "运算" :
						CheckCallCalculate(strExpHead, (XmlElement)xnCall, htVariant);
						break;
					default :
						throw new Exception(strExpHead + "的<操作>节点中定义了不支持的节点<" + xnCall.Name + ">, 可以定义的有<台账>, <表>, <过程>, <运算>");
				}
			}
		}

		/// <summary>
		/// Checks a call into a 台账. It requires a 名称, an 操作 of exactly 借 or 贷 (empty fails), at
		/// most one 条件, and exactly one non-empty 参数. The supplied parameter names must then equal
		/// the parameter names of the referenced 台账's fields.
		/// </summary>
		private static void CheckCallAccount(string strExpHead, XmlElement node, Hashtable htVariant, XmlElement root)
		{
			string strAccountName = node.GetAttribute("名称");
			if (strAccountName == "")
				throw new Exception(strExpHead + "台账没有定义名称");
			// From here on, messages include the 台账 name, so nested errors show which call failed.
			strExpHead = strExpHead + "<台账 名称='" + strAccountName + "'>节点中";

			string strParamType = node.GetAttribute("操作");
			if (strParamType != "借" && strParamType != "贷")
				throw new Exception(strExpHead + "错误的'操作'类型, 可取值为'借','贷'");

			if  (node.SelectNodes("条件").Count > 1)
				throw new Exception(strExpHead + "<条件>节点只能有一个");
			if (node.SelectNodes("参数").Count > 1)
				throw new Exception(strExpHead + "<参数>节点只能有一个");

			XmlNode nodeCondition = node.SelectSingleNode("条件");
			if (nodeCondition != null)
				CheckCondition(strExpHead, nodeCondition, htVariant);

			Hashtable htParam = new Hashtable();
			XmlNode nodeParam = node.SelectSingleNode("参数");
			// A 参数 node holding only whitespace or a comment has child nodes and passes this test.
			// LoadCallParam then adds nothing, and CheckParam reports every needed parameter as
			// missing.
			if (nodeParam == null || nodeParam.ChildNodes.Count <= 0)
				throw new Exception(strExpHead + "没有定义参数");
			LoadCallParam(strExpHead, nodeParam, htVariant, htParam);

			Hashtable htParamNeed = new Hashtable();
			LoadAccountParam(strExpHead, strAccountName, root, htParamNeed);

			CheckParam(strExpHead, htParam, htParamNeed);
		}

		/// <summary>
		/// Fills htParam with every parameter name declared under 参数. Each element child must be a
		/// 变量, 常数 or 节点 parameter, and parameter names must be unique across all three kinds.
		/// </summary>
		private static void LoadCallParam(string strExpHead, XmlNode node, Hashtable htVariant, Hashtable htParam)
		{
			foreach(XmlNode xnItem in node.ChildNodes)
			{
				if (xnItem.NodeType != XmlNodeType.Element)
					continue;

				switch(xnItem.Name)
				{
					case "变量" :
						LoadVariantParam(strExpHead, (XmlElement)xnItem, htVariant, htParam);
						break;

					case "常数" :
						LoadConstParam(strExpHead, (XmlElement)xnItem, htParam);
						break;

					case "节点" :
						LoadNodeParam(strExpHead, (XmlElement)xnItem, htParam);
						break;

					default:
						throw new Exception(strExpHead + "<参数>中定义了错误的节点<" + xnItem.Name + ">, 支持的节点名称有 <变量>,<常数>,<节点>");
				}
			}
		}

		/// <summary>
		/// Registers a parameter that takes its value from a variable in scope. The variable name
		/// is 变量名 when that attribute is present, even if it is empty, and otherwise the parameter
		/// name itself. For example, &lt;变量 参数名='数量'/&gt; requires a variable named 数量.
		/// </summary>
		private static void LoadVariantParam(string strExpHead, XmlElement node, Hashtable htVariant, Hashtable htParam)
		{
			strExpHead = strExpHead + "<参数>节点中";
			string strParamName = node.GetAttribute("参数名");
			if (strParamName == "")
				throw new Exception(strExpHead + "有变量参数节点没有定义参数名");
			if (htParam[strParamName] != null)
				throw new Exception(strExpHead + "有参数名'" + strParamName + "'重复出现");
			string strVarParamName;
			if (node.SelectSingleNode("@变量名") == null)
				strVarParamName = strParamName;
			else
				strVarParamName = node.GetAttribute("变量名");
			if (htVariant[strVarParamName] == null)
				throw new Exception(strExpHead + "参数'" + strParamName + "'引用的变量'" + strVarParamName + "'没有在变量中定义");
			htParam[strParamName] = 1;		
		}

		/// <summary>
		/// Registers a constant parameter. The 值 attribute must exist, though it may be empty, and
		/// 类型 must be 字串, ID, 数量 or 金额, so a missing 类型 throws.
		/// </summary>
		private static void LoadConstParam(string strExpHead, XmlElement node, Hashtable htParam)
		{
			strExpHead = strExpHead + "<参数>节点中";
			string strParamName = node.GetAttribute("参数名");
			if (strParamName == "")
				throw new Exception(strExpHead + "有常数参数节点没有定义参数名");
			if (htParam[strParamName] != null)
				throw new Exception(strExpHead + "有参数名'" + strParamName + "'重复出现");
			if (node.SelectSingleNode("@值") == null)
				throw new Exception(strExpHead + "常数参数'" + strParamName + "'没有定义'值'属性");
			string strVal = node.GetAttribute("值");
			string strType = node.GetAttribute("类型");
			switch (strType)
			{
				case "字串" :
				case "ID" :
					break;
				case "数量" :
				case "金额" :
					try
					{
						// The converted value is discarded. The call only tests that the text
						// parses as a decimal under the current culture. An empty 值 with 类型 数量
						// fails here.
						decimal dblTemp = Convert.ToDecimal(strVal);
					}
					catch
					{
						throw new Exception(strExpHead + "常数参数'" + strParamName + "'的值中不是合法的数字");
					}
					break;
				default :
					throw new Exception(strExpHead + "常数参数'" + strParamName + "'中类型定义错误,可取值为'字串','ID','数量','金额'");
			}
			htParam[strParamName] = 1;		
		}

		/// <summary>
		/// Registers a parameter read from a node path. It requires a uri attribute that is both
		/// present and non-empty.
		/// </summary>
		private static void LoadNodeParam(string strExpHead, XmlElement node, Hashtable htParam)
		{
			strExpHead = strExpHead + "<参数>节点中";
			string strParamName = node.GetAttribute("参数名");
			if (strParamName == "")
				throw new Exception(strExpHead + "有节点参数节点中没有定义参数名");
			if (htParam[strParamName] != null)
				throw new Exception(strExpHead + "有参数名'" + strParamName + "'重复出现");
			if (node.SelectSingleNode("@uri") == null)
				throw new Exception(strExpHead + "节点参数'" + strParamName + "'没有定义'uri'属性");
			string strVal = node.GetAttribute("uri");
			if (strVal == "")
				throw new Exception(strExpHead + "节点参数'" + strParamName + "'中'uri'属性内容不能为空");
			htParam[strParamName] = 1;		
		}

		/// <summary>
		/// Checks every element child of 条件. 数量 and 金额 conditions share the numeric rules, 字串 has
		/// its own rules, and any other element throws.
		/// </summary>
		private static void CheckCondition(string strExpHead, XmlNode nodeCondition, Hashtable htVariant)
		{
			foreach(XmlNode xnCondition in nodeCondition.ChildNodes)
			{
				if (xnCondition.NodeType != XmlNodeType.Element)
					continue;

				switch (xnCondition.Name)
				{
					case "数量" :
					case "金额" :
						CheckDecimalCondition(strExpHead + "条件节点<" + xnCondition.Name + ">中", (XmlElement)xnCondition, htVariant);
						break;
					case "字串" :
						CheckStringCondition(strExpHead + "条件节点<字串>中", (XmlElement)xnCondition, htVariant);
						break;
					default :
						throw new Exception(strExpHead + "<条件>中错误的节点<" + xnCondition.Name + ">, 支持的节点有<数量>,<金额>,<字串>");
				}
			}
		}

		/// <summary>
		/// A numeric condition must name a variable in scope and have a 判断 attribute with one of
		/// six comparison words. It must also have a 参考值 child element whose text parses as a
		/// decimal. 参考值 is looked up as a child element, not as an attribute.
		/// </summary>
		private static void CheckDecimalCondition(string strExpHead, XmlElement node, Hashtable htVariant)
		{
			string strVarName = node.GetAttribute("名称");
			if (strVarName == "")
				throw new Exception(strExpHead + "没有定义名称");
			if (htVariant[strVarName] == null)
				throw new Exception(strExpHead + "定义的变量名称[" + strVarName + "]在变量中没有定义");

			XmlNode attType = node.SelectSingleNode("@判断");
			if (attType == null)
				throw new Exception(strExpHead + "没有定义[判断]属性");
			XmlNode nodeRefer = node.SelectSingleNode("参考值");
			if (nodeRefer == null)
				throw new Exception(strExpHead + "没有定义[参考值]属性");

			switch (attType.InnerText)
			{
				case "等于" :
				case "不等于" :
				case "大于" :
				case "大于等于" :
				case "小于" :
				case "小于等于" :
					break;
				default :
					throw new Exception(strExpHead + "[判断]的取值错误,可取值为'等于','不等于','大于','大于等于','小于','小于等于'");
			}
			try
			{
				// The parsed value is discarded. Only the parse is needed, and a FormatException
				// or OverflowException becomes a message.
				decimal dblRefer = Convert.ToDecimal(nodeRefer.InnerText);
			}
			catch
			{
				throw new Exception(strExpHead + "[参考值]里不是数值");
			}
		}

		/// <summary>
		/// Works like the numeric condition but allows only 等于 and 不等于, and does not parse the 参考值
		/// text.
		/// </summary>
		private static void CheckStringCondition(string strExpHead, XmlElement node, Hashtable htVariant)
		{
			string strVarName = node.GetAttribute("名称");
			if (strVarName == "")
				throw new Exception(strExpHead + "没有定义名称");
			if (htVariant[strVarName] == null)
				throw new Exception(strExpHead + "定义的变量名称[" + strVarName + "]在变量中没有定义");

			XmlNode attType = node.SelectSingleNode("@判断");
			if (attType == null)
				throw new Exception(strExpHead + "没有定义[判断]属性");
			XmlNode nodeRefer = node.SelectSingleNode("参考值");
			if (nodeRefer == null)
				throw new Exception(strExpHead + "没有定义[参考值]属性");
			switch (attType.InnerText)
			{
				case "等于" :
				case "不等于" :
					break;
				default :
					throw new Exception(strExpHead + "[判断]的取值错误,可取值为'等于','不等于'");
			}
		}


		/// <summary>
		/// Checks a call into a 单据表 with the same 名称, 条件 and 参数 rules as a 台账 call, except that 操作
		/// is not restricted. When 操作 is 删除, the supplied parameters need only be a subset of the
		/// table's fields. Otherwise the two sets must match exactly.
		/// </summary>
		private static void CheckCallTable(string strExpHead, XmlElement node, Hashtable htVariant, XmlElement root)
		{
			string strTableName = node.GetAttribute("名称");
			if (strTableName == "")
				throw new Exception(strExpHead + "<表>没有定义名称");
			strExpHead = strExpHead + "<表 名称='" + strTableName + "'>节点中";

			string strParamType = node.GetAttribute("操作");
			if  (node.SelectNodes("条件").Count > 1)
				throw new Exception(strExpHead + "<条件>节点只能有一个");
			if (node.SelectNodes("参数").Count > 1)
				throw new Exception(strExpHead + "<参数>节点只能有一个");

			XmlNode nodeCondition = node.SelectSingleNode("条件");
			if (nodeCondition != null)
				CheckCondition(strExpHead, nodeCondition, htVariant);

			Hashtable htParam = new Hashtable();
			XmlNode nodeParam = node.SelectSingleNode("参数");
			if (nodeParam == null || nodeParam.ChildNodes.Count <= 0)
				throw new Exception(strExpHead + "没有定义参数");
			LoadCallParam(strExpHead, nodeParam, htVariant, htParam);

			Hashtable htParamNeed = new Hashtable();
			LoadTableParam(strExpHead, strTableName, root, htParamNeed);

			if (strParamType == "删除")
				CheckDeleteParam(strExpHead, htParam, htParamNeed);
			else
				CheckParam(strExpHead, htParam, htParamNeed);
		}

		private static void CheckCallProc(string strExpHead, XmlElement node, Hashtable htVariant)
		{
		}

		private static void CheckCallCalculate(string strExpHead, XmlElement node, Hashtable htVariant)
		{
		}

		private static void CheckProofRed(string strProofName, XmlNode node, XmlElement root)
		{
		}

		public static void CheckTempProofTemplate(XmlElement node, XmlElement root)
		{
		}

		public static void CheckSettleTemplate(XmlElement node, XmlElement root)
		{
		}


		/// <summary>
		/// Collects the parameter names a 台账 call must supply. It resolves name under 台账模板 and, for
		/// a 成本 台账, follows its 引用 once to the 台账 that holds the fields.
		/// </summary>
		private static void LoadAccountParam(string strExpHead, string strName, XmlElement root, Hashtable htParam)
		{
			XmlElement eAccount = (XmlElement)root.SelectSingleNode("台账模板/" + strName);
			if (eAccount == null)
				throw new Exception(strExpHead + "引用的台账'" + strName + "'没有定义");
			if (eAccount.GetAttribute("类型") == "成本")
			{
				string strRefer = eAccount.GetAttribute("引用");
				if (strRefer == "")
					throw new Exception(strExpHead + "引用的成本台账'" + strName + "'没有定义引用的台账");
				eAccount = (XmlElement)root.SelectSingleNode("台账模板/" + strRefer);
				if (eAccount == null)
					throw new Exception(strExpHead + "引用的成本台账'" + strName + "'中引用的台账'" + strRefer + "'没有定义");
			}
			// The descendant axis gathers 字段 at any depth, so 流水表, 约束 and 其他 fields merge into one
			// set. For example, 约束 字段 名称='仓库' plus 其他 字段 名称='批号' 参数名='批次' yields {仓库, 批次}.
			// Repeated names collapse into one key.
			XmlNodeList eFields = eAccount.SelectNodes("descendant::字段");
			foreach(XmlNode xnItem in eFields)
			{
				XmlElement eItem = (XmlElement)xnItem;
				string strParamName = eItem.GetAttribute("名称");
				if (eItem.SelectSingleNode("@参数名") != null)
					strParamName = eItem.GetAttribute("参数名");
				htParam[strParamName] = 1;
			}
		}

		/// <summary>
		/// Requires the two key sets to be equal. Extra parameters are looked for first, then
		/// missing ones. Hashtable enumeration order is unspecified, so when several keys are
		/// wrong, which one gets reported is not fixed.
		/// </summary>
		private static void CheckParam(string strExpHead, Hashtable htParam, Hashtable htParamNeed)
		{
			foreach(object objKey in htParam.Keys)
			{
				if (htParamNeed[objKey] == null)
					throw new Exception(strExpHead + "参数'" + objKey.ToString() + "'是多余的");
			}
			foreach(object objKey in htParamNeed.Keys)
			{
				if (htParam[objKey] == null)
					throw new Exception(strExpHead + "缺少参数'" + objKey.ToString() + "'");
			}
		}

		/// <summary>
		/// Works like LoadAccountParam but resolves name under 单据表模板 and has no 成本 redirection.
		/// </summary>
		private static void LoadTableParam(string strExpHead, string strName, XmlElement root, Hashtable htParam)
		{
			XmlElement eTable = (XmlElement)root.SelectSingleNode("单据表模板/" + strName);
			if (eTable == null)
				throw new Exception(strExpHead + "引用的表'" + strName + "'没有定义");
			XmlNodeList eFields = eTable.SelectNodes("descendant::字段");
			foreach(XmlNode xnItem in eFields)
			{
				XmlElement eItem = (XmlElement)xnItem;
				string strParamName = eItem.GetAttribute("名称");
				if (eItem.SelectSingleNode("@参数名") != null)
					strParamName = eItem.GetAttribute("参数名");
				htParam[strParamName] = 1;
			}
		}

		/// <summary>
		/// Checks only that each supplied parameter exists among the table's fields, so missing
		/// fields are allowed. With table fields {A, B, C}, supplying {A} passes, while supplying
		/// {D} throws.
		/// </summary>
		private static void CheckDeleteParam(string strExpHead, Hashtable htParam, Hashtable htParamNeed)
		{
			foreach(object objKey in htParam.Keys)
			{
				if (htParamNeed[objKey] == null)
					throw new Exception(strExpHead + "参数'" + objKey.ToString() + "'在表中不存在");
			}
		}
	}
}
