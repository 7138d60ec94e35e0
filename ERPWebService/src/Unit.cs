/*
 * Rewrites a posting's unit and quantity parameters to the product's unit of the level named by
 * the template's 转换 element. It looks up that unit's name in 商品单位. When it differs from the
 * current unit, it replaces the unit parameter, fetches the conversion rates in both directions
 * from 商品单位换算, and rescales every variable listed under 量/变量. Every query reuses the caller's
 * SqlCommand and clears its parameters first.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using System.Xml;

namespace ERPWebService
{
	/// <summary>
	/// 单位转换八股文件
	/// </summary>
	internal class Unit
	{
		public static void Convert(XmlElement template, Hashtable parameters, SqlCommand command)
		{
			XmlElement nodeUnit = (XmlElement)template.SelectSingleNode("转换");
			if (nodeUnit == null)
				return;

			// These attributes name the hashtable keys that hold the product ID and the unit. An
			// empty attribute falls back to the keys "商品ID" and "单位".
			string strId = nodeUnit.GetAttribute("商品ID");
			if (strId == "")
				strId = "商品ID";

			string strUnit = nodeUnit.GetAttribute("单位");
			if (strUnit == "")
				strUnit = "单位";

			string strLevel = nodeUnit.GetAttribute("量");
			string strNewUnit = GetUnitLevelName(parameters[strId].ToString(), strLevel, command);
			string strOldUnit = (string) parameters[strUnit];

			if (strNewUnit == strOldUnit)
				return;

			// The unit parameter is replaced before the rates are fetched, so if a rate is missing
			// the exception leaves the hashtable already holding the new unit.
			parameters[strUnit] = strNewUnit;

			decimal dec1 = 1;
			decimal dec2 = 1;

			GetUnitRate(parameters[strId].ToString(), strOldUnit, strNewUnit, command, out dec1, out dec2);
			Convert(nodeUnit, parameters, dec1, dec2, command);
		}

		private static string GetUnitLevelName(string id, string level, SqlCommand command)
		{
			// ExecuteScalar returns null when no row matches, which is reported as a missing unit
			// of that level.
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id", id);
			command.Parameters.AddWithValue("@level", level);
			command.CommandText = "select [名称] from [商品单位] where [ID]=@id and [量级]=@level";
			object obj = command.ExecuteScalar();

			if (obj == null)
				throw new Exception("找不到" + level + "级单位");

			return (string)obj;
		}

		private static void GetUnitRate(string id, string oldUnit, string newUnit, SqlCommand command,
			out decimal rateMultiply, out decimal rateDivide)
		{
			// The same query runs twice with the units swapped: the first result converts old to
			// new, the second new to old.
			string strCommand = "select [换算率] from [商品单位换算] where [ID]=@id and [单位]=@unit and [换算单位]=@rateUnit";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id", id);
			command.Parameters.AddWithValue("@unit", oldUnit ?? "");
			command.Parameters.AddWithValue("@rateUnit", newUnit ?? "");
			command.CommandText = strCommand;
			object obj = command.ExecuteScalar();

			if (obj == null)
				throw new Exception("找不到单位换算率");

			rateMultiply = (decimal) obj;

			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id", id);
			command.Parameters.AddWithValue("@unit", newUnit ?? "");
			command.Parameters.AddWithValue("@rateUnit", oldUnit ?? "");
			command.CommandText = strCommand;
			obj = command.ExecuteScalar();

			if (obj == null)
				throw new Exception("找不到单位换算率");

			rateDivide = (decimal) obj;
		}

		private static void Convert(XmlElement template, Hashtable parameters, decimal rateMultiply, decimal rateDivide, SqlCommand command)
		{
			//把所有数量参与单位换算,转换为统一的级别量
			foreach (XmlElement nodeQty in template.SelectNodes("量/变量"))
			{
				string strName = nodeQty.GetAttribute("名称");
				if (strName == "")
					throw new Exception("模板错误, 单位转换没有定义变量名称");

				string strType = nodeQty.GetAttribute("反向");

				// The parameter must already be a boxed decimal. The cast throws for any other
				// type or for a missing key.
				decimal decQty = (decimal)parameters[strName];

				// Whichever rate is at least 1 is applied. With rateMultiply 12, quantity 2
				// becomes 24, and a variable marked 反向 Y goes from 24 to 2. When rateMultiply is
				// below 1, rateDivide is used in the opposite sense.
				if (strType == "Y" || strType == "y")
				{
					if (rateMultiply >= 1)
						decQty /= rateMultiply;
					else
						decQty *= rateDivide;
				}
				else
				{
					if (rateMultiply >= 1)
						decQty *= rateMultiply;
					else
						decQty /= rateDivide;
				}

				parameters[strName] = decQty;
			}
		}
	}
}
