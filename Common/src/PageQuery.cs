/*
 * Builds SQL Server statement text from an XML query template, with parameter values filled in by
 * QueryCommon.AssembleParameters against the template passed to the constructor. The constructor
 * needs a 分页查询 child and reads the page size once. PageCountCommandText gives the row count.
 * FirstPageCommandText wraps the base SELECT in TOP n WITH TIES and caches that wrapper without
 * its ORDER BY. NextPageCommandText reuses the cache, or rebuilds it, and adds a keyset WHERE
 * built from the ORDER fields and their "<field>_ORDERKEY" parameters. MakeCommandText builds
 * ordinary, unpaged queries from any element whose name contains 查询.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Common
{
	/// <summary>
	/// 分页查询类,提供分页查询语句的构造方法。
	/// </summary>
	public class PageQuery
	{	//构造分页查询语句
		protected XmlElement template;				//数据服务程序模板的入口
		protected XmlElement pageTemplate;			//分页查询的数据模板配置
		/// <summary>
		/// Wrapped first-page query without ORDER BY; empty until FirstPageCommandText runs, and
		/// NextPageCommandText appends its WHERE to it.
		/// </summary>
		protected string m_sSql;
		protected int m_nPageSize;					//分页查询的记录数
		public PageQuery(XmlElement template)
		{
			this.template = template;
			// Only the first child named 分页查询 is used; the page size is read here once, so later
			// edits to its 页大小 attribute are not seen.
			pageTemplate = (XmlElement)template.SelectSingleNode("分页查询");
			if (pageTemplate == null)
				throw new Exception("模板不是分页查询");
			m_nPageSize = GetPageSize();
			m_sSql = "";
		}

		/// <summary>
		/// 构造分页查询条件的语句
		/// </summary>
		/// <returns>分页查询条件的语句</returns>
		public string PageCountCommandText()
		{
			if (pageTemplate.Name != "分页查询")
				throw new Exception("模板不是分页查询");
			string sSql;
			XmlElement from = (XmlElement)pageTemplate.SelectSingleNode("FROM");
			if (from == null)
				throw new Exception("分页查询中没有定义FROM子句");
			string fromText = from.InnerText;
			string s2 = QueryCommon.AssembleParameters(template, fromText, false);
			sSql = "SELECT COUNT(*)";
			sSql += " FROM " + s2;
			XmlElement where = (XmlElement)pageTemplate.SelectSingleNode("WHERE");
			if (where!=null)
			{
				// WhereText returns null when every condition item yields nothing, and then no
				// WHERE keyword is emitted.
				s2 = WhereText(where);
				if (s2 != null)
					sSql += " WHERE " + s2;
			}
			XmlElement group = (XmlElement)pageTemplate.SelectSingleNode("GROUP");
			if (group!=null)
			{
				fromText = group.InnerText;
				s2 = QueryCommon.AssembleParameters(template, fromText, false);
				// With a GROUP clause the statement returns one count per group rather than a
				// single total.
				sSql += " GROUP BY " + s2;
			}
			return sSql;
		}
		/// <summary>
		/// 首页查询语句
		/// </summary>
		/// <returns>首页查询语句</returns>
		public string FirstPageCommandText()
		{
			if (pageTemplate.Name != "分页查询")
				throw new Exception("模板不是分页查询");
			string s2;
			string sSql = BasePageCommandText();
			int n = PageSize();
			// WITH TIES also returns rows that tie with the last row on the ORDER BY columns, so
			// with n = 100 a page can hold more than 100 rows; TB_PAGE names the derived table.
			sSql = "SELECT TOP " + n + " WITH TIES * FROM (" + sSql + ") TB_PAGE";
			// Stored before ORDER BY is appended so NextPageCommandText can insert a WHERE between
			// the wrapper and its ORDER BY.
			m_sSql = sSql;
			XmlElement order = (XmlElement)pageTemplate.SelectSingleNode("ORDER");
			if (order == null)
				throw new Exception("分页查询语句中没有定义ORDER子句");
			s2 = OrderText(order);
			sSql += " ORDER BY " + s2;
			return sSql;
		}
		/// <summary>
		/// 下一页记录语句
		/// </summary>
		/// <returns>下一页记录语句</returns>
		public string NextPageCommandText()
		{
			if (pageTemplate.Name != "分页查询")
				throw new Exception("模板不是分页查询");
			string sSql;
			// Without a prior FirstPageCommandText call, the same wrapper text is rebuilt here.
			if (m_sSql == "")
			{
				sSql= BasePageCommandText();
				int n = PageSize();
				sSql = "SELECT TOP " + n + " WITH TIES * FROM (" + sSql + ") TB_PAGE";
			}
			else
				sSql = m_sSql;
			XmlElement order = (XmlElement)pageTemplate.SelectSingleNode("ORDER");
			if (order == null)
				throw new Exception("分页查询语句中没有定义ORDER子句");
			string s2 = OrderFilterText(order);
			// The filter applies to the TB_PAGE derived table, so each ORDER field must be a
			// column name in the inner SELECT output.
			sSql += " WHERE " + s2;
			s2 = OrderText(order);
			sSql += " ORDER BY " + s2;
			return sSql;
		}
		/// <summary>
		/// 获取页面大小
		/// </summary>
		/// <returns>页面大小</returns>
		public int PageSize()
		{	//获取页面大小
			return m_nPageSize;
		}
		/// <summary>
		/// 获取页面大小
		/// </summary>
		/// <returns>页面大小</returns>
		public int GetPageSize()
		{	//获取页面大小
			// Empty or non-integer values fall back to 100 and the result is clamped: "0" gives
			// 100, "5000" gives 2000, "abc" gives 100, and Convert.ToInt32 throwing on bad format
			// or overflow is caught below.
			string s = pageTemplate.GetAttribute("页大小");
			if (s == "")
				return 100;
			int n;
			try
			{
				n = Convert.ToInt32(s);
			}
			catch
			{
				return 100;
			}
			if (n < 1)
				n = 100;
			else if (n>2000)
				n = 2000;
			return n;
		}
		/// <summary>
		/// 构造分页基本查询的语句
		/// </summary>
		/// <returns>分页基本查询的语句</returns>
		private string BasePageCommandText()
		{
			//选择字段子句
			XmlElement select = (XmlElement)pageTemplate.SelectSingleNode("SELECT");
			// Assembles SELECT, FROM, optional WHERE and optional GROUP BY in that order, without
			// ORDER BY, so the result can be wrapped as a derived table.
			string fromtext = select.InnerText;
			string s2,sSql;
			string s = QueryCommon.AssembleParameters(template, fromtext, false);
			sSql = "SELECT " + s;
			//数据表子句
			XmlElement from = (XmlElement)pageTemplate.SelectSingleNode("FROM");
			if (from == null)
				throw new Exception("分页查询语句中没有定义FROM子句");
			fromtext = from.InnerText;
			s2 = QueryCommon.AssembleParameters(template, fromtext, false);
			sSql += " FROM " + s2;
			//条件子句
			XmlElement where = (XmlElement)pageTemplate.SelectSingleNode("WHERE");
			if (where != null)
			{
				s2 = WhereText(where);
				if (s2 != null)
					sSql += " WHERE " + s2;
			}
			//分组子句
			XmlElement group = (XmlElement)pageTemplate.SelectSingleNode("GROUP");
			if (group!=null)
			{
				fromtext = group.InnerText;
				s2 = QueryCommon.AssembleParameters(template, fromtext, false);
				sSql += " GROUP BY " + s2;
			}
			return sSql;
		}

		/// <summary>
		/// 构造排序子句
		/// </summary>
		/// <param name="orderTemplate">排序配置</param>
		/// <returns>排序子句</returns>
		private string OrderText(XmlElement orderTemplate)
		{
			string sText = null;
			// Items are joined with ", " and 序="降" adds DESC: items a and b with b descending give
			// "a, b DESC".
			XmlNodeList list = orderTemplate.SelectNodes("参数");
			if (list.Count==0)
				throw new Exception("分页查询语句中ORDER子句没有定义内容");
			foreach (XmlElement item in list)
			{
				string s = OrderItemText(item);
				if (sText == null)
					sText = s;
				else
					sText += ", " + s;
			}
			return sText;
		}
		private string OrderItemText(XmlElement itemTemplate)
		{
			bool bFlag = (itemTemplate.GetAttribute("序") == "降");
			string s = itemTemplate.InnerText;
			if (s == "")
				throw new Exception("分页查询语句ORDER子句定义了空字段");
			if (bFlag)
				s += " DESC";
			return s;
		}
		/// <summary>
		/// 根据参数名从模板参数定义中查找指定的参数
		/// </summary>
		/// <param name="paramName">参数名</param>
		/// <returns>参数的模板配置,如果不存在返回null</returns>
		private XmlElement SelectParameter(string paramName)
		{
			// Linear scan of 参数定义/参数 under the root template; the first element whose 名称 attribute
			// matches is returned.
			XmlNodeList list = template.SelectNodes("参数定义/参数");
			foreach (XmlNode node in list)
			{
				XmlElement el = (XmlElement)node;
				string s = el.GetAttribute("名称");
				if (s == paramName)
					return el;
			}
			return null;
		}
		/// <summary>
		/// Builds a keyset condition that selects rows strictly after the last row shown, in ORDER
		/// BY order.
		/// </summary>
		private string OrderFilterText(XmlElement orderTemplate)
		{
			string sText = null;
			XmlNodeList list = orderTemplate.SelectNodes("参数");
			int nSum = list.Count;
			if (nSum == 0)
				throw new Exception("分页查询语句ORDER子句没有定义内容");
			string[] names = new string[nSum];
			bool[] oFlags=new bool[nSum];
			string[] parameters = new string[nSum];
			int i=0;
			//查找ORDER子句中所需的参数
			for (;i<nSum;i++)
			{
				XmlElement item = (XmlElement)list[i];
				oFlags[i] = (item.GetAttribute("序") == "降");
				// 数值="Y" emits the key as an invariant-culture number literal when it parses as
				// decimal; otherwise the key is quoted after QueryCommon.ReplaceQuote.
				bool bFlag = (item.GetAttribute("数值") == "Y");
				string s = item.InnerText;
				if (s == "")
					throw new Exception("分页查询语句ORDER子句定义了空字段");
				names[i] = s;
				//验证参数的输入状况
				XmlElement parameterItem = SelectParameter(s + "_ORDERKEY");
				if (parameterItem==null)
					throw new Exception("调用分页查询语句没有传递参数:" + s + "_ORDERKEY");
				s = parameterItem.InnerText;
				decimal dValue;
				if (bFlag && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
					parameters[i] = dValue.ToString(CultureInfo.InvariantCulture);
				else
					parameters[i]="'"+QueryCommon.ReplaceQuote(s)+"'";
			}
			// Terms are OR-ed: a ascending with key 5 and b descending with key 'x' give "(a > 5)
			// OR (b < 'x' AND a=5)".
			for (i=0;i<nSum;i++)
			{
				string s = OrderFilterItem(i,names,oFlags,parameters);
				if (sText == null)
					sText = "(" + s + ")";
				else
					sText += " OR (" + s + ")";
			}
			return sText;
		}
		private string OrderFilterItem(int index, string[] names, bool[] oFlags, string[] parameters)
		{
			// Term for one index: that field compared past its key with < for descending and > for
			// ascending, AND-ed with equality on every earlier field.
			string sText = null;
			sText = names[index];
			if (oFlags[index])
				sText += " < ";
			else
				sText += " > ";
			sText += parameters[index];
			// The comparison is strict, so rows equal to the keys on all fields are left out of
			// the next page.
			for (int i = 0; i < index; i++)
			{
				sText += " AND " + names[i] + "=" + parameters[i];
			}
			return sText;
		}
		/// <summary>
		/// 构造WHERE条件子句
		/// </summary>
		/// <param name="whereTemplate">条件部分配置</param>
		/// <returns>条件部分的语句</returns>
		private string WhereText(XmlElement whereTemplate)
		{
			string sText = null;
			// Each non-null item is parenthesised and joined with " and "; no items throws, and
			// all-null items return null.
			XmlNodeList list = whereTemplate.SelectNodes("参数");
			if (list.Count==0)
				throw new Exception("查询语句中WHERE子句没有定义内容");
			foreach (XmlElement item in list)
			{
				string s = ItemText(item);
				if (s != null)
					if (sText == null)
						sText = "(" + s + ")";
					else
						sText += " and (" + s + ")";
			}
			return sText;
		}
		/// <summary>
		/// 构造查询的Where段
		/// </summary>
		/// <param name="itemTemplate">条件语句项</param>
		/// <returns>条件项的查询语句,如果无法构造查询项返回null</returns>
		private string ItemText(XmlElement itemTemplate)
		{
			// 可选="Y" is passed as AssembleParameters' third argument; the paged FROM, SELECT and
			// GROUP parts always pass false.
			bool bFlag = (itemTemplate.GetAttribute("可选") == "Y");
			string s = itemTemplate.InnerText;
			return QueryCommon.AssembleParameters(template, s, bFlag);
		}
		/// <summary>
		/// 构造查询的SQL语句
		/// </summary>
		/// <param name="commTemplate">模板的入口</param>
		/// <returns>查询语句</returns>
		public string MakeCommandText(XmlElement commTemplate)
		{	//构造一般查询的查询语句
			// The name must contain 查询 past its first character: "分页查询" (index 2) passes, a name
			// of just "查询" (index 0) throws.
			if (commTemplate.Name.IndexOf("查询")<=0)
				throw new Exception("模板不是查询");
			XmlElement select = (XmlElement)commTemplate.SelectSingleNode("SELECT");
			if (select == null)
				return SimpleCommandText(commTemplate);
			else
				return ComplexCommandText(commTemplate);
		}
		/// <summary>
		/// 构造简单查询的查询语句
		/// </summary>
		/// <param name="commTemplate">命令模板</param>
		/// <returns>查询语句</returns>
		private string SimpleCommandText(XmlElement commTemplate)
		{	//构造简易的查询语句
			// Without a SELECT child, the element's whole inner text is the statement, with
			// parameters taken from the constructor's template.
			string fromtext = commTemplate.InnerText;
			return QueryCommon.AssembleParameters(template, fromtext, false);
		}
		/// <summary>
		/// 构造复杂查询的查询语句
		/// </summary>
		/// <param name="commTemplate">命令模板</param>
		/// <returns>查询语句</returns>
		private string ComplexCommandText(XmlElement commTemplate)
		{	//构造一般查询的查询语句
			string fromtext;			//数据库语句段
			string sSql,s;
			//选择字段子句
			XmlElement select = (XmlElement)commTemplate.SelectSingleNode("SELECT");
			fromtext = select.InnerText;
			s = QueryCommon.AssembleParameters(template, fromtext, false);
			//连接选择字段子句和基本查询
			sSql = "SELECT " + s;
			//数据表子句
			XmlElement from = (XmlElement)commTemplate.SelectSingleNode("FROM");
			if (from == null)
				throw new Exception("查询语句中没有定义FROM子句");
			fromtext = from.InnerText;
			s = QueryCommon.AssembleParameters(template, fromtext, false);
			sSql += " FROM " + s;
			//条件子句
			XmlElement where = (XmlElement)commTemplate.SelectSingleNode("WHERE");
			if (where != null)
			{
				s = WhereText(where);
				if (s != null)
					sSql += " WHERE " + s;
			}
			//分组子句
			XmlElement group = (XmlElement)commTemplate.SelectSingleNode("GROUP");
			if (group!=null)
			{
				fromtext = group.InnerText;
				s = QueryCommon.AssembleParameters(template, fromtext, false);
				sSql += " GROUP BY " + s;
			}
			//排序子句
			XmlElement order = (XmlElement)commTemplate.SelectSingleNode("ORDER");
			if (order!=null)
				sSql += " ORDER BY " + order.InnerText;
			return sSql;
		}
	}
}
