/*
 * Runs an audit template over a proof's XML: it loads variables from the header, audits each 明细
 * section line by line, and then runs the header's 主表操作 operations. The variable table holds 单据ID
 * and 日期 from construction onward. Variables loaded for each line are written into that same
 * table, so later lines and the header operations see the latest values.
 */
using System;
using System.Xml;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// 审核单据的过程
	/// </summary>
	internal class ProofAudit: AuditNode
	{
		public ProofAudit(XmlNode nodeTpl, string strProofID, string strDate, Account acc, SqlCommand sqlComm): base(nodeTpl, acc, sqlComm)
		{
			ID id = new ID(strProofID);
			// The proof ID is stored through ID.Value, so operations read the converted value
			// rather than the raw string.
			m_variable["单据ID"] = id.Value;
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
				LoadVariant(m_variable, node, (XmlElement)varNode);

			//先审核明细
			XmlNodeList sectionNodeList = node.SelectNodes("明细");
			foreach(XmlNode sectionNode in sectionNodeList)
				AuditSection(sectionNode);

			//后审核主表
			XmlNode nodeSubTpl = m_xmlTpl.SelectSingleNode("主表操作");
			if(nodeSubTpl != null)
			{
				// Only element children are operations, so comments and whitespace nodes in the
				// template are ignored.
				foreach(XmlNode nodeOpt in nodeSubTpl.ChildNodes)
				{
					if(nodeOpt.NodeType == XmlNodeType.Element)
						AuditOneOperation(node, (XmlElement)nodeOpt);
				}
			}
		}

		/// <summary>
		/// 审核明细节点的数据
		/// </summary>
		/// <param name="node"></param>
		protected void AuditSection(XmlNode node)
		{
			string strType = XmlFunc.GetString(node, "类型", "");
			// A section whose 类型 has no matching template is skipped silently rather than
			// rejected.
			XmlNode sectionTpl = m_xmlTpl.SelectSingleNode("明细[@类型='" + strType + "']");
			if(sectionTpl == null)
				return;
			foreach(XmlNode nodeLine in node.ChildNodes)
			{
				if(nodeLine.NodeType == XmlNodeType.Element)
					AuditLine(nodeLine, (XmlElement)sectionTpl);
			}
		}

		/// <summary>
		/// 审核每一明细行的数据
		/// </summary>
		/// <param name="nodeLine"></param>
		/// <param name="lineTpl"></param>
		protected void AuditLine(XmlNode nodeLine, XmlElement lineTpl)
		{
			XmlNode varNode = lineTpl.SelectSingleNode("变量");
			if(varNode != null)
				LoadVariant(m_variable, nodeLine, (XmlElement)varNode);
			XmlNode nodeSubTpl = lineTpl.SelectSingleNode("操作");
			// Unlike an unmatched section, a matched line template without 操作 is an error.
			if(nodeSubTpl == null)
				throw new Exception("系统错误: 没有明细操作模板");
			foreach(XmlNode nodeOpt in nodeSubTpl.ChildNodes)
			{
				if(nodeOpt.NodeType == XmlNodeType.Element)
					AuditOneOperation(nodeLine, (XmlElement)nodeOpt);
			}
		}
	}
}
