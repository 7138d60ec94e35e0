/*
 * Builds a parameter-entry panel for a Crystal Reports report, then opens that report in a viewer
 * form with the entered values. The constructor runs CreateOptions, which reads an XML description
 * (an optional 说明 node plus 参数 nodes). For each 参数 node it calls CreateXControl, which picks a
 * foundation, foundation-class, range or discrete input, places it one 24-pixel row lower and
 * records it as a ParamBase in m_ParamControls. All creators share m_nTabIndex, so tab order
 * follows creation order and the show button comes last. On click, each recorded ParamBase turns
 * its control's value into a ParameterField for the viewer.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Common;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

namespace XControls
{
	/// <summary>
	/// 水晶报表的参数设置。
	/// </summary>
	public class XReportOption : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Width of the code box in foundation rows; the name label beside it takes the rest of
		/// labelContent's width, e.g. 272 - 80 = 192 pixels starting at x 96 + 80 = 176.
		/// </summary>
		private const int nFoundationWidth = 80;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelContent;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonShow;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxRemark;
		/// <summary>
		/// Next tab index to hand out, starting at 1; every created input takes one and increments
		/// it, and CreateOptions gives the final value to buttonShow.
		/// </summary>
		private int m_nTabIndex = 1;
		/// <summary>
		/// Holds ParamBase entries (DiscreteParam or RangeParam) in row order; buttonShow_Click
		/// walks this list to build the report parameters.
		/// </summary>
		private ArrayList m_ParamControls = new ArrayList();
		private string m_sReportName;
		private string m_sReportFile;
		private System.ComponentModel.Container components = null;

		//////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 构建报表参数,要求sReportName!=null && sReportFile!=null
		/// </summary>
		public XReportOption(string sReportName,string sReportFile)
		{
			InitializeComponent();
			labelTitle.Text = sReportName;
			m_sReportName = sReportName;
			m_sReportFile = sReportFile;
			// Any exception while building the parameter rows is shown in a message box, leaving
			// the control with only its designer layout.
			try{
				string sXml = "";
				CreateOptions(sXml);
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.buttonShow = new System.Windows.Forms.Button();
			this.labelName = new System.Windows.Forms.Label();
			this.labelContent = new System.Windows.Forms.Label();
			this.labelRemark = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxRemark = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonShow
			// 
			this.buttonShow.Location = new System.Drawing.Point(240, 248);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(128, 32);
			this.buttonShow.TabIndex = 1000;
			this.buttonShow.Text = "显示报表...";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelName.Location = new System.Drawing.Point(16, 128);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(54, 14);
			this.labelName.TabIndex = 5;
			this.labelName.Text = "参数名称";
			// 
			// labelContent
			// 
			this.labelContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelContent.Location = new System.Drawing.Point(96, 128);
			this.labelContent.Name = "labelContent";
			this.labelContent.Size = new System.Drawing.Size(272, 14);
			this.labelContent.TabIndex = 6;
			this.labelContent.Text = "参数内容";
			this.labelContent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelRemark
			// 
			this.labelRemark.AutoSize = true;
			this.labelRemark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelRemark.Location = new System.Drawing.Point(376, 128);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Size = new System.Drawing.Size(54, 14);
			this.labelRemark.TabIndex = 7;
			this.labelRemark.Text = "参数说明";
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(560, 32);
			this.labelTitle.TabIndex = 1001;
			this.labelTitle.Text = "标题";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(276, 14);
			this.label1.TabIndex = 1002;
			this.label1.Text = "此报表没有参数，请直接按下面的显示报表按钮。";
			this.label1.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.textBoxRemark});
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(544, 72);
			this.groupBox1.TabIndex = 1003;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "说明";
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
			this.textBoxRemark.Size = new System.Drawing.Size(538, 52);
			this.textBoxRemark.TabIndex = 0;
			this.textBoxRemark.Text = "";
			// 
			// XReportOption
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.label1,
																		  this.labelTitle,
																		  this.labelRemark,
																		  this.labelContent,
																		  this.labelName,
																		  this.buttonShow});
			this.Name = "XReportOption";
			this.Size = new System.Drawing.Size(560, 360);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XReportOption_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// 生成报表参数输入界面
		/// </summary>
		private void CreateOptions(string sOptionXml)
		{
			XmlDocument opXml = new XmlDocument();
			opXml.LoadXml(sOptionXml);
			//增加说明
			XmlNode noRemark = opXml.DocumentElement.SelectSingleNode("说明");
			if(noRemark!=null)
				textBoxRemark.Text = noRemark.InnerText;
			else
				textBoxRemark.Text = "请输入下面的报表参数，然后按显示按钮。";

			//访问参数节点
			XmlNodeList list = opXml.DocumentElement.SelectNodes("参数");
			// Rows start 25 pixels under the column headers; with labelName.Top = 128 the first
			// row is at y 153, the second at 177.
			int x = labelName.Left;
			int y = labelName.Top+25;
			foreach(XmlNode node in list)
			{
				CreateXControl((XmlElement)node,x,y);
				y += 24;
			}

			// buttonShow is already visible from the designer, so this line has no effect on its
			// own.
			if(list.Count==0)
				buttonShow.Visible = true;

			// Places the button 30 pixels below the next free row; with two parameters y ends at
			// 153 + 48 = 201, so the button's top is 231.
			buttonShow.Top = y+30;
			buttonShow.TabIndex = m_nTabIndex;
		}
		//////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 动态建立标准输入控件
		/// </summary>
		/// <param name="el"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		private void CreateXControl(XmlElement el,int x,int y)
		{	//取输入项名称 = "日期_开始"
			// The name is both the Crystal parameter name and, when it contains an underscore, the
			// source of the title and input type.
			string sParamName = el.GetAttribute("名称");
			//取输入参数标题 = "日期"
			string sText = el.GetAttribute("标题");
			if(sText=="") sText = sParamName;
			//取输入参数类型 如："StringField"
			string sValueType = el.GetAttribute("值类型");
			bool bRange = (el.GetAttribute("区域值")=="Y");
			//判断是否是基础类型参数
			int nSplit = sParamName.IndexOf('_');
			// An underscore after the first character marks a foundation parameter: for "日期_开始"
			// the title becomes "日期", the type becomes "开始", and any 区域值 flag is ignored.
			if(nSplit>0)
			{
				sValueType = sParamName.Substring(nSplit+1);
				sText = sParamName.Substring(0, nSplit);
				bRange = false;
				// A suffix ending in "类别" selects the class picker; the suffix needs at least two
				// characters for this check to run.
				if(sValueType.Substring(sValueType.Length-2)!="类别")
					CreateFoundation(sParamName,sValueType,x,y);
				else
					CreateFoundationClass(sParamName,sValueType,x,y);
			}
			//如果是拆分参数类型(区域值)
			else if(bRange)
				CreateRangeValue(sParamName,sValueType,x,y);
			else
				CreateDiscrete(sParamName,sValueType,x,y);

			//建立参数标题
			Label lbl = new Label();
			lbl.Text = sText;
			lbl.Location = new Point(x,y);
			lbl.AutoSize = true;
			Controls.Add(lbl);

			//建立参数说明
			lbl = new Label();
			lbl.Text = el.GetAttribute("提示信息");
			// The hint sits 3 pixels lower than the row so its text lines up with the 21-pixel
			// input boxes.
			lbl.Location = new Point(labelRemark.Left,y+3);
			lbl.AutoSize = true;
			Controls.Add(lbl);
		}

		//////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 建立查询参数
		/// </summary>
		private void AddDiscreteParam(string sParamName,IXControl ctrl)
		{
			DiscreteParam param = new DiscreteParam();
			param.ParamName = sParamName;
			param.XControl = ctrl;
			m_ParamControls.Add(param);
		}
		//////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 建立查询参数
		/// </summary>
		private void AddRangeParam(string sParamName, IXControl ctrl, IXControl ctrl1)
		{
			RangeParam param = new RangeParam();
			param.ParamName = sParamName;
			param.XControl = ctrl;
			param.XControl1 = ctrl1;
			m_ParamControls.Add(param);
		}


		/// <summary>
		/// 建立基础类型
		/// </summary>
		/// <param name="sFoundationType"></param>
		private void CreateFoundation(string sParamName, string sFoundationType, int x, int y)
		{
			XFoundation control = new XFoundation();
			control.FoundationType = sFoundationType;
			control.Location = new Point(labelContent.Left, y);
			control.Size = new Size(nFoundationWidth,21);
			Controls.Add(control);

			Label label = new Label();
			label.Location = new Point(labelContent.Left+nFoundationWidth, y);
			label.Size = new Size(labelContent.Width-nFoundationWidth, 21);
			label.BorderStyle = BorderStyle.Fixed3D;
			label.Text = "";
			Controls.Add(label);

			// The label starts out showing the raw foundation type; the XFoundation control can
			// reach it through Tag and through the "名称" related item.
			label.Text = control.FoundationType;
			control.Tag = label;
			control.RelatedItems.Add("名称",label);  //相关项

			control.TabIndex = m_nTabIndex;
			m_nTabIndex++;

			//增加参数输入控件
			AddDiscreteParam(sParamName,control);
		}
		/// <summary>
		/// 输入基础类名
		/// </summary>
		private void CreateFoundationClass(string sParamName, string sFoundationType, int x, int y)
		{
			XFoundationClass control = new XFoundationClass();
			// Keeps only the part before the first "类别", so "部门类别" gives the type "部门".
			int n = sFoundationType.IndexOf("类别");
			control.FoundationType = sFoundationType.Substring(0, n);
			control.Location = new Point(labelContent.Left, y);
			control.Size = new Size(nFoundationWidth,21);
			Controls.Add(control);

			Label label = new Label();
			label.Location = new Point(labelContent.Left+nFoundationWidth, y);
			label.Size = new Size(labelContent.Width-nFoundationWidth, 21);
			label.BorderStyle = BorderStyle.Fixed3D;
			label.Text = "";
			Controls.Add(label);

			control.Tag = label;
			control.RelatedItems.Add("名称",label);  //相关项

			control.TabIndex = m_nTabIndex;
			m_nTabIndex++;

			//增加参数输入控件
			AddDiscreteParam(sParamName,control);
		}

		/// <summary>
		/// 取得单值参数输入控件
		/// </summary>
		/// <param name="sValueType"></param>
		private IXControl CreateValueType(string sValueType)
		{
			// Returns null for any type not listed below; callers then create no input, and
			// CreateDiscrete records no parameter.
			IXControl ctrl = null;
			switch(sValueType)
			{
				case "DateField":
				case "DateTimeField":
				case "TimeField":
				{
					XDateTimePicker ctrl2 = new XDateTimePicker();
					// Date and time inputs start at Global.LogDate rather than at the current
					// clock.
					ctrl2.Value = Global.LogDate;
					ctrl = ctrl2;
					break;
				}
				case "CurrencyField":
				case "NumberField":
					ctrl = new XNumberBox();
					break;
				case "StringField":
					ctrl = new XTextBox();
					break;
				case "BooleanField":
				case "BitmapField":
				case "BlobField":
				case "ChartField":
				case "IconField":
				case "Int16sField":
				case "Int16uField":
				case "Int32sField":
				case "Int32uField":
				case "Int8sField":
				case "Int8uField":
				case "OleField":
				case "PersistentMemoField":
				case "PictureField":
				case "UnknownField":
				default:
				break;
			}
			return ctrl;
		}


		/// <summary>
		/// 建立区域参数输入控件
		/// </summary>
		/// <param name="sValueType"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		private void CreateRangeValue(string sParamName, string sValueType, int x, int y)
		{
			// The row is split into two halves minus 10 pixels each, with a 20-pixel dash between
			// them; for a width of 272 each box is 126 wide, the dash sits at 96 + 126 = 222, and
			// the second box starts at 96 + 146 = 242.
			int nWidth = labelContent.Width;
			IXControl ctrl = CreateValueType(sValueType);
			if(ctrl == null)
				return;
			ctrl.Control.Location = new Point(labelContent.Left, y);
			ctrl.Control.Size = new Size(nWidth/2-10, 21);
			ctrl.Control.TabIndex = m_nTabIndex;
			Controls.Add(ctrl.Control);
			m_nTabIndex++;

			Label lbl = new Label();
			lbl.Text = "－";
			lbl.TextAlign = ContentAlignment.MiddleCenter;
			lbl.Location = new Point(labelContent.Left+nWidth/2-10, y);
			lbl.Size = new Size(20, 21);
			Controls.Add(lbl);

			// Uses the same type as the first box; the first call already returned non-null for
			// it.
			IXControl ctrl2 = CreateValueType(sValueType);
			ctrl2.Control.Location = new Point(labelContent.Left+nWidth/2+10, y);
			ctrl2.Control.Size = new Size(nWidth/2-10, 21);
			ctrl2.Control.TabIndex = m_nTabIndex;
			Controls.Add(ctrl2.Control);
			m_nTabIndex++;

			AddRangeParam(sParamName,ctrl,ctrl2);
		}

		/// <summary>
		/// 建立离散参数输入控件
		/// </summary>
		/// <param name="sValueType"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		private void CreateDiscrete(string sParamName, string sValueType, int x, int y)
		{
			IXControl ctrl = CreateValueType(sValueType);
			if(ctrl == null)
				return;
			ctrl.Control.Location = new Point(labelContent.Left, y);
			ctrl.Control.Size = new Size(labelContent.Width, 21);
			ctrl.Control.TabIndex = m_nTabIndex;
			Controls.Add(ctrl.Control);
			m_nTabIndex++;

			AddDiscreteParam(sParamName,ctrl);
		}


		///////////////////////////////////////////////////////////
		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// The report form is built first so its viewer can receive both the parameters and the
			// source before ShowDialog.
			FormReport frm = new FormReport();
			frm.Text = m_sReportName;
			CrystalReportViewer ReportViewer = frm.ReportViewer;

			//采用服务器文件方式
			ServerFileReport oReport=new ServerFileReport();
			XmlDocument doc = new XmlDocument();
			// The server request is an XML element whose attributes carry the report file and
			// Global account, user name and password; it is sent as "xml=" plus the element's text
			// in ReportPath.
			doc.LoadXml("<参数/>");
			doc.DocumentElement.SetAttribute("报表", m_sReportFile);
			doc.DocumentElement.SetAttribute("账套", Global.AccountName);
			doc.DocumentElement.SetAttribute("用户", Global.UserName);
			doc.DocumentElement.SetAttribute("口令", Global.Password);
			oReport.WebServiceUrl="";
			oReport.ReportPath="xml="+doc.OuterXml;

			//采用带参数的方式
			ParameterFields pfs = new ParameterFields();
			foreach(ParamBase param in m_ParamControls)
			{
				ParameterField pf = param.GetParam();
				// Parameters with no usable control or value are left out, so the viewer gets only
				// the values that were actually supplied.
				if(pf==null) 
					continue;
				pfs.Add(pf);
			}
			ReportViewer.ParameterFieldInfo = pfs;
			ReportViewer.ReportSource = oReport;

			// The wait cursor is dropped before the modal dialog so the report form shows the
			// normal cursor.
			Cursor.Current = oldCursor;
			frm.ShowDialog(this);
		}

		#region 参数输入控件
		/// <summary>
		/// Each entry pairs a Crystal parameter name with its input controls and builds the
		/// ParameterField on demand at click time.
		/// </summary>
		abstract private class ParamBase
		{
			public string ParamName;
			public abstract CrystalDecisions.Shared.ParameterField GetParam();
		}
		private class DiscreteParam : ParamBase
		{
			public IXControl XControl;

			public override CrystalDecisions.Shared.ParameterField GetParam()
			{
				if(XControl == null)
					return null;
				// An empty input yields no parameter at all rather than a null value.
				if(XControl.Value == null)
					return null;
				if(ParamName == null)
					ParamName = "0";

				ParameterField pfItem = new ParameterField();
				pfItem.ParameterFieldName = ParamName;

				ParameterDiscreteValue value = new ParameterDiscreteValue();
				value.Value = XControl.Value;
				pfItem.CurrentValues.Add(value);
				return pfItem;
			}
		}
		private class RangeParam : ParamBase
		{
			public IXControl XControl;
			public IXControl XControl1;

			public override CrystalDecisions.Shared.ParameterField GetParam()
			{
				if(XControl == null)
					return null;
				if(XControl1 == null)
					return null;

				// Unlike DiscreteParam, null values are not filtered here, so either end of the
				// range may be null.
				ParameterField pfItem = new ParameterField();
				pfItem.ParameterFieldName = ParamName;

				ParameterRangeValue rv = new ParameterRangeValue();
				rv.StartValue = XControl.Value;
				rv.EndValue = XControl1.Value;
				pfItem.CurrentValues.Add(rv);
				return pfItem;
			}
		}
		#endregion
		//////////////////////////////////////////////////////////////////////
		
		private void XReportOption_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode ==Keys.Enter)
			{
				Type t = this.ActiveControl.GetType();
				// Enter on an unmodified selector opens its selection form instead of moving
				// focus.
				if(t==typeof(XSelectorBase) || t.IsSubclassOf(typeof(XSelectorBase)))
				{
					XSelectorBase sel = (XSelectorBase)this.ActiveControl;
					if(sel.Modified == false)
					{
						sel.FormSelect(false);
						return;
					}
				}
				// Enter moves to the next control forward, but to the previous one if Alt, Ctrl or
				// Shift is held; the three trues limit the move to tab stops, include nested
				// controls and wrap around.
				this.SelectNextControl( this.ActiveControl, !e.Alt && !e.Control && !e.Shift, true, true, true );
			}
		}
	}
}
