/*
 * Builds a query form from an XML query definition: it reads the title, the SQL text, a trailing
 * condition and a list of parameter definitions, and lays out one row of input controls per
 * parameter. Each parameter is recorded both in a name-keyed table and in an ordered list. On the
 * show button, the SQL property replaces {name} placeholders with quoted or numeric values read
 * from those controls and joins the per-parameter conditions with And. It then runs the query
 * through Common.Global.Request and opens a result dialog with the data, a parameter summary, the
 * sum fields and the print template. Ctrl plus a mouse press shows the composed SQL instead.
 */
namespace XControls
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Xml;

	public class XQueryPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// One parameter's name, value type, title and input control; XControl1 is set only for
		/// range parameters and holds the upper bound, otherwise it stays null.
		/// </summary>
		private class ParamBase
		{
			public string ParamName;
			public string ValueType;
			public string Title;
			public IXControl XControl;
			public IXControl XControl1;
		}

		/// <summary>
		/// Width of the code control in foundation rows; the adjoining name label takes the rest of
		/// labelContent's width.
		/// </summary>
		private const int nFoundationWidth = 80;
		private string m_sSql;
		private string m_sSumFields;
		/// <summary>
		/// Trailing condition; CreateOptions cuts it off m_sSql so GetWhereSql can append it after
		/// the generated conditions.
		/// </summary>
		private string m_sWhereSql;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.Label labelContent;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button buttonShow;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxRemark;
		private System.Windows.Forms.Label labelNone;
		/// <summary>
		/// Keyed by parameter name for placeholder lookup; Hashtable.Add throws if two parameters
		/// share a name.
		/// </summary>
		private Hashtable m_ParamControls = new Hashtable();
		/// <summary>
		/// Same parameters in definition order, used by ParamValuesXml.
		/// </summary>
		private ArrayList m_ParamList = new ArrayList();
		private XmlElement m_xmlQuery;
		/// <summary>
		/// Set by ProcessWhereSql when a mandatory parameter is empty; buttonShow_Click reads it
		/// after SQL to abort the query.
		/// </summary>
		private bool m_bSelectError = false;

		private System.Xml.XmlElement m_xmlPrintTemplate = null;
		
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XQueryPanel(System.Xml.XmlElement elQuery)
		{
			InitializeComponent();

			m_xmlQuery = elQuery;
			// Must follow InitializeComponent, because rows are positioned relative to the header
			// labels.
			CreateOptions(elQuery);

			// Moves focus forward from the button with wrap-around, so the first parameter input
			// (tab index 1000, after the button's 1) normally receives it.
			this.SelectNextControl(this.buttonShow,true,true,true,true);
		}

		/// <summary>
		/// Next tab index for dynamically created inputs; starting at 1000 keeps them after the
		/// designer controls.
		/// </summary>
		private int m_nTabIndex = 1000;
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

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelNone = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelRemark = new System.Windows.Forms.Label();
			this.labelContent = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.buttonShow = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxRemark = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelNone
			// 
			this.labelNone.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelNone.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelNone.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.labelNone.Location = new System.Drawing.Point(32, 192);
			this.labelNone.Name = "labelNone";
			this.labelNone.Size = new System.Drawing.Size(464, 88);
			this.labelNone.TabIndex = 1009;
			this.labelNone.Text = "此查询无须输入查询参数，请直接按下面的查询结果按钮。";
			this.labelNone.Visible = false;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(536, 32);
			this.labelTitle.TabIndex = 1008;
			this.labelTitle.Text = "标题";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelRemark
			// 
			this.labelRemark.AutoSize = true;
			this.labelRemark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelRemark.Location = new System.Drawing.Point(368, 152);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Size = new System.Drawing.Size(54, 14);
			this.labelRemark.TabIndex = 1005;
			this.labelRemark.Text = "参数说明";
			// 
			// labelContent
			// 
			this.labelContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelContent.Location = new System.Drawing.Point(88, 152);
			this.labelContent.Name = "labelContent";
			this.labelContent.Size = new System.Drawing.Size(272, 14);
			this.labelContent.TabIndex = 1004;
			this.labelContent.Text = "参数内容";
			this.labelContent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelName.Location = new System.Drawing.Point(8, 152);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(54, 14);
			this.labelName.TabIndex = 1003;
			this.labelName.Text = "参数名称";
			// 
			// buttonShow
			// 
			this.buttonShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonShow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.buttonShow.Location = new System.Drawing.Point(200, 360);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(128, 32);
			this.buttonShow.TabIndex = 1;
			this.buttonShow.Text = "查询结果...";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(8, 280);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(520, 88);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.textBox1.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 264);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 14);
			this.label3.TabIndex = 1011;
			this.label3.Text = "SQL查询语句";
			this.label3.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.textBoxRemark});
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 96);
			this.groupBox1.TabIndex = 1012;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "查询说明";
			// 
			// textBoxRemark
			// 
			this.textBoxRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxRemark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxRemark.Location = new System.Drawing.Point(3, 17);
			this.textBoxRemark.Multiline = true;
			this.textBoxRemark.Name = "textBoxRemark";
			this.textBoxRemark.ReadOnly = true;
			this.textBoxRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxRemark.Size = new System.Drawing.Size(514, 76);
			this.textBoxRemark.TabIndex = 0;
			this.textBoxRemark.Text = "";
			// 
			// XQueryPanel
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.buttonShow,
																		  this.label3,
																		  this.textBox1,
																		  this.labelNone,
																		  this.labelTitle,
																		  this.labelRemark,
																		  this.labelContent,
																		  this.labelName});
			this.Name = "XQueryPanel";
			this.Size = new System.Drawing.Size(536, 408);
			this.Load += new System.EventHandler(this.XQueryPanel_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.XQueryPanel_MouseDown);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rows start 25 px below the header labels and are 24 px apart; with labelName.Top at 152
		/// the rows sit at y 177, 201, 225 and so on.
		/// </summary>
		private void CreateOptions(XmlElement elQuery)
		{
			this.labelTitle.Text = elQuery.GetAttribute("标题");
			m_sWhereSql = elQuery.GetAttribute("查询条件").Trim();

			XmlNodeList nl = elQuery.SelectNodes("参数集/参数");
			int x = this.labelName.Left;
			int y = this.labelName.Top + 25;
			foreach(XmlNode n in nl)
			{
				CreateXControl((XmlElement)n,x,y);
				y += 24;
			}
			if(nl.Count == 0)
			{
				this.labelNone.Visible = true;
				this.labelName.Visible = false;
				this.labelContent.Visible = false;
				this.labelRemark.Visible = false;
			}

			// "sql" fills both m_sSql and the display box; a "NewSql" node then replaces only the
			// executed text.
			XmlNode nodeSql = elQuery.SelectSingleNode("sql");
			if(nodeSql!=null)
			{
				m_sSql = nodeSql.InnerText;
				this.textBox1.Text = m_sSql;
			}

			nodeSql = elQuery.SelectSingleNode("NewSql");
			if(nodeSql != null)
				m_sSql = nodeSql.InnerText;

			// IndexOf of an empty condition returns 0, so nothing is cut then; e.g. SQL "select *
			// from T order by a" with condition "order by a" is trimmed to "select * from T ".
			int j = m_sSql.IndexOf(m_sWhereSql);
			if(j>0)	//sql后面可能带"order by"等sql语句
				m_sSql = m_sSql.Substring(0,j);
			m_sSumFields = elQuery.GetAttribute("合计字段");

			nodeSql = elQuery.SelectSingleNode("说明");
			this.textBoxRemark.Text = (nodeSql != null && nodeSql.InnerText != "")? nodeSql.InnerText : "请输入下面的查询参数，然后按查询结果按钮。";
			
			// Stays null when there is no 打印 node; the dialog receives it as is.
			m_xmlPrintTemplate = (XmlElement)elQuery.SelectSingleNode("打印");
		}

		/// <summary>
		/// A name with '_' after its first character is split into title and foundation type and is
		/// never a range; e.g. "X_Y类别" gives title "X", type "Y类别" and a class control. Labels are
		/// added even when no input control is created for an unknown value type.
		/// </summary>
		private void CreateXControl(XmlElement el,int x,int y)
		{
			string sParamName = el.GetAttribute("名称");
			string sTitle = el.GetAttribute("标题");
			if(sTitle == "")	sTitle = sParamName;
			string sValueType = el.GetAttribute("值类型");
			bool bRangeValue = el.GetAttribute("区域值") == "Y";

			int j = sParamName.IndexOf('_');
			if(j>0) //机构人员类型
			{
				sValueType = sParamName.Substring(j+1);
				sTitle = sParamName.Substring(0,j);
				bRangeValue = false;
				if(sValueType.Substring(sValueType.Length-2)!="类别")
					CreateFoundation(sParamName,sTitle,sValueType,x,y);
				else
					CreateFoundationClass(sParamName,sTitle,sValueType,x,y);
			}
			else if(bRangeValue)
				CreateRangeValue(sParamName,sTitle,sValueType,x,y);
			else
				CreateDiscrete(sParamName,sTitle,sValueType,x,y);

			//调整参数描述
			Label l = new Label();
			l.Text = sTitle;
			l.Location = new Point(x,y);
			l.AutoSize = true;
			this.Controls.Add(l);

			l = new Label();
			l.Text = el.GetAttribute("提示信息");
			// The hint is placed in the remark column, 3 px lower than the title label.
			l.Location = new Point(labelRemark.Left,y+3);
			l.AutoSize = true;
			this.Controls.Add(l);
		}

		/// <summary>
		/// An 80 px code control plus a sunken label filling the remaining width (272 - 80 = 192
		/// px), linked through Tag and RelatedItems under "名称".
		/// </summary>
		private void CreateFoundation(string sParamName, string sTitle, string sFoundationType,int x,int y)
		{
			XFoundation ctrl = new XFoundation();
			ctrl.FoundationType = sFoundationType;
			ctrl.Location = new Point(labelContent.Left,y);
			ctrl.Size = new Size(nFoundationWidth,21);
			this.Controls.Add(ctrl);
			Label l = new Label();
			l.Location =new Point(labelContent.Left+nFoundationWidth,y);
			l.Size = new Size(labelContent.Width-nFoundationWidth,21);
			l.BorderStyle = BorderStyle.Fixed3D;
			l.Text = "";
			this.Controls.Add(l);

			ctrl.Tag = l;
			ctrl.RelatedItems.Add("名称",l);
			ctrl.TabIndex = m_nTabIndex;
			ctrl.SelectFilter = "";
			m_nTabIndex ++;
			AddDiscreteParam(sParamName,sTitle,sFoundationType,ctrl);
		}

		/// <summary>
		/// FoundationType drops the "类别" suffix, but the recorded ValueType keeps the full string,
		/// so ParamValue always quotes its value.
		/// </summary>
		private void CreateFoundationClass(string sParamName, string sTitle, string sFoundationType,int x,int y)
		{
			XFoundationClass ctrl = new XFoundationClass();
			int j = sFoundationType.IndexOf("类别");
			ctrl.FoundationType = sFoundationType.Substring(0,j);
			ctrl.Location = new Point(labelContent.Left,y);
			ctrl.Size = new Size(nFoundationWidth,21);
			this.Controls.Add(ctrl);
			Label l = new Label();
			l.Location =new Point(labelContent.Left+nFoundationWidth,y);
			l.Size = new Size(labelContent.Width-nFoundationWidth,21);
			l.BorderStyle = BorderStyle.Fixed3D;
			l.Text = "";
			this.Controls.Add(l);

			ctrl.Tag = l;
			ctrl.RelatedItems.Add("名称",l);
			ctrl.TabIndex = m_nTabIndex;
			m_nTabIndex ++;
			AddDiscreteParam(sParamName,sTitle,sFoundationType,ctrl);
		}

		/// <summary>
		/// Returns null for any other type; date and time controls start at Common.Global.LogDate.
		/// </summary>
		private IXControl CreateValueType(string sValueType)
		{
			IXControl result = null;
			switch(sValueType)
			{
				case "时间":
				case "日期":
					result = new XDateTimePicker();
					result.Value = Common.Global.LogDate;
					break;
				case "数":
					result = new XNumberBox();
					break;
				case "文本":
					result = new XTextBox();
					break;
			}
			return result;
		}

		/// <summary>
		/// Two boxes, each w/2-10 wide, with a 20 px dash between; for w = 272 they sit at Left and
		/// Left+146, with the dash at Left+126.
		/// </summary>
		private void CreateRangeValue(string sParamName, string sTitle, string sValueType,int x,int y)
		{
			int w = labelContent.Width;
			IXControl ctrl = CreateValueType(sValueType);
			if(ctrl == null)
				return;
			ctrl.Control.Location = new Point(labelContent.Left,y);
			ctrl.Control.Size = new Size(w/2-10,21);
			ctrl.Control.TabIndex = m_nTabIndex;
			this.Controls.Add(ctrl.Control);
			m_nTabIndex++;

			Label l = new Label();
			l.Text = "－";
			l.TextAlign = ContentAlignment.MiddleCenter;
			l.Location = new Point(labelContent.Left+w/2-10,y);
			l.Size = new Size(20,21);
			this.Controls.Add(l);

			IXControl ctrl1 = CreateValueType(sValueType);
			ctrl1.Control.Location = new Point(labelContent.Left+w/2+10,y);
			ctrl1.Control.Size = new Size(w/2-10,21);
			ctrl1.Control.TabIndex = m_nTabIndex;
			this.Controls.Add(ctrl1.Control);
			m_nTabIndex++;

			AddRangeParam(sParamName,sTitle,sValueType,ctrl,ctrl1);
		}

		private void CreateDiscrete(string sParamName, string sTitle, string sValueType,int x,int y)
		{
			IXControl ctrl = CreateValueType(sValueType);
			if(ctrl == null)
				return;
			ctrl.Control.Location = new Point(labelContent.Left,y);
			ctrl.Control.Size = new Size(labelContent.Width,21);
			ctrl.Control.TabIndex = m_nTabIndex;
			this.Controls.Add(ctrl.Control);
			m_nTabIndex++;

			AddDiscreteParam(sParamName,sTitle,sValueType,ctrl);
		}

		/// <summary>
		/// Discrete parameters leave XControl1 null, so "name.R" placeholders fail on them.
		/// </summary>
		private void AddDiscreteParam(string sParamName, string sTitle, string sValueType,IXControl ctrl)
		{
			ParamBase p = new ParamBase();
			p.ParamName = sParamName;
			p.Title = sTitle;
			p.ValueType = sValueType;
			p.XControl = ctrl;
			m_ParamControls.Add(sParamName,p);
			m_ParamList.Add(p);
		}

		private void AddRangeParam(string sParamName, string sTitle, string sValueType, IXControl ctrl, IXControl ctrl1)
		{
			ParamBase p = new ParamBase();
			p.ParamName = sParamName;
			p.Title = sTitle;
			p.ValueType = sValueType;
			p.XControl = ctrl;
			p.XControl1 = ctrl1;

			m_ParamControls.Add(sParamName,p);
			m_ParamList.Add(p);
		}

		/// <summary>
		/// "name.L" or a plain name reads the first control and "name.R" the second. Unknown names
		/// yield the marker {?name?}, which is returned unquoted. Non-numeric values are trimmed,
		/// quote-doubled and wrapped, so O'Neil becomes 'O''Neil' and empty becomes ''. A "数" value
		/// that does not parse in the current culture becomes "".
		/// </summary>
		private string ParamValue(string sParam)
		{
			int h = sParam.IndexOf('.');
			string s1 = sParam;
			string s2 = "";
			if(h >0)
			{
				s1 = sParam.Substring(0,h);
				s2 = sParam.Substring(h+1);
			}
			ParamBase p = (ParamBase)this.m_ParamControls[s1];
			string result = "{?" + s1 + "?}";	//not found flag
			if(p != null)
			{
				switch(s2)
				{
					case "":
						result = p.XControl.Value == null ? "" : p.XControl.Value.ToString();
						break;
					case "L":
						result = p.XControl.Value == null ? "" : p.XControl.Value.ToString();
						break;
					case "R":
						result = p.XControl1.Value == null ? "" : p.XControl1.Value.ToString();
						break;
				}
				if(p.ValueType != "数")
					result = "'" + result.Trim().Replace("'","''") + "'";
				else
				{
					double dNumber;
					if(!double.TryParse(result.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out dNumber))
						result = "";
				}
			}
			return result;
		}

		//组合完整的where字符串
		private string GetWhereSql()
		{
			string sql = "";

			XmlNodeList nl = m_xmlQuery.SelectNodes("参数集/参数");
			foreach(XmlNode n in nl)
			{
				XmlElement el = (XmlElement)n;
				string sWhere = el.GetAttribute("条件");
				bool bMustFill = el.GetAttribute("必填值") == "Y";
				if(sWhere == "")
					continue;
				string sResult = ProcessWhereSql(sWhere,true,bMustFill);
				if(sResult.Trim() == "")
					continue;	//参数没有输入
				if(sql.Trim() != "")	sql += " And ";
				sql = sql + "(" + sResult + ")";
			}

			sql = sql.Trim();
			string sWhere2 = ProcessWhereSql(m_sWhereSql,false,false);
			sWhere2 = sWhere2.Trim();
			if(sWhere2 != "")
			{
				bool bBackCondition = false;
				if(sWhere2.ToUpper().IndexOf("GROUP") == 0) bBackCondition = true;
				if(sWhere2.ToUpper().IndexOf("ORDER") == 0) bBackCondition = true;
				if(bBackCondition)
				{
					if(sql == "")	sql = " (1=1) ";
				}
				else
					if(sql != "")	sWhere2 = " And " + sWhere2;
				sql = sql + sWhere2;
			}
			return sql;
		}

		/// <summary>
		/// Copies text between placeholders and substitutes each {name}. A '{' without a closing
		/// '}' ends the scan and drops everything from that brace on. "岗位级别" comes from the
		/// operator's global value. An empty value in a mandatory parameter flags the error and
		/// shows a message; in skip mode (bSelectFlag) the method then returns "".
		/// </summary>
		private string ProcessWhereSql(string sWhere,bool bSelectFlag,bool bMustFill)
		{
			string sNew = "";
			int j = 0;
			int p2 = 0;
			while(true)
			{
				j = sWhere.IndexOf('{',p2);
				if(j<0)
				{
					sNew += sWhere.Substring(p2);
					break;
				}
				int p1 = sWhere.IndexOf('}',j+1);
				if(p1<0)
				{
					break;
				}
				sNew += sWhere.Substring(p2,j-p2);
				string sParamName = sWhere.Substring(j+1,p1-j-1);
				string sParamValue;
				if(sParamName == "岗位级别")
					sParamValue = Common.Global.OperatorPostClassNo;
				else
					sParamValue = this.ParamValue(sWhere.Substring(j+1,p1-j-1));
				if(sParamValue == "''" || sParamValue == "")
					if(bMustFill)
					{
						m_bSelectError = true;
						MessageBox.Show(this,"必填参数[" + sParamName + "]没有填写内容","错误" ,MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				if(sParamValue == "''" || sParamValue == "")
					if(bSelectFlag)		return "";
				sNew += sParamValue;
				p2 = p1 + 1;
			}
			return sNew;
		}

		//完整的sql语句
		private string SQL
		{
			// Expands placeholders in the base SQL without skipping, then adds " Where " only if
			// the last five characters of the trimmed base do not already contain WHERE.
			get
			{
				m_bSelectError = false;
				string sPre = this.ProcessWhereSql(m_sSql,false,false);
				string sWhere = GetWhereSql();
				if(sWhere.Trim() != "")
				{
					string ss = sPre.Trim();
					int nn = ss.Length;
					ss = ss.Substring(nn-5);
					if(ss.ToUpper().IndexOf("WHERE") <0)
						sWhere = " Where " + sWhere;
				}
				return sPre + sWhere;
			}
		}

		/// <summary>
		/// slqdatetime值去掉默认的0:00:00时分秒，仅显示年月日
		/// </summary>
		private string CutZeroTime(string sValue)
		{
			// Removes eight characters (the space and the seven-character time) when the value
			// ends with "0:00:00".
			if(sValue.Length<=8)			//1900/1/1 0:00:00
				return sValue;
			if(sValue.Substring(sValue.Length-7)=="0:00:00") //00:00:00
				return sValue.Substring(0,sValue.Length-8);
			return sValue;
		}

		/// <summary>
		/// 参数值
		/// </summary>
		private XmlDocument ParamValuesXml
		{
			// One 参数 element per recorded parameter with name, title and value; ranges read "low 至
			// high", and null values become empty.
			get
			{
				XmlDocument xml = new XmlDocument();
				xml.LoadXml("<条件/>");
				foreach(ParamBase p in this.m_ParamList)
				{
					XmlElement el = xml.CreateElement("参数");
					el.SetAttribute("名称",p.ParamName);
					el.SetAttribute("标题",p.Title);
					string sValue = p.XControl.Value == null? "":this.CutZeroTime(p.XControl.Value.ToString());
					if(p.XControl1 != null)
					{
						string sValue1 = p.XControl1.Value == null? "":this.CutZeroTime(p.XControl1.Value.ToString());
						sValue = sValue + " 至 " + sValue1;
					}
					el.SetAttribute("值",sValue);
					xml.DocumentElement.AppendChild(el);
				}
				return xml;
			}
		}

		/// <summary>
		/// Shows the composed SQL in the hidden box, runs it, and on success passes the first table
		/// to the dialog; a null data set shows the error text followed by the SQL.
		/// </summary>
		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			Cursor previous = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			m_bSelectError = false;
			string sql = this.SQL;
			if(m_bSelectError)
				return;
			this.textBox1.Text = sql;
			FormQueryResult dlg = new FormQueryResult();
			string sErr;
			System.Data.DataSet ds = Common.Global.Request.ExecuteSQLQuery(sql,out sErr);
			Cursor.Current = previous;

			if(ds != null)
			{
				dlg.Title = this.labelTitle.Text;
				dlg.ParamValues = this.ParamValuesXml;
				dlg.SumFields = m_sSumFields;
				dlg.DataTable = ds.Tables[0];
			    dlg.PrintTemplate = m_xmlPrintTemplate;
				dlg.ShowDialog(this.FindForm());
			}
			else
				System.Windows.Forms.MessageBox.Show(this,sErr + "\r\n" + sql,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
		}

		private void XQueryPanel_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Evaluating SQL here can also raise the mandatory-parameter message.
		/// </summary>
		private void ShowSQL()
		{
			Form dlg = new Form();
			dlg.StartPosition = FormStartPosition.CenterScreen;
			TextBox t = new TextBox();
			t.Multiline = true;
			t.Dock = DockStyle.Fill;
			dlg.Controls.Add(t);
			t.Text = this.SQL;
			dlg.ShowDialog(FindForm());
		}

		private void XQueryPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Equality means Control must be the only modifier held; Ctrl+Shift does not trigger
			// it.
			if(System.Windows.Forms.Control.ModifierKeys ==System.Windows.Forms.Keys.Control)
				this.ShowSQL();
		}
	}
}
