/*
 * Fills {name} placeholders in query text from a template's parameter values, and offers quote
 * doubling for SQL string literals.
 */
using System;
using System.Xml;

namespace Common
{
	/// <summary>
	/// 查询语句的参数替换
	/// </summary>
	public class QueryCommon
	{
		/// <summary>
		/// 把sText中的{参数名}换成模板"参数定义/参数[@名称]"的内容。
		/// bOptional为true且有参数为空时返回null, 表示这一段条件不用。
		/// </summary>
		public static string AssembleParameters(XmlElement template, string sText, bool bOptional)
		{
			string sResult = "";
			int nStart = 0;
			while (true)
			{
				// Example: "a={x} and b={y}" with x=1, y=2 gives "a=1 and b=2"; a '{' without a
				// later '}' ends the scan and the rest is copied as-is.
				int i = sText.IndexOf('{', nStart);
				int j = i < 0 ? -1 : sText.IndexOf('}', i);
				if (j < 0)
					break;
				string sName = sText.Substring(i + 1, j - i - 1);
				XmlElement el = null;
				foreach (XmlElement p in template.SelectNodes("参数定义/参数"))
					if (p.GetAttribute("名称") == sName)
						el = p;
				if (el == null)
					throw new Exception("没有传递参数:" + sName);
				string sValue = el.InnerText;
				if (bOptional && (sValue == "" || sValue == "''"))
					return null;
				sResult += sText.Substring(nStart, i - nStart) + sValue;
				nStart = j + 1;
			}
			return sResult + sText.Substring(nStart);
		}

		public static string ReplaceQuote(string s)
		{
			return s.Replace("'", "''");
		}
	}
}
