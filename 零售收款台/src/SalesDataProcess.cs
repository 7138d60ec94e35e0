/*
 * Holds the state of one retail sale at a cash desk: the item being entered, the grid of entered
 * lines, the running total, payment fields and buyer and employee data. The item setters recompute
 * the pending line amount and keep m_dTotalAmount equal to the grid rows plus that pending amount.
 * LoadSetting reads the desk number, date, serial and print template from an XML file and must run
 * before SaveProof, whose numbering and printing depend on it. SaveProof builds a number,
 * serializes the sale through GetXml(true), sends it via Global.Request and prints on success.
 * WaitProof and SetXml park and restore unsaved sales as XML documents.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using Common;

namespace 零售收款台
{
	public class SalesDataProcess
	{
		/// <summary>
		/// Grid rows; its column set decides which attributes GetXml writes and SetXml reads.
		/// </summary>
		private DataTable m_DataTable;
		/// <summary>
		/// Sum of all grid row amounts plus the pending item's m_dAmount, kept incrementally by
		/// CalcuAmount.
		/// </summary>
		private decimal m_dTotalAmount;
		private string m_sArticleNo, m_sArticleName, m_sArticleUnit;
		private decimal m_dQuantity, m_dPrice, m_dAmount, m_dDisCount;
		private string m_sMemberNo, m_sEmployeeNo, m_sEmployeeName, m_sShief;
		private decimal m_dPayAmount, m_dGetAmount, m_dGetAmount1, m_dGetAmount2, m_dGetAmount3, m_dGetAmount4;
		private string m_sRemark2, m_sRemark3, m_sRemark4;
		private const string csSettingFile = @"Sys/零售前台设置.xml";	// Data 下的 Sys 文件夹 (Mono 下文件名区分大小写)
		private XmlDocument m_xmlSettingFile; 
		private string m_sPrintXml;
		private string m_sCashDeskNo;
		/// <summary>
		/// m_nSerialNo is the daily proof serial kept in the settings file; m_nSerial is only the
		/// key for parked sales and starts at 1.
		/// </summary>
		private int m_nSerialNo, m_nSerial = 1;
		private DateTime m_Date;
		private string m_sProofNo;
		private Hashtable m_WaitingList = new Hashtable(5);
		private bool m_bBackFlag;
		private bool m_bShiefFlag;
		private decimal m_dEraseZero;
		private int m_nSaleQty;

		public SalesDataProcess()
		{
			// The default view forbids adding and editing, so rows enter only through DataAddRow
			// and SetXml.
			m_DataTable = new DataTable();
			m_DataTable.Columns.Add("商品编号", Type.GetType("System.String"));
			m_DataTable.Columns.Add("商品名称", Type.GetType("System.String"));
			m_DataTable.Columns.Add("单位", Type.GetType("System.String"));
			m_DataTable.Columns.Add("数量", Type.GetType("System.Decimal"));
			m_DataTable.Columns.Add("单价", Type.GetType("System.Decimal"));
			m_DataTable.Columns.Add("折扣", Type.GetType("System.Decimal"));
			m_DataTable.Columns.Add("金额", Type.GetType("System.Decimal"));
			m_DataTable.Columns.Add("销售员号", Type.GetType("System.String"));
			m_DataTable.Columns.Add("销售员名", Type.GetType("System.String"));
			m_DataTable.DefaultView.AllowNew = false;
			m_DataTable.DefaultView.AllowEdit = false;
		}

		public string ArticleNo 
		{
			set { m_sArticleNo = value; }
			get { return m_sArticleNo; }
		}
		public string ArticleName 
		{
			set { m_sArticleName = value; }
			get { return m_sArticleName; }
		}
		public string ArticleUnit 
		{
			set { m_sArticleUnit = value; }
			get { return m_sArticleUnit; }
		}
		public decimal Quantity 
		{
			set 
			{ 
				m_dQuantity = value;
				CalcuAmount();
			}
			get { return m_dQuantity; }
		}
		/// <summary>
		/// Removes the old pending amount from the total before adding the new one, so repeated
		/// setter calls never count the item twice. Discount is a percentage: quantity 2, price
		/// 3.50, discount 90 gives 6.30.
		/// </summary>
		private void CalcuAmount()
		{
			m_dTotalAmount -= m_dAmount;
			m_dAmount = m_dQuantity * m_dPrice * m_dDisCount / 100;
			m_dAmount = Common.Global.Round(m_dAmount, 2);
			m_dTotalAmount += m_dAmount;
		}
		public decimal Price 
		{
			set 
			{ 
				m_dPrice = value; 
				CalcuAmount();
			}
			get { return m_dPrice; }
		}
		public decimal DisCount 
		{
			set 
			{ 
				m_dDisCount = value; 
				CalcuAmount();
			}
			get { return m_dDisCount; }
		}
		public decimal Amount
		{
			get { return m_dAmount; }
		}
		/// <summary>
		/// Excludes SaleQty and EraseZero; GetXml applies both when writing 合计金额.
		/// </summary>
		public decimal TotalAmount
		{
			get { return m_dTotalAmount; }
		}
		/// <summary>
		/// Written by GetXml to the 找零金额 attribute, while GetAmount goes to 收款金额.
		/// </summary>
		public decimal PayAmount 
		{
			set { m_dPayAmount = value; }
		}
		public decimal GetAmount 
		{
			set { m_dGetAmount = value; }
		}
		public decimal GetAmount1 
		{
			set { m_dGetAmount1 = value; }
		}
		public decimal GetAmount2 
		{
			set { m_dGetAmount2 = value; }
		}
		public decimal GetAmount3
		{
			set { m_dGetAmount3 = value; }
		}
		public decimal GetAmount4
		{
			set { m_dGetAmount4 = value; }
		}				
		public string GetRemark2
		{
			set { m_sRemark2 = value; }
		}
		public string GetRemark3
		{
			set { m_sRemark3 = value; }
		}
		public string GetRemark4
		{
			set { m_sRemark4 = value; }
		}
		public string MemberNo
		{
			set { m_sMemberNo = value; }
			get { return m_sMemberNo; }
		}
		public string EmployeeNo
		{
			set { m_sEmployeeNo = value; }
			get { return m_sEmployeeNo; }
		}
		public string EmployeeName
		{
			set { m_sEmployeeName = value; }
			get { return m_sEmployeeName; }
		}
		public string Shief
		{
			set { m_sShief = value; }
			get { return m_sShief; }
		}
		public DataTable GridDataTable
		{
			get { return m_DataTable; }
		}
		public int DataCount
		{
			get { return m_DataTable.Rows.Count; }
		}
		/// <summary>
		/// Keys are m_nSerial integers and values are XmlDocuments from GetXml(false).
		/// </summary>
		public Hashtable WaitingList 
		{
			get { return m_WaitingList; }
		}		
		/// <summary>
		/// When set, GetXml names the document 退货单 and, on save, negates row quantities and
		/// amounts.
		/// </summary>
		public bool BackFlag 
		{
			set { m_bBackFlag = value; }
		}		
		public bool ShiefFlag 
		{
			get { return m_bShiefFlag; }
		}				
		/// <summary>
		/// Added to the header total and, on save, to the first row's amount only.
		/// </summary>
		public decimal EraseZero
		{
			set { m_dEraseZero = value; }
			get { return m_dEraseZero; }
		}			

		/// <summary>
		/// Multiplies every row quantity and amount and the header total when saving; NewProof sets
		/// it to 1.
		/// </summary>
		public int SaleQty 
		{
			set { m_nSaleQty = value; }
			get { return m_nSaleQty; }
		}	
		/// <summary>
		/// Discount returns to 100, meaning no reduction. GetAmount1 to GetAmount4, the remarks and
		/// the proof number are not reset here.
		/// </summary>
		public void NewProof()
		{
			this.m_DataTable.Rows.Clear();
			m_dTotalAmount = 0;
			m_sArticleNo = "";
			m_sArticleName = "";
			m_sArticleUnit = "";
			m_dQuantity = 0;
			m_dPrice = 0;
			m_dDisCount = 100;
			m_dAmount = 0;
			m_dPayAmount = 0;
			m_dGetAmount = 0;
			m_sMemberNo = "";
			m_sEmployeeNo = "";
			m_sEmployeeName = "";
			m_sShief = "";
			m_bBackFlag = false;
			m_nSaleQty = 1;
			m_dEraseZero = 0;
		}
		/// <summary>
		/// Any load or parse failure falls back to defaults over an empty &lt;设置/&gt; root. The 柜组
		/// column is added only when 货位 is "Y". The dialog opens until a save writes 参数="Y".
		/// </summary>
		public void LoadSetting()
		{
			string sParam;
			m_xmlSettingFile = new XmlDocument();
			m_bShiefFlag = false;
			try
			{
				m_xmlSettingFile.Load(Common.Path.Data + csSettingFile);
				m_sCashDeskNo = m_xmlSettingFile.DocumentElement.GetAttribute("款台号");
				m_Date = DateTime.Parse(m_xmlSettingFile.DocumentElement.GetAttribute("日期"));
				m_nSerialNo = int.Parse(m_xmlSettingFile.DocumentElement.GetAttribute("票号"));
				m_sPrintXml = m_xmlSettingFile.DocumentElement.GetAttribute("打印");
				string sShief = m_xmlSettingFile.DocumentElement.GetAttribute("货位");
				if(sShief == "Y")
					m_bShiefFlag = true;
				sParam = m_xmlSettingFile.DocumentElement.GetAttribute("参数");
			}
			catch
			{
				m_xmlSettingFile.LoadXml("<设置/>");
				m_sCashDeskNo = "00"; 
				m_nSerialNo = 0; 
				m_Date = Global.LogDate; 
				m_sPrintXml = "print零售单.XML";
				sParam = "N";	
			}
			if(m_bShiefFlag)
				m_DataTable.Columns.Add("柜组", Type.GetType("System.String"));
			if(sParam != "Y")
				ShowSetting();
		}

		/// <summary>
		/// Values change and are saved only when the dialog returns OK.
		/// </summary>
		public void ShowSetting()
		{
			FormSetting fmSetting = new FormSetting();
			fmSetting.SaleNo = m_sCashDeskNo;
			fmSetting.Template = m_sPrintXml;
			fmSetting.MedTemplate = this.m_xmlSettingFile.DocumentElement.GetAttribute("中药打印");
			fmSetting.BackTemplate = this.m_xmlSettingFile.DocumentElement.GetAttribute("退货打印");
			if(fmSetting.ShowDialog() == DialogResult.OK)
			{
				m_sCashDeskNo = fmSetting.SaleNo;		
				m_sPrintXml = fmSetting.Template;
				
				this.m_xmlSettingFile.DocumentElement.SetAttribute("中药打印",fmSetting.MedTemplate);
				this.m_xmlSettingFile.DocumentElement.SetAttribute("退货打印",fmSetting.BackTemplate);
				SaveSetting();
			}
		}
		/// <summary>
		/// Also stamps 日期 with the current log date and stores the current serial, so CreateNo can
		/// detect a new day.
		/// </summary>
		private void SaveSetting()
		{
			m_xmlSettingFile.DocumentElement.SetAttribute("款台号", m_sCashDeskNo);
			m_xmlSettingFile.DocumentElement.SetAttribute("票号", m_nSerialNo.ToString());
			m_xmlSettingFile.DocumentElement.SetAttribute("日期", Global.LogDateString);
			m_xmlSettingFile.DocumentElement.SetAttribute("打印", m_sPrintXml);
			m_xmlSettingFile.DocumentElement.SetAttribute("参数", "Y");
		
			m_xmlSettingFile.Save(Common.Path.Data + csSettingFile);
		}
		/// <summary>
		/// A new log date resets the serial, then the database value overrides it if one exists.
		/// Desk "01", March 7, last number 0103070012 gives serial 13 and 0103070013.
		/// </summary>
		private string CreateNo()
		{
			if(m_Date != Global.LogDate)
			{
				m_nSerialNo = 0;
				m_Date = Global.LogDate;
			}
			GetSerialNo();
			m_nSerialNo++;
			SaveSetting();
			return m_sCashDeskNo + Global.LogDate.Month.ToString("00") + Global.LogDate.Day.ToString("00") + m_nSerialNo.ToString("0000");
		}

		/// <summary>
		/// Takes the last four characters of the highest-ID number with today's prefix. A null
		/// result or no rows leaves m_nSerialNo as it was.
		/// </summary>
		public void GetSerialNo()
		{
			string sNo = m_sCashDeskNo + Global.LogDate.Month.ToString("00") + Global.LogDate.Day.ToString("00");
			string sError;
			DataSet dsTmp = Global.Request.ExecuteSQLQuery("Select Top 1 ID, 编号 From 零售单据 Where 编号 Like '" + sNo.Replace("'", "''") + "%' Order By ID Desc", out sError);
			if(dsTmp != null)
				if(dsTmp.Tables[0].Rows.Count > 0)
				{
					sNo = dsTmp.Tables[0].Rows[0]["编号"].ToString();	
					int nLen = sNo.Length;
					m_nSerialNo = int.Parse(sNo.Substring(nLen - 4));
				}
		}

		/// <summary>
		/// The serial is increased and written to the settings file before the request, so it
		/// advances even when the save fails. Printing happens only on success; the error text is
		/// returned either way.
		/// </summary>
		public string SaveProof()
		{
			m_sProofNo = CreateNo();
			XmlDocument xmlTmp = GetXml(true);

			string sError;
			if(Global.Request.SaveRetailProof("<单据组>" + xmlTmp.OuterXml + "</单据组>", out sError))
				Common.Print.ShowPrintDialog(m_sPrintXml, xmlTmp); 
			return sError;
		}

		/// <summary>
		/// Zeroing m_dAmount without touching the total moves that amount from pending into the
		/// row. Unit, discount, employee and 柜组 are kept for the next item.
		/// </summary>
		public void DataAddRow()
		{
			DataRow row = m_DataTable.NewRow();
			row["商品编号"] = m_sArticleNo;
			row["商品名称"] = m_sArticleName;
			row["单位"] = m_sArticleUnit;
			row["数量"] = m_dQuantity;			
			row["单价"] = m_dPrice;	
			row["折扣"] = m_dDisCount;					
			row["金额"] = m_dAmount;
			row["销售员号"] = m_sEmployeeNo;
			row["销售员名"] = m_sEmployeeName;
			if(m_bShiefFlag)
				row["柜组"] = m_sShief;
			m_DataTable.Rows.Add(row);
			m_dAmount = 0;
			m_sArticleNo = "";
			m_sArticleName = "";
			m_dQuantity = 0;
			m_dPrice = 0;
		}
		/// <summary>
		/// The index is taken from DefaultView, so it follows the grid's displayed order.
		/// AcceptChanges removes the row physically so the total loop skips it. Exceptions are
		/// swallowed.
		/// </summary>
		public void DataDeleteRow(int nRowIndex)
		{
			try
			{
				DataRow row = this.m_DataTable.DefaultView[nRowIndex].Row;
				row.Delete();
				this.m_DataTable.AcceptChanges();
				CalcuTotalAmount();
			}
			catch
			{}
		}
		/// <summary>
		/// Rebuilds the total from scratch: the pending amount plus every row amount.
		/// </summary>
		public void CalcuTotalAmount()
		{
			m_dTotalAmount= m_dAmount;
			if(m_DataTable.Rows.Count == 0)
				return;
			foreach(DataRow row in m_DataTable.Rows)
				m_dTotalAmount += (decimal)row["金额"];
		}
		/// <summary>
		/// Does nothing on an empty grid and does not clear it. With five parked sales it drops the
		/// fifth key met in Hashtable enumeration, which does not follow insertion order.
		/// </summary>
		public void WaitProof()
		{
			if(m_DataTable.Rows.Count == 0)
				return;
			if(m_WaitingList.Count == 5)
			{
				int i = 0;
				foreach(int one in m_WaitingList.Keys)
				{
					i++;
					if(i == 5)
					{
						m_WaitingList.Remove(one);
						break;
					}
				}
			}
			m_WaitingList.Add(m_nSerial, GetXml(false));
			m_nSerial ++;
		}
			
		/// <summary>
		/// SaveFlag true builds the document for saving and printing; false keeps raw row values
		/// for parking. Header total example: 20.00 × SaleQty 3 + EraseZero -0.30 = 59.70.
		/// </summary>
		public XmlDocument GetXml(bool SaveFlag)
		{
			int nRow = 0;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<项 />");
			XmlElement root = xmlDoc.DocumentElement;
			root.SetAttribute("名称",m_bBackFlag?"退货单":"零售单");
			root.SetAttribute("日期", Common.Global.LogDateString);
			root.SetAttribute("编号", m_sProofNo);
			root.SetAttribute("合计金额", (m_dTotalAmount*SaleQty+m_dEraseZero).ToString());
			root.SetAttribute("找零金额", m_dPayAmount.ToString());
			root.SetAttribute("收款金额", m_dGetAmount.ToString());
			root.SetAttribute("现金", m_dGetAmount1.ToString());
			root.SetAttribute("医保卡", m_dGetAmount2.ToString());
			root.SetAttribute("医保说明", m_sRemark2);
			root.SetAttribute("储值卡", m_dGetAmount3.ToString());
			root.SetAttribute("储值说明", m_sRemark3);
			root.SetAttribute("其他", m_dGetAmount4.ToString());
			root.SetAttribute("其他说明", m_sRemark4);
			root.SetAttribute("会员卡编号", MemberNo);
			root.SetAttribute("主表销售员编号", EmployeeNo);
			root.SetAttribute("主表销售员名称", EmployeeName);
			root.SetAttribute("主表折扣",DisCount.ToString());
			
			XmlElement ele = xmlDoc.CreateElement("操作员");
			root.AppendChild(ele);
			ele.SetAttribute("编号", Common.Global.OperatorNo);
			ele.SetAttribute("名称", Common.Global.OperatorName);

			ele = xmlDoc.CreateElement("明细");
			root.AppendChild(ele);
			foreach(DataRow one in this.m_DataTable.Rows)
			{
				XmlElement newRow = xmlDoc.CreateElement("行");
				ele.AppendChild(newRow);
				foreach( DataColumn colTmp in this.m_DataTable.Columns)
				{
					string sValue = one[colTmp].ToString();
					// When saving, quantity and amount are changed in the XML only, not in the
					// grid rows.
					if(SaveFlag)
						if(colTmp.ColumnName == "数量" ||
							colTmp.ColumnName == "金额")
						{
							// Amount 6.30, SaleQty 2, first row, EraseZero -0.60 gives 12.00; on a
							// return it becomes -12.00.
							decimal dValue = (decimal)one[colTmp] * SaleQty;
							if(nRow == 0 && colTmp.ColumnName == "金额")
								dValue = dValue + m_dEraseZero;
							if(m_bBackFlag)
								dValue = dValue * -1;
							sValue = dValue.ToString();
						}

					newRow.SetAttribute(colTmp.ColumnName, sValue);
				}
				if(SaveFlag)
				{
					// Line numbers start at 0 and are written only on save.
					newRow.SetAttribute("行号", nRow.ToString());
					nRow++;
				}
			}
			return xmlDoc;
		}

		/// <summary>
		/// Restores only the member, employee, discount and rows. Payment fields and the return
		/// flag are not read back.
		/// </summary>
		public void SetXml(XmlDocument xml)
		{
			XmlElement root = xml.DocumentElement;
			MemberNo = root.GetAttribute("会员卡编号");
			EmployeeNo = root.GetAttribute("主表销售员编号");
			EmployeeName = root.GetAttribute("主表销售员名称");
			// The DisCount setter runs CalcuAmount and changes the total, so the total is reset
			// after it to the amount of the item being entered.
			DisCount = Convert.ToDecimal(root.GetAttribute("主表折扣"));
			m_DataTable.Rows.Clear();
			m_dTotalAmount = m_dAmount;
			foreach(XmlElement one in root.SelectSingleNode("明细").ChildNodes)
			{
				DataRow row = m_DataTable.NewRow();	
				foreach(DataColumn col in this.m_DataTable.Columns)
				{
					// Values are matched to columns by attribute name and converted to the column
					// type by the DataTable.
					row[col] = one.GetAttribute(col.ColumnName);
				}
				// Row amounts are added onto the pending amount set just above, matching
				// CalcuTotalAmount.
				m_dTotalAmount += (decimal)row["金额"];
				this.m_DataTable.Rows.Add(row);
			}
		}

		public void SetSalePrice()
		{
		}
	}
}
