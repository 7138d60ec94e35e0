/*
 * Converts article prices between units. A unit's rate is the product of its own rate and the
 * rates of all units listed before it, and a price is scaled by the ratio of two such rates.
 * Retail and store prices come from Global.Request queries, whose -1 answer becomes 0.
 */
using System;
using System.Xml;

namespace Common.Customer
{
	/// <summary>
	/// 商品的单位换算率和价格: 换算率取自商品的单位(基础信息), 零售价取自价格表(商品价格查询),
	/// 库存成本价取自库存台账(商品库存成本价)。
	/// </summary>
	public class Invoke
	{
		/// <summary>
		/// 单位的绝对换算率(折合最小单位的数量); 商品没有这个单位时为1。
		/// </summary>
		public static decimal GetArticleUnitRate(string sArticleNo, string sUnit)
		{
			XmlElement units = Foundation.ArticleUnit(sArticleNo);
			if (units == null)
				return 1;
			decimal dRate = 1;
			// Rates are chained in list order. With units whose rates are 1, 10 and 12, the third
			// unit's rate is 1*10*12 = 120. A missing or non-numeric rate attribute makes
			// Convert.ToDecimal throw.
			foreach (XmlNode node in units.ChildNodes)
			{
				XmlElement el = node as XmlElement;
				if (el == null)
					continue;
				dRate *= Convert.ToDecimal(el.GetAttribute("换算率"));
				if (el.GetAttribute("名称") == sUnit)
					return dRate;
			}
			// An unknown unit name gives 1, the same rate as a first unit of rate 1, rather than
			// an error.
			return 1;
		}

		/// <summary>
		/// 单位折合默认单位的换算率
		/// </summary>
		public static decimal GetArticleDefaultUnitRate(string sArticleNo, string sUnit)
		{
			string sDefault = Foundation.Property("商品", sArticleNo, "默认单位");
			// Example: a box at 120 with a default unit at 10 gives 120/10 = 12. This divides by
			// zero if the default unit's chained rate is 0.
			return GetArticleUnitRate(sArticleNo, sUnit) / GetArticleUnitRate(sArticleNo, sDefault);
		}

		/// <summary>
		/// 库存台账记账的单位
		/// </summary>
		public static string GetArticleStoreUnit(string sArticleNo)
		{
			string sError;
			string sUnit = Global.Request.QueryString("商品最小单位", sArticleNo, out sError);
			return sUnit == null ? "" : sUnit;
		}

		/// <summary>
		/// 登录日的零售价; 没有价格时为0。
		/// </summary>
		public static decimal GetRetailPrice(string sArticleNo, string sUnit)
		{
			string sError;
			decimal dPrice = Global.Request.QueryDecimal("商品价格查询", "零售价", Global.LogDateString, sArticleNo, sUnit, out sError);
			// Any price of -1 from the query, including a real one, is returned as 0.
			return dPrice == -1 ? 0 : dPrice;
		}

		/// <summary>
		/// 库存成本价(库存金额/库存数量), 换算到所给的单位; 没有库存时为0。
		/// </summary>
		public static decimal GetStorePrice(string sArticleNo, string sUnit)
		{
			string sError;
			decimal dPrice = Global.Request.QueryDecimal("商品库存成本价", sArticleNo, out sError);
			if (dPrice == -1)
				return 0;
			// The query's price is per store unit. Example: 2 per store unit of rate 1, asked for
			// a unit of rate 120, gives 2*120/1 = 240.
			return dPrice * GetArticleUnitRate(sArticleNo, sUnit) / GetArticleUnitRate(sArticleNo, GetArticleStoreUnit(sArticleNo));
		}

		/// <summary>
		/// 把一个单位的价格换成另一个单位的价格; "初始化"时原价格是默认单位的价格。
		/// </summary>
		public static decimal getChangeDefaultPrice(string sMode, decimal dPrice, string sArticleNo, string sOldUnit, string sNewUnit)
		{
			// An empty sOldUnit also falls back to the default unit.
			if (sMode == "初始化" || sOldUnit == "")
				sOldUnit = Foundation.Property("商品", sArticleNo, "默认单位");
			// Example: a price of 5 for a unit of rate 10, changed to a unit of rate 120, gives
			// 5*120/10 = 60, then rounded to Global.PriceDecimals.
			return Global.Round(dPrice * GetArticleUnitRate(sArticleNo, sNewUnit) / GetArticleUnitRate(sArticleNo, sOldUnit), Global.PriceDecimals);
		}
	}
}
