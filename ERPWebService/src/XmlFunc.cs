/*
 * Static helpers that read or write the text of the node an XPath selects below a given node. With
 * paths like "@名称", that text is an attribute's value.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using System.Xml;

namespace ERPWebService
{
	/// <summary>
	/// 包含所有XML函数的类
	/// </summary>
	class XmlFunc
	{
		/// <summary>
		/// 根据路径获取节点的内容
		/// </summary>
		public static string GetString(XmlNode node, string strXPath)
		{
			//选择对应的节点
			XmlNode node0 = node.SelectSingleNode(strXPath);

			//如果找不到
			if (node0 == null)
				throw new Exception("文件格式错误, [" + node.Name + "]中找不到节点 \"" + strXPath + "\"");

			// A missing node throws here. LoadString returns null instead, and the three-argument
			// overload returns the caller's default.
			return node0.InnerText;
		}

		/// <summary>
		/// 根据路径获取节点的内容
		/// </summary>
		public static string LoadString(XmlNode node, string strXPath)
		{
			//选择对应的节点
			XmlNode node0 = node.SelectSingleNode(strXPath);

			//如果找不到
			if (node0 == null)
				return null;

			return node0.InnerText;
		}

		/// <summary>
		/// 根据路径获取节点的内容,并附带缺省值
		/// </summary>
		public static string GetString(XmlNode node, string strXPath, string strDefault)
		{
			//选择对应的节点
			XmlNode node0 = node.SelectSingleNode(strXPath);

			//如果找不到
			if (node0 == null)
				return strDefault;

			return node0.InnerText;
		}

		/// <summary>
		/// 根据路径设置节点的内容
		/// </summary>
		public static void SetString(XmlNode node, string strXPath, string strValue)
		{
			//选择对应的节点
			XmlNode node0 = node.SelectSingleNode(strXPath);

			//如果找不到
			if (node0 == null)
				throw new Exception("文件格式错误, [" + node.Name + "]中找不到节点 \"" + strXPath + "\"");

			// Setting InnerText replaces all existing child content of the selected node.
			node0.InnerText = strValue;
		}

		public static string GetDefaultProofXml()
		{
			// Returns a fixed skeleton document whose attributes are all empty, for callers to
			// fill in.
			return "" +
				"<项 名称='' 编号='' 日期=''>" +
				"<业务员 编号='' 名称='' />" +
				"<商户 编号='' 名称='' />" +
				"<操作员 编号='' 名称='' />" +
				"<审核员 名称='' 编号='' />" +
				"</项>";
		}
	}
}
