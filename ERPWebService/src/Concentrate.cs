/*
 * Runs a template-defined summary. It loads rows through the named list query with the caller's
 * parameters. It then turns them into settlement vouchers of at most 单据行数 rows each (default 200)
 * and saves each voucher on the same command through the account's proof instance.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	///  汇总日记账, 科目汇总表等
	/// </summary>
	internal class Concentrate
	{
		/// <summary>
		/// 汇总查询模板
		/// </summary>
		private XmlElement m_xmlTpl;
		private SqlCommand m_sqlComm;

		private Account m_account;

		public Concentrate(Account acc, XmlElement nodeTpl, SqlCommand sqlComm)
		{
			m_xmlTpl = nodeTpl;
			m_sqlComm = sqlComm;

			m_account = acc;
		}

		/// <summary>
		/// 汇总日记账的操作
		/// </summary>
		/// <param name="strParams">查询参数</param>
		public void Operate(string[] strParams)
		{
			string strListName = XmlFunc.GetString(m_xmlTpl, "查询/@名称");
			string strSettleName = XmlFunc.GetString(m_xmlTpl, "入账/@名称");
			string strLine = XmlFunc.GetString(m_xmlTpl, "入账/@单据行数", "200");
			if (strListName == "")
			{
				throw new System.Exception("系统错误: 汇总项目[" + m_xmlTpl.Name + "]没有定义查询");
			}
			if (strSettleName == "")
			{
				throw new System.Exception("系统错误: 汇总项目[" + m_xmlTpl.Name + "]没有定义入账");
			}
			// A negative line count is clamped to 0, which puts all rows into one voucher;
			// non-numeric text throws.
			int nLine = 200;
			try
			{
				nLine = Convert.ToInt32(strLine);
				if (nLine < 0)
				{
					nLine = 0;
				}
			}
			catch
			{
				throw new System.Exception("系统错误: 汇总项目[" + m_xmlTpl.Name + "]中入账的单据行数定义错误");
			}
			//查询
			DataSet ds = m_account.ListInstance.LoadList(strListName, strParams, m_sqlComm);
			DataTable dt = ds.Tables[0];
			int nRows = dt.Rows.Count;
			// i advances only at the end of each pass. Example: 450 rows with nLine 200 give
			// vouchers starting at rows 0, 200 and 400. With nLine 0 the loop runs once, and with
			// no rows it creates nothing.
			for (int i=0; i<nRows; ) 
			{
				XmlDocument xml = m_account.ProofInstance.CreateSettleProof(dt, i, nLine, strSettleName,
					"", "");
				m_account.ProofInstance.SaveSettleProof(xml, m_sqlComm);
				if (nLine <= 0)
				{
					i = i + nRows;
				}
				else
				{
					i = i + nLine;
				}
			}
		}

	}

}
