/*
 * Runs a dialog that lists proofs for one date, customer and operator, and returns the content of
 * the proof the user picks. The caller passes an XML template to LoadTemplate, whose 目录/列 elements
 * define the grid columns and the XPath used to fill each one. On Load, and whenever the date or
 * the foundation control changes, LoadProofDir rebuilds the query XML, calls
 * Global.Request.ProofDir and fills m_DirTable from each result row's 目录 XML. SelectedProof then
 * fetches the current row's proof by its 编号 through ProofGet. Until LoadTemplate gets a non-null
 * template, LoadProofDir returns without querying and the grid stays empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Common;

namespace XControls
{
	/// <summary>
	/// FormProofSelector 单据选择窗口
	/// </summary>
	public class FormProofSelector : System.Windows.Forms.Form
	{
		private const string csColumnNameState = "状态";
		private const string csColumnNameNo = "编号";
		/// <summary>
		/// Base query, reloaded at the start of every LoadProofDir so criteria appended by the
		/// previous call do not pile up; its 单据类型 element is filled in by SetQueryType.
		/// </summary>
		private const string csQuery =
				"<单据查询条件>"
			+	"<单据类型 类型='' 子类='' />"
			+	"</单据查询条件>";

		//
		// XML Document structures
		//

		protected XmlElement m_XmlTemplate;

		/// <summary>
		/// Built in LoadTemplate; LoadProofDir sets its MappingName to the table name "目录" so the
		/// style applies to the bound view.
		/// </summary>
		protected DataGridTableStyle m_TableStyle;
		protected string m_sQuery;
		private XmlDocument m_Query;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dataGrid;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxProofNo;
		private XFoundation xFoundation1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Rebuilt by every LoadProofDir call; stays null before the first load, and SelectedProof
		/// returns null in that case.
		/// </summary>
		private DataTable m_DirTable = null;

		private System.Windows.Forms.Label labelFoundation;
		/// <summary>
		/// These flags decide whether the date and customer criteria are added to the next query.
		/// </summary>
		private bool m_bSelectDate = true;
		private bool m_bSelectClient = true;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public FormProofSelector()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			m_Query = new XmlDocument();
			m_Query.LoadXml(csQuery);

			xFoundation1.RelatedItems.Add("名称", labelName);

			// This may raise ValueChanged and so LoadProofDir, which returns at once because no
			// template is loaded yet.
			dateTimePicker1.Value = Global.LogDate;

			m_bSelectDate = true;
			m_bSelectClient = true;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			label1 = new System.Windows.Forms.Label();
			textBoxProofNo = new System.Windows.Forms.TextBox();
			buttonOK = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			dataGrid = new System.Windows.Forms.DataGrid();
			dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			label2 = new System.Windows.Forms.Label();
			labelFoundation = new System.Windows.Forms.Label();
			xFoundation1 = new XControls.XFoundation();
			labelName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 308);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "单据编号";
			this.label1.Visible = false;
			// 
			// textBoxProofNo
			// 
			this.textBoxProofNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxProofNo.Location = new System.Drawing.Point(56, 304);
			this.textBoxProofNo.Name = "textBoxProofNo";
			this.textBoxProofNo.Size = new System.Drawing.Size(200, 21);
			this.textBoxProofNo.TabIndex = 0;
			this.textBoxProofNo.Text = "";
			this.textBoxProofNo.Visible = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(320, 304);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "确认";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(400, 304);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "取消";
			// 
			// dataGrid
			// 
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGrid.CaptionVisible = false;
			this.dataGrid.DataMember = "";
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Location = new System.Drawing.Point(0, 24);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size(480, 272);
			this.dataGrid.TabIndex = 10;
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(56, 0);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Size = new System.Drawing.Size(120, 21);
			this.dateTimePicker1.TabIndex = 3;
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(0, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 6;
			this.label2.Text = "单据日期";
			// 
			// labelFoundation
			// 
			this.labelFoundation.AutoSize = true;
			this.labelFoundation.Location = new System.Drawing.Point(192, 4);
			this.labelFoundation.Name = "labelFoundation";
			this.labelFoundation.Size = new System.Drawing.Size(54, 14);
			this.labelFoundation.TabIndex = 7;
			this.labelFoundation.Text = "商　　户";
			// 
			// xFoundation1
			// 
			this.xFoundation1.CanEdit = true;
			this.xFoundation1.FoundationType = "商品";
			this.xFoundation1.IsDataField = true;
			this.xFoundation1.Location = new System.Drawing.Point(248, 0);
			this.xFoundation1.Modified = true;
			this.xFoundation1.MustFill = false;
			this.xFoundation1.MustSelect = false;
			this.xFoundation1.Name = "xFoundation1";
			this.xFoundation1.ReadOnly = false;
			this.xFoundation1.Size = new System.Drawing.Size(88, 21);
			this.xFoundation1.SourceUri = "";
			this.xFoundation1.TabIndex = 4;
			this.xFoundation1.Value = "";
			this.xFoundation1.Changed += new ChangedDelegate(this.xFoundation1_Changed);
			// 
			// labelName
			// 
			this.labelName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelName.Location = new System.Drawing.Point(336, 0);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(96, 21);
			this.labelName.TabIndex = 9;
			// 
			// FormProofSelector
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 333);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelName,
																		  this.xFoundation1,
																		  this.labelFoundation,
																		  this.label2,
																		  this.label1,
																		  this.dateTimePicker1,
																		  this.dataGrid,
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.textBoxProofNo});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProofSelector";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择单据";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public string FoundationType
		{
			set
			{
				// Appends " - value" to the current caption, so each set adds another suffix.
				Text = Text + " - " + value;
				labelFoundation.Text = value;
				xFoundation1.FoundationType = value;
			}
		}

		/// <summary>
		/// Write-only, and does not reload; hiding the picker also drops the date criterion on the
		/// next LoadProofDir.
		/// </summary>
		public bool SelectDate
		{
			set
			{
				m_bSelectDate = value;
				dateTimePicker1.Visible = value;
			}
		}

		public bool SelectClient
		{
			set
			{
				m_bSelectClient = value;
				xFoundation1.Visible = value;
				labelName.Visible = value;
			}
		}

		private void xFoundation1_Changed(IXControl ctrl)
		{
			LoadProofDir();
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			LoadProofDir();
		}

		private void Form_Load(object sender, System.EventArgs e)
		{
			// 获取单据列表
			LoadProofDir();
		}

		/// <summary>
		/// The criteria are appended in a fixed order: date, customer, type, then operator.
		/// </summary>
		public void LoadProofDir() 
		{
			if (m_XmlTemplate == null)
				return;

			// 初始化查询条件
			m_Query.LoadXml(csQuery);
			if (m_bSelectDate)
				SetQueryDate(dateTimePicker1.Value);
			if (m_bSelectClient)
				SetQueryCustomer(xFoundation1.Text);
			SetQueryType();
			SetQueryStaff();

			// 调用服务器方法获取单据目录
			string sResponse = null;
			int nRecords;
			DataSet ds = Global.Request.ProofDir(m_Query.OuterXml, 5000, out nRecords, out sResponse);

			// 解析查询结果，显示查询到的单据列表
			m_DirTable = DirTable(m_XmlTemplate.SelectNodes("目录/列"));            
			// When ds is null the freshly built table stays empty but is still bound below,
			// clearing the grid.
			if (ds != null)
				SetDirTable(m_DirTable, ds.Tables[0]);

			// 此方法为虚方法 提供给子类重载实现
			AfterLoadProofDir();

			m_DirTable.DefaultView.AllowEdit = true;
			m_DirTable.DefaultView.AllowNew = false;
			m_DirTable.DefaultView.AllowDelete = false;
			// This needs a 状态 column; LoadTemplate guarantees one, and that column holds each
			// row's state.
			m_DirTable.DefaultView.RowFilter = "状态<>'删'";
			dataGrid.SetDataBinding(m_DirTable.DefaultView, null);
			// m_TableStyle is non-null here because LoadTemplate always leaves at least the 状态
			// column in the template.
			m_TableStyle.MappingName = m_DirTable.TableName;
    
		}

		public DataTable LoadDirTable
		{
			get{return m_DirTable;}
		}

		/// <summary>
		/// LoadProofDir完成后立即执行
		/// </summary>
		public virtual void AfterLoadProofDir()
		{
		}

		public void LoadTemplate(XmlElement xmlTemplate)
		{
		    m_XmlTemplate = xmlTemplate;
			if (m_XmlTemplate == null)
				return;

			// 设置表格显示列标题
			AddStateColumnXmlElement(xmlTemplate);
			// The state column is inserted before parsing so it also becomes the first grid column
			// style.
			m_TableStyle = ParseTableStyle(xmlTemplate.SelectNodes("目录/列"));
			dataGrid.TableStyles.Clear();
			dataGrid.TableStyles.Add(m_TableStyle);
		}
		/// <summary>
		/// 添加"状态"列
		/// </summary>
		/// <param name="xmlTemplate"></param>
		private void AddStateColumnXmlElement(XmlElement xmlTemplate)
		{
			// The template must have a 目录 child. The inserted column has no uri, so SetDirDataRow
			// fills it with the row state.
			XmlElement xmlColumn = (XmlElement)xmlTemplate.SelectSingleNode("目录");
			if(xmlColumn.SelectSingleNode("列[@名='状态']") != null)//存在状态列不用加入
				return;

			XmlElement el = xmlTemplate.OwnerDocument.CreateElement("列");
			el.SetAttribute("名", csColumnNameState);
			el.SetAttribute("标题", csColumnNameState);
			el.SetAttribute("宽", "50");
			xmlColumn.InsertBefore(el,xmlColumn.FirstChild);//加到现有"目录"的第一列去
		}

		//
		// Proof Query
		//

		private static string DateString(DateTime date)
		{
			// No zero padding: month 3, day 5 gives "-3-5".
			return date.Year.ToString() + "-"
				+ date.Month.ToString() + "-"
				+ date.Day.ToString();
		}

		/// <summary>
		/// 
		/// SetQueryDate
		/// 
		/// </summary>
		/// <param name="date"></param>
		private void SetQueryDate(DateTime date)
		{
			XmlElement el = m_Query.CreateElement("日期");
			m_Query.DocumentElement.AppendChild(el);
			el.SetAttribute("开始", DateString(date));
			// The end is the next day, so the range spans one day; AddDays rolls over months, e.g.
			// day 31 of month 1 ends at month 2, day 1.
			el.SetAttribute("结束", DateString(date.AddDays(1)));
		}

		/// <summary>
		/// SetQueryCustomer
		/// </summary>
		/// <param name="sCustomer"></param>
		private void SetQueryCustomer(string sCustomer)
		{
			XmlElement el = m_Query.CreateElement("商户");
			m_Query.DocumentElement.AppendChild(el);
			// Empty customer text leaves the 商户 element with no 编号 attribute.
			el.RemoveAllAttributes();
			if (sCustomer != "")
				el.SetAttribute("编号", sCustomer);
		}

		/// <summary>
		/// SetQueryType
		/// </summary>
		private void SetQueryType()
		{
			if (m_XmlTemplate == null)
				return;
			// The element always exists from csQuery; only 名称 is set, so 类型 and 子类 stay empty.
			XmlNode node = m_Query.DocumentElement.SelectSingleNode("单据类型");
			XmlElement el = (XmlElement)node;
			string sName = m_XmlTemplate.GetAttribute("名称");
			el.SetAttribute("名称", sName);
		}

		/// <summary>
		/// 
		/// SetQueryStaff
		/// 
		/// </summary>
		private void SetQueryStaff()
		{
			XmlElement el = m_Query.CreateElement("操作员");
			m_Query.DocumentElement.AppendChild(el);
			el.SetAttribute("编号", Global.OperatorNo);
			el.SetAttribute("姓名", Global.OperatorName);
			// With system type 2 the operator's post number is sent with "%" appended, e.g. "01"
			// becomes "01%".
			if(Global.SystemTypeID == 2)
				el.SetAttribute("岗位编号", Global.OperatorPostClassNo + "%");
		}

		//
		// Proof List
		//

		private DataTable DirTable(XmlNodeList nodes)
		{
			DataTable dt = new DataTable("目录");
			foreach (XmlNode node in nodes)
			{
				XmlElement col = (XmlElement)node;
				string sMapping = col.GetAttribute("名");
				DataColumn dc = dt.Columns.Add(sMapping);
				dc.ExtendedProperties["uri"] = col.GetAttribute("uri");
			}
			// 编号 is the primary key, so a result with a repeated number makes Rows.Add throw a
			// ConstraintException.
			dt.PrimaryKey = new DataColumn[] { dt.Columns["编号"] };
			return(dt);
		}

		private void SetDirTable(DataTable dtDir, DataTable dtData)
		{
			foreach (DataRow dr in dtData.Rows)
			{
				XmlDocument xml = new XmlDocument();
				// Each result row must carry a 目录 XML string and a 状态 string.
				xml.LoadXml((string)dr["目录"]);
				DataRow dr2 = dtDir.NewRow();
				SetDirDataRow(dr2, (string)dr["状态"], xml.DocumentElement);
				dtDir.Rows.Add(dr2);
			}
		}

		/// <summary>
		/// 
		/// SetDirDataRow
		/// 
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="sProofState"></param>
		/// <param name="el"></param>
		private void SetDirDataRow(DataRow dr, string sProofState, XmlElement el)
		{
			foreach (DataColumn dc in dr.Table.Columns)
			{
				string sUri = (string)dc.ExtendedProperties["uri"];
				// Any column without a uri receives the state, not only 状态.
				if (sUri == "" || sUri == null)
				{
					dr[dc] = sProofState;
				}
				else
				{
					// The uri is evaluated as XPath from the row's root element; if nothing
					// matches, the cell keeps its default.
					XmlNode node = el.SelectSingleNode(sUri);
					if (node == null)
					{
						continue;
					}
					dr[dc] = node.Value;
				}
			}
		}

		private DataGridTableStyle ParseTableStyle(XmlNodeList nodes)
		{
			// No columns yields null, and LoadTemplate then adds a null style.
			if (nodes == null)
				return null;
			if (nodes.Count == 0)
				return null;
			DataGridTableStyle ts = new DataGridTableStyle();
			foreach (XmlNode node in nodes)
			{
				XmlElement col = (XmlElement)node;
				string sMapping = col.GetAttribute("名");
				DataGridColumnStyle cs = new DataGridColumnLabelStyle();
				cs.MappingName = sMapping;
				string sHeaderText = col.GetAttribute("标题");
				// An empty 标题 falls back to the column's mapping name.
				cs.HeaderText = sHeaderText.Length > 0 ? sHeaderText : sMapping;
				string sAlignment = col.GetAttribute("对齐");
				switch (sAlignment)
				{
					case "左": cs.Alignment = HorizontalAlignment.Left;
						break;
					case "中": cs.Alignment = HorizontalAlignment.Center;
						break;
					case "右": cs.Alignment = HorizontalAlignment.Right;
						break;
					default: cs.Alignment = HorizontalAlignment.Left;
						break;
				}
				ts.GridColumnStyles.Add(cs);
				string sWidth = col.GetAttribute("宽");
				// An empty 宽 sets -1; a non-numeric width makes int.Parse throw.
				if (sWidth.Length == 0)
					cs.Width = -1;
				else
					cs.Width = int.Parse(sWidth);
			}
			return ts;
		}

		/// <summary>
		/// 
		/// dataGrid_DoubleClick
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			// Accepts whichever row is current, the same as pressing OK.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// 
		/// SelectedProof
		/// 
		/// </summary>
		/// <returns></returns>
		public string SelectedProof
		{
			get
			{
				if (this.m_DirTable == null)
					return null;
				DataView dv = this.m_DirTable.DefaultView;
				// The grid index counts rows of the filtered view, so it indexes DefaultView, not
				// Rows.
				int nRow = this.dataGrid.CurrentRowIndex;
				if (nRow < 0 || nRow >= dv.Count)
					return null;
				string sProofNo = dv[nRow][csColumnNameNo].ToString();
				string sProofContext = null;
				string sResponse;
				// The proof is fetched from the server on every read. On failure a message box is
				// shown and whatever ProofGet put into its out value is returned.
				if (!Global.Request.ProofGet(sProofNo, out sProofContext, out sResponse))
					MessageBox.Show(this, "获取单据时出现错误: " + sResponse);
				return sProofContext;
			}
		}
	}
}
