/*
 * Lets the user view and set one post's rights in a read-only grid, then saves them to the server
 * as XML. Callers set PostNo and PostName, then call Init before showing the dialog. Init adds one
 * row per item from the desktop XML and three server-side lists, ticks the rights the post already
 * holds from four SQL tables, and binds the table to the grid. Double-click, Space or Enter change
 * the current row through ChangeDataGridValue. OK groups the ticked rows into four XML documents
 * and sends each to the server.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace AccountTools
{
	/// <summary>
	/// FormMakeCredence 的摘要说明。
	/// </summary>
	public class FormMakeCredence : System.Windows.Forms.Form
	{
		/// <summary>
		/// Backing table for the grid: one row per item, with four right columns holding
		/// m_sSelectStr or m_sDeSelectStr, plus level and remark strings.
		/// </summary>
		private DataTable m_DataTable;
		/// <summary>
		/// Every right check in the form compares a cell against one of these two exact strings.
		/// </summary>
		string m_sSelectStr = "√";
		string m_sDeSelectStr = "Ⅹ";
		private string m_sPostNo;
		private string m_sPostName;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGrid dataGridCredence;
	
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		public FormMakeCredence()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Column order matters: with the table styles cleared, the grid shows the columns in
			// this order, and ChangeDataGridValue maps column numbers 2 to 5 onto the four rights.
			m_DataTable = new DataTable();
			m_DataTable.Columns.Add("类型",typeof(string));
			m_DataTable.Columns.Add("名称",typeof(string));
			m_DataTable.Columns.Add("查看权限",typeof(string));
			m_DataTable.Columns.Add("编辑权限",typeof(string));
			m_DataTable.Columns.Add("审核权限",typeof(string));
			m_DataTable.Columns.Add("红冲权限",typeof(string));
			m_DataTable.Columns.Add("级别",typeof(string));
			m_DataTable.Columns.Add("备注",typeof(string));
			// Rows change only through this form's code; the grid is read-only as well.
			m_DataTable.DefaultView.AllowNew = false;
			m_DataTable.DefaultView.AllowEdit = false;
		}
	
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dataGridCredence = new System.Windows.Forms.DataGrid();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCredence)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(374, 361);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "确认";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(454, 361);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "取消";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.dataGridCredence});
			this.groupBox1.Location = new System.Drawing.Point(10, 7);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(552, 345);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "岗位权限设置";
			// 
			// dataGridCredence
			// 
			this.dataGridCredence.AccessibleName = "DataGrid";
			this.dataGridCredence.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
			this.dataGridCredence.AllowNavigation = false;
			this.dataGridCredence.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridCredence.CaptionVisible = false;
			this.dataGridCredence.DataMember = "";
			this.dataGridCredence.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridCredence.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridCredence.Location = new System.Drawing.Point(3, 17);
			this.dataGridCredence.Name = "dataGridCredence";
			this.dataGridCredence.ReadOnly = true;
			this.dataGridCredence.Size = new System.Drawing.Size(546, 325);
			this.dataGridCredence.TabIndex = 2;
			this.dataGridCredence.DoubleClick += new System.EventHandler(this.dataGridCredence_DoubleClick);
			this.dataGridCredence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridCredence_KeyDown);
			// 
			// FormMakeCredence
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(570, 391);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Name = "FormMakeCredence";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "新用户";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridCredence_KeyDown);
			this.Load += new System.EventHandler(this.Form_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridCredence)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private bool MakeUserDog()
		{
			return true;
		}
		
		private void Form_Load(object sender, System.EventArgs e)
		{
			// Reads the values passed through PostName and PostNo, so both must be set before the
			// form is shown.
			this.Text = "岗位-" + m_sPostName + "(编号:" + m_sPostNo + ")";
		}
		#region untility
		public string PostNo
		{
			set{m_sPostNo = value;}
		}

		public string PostName
		{
			set{m_sPostName = value;}
		}

		/// <summary>
		/// All rows are added before any stored rights are applied, because ChangeCredence can only
		/// tick rows that already exist. Tools rows have no query of their own; they are ticked
		/// only if one of these four tables holds an entry with their name.
		/// </summary>
		public void Init()
		{
			LoadCredence("基础信息","基础信息");
			LoadCredence("单据","单据权限");

			LoadListCredence("查询权限","QuerysList");
			LoadListCredence("报表权限","报表列表");
			LoadListCredence("系统工具","ToolsList");

			ChangeCredence("Select * From 岗位权限_基础信息");
			ChangeCredence("Select * From 岗位权限_单据");
			ChangeCredence("Select * From 岗位权限_报表");
			ChangeCredence("Select * From 岗位权限_查询");

			DataView seView = m_DataTable.DefaultView;
			seView.AllowDelete = false;
			seView.AllowEdit = false;
			seView.AllowNew = false;
			// The view has no filter and sorting is off, so a grid row index equals the row's
			// index in m_DataTable; ChangeDataGridValue relies on this.
			dataGridCredence.SetDataBinding(seView,null);
			dataGridCredence.AllowSorting = false;
			// With no table style, the grid shows every table column in table order.
			dataGridCredence.TableStyles.Clear();
		}

		private void ChangeCredence(string sQuery)
		{
			string sErr = null;
			DataSet seSet;
			// Single quotes are doubled so the number stays inside the SQL literal, e.g. A'1
			// becomes A''1; a null number queries for an empty one.
			string sPostNo = (m_sPostNo == null) ? "" : m_sPostNo.Replace("'", "''");
			seSet = Common.Global.Request.ExecuteSQLQuery(sQuery + " Where 编号='" + sPostNo + "'",out sErr);
			// A failed query is shown once, and saving is turned off: the rows, left with every
			// right cleared, would overwrite the post's rights.
			if (seSet == null)
			{
				if (buttonOK.Enabled) MessageBox.Show(this,sErr,"错误");
				buttonOK.Enabled = false;
			}
			else
			{
				DataTable seTable = seSet.Tables[0];
				// Each result row names an item and carries its rights as an XML fragment, which
				// ChangeAllDataRow applies.
				foreach(DataRow seRow in seTable.Rows)
				{
					ChangeAllDataRow(seRow["名称"].ToString(),seRow["权限"].ToString());
				}
			}
		}
		
		private void LoadCredence(string sType,string sPurViewType)
		{
			try
			{
                // Each item element whose 模块 attribute equals sType becomes one row, named by its
                // 标题 attribute; a failure is shown and the rows added so far are kept.
                XmlNodeList seNode = Common.Global.XmlDeskTop.DocumentElement.SelectNodes("//项[@模块='" + sType + "']");
				XmlElement seElement;
				foreach(XmlNode seItem in seNode)
				{
					seElement = (XmlElement)seItem;
					AddDataRow(sPurViewType,seElement.GetAttribute("标题"));
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(this,er.Message,"错误");
			}
		}

		/// <summary>
		/// 装载
		/// </summary>
		/// <param name="sType">类别</param>
		/// <param name="sListName">列表名称</param>
		private void LoadListCredence(string sType,string sListName)
		{
			string sErr = null;
			string sXmlValue = Common.Global.Request.LoadSvrXmlFuncFileContent(sListName,out sErr);
			// An empty or missing list adds no rows and shows nothing; sErr is not read.
			if (sXmlValue == "" || sXmlValue == null)
			{
			}
			else
			{
				try
				{
					XmlDocument seDoc = new XmlDocument();
					seDoc.LoadXml(sXmlValue);
					// Each item element in the list, at any depth, becomes one row named by its 名称
					// attribute.
					XmlNodeList seNode = seDoc.SelectNodes("//项");
					XmlElement seElement;
					foreach(XmlNode seItem in seNode)
					{
						seElement = (XmlElement)seItem;
						AddDataRow(sType,seElement.GetAttribute("名称"));
					}
				}
				catch(Exception er)
				{
					MessageBox.Show(this,er.Message,"错误");
				}
			}
		}

		private void AddDataRow(string sType,string sName)
		{
			// New rows start with every right withheld and with empty level and remark; stored
			// rights are applied later.
			DataRow seRow = m_DataTable.NewRow();
			seRow["类型"] = sType;
			seRow["名称"] = sName;
			seRow["查看权限"] = m_sDeSelectStr;
			seRow["编辑权限"] = m_sDeSelectStr;
			seRow["审核权限"] = m_sDeSelectStr;
			seRow["红冲权限"] = m_sDeSelectStr;
			seRow["级别"] = "";
			seRow["备注"] = "";
			m_DataTable.Rows.Add(seRow);
		}

		private void ChangeAllDataRow(string sName,string sXml)
		{
			// Empty or unparsable XML leaves the rows unchanged. Only the first row with a
			// matching name is touched, whatever its type, and rights are only granted here, never
			// withdrawn. Example: a root with 查看="Y" and 审核="Y" ticks those two rights, while
			// missing 编号 and 备注 attributes set level and remark to empty strings.
			if (sXml == "")
				return;
			XmlDocument seDoc = new XmlDocument();
			try
			{
				seDoc.LoadXml(sXml);
			}
			catch
			{
				return;
			}
			foreach(DataRow seRow in m_DataTable.Rows)
			{
				if (seRow["名称"].ToString() != sName) continue;
				XmlElement seItem = seDoc.DocumentElement;
				if (seItem.GetAttribute("查看") == "Y")
					seRow["查看权限"] = m_sSelectStr;
				if (seItem.GetAttribute("编辑") == "Y")
					seRow["编辑权限"] = m_sSelectStr;
				if (seItem.GetAttribute("审核") == "Y")
					seRow["审核权限"] = m_sSelectStr;
				if (seItem.GetAttribute("红冲") == "Y")
					seRow["红冲权限"] = m_sSelectStr;
				seRow["级别"] = seItem.GetAttribute("编号");
				seRow["备注"] = seItem.GetAttribute("备注");
				break;				
			}
		}
		
		private void ChangeDataRow(string sName,string sType,string sSelect)
		{
			// Sets one column on the first row with this name; sType must be a column name.
			foreach(DataRow seRow in m_DataTable.Rows)
			{
				if (seRow["名称"].ToString() != sName) continue;
				seRow[sType] = sSelect;
				break;
			}
		}

		private void ChangeRemark(string sName,string sClass,string sRemark)
		{
			// Sets level and remark on the first row with this name.
			foreach(DataRow seRow in m_DataTable.Rows)
			{
				if (seRow["名称"].ToString() != sName) continue;
				seRow["级别"] = sClass;
				seRow["备注"] = sRemark;
				break;
			}
		}
		
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string sErr = null;

			// 基础信息
			XmlDocument seDocument1 = new XmlDocument();
			// Four documents, each with an empty root: 1 for basic information, 2 for vouchers, 3
			// for reports, and 4 shared by queries and system tools.
			seDocument1.LoadXml("<权限 />");
			XmlElement seRootElement1 = (XmlElement)seDocument1.SelectSingleNode("权限");

			XmlDocument seDocument2 = new XmlDocument();
			seDocument2.LoadXml("<权限 />");
			XmlElement seRootElement2 = (XmlElement)seDocument2.SelectSingleNode("权限");

			XmlDocument seDocument3 = new XmlDocument();
			seDocument3.LoadXml("<权限 />");
			XmlElement seRootElement3 = (XmlElement)seDocument3.SelectSingleNode("权限");

			XmlDocument seDocument4 = new XmlDocument();
			seDocument4.LoadXml("<权限 />");
			XmlElement seRootElement4 = (XmlElement)seDocument4.SelectSingleNode("权限");
			
			XmlElement seElement;
			foreach(DataRow seRow in m_DataTable.Rows)
			{
				string sType = seRow["类型"].ToString();
                switch (sType)
                {
                    case "基础信息":
                        // continue moves to the next row, so rows without view are left out.
                        // Basic-information items always carry view, carry edit only when ticked,
                        // and store the level as 编号 but not the remark.
                        if (seRow["查看权限"].ToString() == m_sDeSelectStr) continue;
                        seElement = seDocument1.CreateElement("项");
                        seElement.SetAttribute("名称", seRow["名称"].ToString());
                        seElement.SetAttribute("编号", seRow["级别"].ToString());
                        seElement.SetAttribute("查看", "Y");
                        if (seRow["编辑权限"].ToString() == m_sSelectStr)
                            seElement.SetAttribute("编辑", "Y");
                        seRootElement1.AppendChild(seElement);
                        break;

                    case "单据权限":
                        // Voucher items copy each of the four rights that is ticked.
                        if (seRow["查看权限"].ToString() == m_sDeSelectStr) continue;
                        seElement = seDocument2.CreateElement("项");
                        seElement.SetAttribute("名称", seRow["名称"].ToString());
                        if (seRow["查看权限"].ToString() == m_sSelectStr)
                            seElement.SetAttribute("查看", "Y");
                        if (seRow["编辑权限"].ToString() == m_sSelectStr)
                            seElement.SetAttribute("编辑", "Y");
                        if (seRow["审核权限"].ToString() == m_sSelectStr)
                            seElement.SetAttribute("审核", "Y");
                        if (seRow["红冲权限"].ToString() == m_sSelectStr)
                            seElement.SetAttribute("红冲", "Y");
                        seRootElement2.AppendChild(seElement);
                        break;

                    case "查询权限":
                        if (seRow["查看权限"].ToString() == m_sDeSelectStr) continue;
                        seElement = seDocument4.CreateElement("项");
                        seElement.SetAttribute("名称", seRow["名称"].ToString());
                        seElement.SetAttribute("查看", "Y");
                        seRootElement4.AppendChild(seElement);
                        break;

                    case "报表权限":
                        if (seRow["查看权限"].ToString() == m_sDeSelectStr) continue;
                        seElement = seDocument3.CreateElement("项");
                        seElement.SetAttribute("名称", seRow["名称"].ToString());
                        seElement.SetAttribute("查看", "Y");
                        seRootElement3.AppendChild(seElement);
                        break;

                    // Tools go into document 4 with queries, so one call saves both.
                    case "系统工具":
                        if (seRow["查看权限"].ToString() == m_sDeSelectStr) continue;
                        seElement = seDocument4.CreateElement("项");
                        seElement.SetAttribute("名称", seRow["名称"].ToString());
                        seElement.SetAttribute("查看", "Y");
                        seRootElement4.AppendChild(seElement);
                        break;
                }
			}
			
			// A failed save is shown and the dialog stays open.
			if (!Common.Global.Request.SavePostFoundCredence(m_sPostNo,seDocument1.DocumentElement,out sErr)
				|| !Common.Global.Request.SavePostProofCredence(m_sPostNo,seDocument2.DocumentElement,out sErr)
				|| !Common.Global.Request.SavePostQueryCredence(m_sPostNo,seDocument4.DocumentElement,out sErr)
				|| !Common.Global.Request.SavePostReportCredence(m_sPostNo,seDocument3.DocumentElement,out sErr))
			{
				// The || chain stops at the first failing save, so sErr holds that call's message
				// and any earlier documents are already saved.
				MessageBox.Show(this,sErr,"错误");
				// None replaces the OK result set by the button, so the dialog stays open.
				this.DialogResult = DialogResult.None;
			}
		}

		private void dataGridCredence_DoubleClick(object sender, System.EventArgs e)
		{
			ChangeDataGridValue();		
		}
		
		private void ChangeDataGridValue()
		{
			// Nothing happens without a current row and cell.
			if (dataGridCredence.CurrentRowIndex == -1) return;
			int iCell = dataGridCredence.CurrentCell.ColumnNumber;
			if (iCell < 0) return;
			DataRow seRow = m_DataTable.Rows[dataGridCredence.CurrentRowIndex];
			// Basic-information rows are edited in a sub-form, whichever column is current. The
			// row's values are passed in and read back after it closes; the ShowDialog result is
			// not checked.
			if (seRow["类型"].ToString() == "基础信息")
			{
				FormFoundCredence seForm = new FormFoundCredence();
				seForm.FoundationType = seRow["名称"].ToString();
				if (seRow["查看权限"].ToString() == m_sDeSelectStr)
				{
					seForm.FoundationClassNo = "";
					seForm.FoundationClassName = "";
					seForm.FoundationCredence = false;
					seForm.FoundationEditCredence = false;
				}
				else
				{
					seForm.FoundationClassNo = seRow["级别"].ToString();
					seForm.FoundationClassName = seRow["备注"].ToString();
					seForm.FoundationCredence = true;
					if (seRow["编辑权限"].ToString() == m_sDeSelectStr)
						seForm.FoundationEditCredence = false;
					else
						seForm.FoundationEditCredence = true;
				}
				seForm.ShowDialog(this);
				// Withdrawing view also clears edit, level and remark.
				if(!seForm.FoundationCredence)
				{
					seRow["查看权限"] = m_sDeSelectStr;
					seRow["编辑权限"] = m_sDeSelectStr;
					seRow["级别"] = "";
					seRow["备注"] = "";
				}
				else
				{
					seRow["查看权限"] = m_sSelectStr;
					if(seForm.FoundationEditCredence)
						seRow["编辑权限"] = m_sSelectStr;
					else
						seRow["编辑权限"] = m_sDeSelectStr;
					seRow["级别"] = seForm.FoundationClassNo;
					seRow["备注"] = seForm.FoundationClassName;
				}
			}
			else
			{
				string sType = "";
				// Columns 2 to 5 are the four rights in table order. Any other column toggles all
				// four together, based on the view cell. Example: on a row with every right
				// withheld, column 4 grants audit and view, while column 0 grants all four.
				if (iCell == 2) sType = "查看权限";
				if (iCell == 3) sType = "编辑权限";
				if (iCell == 4) sType = "审核权限";
				if (iCell == 5) sType = "红冲权限";
				if (sType == "")
				{
					if (seRow["查看权限"].ToString() == m_sDeSelectStr)
					{
						seRow["查看权限"] = m_sSelectStr;
						seRow["编辑权限"] = m_sSelectStr;
						seRow["审核权限"] = m_sSelectStr;
						seRow["红冲权限"] = m_sSelectStr;
					}
					else
					{
						seRow["查看权限"] = m_sDeSelectStr;
						seRow["编辑权限"] = m_sDeSelectStr;
						seRow["审核权限"] = m_sDeSelectStr;
						seRow["红冲权限"] = m_sDeSelectStr;
					}
				}
				else
				{
					if (seRow[sType].ToString() == m_sDeSelectStr)
					{
						seRow[sType] = m_sSelectStr;
						// Granting any right also grants view; withdrawing view leaves the other
						// rights as they are.
						if (sType != "查看权限")
							seRow["查看权限"] = m_sSelectStr;
					}
					else
						seRow[sType] = m_sDeSelectStr;
				}
			}
		}

		/// <summary>
		/// Handles KeyDown for both the grid and the form; Space and Enter act like a double-click.
		/// </summary>
		private void dataGridCredence_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Space:
					ChangeDataGridValue();
					break;

				case Keys.Enter:
					ChangeDataGridValue();
					break;
			}
		}

		/// <summary>
		/// While the grid has focus, Space and Enter change the current value. Returning true for
		/// every key skips the base dialog handling, so Enter toggles a value rather than pressing
		/// OK.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (!dataGridCredence.ContainsFocus)
				return true;
			switch (keyData)
			{
				case Keys.Space:
					ChangeDataGridValue();
					break;

				case Keys.Enter:
					ChangeDataGridValue();
					break;
			}

			return true;
		}
		#endregion
	}
}
