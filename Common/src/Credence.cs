/*
 * Grants the 所有职员 staff group every right (查看, 编辑, 新建, 审核, 红冲) on each named item, and saves the
 * result through Global.Request.SaveNameCredence. The three public setters differ only in where
 * the names come from: desktop items of one module, or the 项 entries of a server list file chosen
 * by sType. All of them end in SaveEveryone, which builds a 权限 XML document and sends it in one
 * call. A failure in loading or saving is thrown as an Exception carrying the server's message.
 */
using System;
using System.Xml;

namespace Common
{
	/// <summary>
	/// 所有人相同的权限：把每个名称的全部权限授予职员组“所有职员”，经 Purview.SaveNameCredence 保存。
	/// 失败时抛出异常，消息为服务器返回的错误。
	/// </summary>
	public class Credence
	{
		/// <summary>
		/// 基础信息权限：桌面中模块为“基础信息”的各项（按标题）。
		/// </summary>
		public static void SetEveryoneFoundationCredence()
		{
			SaveEveryone("基本信息", DeskTopTitles("基础信息"));
		}

		/// <summary>
		/// 单据权限：桌面中模块为“单据”的各项（按标题）。
		/// </summary>
		public static void SetEveryoneProofCredence()
		{
			SaveEveryone("单据", DeskTopTitles("单据"));
		}

		/// <summary>
		/// 列表权限：sType 为“查询”、“报表”或“工具”，名称取自服务器上相应列表的各项。
		/// </summary>
		public static void SetEveryoneListCredence(string sType)
		{
			string sList;
			// Any sType other than 查询 or 工具 falls to the report list, and sType itself, not the
			// list name, is the key the rights are saved under.
			switch (sType)
			{
				case "查询":
					sList = "QuerysList";
					break;
				case "工具":
					sList = "ToolsList";
					break;
				default:
					sList = "报表列表";
					break;
			}

			string sError;
			string sContent = Global.Request.LoadSvrXmlFuncFileContent(sList, out sError);
			// A null result means the load failed, and sError holds the reason.
			if (sContent == null)
				throw new Exception(sError);
			// An empty result means the list has no content, so nothing is saved.
			if (sContent == "")
				return;

			XmlDocument doc = new XmlDocument();
			// With no resolver, LoadXml fetches no external DTDs or entities.
			doc.XmlResolver = null;
			doc.LoadXml(sContent);
			XmlNodeList nodeList = doc.DocumentElement.SelectNodes("//项");
			string[] names = new string[nodeList.Count];
			for (int i = 0; i < nodeList.Count; i++)
				names[i] = ((XmlElement)nodeList[i]).GetAttribute("名称");
			SaveEveryone(sType, names);
		}

		private static string[] DeskTopTitles(string sModule)
		{
			XmlNodeList nodeList = Global.XmlDeskTop.DocumentElement.SelectNodes("//项[@模块='" + sModule + "']");
			string[] titles = new string[nodeList.Count];
			for (int i = 0; i < nodeList.Count; i++)
				titles[i] = ((XmlElement)nodeList[i]).GetAttribute("标题");
			return titles;
		}

		/// <summary>
		/// 每个名称一项，其下“所有职员”的全部权限字段为 Y。
		/// </summary>
		private static void SaveEveryone(string sType, string[] names)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("权限");
			doc.AppendChild(root);
			foreach (string sName in names)
			{
				// GetAttribute returns an empty string when the attribute is missing, so such
				// items get no entry.
				if (sName == "")
					continue;
				XmlElement item = doc.CreateElement("项");
				item.SetAttribute("名称", sName);
				XmlElement group = doc.CreateElement("职员组");
				group.SetAttribute("编号", "所有职员");
				group.SetAttribute("查看", "Y");
				group.SetAttribute("编辑", "Y");
				group.SetAttribute("新建", "Y");
				group.SetAttribute("审核", "Y");
				group.SetAttribute("红冲", "Y");
				item.AppendChild(group);
				root.AppendChild(item);
			}

			string sError;
			// The whole batch goes in one request, and a false result raises the server's error.
			if (Global.Request.SaveNameCredence(sType, doc.OuterXml, out sError) == false)
				throw new Exception(sError);
		}
	}
}
