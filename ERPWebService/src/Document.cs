/*
 * Declares delegate shapes that pass object arrays, XML nodes and a shared SqlCommand between
 * operations. It also declares two interfaces: ITakeDetailRecord builds a record object on a
 * SqlCommand and runs audit and reverse operations, and ICollectionRetailData gathers a DataSet
 * from XML parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace ERPWebService
{
	internal delegate void AfterOperate(Object[] objs, SqlCommand sqlComm);
	internal delegate void FoundationOperate(Object[] objs, XmlNode node, SqlCommand sqlComm);

	internal delegate void CredenceOperate(XmlNode node, Object[] objs, SqlCommand sqlComm);
	internal delegate string ProofOperate(XmlNode node, SqlCommand sqlComm);

	/// <summary>
	/// 字单对象， 实现字单实例化，字单表与底单表的数据交换等操作
	/// </summary>
	public interface ITakeDetailRecord
	{
		//
		//  使用DetailRecord的现有实例，实例化新的字单对象
		//
		ITakeDetailRecord GetObject(SqlCommand sqlComm);

		//
		//   字单审核
		//
		void AuditOperate(string strOp, System.Collections.Hashtable htParam); //审核操作

		//
		//   字单弃审
		//
		void RedOperate(string strOp, System.Collections.Hashtable htParam); //弃审操作

	}

	/// <summary>
	/// 统计部分
	/// </summary>
	public interface ICollectionRetailData
	{
		/// <summary>
		/// Both the connection context, through sqlComm, and the query parameters, as XML, come
		/// from the caller.
		/// </summary>
		DataSet Collect(SqlCommand sqlComm, XmlDocument Parameter);
	}
}
