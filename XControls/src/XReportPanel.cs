/*
 * Builds a report parameter panel from a query XML element. The constructor copies the element
 * into a private document, and CreateOptions reads its title, description, page query and print
 * template. CreateXControl then lays out one row of input controls for each 参数 node. Each row's
 * inputs are recorded as a ParamBase in two places: in m_ParamControls, keyed by name for lookup,
 * and in m_ParamList, which keeps creation order. When the report button is pressed,
 * ParamValuePage writes each input's formatted value into the copied query's 参数定义/参数 elements. The
 * filled XML and a readable summary of the values are then handed to FormQueryPageResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Globalization;
using Common;
using CrystalDecisions.Shared;

namespace XControls
{
	public class XReportPanel : System.Windows.Forms.UserControl
	{
		const int nFoundationWidth = 80; //!< 基础信息类操作控件的宽度（像素）
		private string m_sSql;
		/// <summary>
		/// One entry per parameter row. XControl holds the single or left-hand input, and XControl1
		/// stays null except for range parameters; ParamValuesXml uses that null test to decide
		/// whether to join two values.
		/// </summary>
		private class ParamBase
		{
			public string ParamName;
			public string ValueType;
			public string Title;
			public IXControl XControl;
			public IXControl XControl1; //!< 用于范围取值的右边一个控件
		}

		/// <summary>
		/// Both collections hold the same ParamBase objects. The Hashtable serves name lookups in
		/// ParamValue, and the ArrayList keeps row order for ParamValuesXml.
		/// </summary>
		private Hashtable m_ParamControls = new Hashtable();
		private ArrayList m_ParamList = new ArrayList();
		/// <summary>
		/// Tab order counter for created inputs. Starting at 1000 places them after the report
		/// button (tab index 1) and before the description group (1012).
		/// </summary>
		private int m_nTabIndex = 1000;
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
		private System.Xml.XmlDocument m_xmlQuery;
		private System.Xml.XmlElement m_xmlPageQuery;
		private System.Xml.XmlElement m_xmlPrintTemplate;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XReportPanel(System.Xml.XmlElement elQuery)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			m_xmlQuery = new XmlDocument();
			// Working on a private copy means ParamValuePage can overwrite 参数 text on each click
			// without altering the caller's element.
			m_xmlQuery.LoadXml(elQuery.OuterXml);
			CreateOptions(m_xmlQuery.DocumentElement);
			// Moves focus to the next tab stop after the report button. Because created inputs are
			// numbered from 1000, this is the first parameter input when any exist.
			this.SelectNextControl(buttonShow,true,true,true,true);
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
			this.buttonShow.Text = "报表结果...";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.textBoxRemark});
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 96);
			this.groupBox1.TabIndex = 1012;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "报表说明";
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
			// XReportPanel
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
			this.Name = "XReportPanel";
			this.Size = new System.Drawing.Size(536, 408);
			this.Load += new System.EventHandler(this.XQueryPanel_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.XQueryPanel_MouseDown);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 根据配置文件信息创建查询器
		/// </summary>
		/// <param name="elQuery"></param>
		private void CreateOptions(XmlElement elQuery)
		{
			labelTitle.Text = elQuery.GetAttribute("标题");
			XmlNodeList nl = elQuery.SelectNodes("参数集/参数");
			int x = labelName.Left;
			// Rows start 25 pixels below the column headers and advance 24 pixels each, so the
			// third parameter sits at labelName.Top + 73.
			int y = labelName.Top + 25;
			foreach(XmlNode node in nl)
			{
				CreateXControl((XmlElement)node,x,y);
				y += 24;
			}
			// With no parameters the column headers are hidden and the centered notice is shown
			// instead.
			if(nl.Count == 0)
			{
				labelNone.Visible = true;
				labelName.Visible = false;
				labelContent.Visible = false;
				labelRemark.Visible = false;
			}
			XmlNode elPage = elQuery.SelectSingleNode("分页查询");
			if(elPage != null)
			{
				m_sSql = elPage.OuterXml;
				textBox1.Text = m_sSql;
			}
			XmlNode elRemark = elQuery.SelectSingleNode("说明");
			if(elRemark != null && elRemark.InnerText != "")
				textBoxRemark.Text = elRemark.InnerText;
			else
				textBoxRemark.Text = "请输入下面的查询参数，然后按查询结果按钮。";
			// Null when the query has no 打印 element; it is passed to the result form as is.
			m_xmlPrintTemplate = (XmlElement)elQuery.SelectSingleNode("打印");
		}

		/// <summary>
		/// 根据XML信息创建一个或一组输入操作控件
		/// </summary>
		/// <param name="el"></param>
		private void CreateXControl(XmlElement el,int x,int y)
		{
			string sParamName = el.GetAttribute("名称");
			string sTitle = el.GetAttribute("标题");
			if(sTitle == "")
				sTitle = sParamName;
			string sValueType = el.GetAttribute("值类型");
			bool bRange = el.GetAttribute("区域值") == "Y";

			// A name with an underscore after its first character overrides the 值类型 and 区域值
			// attributes. For example, with name "A_B类别" the title becomes "A" and the value type
			// "B类别"; because the last two characters are "类别", a class selector is created. Any
			// other suffix creates a plain foundation selector.
			int n = sParamName.IndexOf('_');
			if(n > 0)
			{
				sValueType = sParamName.Substring(n+1);
				sTitle = sParamName.Substring(0,n);
				bRange = false;
				string sFoundationType = sValueType.Substring(sValueType.Length-2);
				if(sFoundationType != "类别")
					CreateFoundation(sParamName,sTitle,sValueType,x,y);
				else
					CreateFoundationClass(sParamName,sTitle,sValueType,x,y);
			}
			else if(bRange)
				CreateRangeValue(sParamName,sTitle,sValueType,x,y);
			else
				CreateDiscrete(sParamName,sTitle,sValueType,x,y);

			// The title label and the 提示信息 label are added even when CreateDiscrete or
			// CreateRangeValue skipped an unknown type, so such a row shows text without an input.
			Label label = new Label();
			label.Text = sTitle;
			label.Location = new Point(x,y);
			label.AutoSize = true;
			this.Controls.Add(label);
			label = new Label();
			label.Text = el.GetAttribute("提示信息");
			label.Location = new Point(labelRemark.Left,y+3);
			label.AutoSize = true;
			this.Controls.Add(label);
		}

		/// <summary>
		/// 创建基础信息选择器
		/// </summary>
		/// <param name="sParamName"></param>
		/// <param name="sFoundationType"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
        void CreateFoundation(string sParamName,string sTitle, string sFoundationType,int x,int y)
		{
			XFoundation xFoundation = new XFoundation();
			xFoundation.FoundationType = sFoundationType;
			// The selector takes the first 80 pixels of the content column and a sunken label
			// fills the rest; with the designer width of 272, that label is 192 pixels wide.
			xFoundation.Location = new Point(labelContent.Left,y);
			xFoundation.Size = new Size(nFoundationWidth,21);
			this.Controls.Add(xFoundation);
			Label label = new Label();
			label.Location = new Point(labelContent.Left+nFoundationWidth,y);
			label.Size = new Size(labelContent.Width-nFoundationWidth,21);
			label.BorderStyle = BorderStyle.Fixed3D;
			label.Text = "";
			this.Controls.Add(label);
			// The label is handed to the selector both as Tag and under the key 名称 in
			// RelatedItems.
			xFoundation.Tag = label;
			xFoundation.RelatedItems.Add("名称",label);
			xFoundation.TabIndex = m_nTabIndex;
            xFoundation.SelectFilter = "";
			m_nTabIndex++;
			// 加到参数集中
            AddDiscreteParam(sParamName, sTitle, sFoundationType, xFoundation);
		}

		/// <summary>
		/// 创建基础信息类别选择器
		/// </summary>
		/// <param name="sParamName"></param>
		/// <param name="sFoundationType"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		void CreateFoundationClass(string sParamName,string sTitle, string sFoundationType,int x,int y)
		{
			XFoundationClass xFoundation = new XFoundationClass();
			int n = sFoundationType.IndexOf("类别");
			// Strips the trailing 类别 so the selector receives the base type, e.g. "B类别" becomes
			// "B". The full string is still recorded as the parameter's value type.
			xFoundation.FoundationType = sFoundationType.Substring(0, n);
			xFoundation.Location = new Point(labelContent.Left,y);
			xFoundation.Size = new Size(nFoundationWidth,21);
			this.Controls.Add(xFoundation);
			Label label = new Label();
			label.Location = new Point(labelContent.Left+nFoundationWidth,y);
			label.Size = new Size(labelContent.Width-nFoundationWidth,21);
			label.BorderStyle = BorderStyle.Fixed3D;
			label.Text = "";
			this.Controls.Add(label);
			xFoundation.Tag = label;
			xFoundation.RelatedItems.Add("名称",label);
			xFoundation.TabIndex = m_nTabIndex;
			m_nTabIndex++;
			// 加到参数集中
			AddDiscreteParam(sParamName,sTitle,sFoundationType,xFoundation);
		}

		/// <summary>
		/// Maps a value type to an input. 日期 and 时间 give a date-time picker preset to
		/// Global.LogDate, 数 gives a number box and 文本 a text box. Any other type returns null, so
		/// callers skip the row.
		/// </summary>
		private IXControl CreateValueType(string sValueType)
		{
			IXControl ctrl = null;
			switch(sValueType)
			{
				case "日期":
				case "时间":
					ctrl = new XDateTimePicker();
					ctrl.Value = Global.LogDate;
					break;
				case "数":
					ctrl = new XNumberBox();
					break;
				case "文本":
					ctrl = new XTextBox();
					break;
				default:
					break;
			}
			return ctrl;
		}
		/// <summary>
		/// 创建区域值（大于等于小于等于）
		/// </summary>
		/// <param name="sValueType"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
        void CreateRangeValue(string sParamName, string sTitle, string sValueType, int x, int y)
		{
			// Splits the content column around a 20-pixel dash. With width 272, each input is 126
			// pixels wide, the dash spans offsets 126 to 146, and the right input starts at offset
			// 146.
			int nWidth = this.labelContent.Width;
			// A range needs a known type; an unknown one returns null and is skipped.
			IXControl ctrl = CreateValueType(sValueType);
			if(ctrl == null)
				return;
			ctrl.Control.Location = new Point(labelContent.Left,y);
			ctrl.Control.Size = new Size(nWidth/2-10,21);
			ctrl.Control.TabIndex = m_nTabIndex;
			this.Controls.Add(ctrl.Control);
			m_nTabIndex++;
		    Label label = new Label();
            label.Text = "－";
			label.TextAlign = ContentAlignment.MiddleCenter;
            label.Location = new Point(labelContent.Left + nWidth / 2 -10, y);
			label.Size = new Size(20,21);
            this.Controls.Add(label);
			IXControl ctrl1 = CreateValueType(sValueType);
			ctrl1.Control.Location = new Point(labelContent.Left + nWidth/2 + 10,y);
			ctrl1.Control.Size = new Size(nWidth/2-10,21);
			ctrl1.Control.TabIndex = m_nTabIndex;
			this.Controls.Add(ctrl1.Control);
			m_nTabIndex ++;
			//加到参数集中
            AddRangeParam(sParamName, sTitle, sValueType, ctrl, ctrl1);
		}

		/// <summary>
		/// 创建离散值控件
		/// </summary>
		/// <param name="sParamName"></param>
		/// <param name="sValueType"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
        void CreateDiscrete(string sParamName, string sTitle, string sValueType, int x, int y)
		{
			// Unknown types get no control and no ParamBase entry, so ParamValue later returns
			// their unresolved placeholder.
			IXControl xControl = CreateValueType(sValueType);
			if(xControl == null)
				return;
			xControl.Control.Location = new Point(labelContent.Left,y);
			xControl.Control.Size = new Size(labelContent.Width,21);
			xControl.Control.TabIndex = m_nTabIndex;
			this.Controls.Add(xControl.Control);
			m_nTabIndex++;
			// 加到参数集中
            AddDiscreteParam(sParamName, sTitle, sValueType, xControl);
		}

		/// <summary>
		/// 添加离散控件
		/// </summary>
		/// <param name="xControl"></param>
		/// <param name="sParamName"></param>
		/// <param name="sValueType"></param>
        private void AddDiscreteParam(string sParamName, string sTitle, string sValueType, IXControl xControl)
		{
			ParamBase pb = new ParamBase();
			pb.ParamName = sParamName;
            pb.Title = sTitle;
			pb.ValueType = sValueType;
			pb.XControl = xControl;
			// Hashtable.Add throws ArgumentException if two parameters share a name, so parameter
			// names in the configuration must be unique.
			this.m_ParamControls.Add(sParamName,pb);
			this.m_ParamList.Add(pb);
		}
		/// <summary>
		/// 添加范围类控件
		/// </summary>
		/// <param name="xControl"></param>
		/// <param name="xControl1"></param>
		/// <param name="sParamName"></param>
		/// <param name="sValueType"></param>
		private void AddRangeParam(string sParamName,string sTitle, string sValueType,IXControl xControl,IXControl xControl1)
		{
			ParamBase pb = new ParamBase();
			pb.ParamName = sParamName;
            pb.Title = sTitle;
			pb.ValueType = sValueType;
			pb.XControl = xControl;
			pb.XControl1 = xControl1;
			// Same uniqueness rule as AddDiscreteParam; XControl1 holds the right-hand bound.
			this.m_ParamControls.Add(sParamName,pb);
			this.m_ParamList.Add(pb);
		}

		/// <summary>
		/// 返回指定参数的值
		/// </summary>
		/// <param name="sParam"></param>
		/// <returns></returns>
		private string ParamValue(string sParam)
		{
			// A reference may carry a part suffix after a dot: "P.R" reads the right input of
			// range P, while plain "P" and "P.L" both read the left or only input. A leading dot
			// is not treated as a separator, because n must be above zero.
			int n = sParam.IndexOf('.');
			string sParamName = sParam;
			string sPartName = "";
			if(n > 0)
			{
				sParamName = sParam.Substring(0,n);
				sPartName = sParam.Substring(n+1);
			}
			ParamBase pb = (ParamBase)m_ParamControls[sParamName];
			// Names with no matching parameter return this placeholder unquoted. Matched names
			// with an unrecognised suffix also keep it, but it then passes through the quoting
			// below.
			string sParamValue = "{?"+sParamName+"?}";
			if(pb != null)
			{
				switch(sPartName) // main part
				{
					case "":
						sParamValue = pb.XControl.Value==null?"":pb.XControl.Value.ToString();
						break;
					case "L":
						sParamValue = pb.XControl.Value==null?"":pb.XControl.Value.ToString();
						break;
					case "R":
						sParamValue = pb.XControl1.Value==null?"":pb.XControl1.Value.ToString();
						break;
				}
				// add ' '
				if(pb.ValueType != "数")
					sParamValue = "'"+sParamValue.Trim().Replace("'","''")+"'";
				else
					sParamValue = NumberLiteral(sParamValue);
			}
			// For non-数 types the result is a quoted literal: the value is trimmed, single quotes
			// are doubled and the whole is wrapped in quotes, so a'b becomes 'a''b'. 数 types go
			// through NumberLiteral instead.
			return sParamValue;
		}

		/// <summary>
		/// 数值参数：合法数字原样返回，否则按文本加引号
		/// </summary>
		/// <param name="sValue"></param>
		/// <returns></returns>
		private static string NumberLiteral(string sValue)
		{
			string s = sValue.Trim();
			decimal d;
			// NumberStyles.Float with the invariant culture accepts forms like "-12.5" or "1e3",
			// which are returned unchanged, and empty input passes through as an empty string.
			// Input such as "12,5" or "abc" comes back quoted.
			if(s == "" || decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				return s;
			return "'"+s.Replace("'","''")+"'";
		}

		/// <summary>
		/// 如果长度大于8个字符则去除之，并且是以0:00:00结束，因为查询的日期用于之前则使用到yyyy-mm-dd 0:00:00
		/// </summary>
		/// <param name="sValue"></param>
		/// <returns></returns>
		private string CutZeroTime(string sValue)
		{
			// " 0:00:00" is exactly 8 characters, so a shorter string cannot end with it. A value
			// ending in " 0:00:00" loses that suffix, while one ending in " 13:05:00" is kept
			// whole.
			if(sValue.Length <= 8)
				return sValue;
			else if(sValue.Substring(sValue.Length-8) == " 0:00:00")
				return sValue.Substring(0,sValue.Length-8);
			else
				return sValue;
		}

		/// <summary>
		/// 返回XML参数集字符串
		/// </summary>
		private XmlDocument ParamValuesXml
		{
			get 
			{
				// Rebuilt on every read: a 条件 root with one 参数 per row, in creation order. Range
				// values are joined as "left 至 right", and midnight times are trimmed by
				// CutZeroTime.
				XmlDocument dom = new XmlDocument();
				dom.LoadXml("<条件/>");
				XmlElement elParam;
				foreach(ParamBase pb in this.m_ParamList)
				{
					elParam = dom.CreateElement("参数");
					elParam.SetAttribute("名称",pb.ParamName);
                    elParam.SetAttribute("标题", pb.Title);
					string sValue =  pb.XControl.Value==null?"":CutZeroTime(pb.XControl.Value.ToString());
					if(pb.XControl1 != null)
					{
						string sValue1 =  pb.XControl1.Value==null?"":CutZeroTime(pb.XControl1.Value.ToString());
                        sValue = sValue + " 至 " + sValue1;
					}
					elParam.SetAttribute("值",sValue);
					dom.DocumentElement.AppendChild(elParam);
				}
				return dom;
			}
		}

		/// <summary>
		/// 分页查询，主要用于创建整个SQL语句中的参数值
		/// </summary>
		private void ParamValuePage()
		{
			// m_xmlPageQuery is the root of the private copy, so the values written below become
			// part of the XML that buttonShow_Click and ShowSQL output.
			m_xmlPageQuery = m_xmlQuery.DocumentElement;
			XmlNodeList nl = m_xmlPageQuery.SelectNodes("参数定义/参数");
			XmlElement elParam;
			string sParamName;
			string sValue;
			foreach(XmlNode node in nl)
			{
				elParam = (XmlElement)node;
				sParamName = elParam.GetAttribute("名称");
				if(sParamName == "")
					continue;
				// The 名称 attribute is passed whole as a reference, so a 名称 such as "P.R" fills the
				// element with the right-hand bound of P.
				sValue = this.ParamValue(sParamName);
				elParam.InnerText = sValue;
			}
		}

		/// <summary>
		/// 按表格显示
		/// </summary>
		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			ParamValuePage();
			// ParamValuePage must run first: it sets m_xmlPageQuery and fills in the values that
			// this string and QueryTemplate carry.
			string sPage = m_xmlPageQuery.OuterXml;
			textBox1.Text = sPage;
			FormQueryPageResult form = new FormQueryPageResult();
			form.Title = labelTitle.Text;
			form.ParamValues = this.ParamValuesXml;
			form.QueryTemplate = m_xmlQuery.OuterXml;
			form.PrintTemplate = this.m_xmlPrintTemplate;
			// ReturnFlag is read after all inputs are set on the form. When it is false, the
			// form's message and the filled query XML are shown and the dialog is not opened.
			if(!form.ReturnFlag)
				// 调试之用，查询SQL语句有问题的时候告诉错误信息
				MessageBox.Show(this,form.ReturnStr+"\r\n"+sPage,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			else
			{
				// Exceptions raised while the dialog runs are shown together with the form's
				// ReturnStr rather than propagated.
				try
				{
					form.ShowDialog(this.FindForm());
				}
				catch(Exception ex)
				{
					MessageBox.Show(this,"错误: "+ex.Message+"\n"+form.ReturnStr);
				}
			}
		}

		private void XQueryPanel_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// show SQL statement
		/// </summary>
		private void ShowSQL()
		{
			// Relies on m_xmlPageQuery, which ParamValuePage assigns; the MouseDown handler calls
			// that first.
			Form form = new Form();
			form.StartPosition = FormStartPosition.CenterScreen;
			TextBox tb = new TextBox();
			tb.Multiline = true;
			tb.Dock = DockStyle.Fill;
			form.Controls.Add(tb);
			tb.Text = m_xmlPageQuery.OuterXml;
			form.ShowDialog(this.FindForm());
		}
		/// <summary>
		/// event for show SQL statement
		/// </summary>
		private void XQueryPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only Ctrl held, with no other modifier, plus a mouse press on the panel background
			// refreshes the parameter values and displays the filled query XML.
			if(Control.ModifierKeys == Keys.Control)
			{
				ParamValuePage();
				ShowSQL();
			}
		}
	}
}
