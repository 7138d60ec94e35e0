using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Common;

namespace XControls {
	/// <summary>
	/// XDetailGrid 在 XCaseForm 中显示一个明细表。它具有自己的Dtae，并且加载而Load函数从外界获得数据，
	/// 当数据被用户修改后，被保存了的数据通过AcceptChanges 函数发送到外界。
	/// 在 XCaseForm 中，一个XDetailGrid 对象就是一个 DataTable.Dataset.
	/// </summary>
	public class XDetailGrid : System.Windows.Forms.UserControl,IXControl {
		private System.Windows.Forms.Splitter splitter;
		Common.DataTableGrid srcGrid;
		Common.DataTableGrid desGrid;
		protected XFormInputRow m_RowForm;
		protected System.Data.DataTable m_SrcTable;
		protected System.Data.DataTable m_DesTable;
		/// <summary>
		/// 当前行头数量列的名字
		/// </summary>
		protected string m_sQuantity="数量";
		protected bool m_bLocked=false;
		protected bool m_bRedBack=false;
		protected bool m_bCaseLeft=false;
		/// <summary>
		/// 记录需要运算处理的数量列名
		/// </summary>
		protected ArrayList m_NumCols=new ArrayList(16);
		/// <summary>
		/// 相除递新件数的时候，是否可以删除行。
		/// </summary>
		protected bool m_bCanDelete=true;

		/// <summary>
		/// 表头遇到的事件代理
		/// </summary>
		DelegateCurrentRowChanged m_CurrentRowChanged=null;
		DelegateBeforeRowInput m_BeforeRowInput=null;
		DelegateAfterRowInput m_AfterRowInput=null;
		DelegateBeforeRowDelete m_BeforeRowDelete=null;
		ChangedDelegate m_Changed=null;

		/// <summary>
		/// 记录当前单元绑定的控件列表
		/// </summary>
		Hashtable m_RelatedItems=new Hashtable(16);
		/// <summary>
		/// 明细表是否是两联
		/// </summary>
		bool m_bIsCouple=false;
		/// <summary>
		/// 当前明细是否支持大小单位
		/// </summary>
		int m_nUnitClass=2;

		/// <summary>
		/// 一个类似字段的集合, 物理参考 Hashtable, 列参考 CalcColumn
		/// </summary>
		Hashtable m_Properties=new Hashtable(20);
		/// <summary>
		/// 标志单元内容是否被修改
		/// </summary>
		protected bool m_bModified=false;
		/// <summary>
		/// 记录本对象当前行。
		/// </summary>
		int m_nCurrentRowIndex=-1;
		/// <summary>
		/// 是单据数据还是和其他对象关联
		/// </summary>
		bool m_bIsDataField=true;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 表格源数据的来源网址，用来确定物理位置
		/// </summary>
		private string m_sSourceUri;
		bool m_bMustFill=false;
		
		public XDetailGrid() {
			InitializeComponent();
			//初始时，单元设置为锁定

			srcGrid.Tag=false;
			desGrid.Tag=false;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.desGrid = new Common.DataTableGrid();
			this.srcGrid = new Common.DataTableGrid();
			this.splitter = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this.desGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.srcGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// desGrid
			// 
			this.desGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.desGrid.CaptionVisible = false;
			this.desGrid.DataMember = "";
			this.desGrid.DataSource = null;
			this.desGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.desGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.desGrid.Location = new System.Drawing.Point(0, 132);
			this.desGrid.Name = "desGrid";
			this.desGrid.Size = new System.Drawing.Size(512, 100);
			this.desGrid.TabIndex = 2;
			this.desGrid.TableStyle = null;
			this.desGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGrid_KeyDown);
			this.desGrid.DoubleClick += new System.EventHandler(this.DesDataGrid_DoubleClick);
			this.desGrid.Leave += new System.EventHandler(this.dataGrid_Leave);
			this.desGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
			this.desGrid.Enter += new System.EventHandler(this.dataGrid_Enter);
			// 
			// srcGrid
			// 
			this.srcGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.srcGrid.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.srcGrid.CaptionForeColor = System.Drawing.SystemColors.WindowText;
			this.srcGrid.CaptionText = "待处理项目列表";
			this.srcGrid.DataMember = "";
			this.srcGrid.DataSource = null;
			this.srcGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.srcGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.srcGrid.Name = "srcGrid";
			this.srcGrid.Size = new System.Drawing.Size(512, 128);
			this.srcGrid.TabIndex = 0;
			this.srcGrid.TableStyle = null;
			this.srcGrid.Visible = false;
			this.srcGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGrid_KeyDown);
			this.srcGrid.DoubleClick += new System.EventHandler(this.SrcDataGrid_DoubleClick);
			this.srcGrid.Leave += new System.EventHandler(this.dataGrid_Leave);
			this.srcGrid.Enter += new System.EventHandler(this.dataGrid_Enter);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.Location = new System.Drawing.Point(0, 128);
			this.splitter.MinExtra = 60;
			this.splitter.MinSize = 60;
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(512, 4);
			this.splitter.TabIndex = 1;
			this.splitter.TabStop = false;
			this.splitter.Visible = false;
			
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.desGrid, this.splitter, this.srcGrid});
			this.Name = "XDetailGrid";
			this.Size = new System.Drawing.Size(512, 232);
			this.Enter += new System.EventHandler(this.Control_Enter);
			((System.ComponentModel.ISupportInitialize)(this.desGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.srcGrid)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// 本参数只起实力化作用，不保存值。
		/// </summary>
		public event DelegateCurrentRowChanged CurrentRowChanged {
			add{m_CurrentRowChanged+=value;}
			remove{m_CurrentRowChanged-=value;}
		}
		/// <summary>
		/// 本参数只起实力化作用，不保存值。
		/// </summary>
		public event DelegateBeforeRowInput BeforeRowInput {
			add{m_BeforeRowInput+=value;}
			remove{m_BeforeRowInput-=value;}
		}
		/// <summary>
		/// 本参数只起实力化作用，不保存值。
		/// </summary>
		public event DelegateAfterRowInput AfterRowInput {
			add{m_AfterRowInput+=value;}
			remove{m_AfterRowInput-=value;}
		}
		/// <summary>
		/// 本参数只起实力化作用，不保存值。
		/// </summary>
		public event DelegateBeforeRowDelete BeforeRowDelete {
			add{m_BeforeRowDelete+=value;}
			remove{m_BeforeRowDelete-=value;}
		}

		/// <summary>
		///分析XML传参
		/// </summary>
		/// <param name="el">XmlNode 表格模板列表节点</param>
		public void LoadTemplate(XmlElement el) {
			ParseSubTable(el);		// 分析表格的列属性
			ParseProperties(el);	// 分析表格的属性运算
		}

		/// <summary>
		/// 本单元格的列字符串对齐方式
		/// </summary>
		/// <param name="el">XmlNode 表格模板元素节点</param>
		/// <returns>DataGridColumnLabelStyle 使用的对齐方式</returns>
		protected HorizontalAlignment SubTableColumnAlignment(XmlElement el) {
			switch(el.GetAttribute("对齐")) {
				case "左":
					return HorizontalAlignment.Left;
				case "中":
					return HorizontalAlignment.Center;
				case "右":
					return HorizontalAlignment.Right;
			}
			return HorizontalAlignment.Left;
		}

		/// <summary>
		/// 本单元格的列宽度
		/// </summary>
		/// <param name="el">XmlNode 表格模板元素节点</param>
		/// <returns>int DataGridColumnLabelStyle 使用的宽度</returns>
		protected int SubTableColumnWidth(XmlElement el) {
			try {
				string sWidth=el.GetAttribute("宽");
				// -1 is returned for a missing or unparsable width.
				if(sWidth=="") return -1;
				return int.Parse(sWidth);
			}
			catch{
				return -1;
			}
		}

		/// <summary>
		/// 本单元格的列标题文字
		/// </summary>
		/// <param name="el">XmlNode 表格模板元素节点</param>
		/// <returns>string,列标题</returns>
		protected string SubTableColumnHeadText(XmlElement el) {
			string s=el.GetAttribute("标题");
			if(s.Length!=0) return s;
			return el.GetAttribute("名");
		}

		/// <summary>
		/// 得到列模板样式
		/// </summary>
		/// <param name="el">XmlNode 表格模板元素节点</param>
		/// <returns>DataGridColumnLabelStyle 对象</returns>
		protected DataGridColumnStyle SubTableColumnStyle(XmlElement el) {
			DataGridColumnLabelStyle r=new DataGridColumnLabelStyle();
			r.MappingName=el.GetAttribute("名");
			r.Alignment=SubTableColumnAlignment(el);
			r.HeaderText=SubTableColumnHeadText(el);
			r.Width=SubTableColumnWidth(el);
			string sFormat=el.GetAttribute("格式");
			// An explicit 格式 wins. Otherwise the format comes from the column type, and strings
			// get none.
			if(sFormat.Length==0) {
				switch(el.GetAttribute("类型")) {
					case "日期":
						sFormat="yyyy-MM-dd";
						break;
					case "时间":
						sFormat="hh:mm:ss";
						break;
					case "日期时间":
						sFormat="yyyy-MM-dd hh:mm:ss";
						break;
					case "数字":
						sFormat="0.00";
						break;
				}
			}
			if(sFormat.Length>0) r.FormatString=sFormat;
			return r;
		}

		/// <summary>
		/// 从ArrayList构造主关键字段列表。
		/// </summary>
		/// <param name="premaryKeyList">主关键字段列名列表</param>
		/// <returns>主关键字段</returns>
		protected DataColumn[] PrimaryKey(ArrayList premaryKeyList) {
			// Null means no primary key, which clears any earlier key.
			if(premaryKeyList.Count==0) return null;
			DataColumn[] y=new DataColumn[premaryKeyList.Count];
			uint i=0;
			foreach(DataColumn item in premaryKeyList) {
				y[i]=item;
				i++;
			}
			return y;
		}

		/// <summary>
		/// 得到列数据类型
		/// </summary>
		/// <param name="el">XmlElement 表格模板元素节点</param>
		/// <returns>int,列数据类型</returns>
		protected Type ColumnDataType(XmlElement el) {
			switch(el.GetAttribute("类型")) {
				case "整数":
					return typeof(int);
				case "数字":
					return typeof(decimal);
				case "日期":
					return typeof(DateTime);
				case "时间":
					return typeof(DateTime);
				case "日期时间":
					return typeof(DateTime);
			}
			return typeof(string);
		}

		/// <summary>
		/// 将量列的名字登记到运算栈中
		/// </summary>
		/// <param name="el">XmlElement 表格模板元素节点</param>
		private void AddNumCols(XmlElement el) {
			string sName=el.GetAttribute("名");
			switch(el.GetAttribute("运算量")) {
				case "n":
				case "N":
					return;
				case "y":
				case "Y":
					AddNumCol(sName);
					return;
				// With no 运算量 attribute, only the four standard amount columns take part in
				// arithmetic.
				case "":
					if(sName=="数量"||sName=="货款"||sName=="税额"||sName=="金额") AddNumCol(sName);
					return;
			}
		}

		/// <summary>
		/// 记录数量列的名字
		/// </summary>
		/// <param name="sName">列名</param>
		private void AddNumCol(string sName) {
			// Column names are kept unique, because both table passes call AddNumCols.
			foreach(string s in m_NumCols) if(s==sName) return;
			m_NumCols.Add(sName);
		}

		private void AddNoCol(XmlElement el) {
			if(!IsCouple) return;
			// This runs only for paired tables. A 源行号 column is inserted first, unless one already
			// exists.
			if(el.SelectSingleNode("列[@名='源行号']")!=null) return;	// 已经有了
			XmlElement o=el.OwnerDocument.CreateElement("列");
			el.InsertBefore(o,el.FirstChild);
			o.SetAttribute("名","源行号");
			o.SetAttribute("标题","行号");
			o.SetAttribute("源数据","行号");
			o.SetAttribute("类型","整数");
			o.SetAttribute("宽","40");
		}

		/// <summary>
		/// 分析明细表列的模板定义，将列的样式定义加载到内部变量中
		/// </summary>
		/// <param name="el">表格模板列表节点</param>
		protected virtual void ParseSubTable(XmlElement el) {
			// 增加源行号列
			AddNoCol(el);
			// 确定本单元格的数量列的名称，以便于求和
			m_sQuantity=el.GetAttribute("数量");
			// An empty attribute falls back to the default quantity column name.
			if(m_sQuantity=="") m_sQuantity="数量";
			// 当前单元格是否支持大小单位
			try {
				m_nUnitClass=int.Parse(el.GetAttribute("单位"));
			}
			catch{}
			// The unit class is clamped to 2..4. A missing or bad attribute keeps the previous
			// value.
			if(m_nUnitClass<2) m_nUnitClass=2;
			if(m_nUnitClass>4) m_nUnitClass=4;
			// 将数量列标记为可运算
			XmlElement y=(XmlElement)el.SelectSingleNode("列[@名='"+m_sQuantity+"']");
			// The quantity column is always marked for arithmetic, whatever its 运算量 says.
			if(y!=null) y.SetAttribute("运算量","Y");
			
			// 建立控件形象数据表
			m_DesTable=new DataTable("明细");   // 独立的没有显示界面的表格
			// 为了修改列标题，这里建立了一个 TableStyle
			DataGridTableStyle ts=new DataGridTableStyle();
			ts.MappingName=m_DesTable.TableName;
			ArrayList pk=new ArrayList();	// 记录现有的列名列表
			XmlNodeList nodes=el.SelectNodes("列");	//记录明细的列名
			foreach(XmlNode node in nodes) {
				XmlElement ele=(XmlElement)node;
				string sName=ele.GetAttribute("名");
				// Unnamed columns are skipped in both tables.
				if(sName.Length==0) continue;	//没有名字的列暂时忽略
				AddNumCols(ele);
				DataColumn dc=m_DesTable.Columns.Add(sName);
				dc.DataType=ColumnDataType(ele);
				ts.GridColumnStyles.Add(SubTableColumnStyle(ele));	// 确定列标题
				if(ele.GetAttribute("关键字")=="Y") pk.Add(dc);

				string sUri=ele.GetAttribute("源数据");
				// Only columns with 源数据 carry a uri. GetColumnValue returns an empty value for the
				// others.
				if(sUri.Length==0) continue;	// 没有源数据网址的列忽略
				dc.ExtendedProperties.Add("uri",sUri);
			}
			// 确定数据表的关键字
			m_DesTable.PrimaryKey=PrimaryKey(pk);   // 确定关键字列
			
			// 确定尺寸变动列样式
			ts.AllowSorting=false;
			desGrid.TableStyle=ts;
			// The grid is read-only. All changes go through the row form.
			m_DesTable.DefaultView.AllowNew=false;  //不允许新增行
			m_DesTable.DefaultView.AllowEdit=false;  //不允许编辑行
			m_DesTable.DefaultView.AllowDelete=false;  //不允许删除行
			DataView dv=m_DesTable.DefaultView;
			desGrid.DataSource=dv;

			// 建立待选(筛选)数据表
			pk=new ArrayList();	// 记录现有的列名列表
			ts=null;
			m_SrcTable=new DataTable("源明细");   // 独立的没有显示界面的表格
			// 为了修改列标题，这里建立了一个 TableStyle
			ts=new DataGridTableStyle();
			ts.MappingName=m_SrcTable.TableName;
			
			foreach(XmlNode node in nodes) {
				XmlElement ele=(XmlElement)node;
				string sName=ele.GetAttribute("名");
				if(sName.Length==0) continue;	//没有名字的列暂时忽略
				AddNumCols(ele);

				string sUri=ele.GetAttribute("源数据");
				// The pending table holds only the columns that have 源数据.
				if(sUri.Length==0) continue;	// 没有源数据网址的列忽略

				DataColumn dc=m_SrcTable.Columns.Add(sName);
				dc.DataType=ColumnDataType(ele);
				DataGridColumnStyle ds=SubTableColumnStyle(ele);
				ts.GridColumnStyles.Add(ds);	// 确定列标题
				string sSourceHeadText=ele.GetAttribute("源标题");
				if(sSourceHeadText.Length>0) ds.HeaderText=sSourceHeadText;
				if(ele.GetAttribute("源关键字").Trim().ToUpper()=="Y") pk.Add(dc);
				dc.ExtendedProperties.Add("uri",sUri);
			}

			m_SrcTable.DefaultView.AllowNew=false;  //不允许新增行
			m_SrcTable.DefaultView.AllowEdit=false;  //不允许编辑行
			m_SrcTable.DefaultView.AllowDelete=false;  //不允许删除行

			// 确定数据表的关键字
			m_SrcTable.PrimaryKey=PrimaryKey(pk);   // 确定关键字列
			srcGrid.TableStyle=ts;
			srcGrid.DataSource=m_SrcTable.DefaultView;

		}

		/// <summary>
		/// 本单元格是否有数量
		/// </summary>
		private bool HasQuantity{
			get{return m_NumCols.Count>0;}
		}
		
		/// <summary>
		/// 设置默认值，数据列表中不存在空值，所以输入行缺少的较准确的值使用 DetaultValue 来设置
		/// 目前只设置类型为空白的原则。
		/// </summary>
		/// <param name="type">数据类型</param>
		/// <returns>object默认值</returns>
		public static object SetDefaultObject(Type type) {
			// Empty values read from XML take these defaults, and other types get null.
			if(type==typeof(string)) return "";  //非空字符串，系统使用它作为控件空白的默认值
			if(type==typeof(DateTime)) return Global.LogDate;  //不设置也应当是空白
			if(type==typeof(Decimal)) return new Decimal(0);  //数值类型
			return null;  // 不可预期的类型设置为空
		}

		/// <summary>
		/// 无行标志
		/// </summary>
		/// <param name="type">数据类型</param>
		/// <returns>object默认值</returns>
		public static object NullRowObject(Type type) {
			if(type==typeof(string)) return " ";  //非空字符串，系统使用它作为控件空白的默认值
			if(type==typeof(DateTime)) return DateTime.MinValue;  //不设置也应当是空白
			if(type==typeof(Decimal)) return new Decimal(0);  //数值类型
			return null;  // 不可预期的类型设置为空
		}
		
		/// <summary>
		/// 判断一个字段是否是无行标志字段
		/// </summary>
		/// <param name="obj">字段的值</param>
		/// <returns>bool 若是无行返回 true.</returns>
		private static bool IsNullRowObject(object obj){
			// 给定的对象表示的数值
			Type type=obj.GetType();
			// Only string and DateTime values can be markers. A decimal or int key never matches,
			// so a table keyed only on numbers has no marker row that can be recognised.
			if(type==typeof(string)) return (string)obj==" ";
			if(type==typeof(DateTime)) return (DateTime)obj==DateTime.MinValue;
			return false;
		}

		/// <summary>
		/// 寻找无行标志的数据行
		/// </summary>
		/// <param name="dt">在给定的数据表中寻找</param>
		/// <returns>DataRow 返回找到的行,若没有则返回 null.</returns>
		private DataRow FindNullRow(DataTable dt){
			// Rows.Find needs a primary key on the table. The keys are built in PrimaryKey order,
			// to match what Find expects.
			object[] keys=new object[dt.PrimaryKey.Length];
			int i=0;
			foreach(DataColumn dc in dt.PrimaryKey) {
				keys[i]=NullRowObject(dc.DataType);
				i++;
			}
			return dt.Rows.Find(keys);
		}

		/// <summary>
		/// 判断一个数据行是否是无行标志数据行
		/// </summary>
		/// <param name="dr">被判定的数据行</param>
		/// <returns>bool 若是无行标志数据行返回 true.</returns>
		private bool IsNullRow(DataRow dr){
			// The row counts as the marker only if every primary key column holds a marker value.
			// A table with no key columns therefore treats every row as the marker.
			foreach(DataColumn dc in dr.Table.PrimaryKey) if(!IsNullRowObject(dr[dc])) return false;
			return true;
		}
		
		/// <summary>
		/// 强制添加无行标志行
		/// </summary>
		/// <param name="dt">添加的数据表格.</param>
		private void AppendNullRow(DataTable dt){
			if(dt==null) return;
			if(FindNullRow(dt)!=null) return;
			DataRow dr=dt.NewRow();
			foreach(DataColumn dc in dt.PrimaryKey) dr[dc]=NullRowObject(dc.DataType);
			dt.Rows.Add(dr);
		}

		/// <summary>
		/// 强制删除无行标志行
		/// </summary>
		/// <param name="dt">被删除的数据表格</param>
		private void RemoveNullRow(DataTable dt){
			if(dt==null) return;
			DataRow dr=FindNullRow(dt);
			if(dr==null) return;
			// Mono's DataGrid keeps its current row on a last row that goes, past the end, and fails
			// on the next move: the current row goes up first.
			if(dt==m_DesTable&&desGrid.IsHandleCreated&&desGrid.CurrentRowIndex>0&&desGrid.CurrentRowIndex==dt.DefaultView.Count-1)
				desGrid.CurrentRowIndex--;
			dr.Delete();
		}
		

		/// <summary>
		/// 建立属性集合
		/// </summary>
		/// <param name="el">Xml数据元素</param>
		private void ParseProperties(XmlElement el) {
			XmlNodeList nodes=el.SelectNodes("属性");
			foreach(XmlNode node in nodes) {
				XmlElement ele=(XmlElement)node;
				CalcColumn y=null;
				switch(ele.GetAttribute("运算")) {
					case "和":
						y=new SumColumn();
						break;
					case "最大":
						y=new MaxColumn();
						break;
					case "最小":
						y=new MinColumn();
						break;
					case "平均":
						y=new AverageColumn();
						break;
					default:
						y=new SumColumn();
						break;
				}
				// A CalcColumn is always created, since the default case is a sum.
				if(y==null) continue;
				y.Parse(ele);
				// A later property with the same name replaces the earlier one.
				m_Properties[y.Name]=y;
			}
		}

		/// <summary>
		/// 刷新当前行
		/// </summary>
		/// <param name="grid">开始刷新的grid</param>
		private void RefreshCurrentRow(DataGrid grid) {
			if (grid.CurrentRowIndex < 0) return;
			DataGridCell cc=grid.CurrentCell;
			// The cell rectangle is widened from x = 0 by 10000 pixels, so the whole row repaints.
			Rectangle r=grid.GetCellBounds(cc);            r.X=0;            r.Width=10000;
			grid.Invalidate(r);
		}
		/// <summary>
		/// 使本网格得到焦点的时候，行标的颜色变为蓝色
		/// </summary>
		/// <param name="sender">表格指针</param>
		/// <param name="e">附加参数.</param>
		protected void dataGrid_Enter(object sender, System.EventArgs e) {
			DataGrid grid=(DataGrid)sender; 	// 新的表格
			int i=grid.CurrentRowIndex;
			if(i>=0) {
				grid.Select(i); 	// 改变标头的颜色
				RefreshCurrentRow(grid);
			}
		}
		
		/// <summary>
		/// 使本网格失去焦点的时候，行标的颜色变为灰色
		/// </summary>
		/// <param name="sender">表格指针</param>
		/// <param name="e">附加参数.</param>
		protected void dataGrid_Leave(object sender, System.EventArgs e) {
			DataGrid grid=(DataGrid)sender; 	// 本表格
			int i=grid.CurrentRowIndex;
			if(i>=0) grid.UnSelect(i); 	// 改变标头的颜色
		}

		/// <summary>
		/// 用当前 Table 中的信息来重新计算
		/// </summary>
		protected void ReCalcColumns() {
			foreach(string key in m_Properties.Keys) {
				CalcColumn o=(CalcColumn)m_Properties[key];
				o.Calc(m_DesTable,desGrid);
			}
			// 重新计算所有关联对象
			ModifyAllRelatedItems();
		}

		// 注册本函数项
		public event ChangedDelegate Changed {
			add{m_Changed+=value;}
			remove{m_Changed-=value;}
		}

		/// <summary>
		/// 从XmlDocument 中加载一个表格数据
		/// </summary>
		/// <param name="el">表格数据节点的父对象节点.</param>
		public void ReadXmlData(XmlElement el) {
			if(!IsCouple) {   // 如果没有对应表格，则直接用数据来设置明细表
				XmlNodeList rs=el.SelectNodes("明细/行");	// 得到明细表的节点列表
				if(rs==null) return;
				int i=0;
				foreach(XmlNode node in rs) {	// 添加子节点数据
					DataRow dr=m_DesTable.NewRow();  // 得到一个新行
					foreach(DataColumn dc in m_DesTable.Columns) {
						string v=((XmlElement)node).GetAttribute(dc.ColumnName);
						if(v=="") dr[dc]=SetDefaultObject(dc.DataType); else dr[dc]=v;
					}
					// 顺序排列数据
					m_DesTable.Rows.InsertAt(dr,i); i++;
				}
				AcceptChanges();
				return;
			}
			// 使用总数据，初始化两个表格
			XmlNodeList rows=el.SelectNodes("明细/行");	// 得到明细表的节点列表
			if(rows==null) return;
			foreach(XmlNode node in rows) ReadXmlDataRow((XmlElement)node);	// 添加子节点数据
			AcceptChanges();
		}

		/// <summary>
		/// 从XmlDocument 中加载一个筛选表格的数据
		/// </summary>
		/// <param name="el">表格数据节点的父对象节点</param>
		public void ReadXmlSrcData(XmlElement el) {   // 此方法以为启用
		}

		/// <summary>
		/// 数据源的 Uri 地址，用来标识对象的物理来源.
		/// </summary>
		public string SourceUri {
			get{return m_sSourceUri;}
			set{m_sSourceUri=value;}
		}
		/// <summary>
		/// 相除递新件数的时候，是否可以删除行。
		/// </summary>
		public bool CanDelete {
			get{return m_bCanDelete;}
			set{m_bCanDelete=value;}
		}
		
		///  <summary>
		///  保存数据到 XmlElement 元素，装入MemoryStream 以便于保存为文件和发送
		///  </summary>
		///  <param name="el">XmlElement</param>
		public void WriteXmlData(XmlElement el) {
			if(m_DesTable==null) return;  //尚未实例化
			// An empty table writes no 明细 node at all.
			if(m_DesTable.Rows.Count==0) return;  // 没有数据
			// 创建一个"明细节点"，"名称"必须设置
			XmlElement node=el.OwnerDocument.CreateElement("明细");
			node.SetAttribute("名称",this.Name);
			el.AppendChild(node);

			int i=1;
			// 方便得到列的格式定义
			DataGridTableStyle ts=desGrid.TableStyle;
			for(i=0;i<m_DesTable.Rows.Count;i++) { // 逐个保存
				// The rows are written in the order of the default view, so any user sorting
				// changes the saved order.
				DataRow dr=m_DesTable.DefaultView[i].Row;  // 按已经排好的顺序
				// 创建节点
				XmlElement row=el.OwnerDocument.CreateElement("行");
				bool b=true;
				foreach(DataColumn dc in m_DesTable.Columns) {
					// 空行不写入
					if(IsNullRowObject(dr[dc])) {   // 空行
						b=false;
						break;
					}
					// Every table column must have a label style in the grid style. ParseSubTable
					// adds one for each named column.
					DataGridColumnLabelStyle s=(DataGridColumnLabelStyle)ts.GridColumnStyles[dc.ColumnName];
					string f=s.FormatString;
					string v;
					if(dr[dc].GetType()==typeof(Decimal)) {
						decimal t=(decimal)dr[dc];
						v=t.ToString(f);
					}
					else if(dr[dc].GetType()==typeof(DateTime)) {
						DateTime t=(DateTime)dr[dc];
						v=t.ToString(f);
					}
					else v=dr[dc].ToString();
					row.SetAttribute(dc.ColumnName,v);
				}
				if(b) {
					// 将全局行号压入 XML 顺序
					row.SetAttribute("行号",i.ToString());
					node.AppendChild(row);  //将行数据添加到明细节点
				}
			}
		}

		/// <summary>
		/// 显示一个 Table，通常第一次 load 的是数据库中的原始数据
		/// </summary>
		/// <param name="dt">基本数据表</param>
		public void SetDataTableToDetails(DataTable dt) {
			m_DesTable.Rows.Clear();	//	删除原来的行
			foreach(DataRow dr in dt.Rows) {
				DataRow row=m_DesTable.NewRow();
				foreach(DataColumn dc in dt.Columns) {
					if(m_DesTable.Columns.IndexOf(dc.ColumnName)<0) continue;
					row[dc.ColumnName]=dr[dc];
				}
				m_DesTable.Rows.Add(row);   // 插入新行
			}
			// 清除改变信息
			m_DesTable.AcceptChanges();
			ReCalcColumns();    //重新计算属性
		}

		// *****************************************
		// IXControl 接口
		// *****************************************
		/// <summary>
		/// 是否被修改
		/// </summary>
		public bool Modified {
			get{return m_bModified;}
			set{m_bModified=value;}
		}
		/// <summary>
		/// 接口类型
		/// </summary>
		public string ControlType {
			get{return "XDetailGrid";}
		}
		/// <summary>
		/// 重新设置控件数据
		/// </summary>		
		public virtual void Reset() {
			m_bLocked=false;
			m_bRedBack=false;
			// 清除待选(筛选)数据表
			if(IsCouple) {
				srcGrid.Visible=true;
				m_SrcTable.Rows.Clear();
				m_SrcTable.AcceptChanges();
				// Reset expects LoadTemplate to have run, since both tables are used here without
				// null checks. Before the form is first shown the grid has no handle (Mono refuses
				// the current row then) and starts on row 0 anyway.
				if(srcGrid.IsHandleCreated) srcGrid.CurrentRowIndex=0;
			}
			// 清除读入数据表
			m_DesTable.Rows.Clear();	// 从表中删除所有的内容
			// 加入无行标志行
			if(!IsCouple&&!Locked) AppendNullRow(m_DesTable);
			// 改变颜色
			Color c=Color.FromKnownColor(KnownColor.Window);
			if(desGrid.IsHandleCreated) desGrid.CurrentRowIndex=0;
			desGrid.BackgroundColor=c;
			desGrid.BackColor=c;
			// 清除修改
			Modified=false;
			AcceptChanges();

		}
		/// <summary>
		/// 设置或者返回红冲状态
		/// </summary>
		public bool RedBack {
			get{return m_bRedBack;}
			set{
				m_bRedBack=value;
				if(m_DesTable==null) return;
				// 锁定关键字段不能输入
				ArrayList fs=new ArrayList(8);   // 假定主键少于 8 个
				foreach(DataColumn c in m_DesTable.PrimaryKey) fs.Add(c.ColumnName);
				m_RowForm.LockXControls(fs);
			}
		}
		/// <summary>
		/// 盘点时有限数量
		/// </summary>
		public bool CaseLeft {
			get{return m_bCaseLeft;}
			set{m_bCaseLeft=value;}
		}
		/// <summary>
		/// 设置或者返回本单元的锁定状态。
		/// 在程序风格该设置中，锁定则不允许用户选择项目列表，直接输入项目行。但是仍然进行数据筛选。
		/// </summary>
		public virtual bool Locked {
			get{return m_bLocked;}
			set{
				// The body runs only on a real change, so the marker row and colours are not
				// applied twice.
				if(m_bLocked==value) return;
				m_bLocked=value;
				if(m_bLocked) {  // 保持了旧的风格
					Color c=System.Drawing.Color.FromArgb(240,240,240);	// 使用冷灰色
					desGrid.BackgroundColor=c;
					desGrid.BackColor=c;
					desGrid.Tag=false;
					// 移走无行标志
					RemoveNullRow(m_DesTable);
					// 清除修改
					Modified=false;
					desGrid.TableStyle.AllowSorting=true;  // 允许自动排序
					desGrid.Refresh();
				}
				else {
					// 服务项目的锁定状态与实物项不一样，为了使得项目列表能够响应双击事件
					Color c=Color.FromKnownColor(KnownColor.Window);
					desGrid.BackgroundColor=c;
					desGrid.BackColor=c;
					desGrid.TableStyle.AllowSorting=false;  // 禁止自动排序
					AppendNullRow(m_DesTable);
				}
				// In paired mode, the pending list is shown only while editing is allowed.
				if(IsCouple) {
					// 项目列表
					srcGrid.Visible=!value;
					splitter.Visible=!value;
					srcGrid.Tag=!value;  // 如果可输入 Tag=true
					srcGrid.Refresh();
				}
				// 清除改变信息
				AcceptChanges();
			}
		}
		/// <summary>
		/// 返回某个属性的值
		/// </summary>
		/// <param name="sName">属性的名称</param>
		/// <returns>decimal 属性的值</returns>
		public object Property(string sName) {
			CalcColumn o=(CalcColumn)m_Properties[sName];
			if(o==null) return null;
			return o.Value;
		}
		/// <summary>
		/// 返回某个属性的值
		/// </summary>
		/// <param name="sName">属性的名称</param>
		/// <returns>decimal 属性的值</returns>
		public string PropertyString(string sName) {
			object r=Property(sName);
			if(r==null) return "";
			// Decimals are shown with two places, whatever the column format is.
			if(r.GetType()==typeof(Decimal)) return ((decimal)r).ToString("0.00");
			return r.ToString();
		}

		// 生成本类型的触发事件指针
		protected void RaiseChangedEvent(){
			if(m_Changed!=null)m_Changed(this);
		}


		/// <summary>
		/// 按键事件后的处理事件
		/// </summary>
		/// <param name="bOnSource">指定按键的表格，true 为待选表格，false为选定表格</param>
		private void ReturnKey(bool bOnSource) {
			// 直接输入数据
			if(!this.InputRow(bOnSource)) return;
			// 调整行指针
			if(desGrid.CurrentRowIndex<m_DesTable.DefaultView.Count-1) desGrid.CurrentRowIndex+=1;
		}

		/// <summary>
		/// 删除当前记录行
		/// </summary>
		protected virtual void DeleteRow() {
			if(desGrid.CurrentRowIndex<0) return; // 参数错误
			DeleteRow(desGrid.CurrentRowIndex);
		}

		/// <summary>
		/// DataGrid 控件的按键事件
		/// </summary>
		/// <param name="sender">产生按键事件的表格指针</param>
		/// <param name="e">参数指针</param>
		private void DataGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			switch(e.KeyCode) {
				case Keys.Enter:  // 回车键
					ReturnKey(sender==srcGrid);
					break;
				case Keys.Left:  // 左箭头
					break;
				case Keys.Right:  // 右箭头
					break;
				case Keys.Delete:  // 删除
					// Only the chosen-lines grid accepts Delete, and only when CanDelete allows
					// it.
					if(sender!=desGrid) return;
					if(!m_bCanDelete) return;
					DeleteRow();
					break;
				case Keys.Up:  // 向上箭头
					break;
			}
		}

		/// <summary>
		/// 触发行指针发生变化事件。
		/// 为了触发更统一，使用这句作为函数唯一发生指针。
		/// </summary>
		private void RaiseEventCurrentRowChanged(){
			if(m_CurrentRowChanged==null) return;
			// This bound is checked against Rows.Count, while the view is used for the lookup.
			if(m_nCurrentRowIndex<0||m_nCurrentRowIndex>=m_DesTable.Rows.Count) return;
			m_CurrentRowChanged(m_DesTable.DefaultView[m_nCurrentRowIndex].Row);
		}
		/// <summary>
		/// 只有当前指向行发生变化时，才触发事件~！
		/// </summary>
		/// <param name="sender">触发事件的例句</param>
		/// <param name="e">事件参数</param>
		private void dataGrid_CurrentCellChanged(object sender, System.EventArgs e) {
			// 当前行发生变化时
			if(desGrid.CurrentRowIndex==m_nCurrentRowIndex) return;
			m_nCurrentRowIndex=desGrid.CurrentRowIndex;
			RaiseEventCurrentRowChanged();
		}

		// *****************************************
		// IXControls 接口
		/// <summary>
		/// 此控件不支持返回子表格数据
		/// </summary>
		public object Value {
			get{return null;}
			set{;}
		}
		/// <summary>
		/// 当子表格数据发生变化时，刷新关联项目
		/// </summary>
		/// <param name="newValue"></param>
		public void ChangeValue(object newValue) {
			// 发送通告消息
			if(m_Changed!=null) m_Changed(this);

		}
		/// <summary>
		/// 得到或设置控件的绑定项目列表
		/// </summary>
		public Hashtable RelatedItems {
			get{return m_RelatedItems;}
			set{m_RelatedItems=value;}
		}

		/// <summary>
		/// 重新计算所有的关联项目
		/// </summary>
		private void ModifyAllRelatedItems(){
			if(m_RelatedItems==null) return;
			foreach(object Key in m_RelatedItems.Keys) {
				object t=m_RelatedItems[Key];
				// Only Control entries are updated, and their Text gets the property string.
				if(t.GetType().IsSubclassOf(typeof(Control))) {
					// 直接处理控制指针
					Control tc=(Control)t;
					tc.Text=PropertyString(Key.ToString());
				}
				// 其他控件的数据目前不能处理
			}
		}
		/// <summary>
		/// 得到或者设置本明细表是不是两联
		/// </summary>
		public bool IsCouple {
			get{return m_bIsCouple;}
			set{
				// The marker row is added or removed on every set, even when the value does not
				// change. A single table has an input line, and a paired table does not.
				if(!value) AppendNullRow(m_DesTable);else RemoveNullRow(m_DesTable);
				if(m_bIsCouple==value) return;
				m_bIsCouple=value;
				srcGrid.Visible=m_bIsCouple;
				splitter.Visible=m_bIsCouple;
				// Paired mode shows the pending grid and the splitter.
				AcceptChanges();
			}
		}
		/// <summary>
		/// 返回本明细表所在的单证界面
		/// </summary>
		public XFormBase ProofForm {
			get{
				// 本单元格所在的窗口
				Form f=this.FindForm();
				if(f!=null&&f.GetType().IsSubclassOf(typeof(XFormBase))) return (XFormBase)f; else return null;
			}
		}

		/// <summary>
		/// 设置本单元对应的行编辑窗体
		/// </summary>
		public XFormInputRow RowForm {
			get{return m_RowForm;}
			set{
				m_RowForm=value;
				if(m_RowForm==null) return;
				m_RowForm.Init(); //  根据模板编辑窗口
				m_RowForm.QuantityName=this.m_sQuantity;  //设置单行输入窗体数量名（实务中为数量，服务中为金额）
				m_RowForm.DetailGrid=this;
				m_RowForm.ProofForm=ProofForm;
			}
		}


		/// <summary>
		/// 得到内部数据表
		/// </summary>
		public DataTable SrcTable {
			get{return m_SrcTable;}
		}

		/// <summary>
		/// 得到内部数据表
		/// </summary>
		public DataTable DesTable {
			get{return m_DesTable;}
		}
		/// <summary>
		/// 得到内部网格
		/// </summary>
		public DataGrid SrcGrid {
			get{return srcGrid;}
		}
		/// <summary>
		/// 得到内部网格
		/// </summary>
		public DataGrid DesGrid {
			get{return desGrid;}
		}

		/// <summary>
		///  从给定的记录中得到一个关键字数组，便于查询等操作
		/// </summary>
		/// <param name="dr">数据行</param>
		/// <returns>object[] 按主关键字返回的联合值数组.</returns>
		private object[] PremaryKeys(DataTable dt,DataRow dr) {
			int n=dt.PrimaryKey.Length;
			object[] o=new object[n];
			for(int i=0;i<n;i++) o[i]=dr[dt.PrimaryKey[i].ColumnName];
			return o;
		}
		/// <summary>
		/// 得到查找条件
		/// </summary>
		/// <param name="Values">Hashtable 存储了所有有效的字段值.</param>
		/// <returns>object[] 按主关键字返回的联合值数组.</returns>
		private object[] PremaryKeys(DataTable dt,Hashtable Values) {
			int n=dt.PrimaryKey.Length;
			object[] o=new object[n];
			for(int i=0;i<n;i++) o[i]=Values[dt.PrimaryKey[i].ColumnName];
			return o;
		}

		/// <summary>
		/// 从单元数据文件中读入一行表格数据
		/// </summary>
		/// <param name="el">表格行的节点指针</param>
		private void ReadXmlDataRow(XmlElement el) {
			DataRow dr=m_DesTable.NewRow();
			foreach(DataColumn dc in m_DesTable.Columns) {   //这里一定要考虑到用户随意修改的XML文件尤其网络数据
				string v=el.GetAttribute(dc.ColumnName);
				if(v=="") dr[dc]=SetDefaultObject(dc.DataType); else dr[dc]=v;
			}
			// 无特殊情况下，添加到本控件数据表
			if(!Locked) {
				// 从筛选表格中找到与本行对应的数据行
				DataRow sr=m_SrcTable.Rows.Find(PremaryKeys(m_SrcTable,dr));
				// Locked here means the file line has no matching pending row, so it is skipped.
				if(sr==null) return; // 表格中没有这样格式的行

				// 将源数据表抵消，使得收取的货物数量不超过预算表
				if(HasQuantity) {
					// 取外来行的值，并冲减本待选行的剩余数量
					MinusRowValues(sr,GetRowValues(dr));
					// The pending row is dropped once it is used up or goes negative. Lines loaded
					// from the file are not limited to what is pending.
					if(!IsRowValid(sr)||IsZeroRow(sr)) sr.Delete();   //删除无效行，允许数量为0，为了方便冲减
				}
				else sr.Delete();   // 不计数量的 xControl 没有数量列，数量统一为 1
			}
			m_DesTable.Rows.Add(dr);   // 插入新行
			// AcceptChanges runs once per row, which recalculates the aggregates for every line
			// read.
			AcceptChanges(); // 重新计算属性
		}
		
		/// <summary>
		/// 从InvoiceRoot节点开始，寻找对应的节点以便读入数据
		/// </summary>
		/// <param name="dt">目标数据表.</param>
		/// <param name="el">Xml 数据节点</param>
		private void ReadXmlToTable(DataTable dt,XmlElement el) {
			XmlNodeList rows=el.SelectNodes("明细/行");	// 得到明细表的节点列表
			foreach(XmlNode node in rows) {
				DataRow dr=dt.NewRow();
				foreach(DataColumn dc in dt.Columns) {
					// 这里最重要的是确定数据
					XmlNode c=node.SelectSingleNode((string)dc.ExtendedProperties["uri"]);
					if(c==null) {
						// 如果没有对应的节点，是不是取列的"默认值"，空行用空行标志代替
						continue;
					}
					// dc.GetType() is the DataColumn type, so this test never matches a decimal
					// column.
					if(dc.GetType()==typeof(Decimal))
						dr[dc]=Decimal.Parse(c.Value);
					else dr[dc]=c.Value;
				}
				dt.Rows.Add(dr);   // 插入新行
			}
			AcceptChanges();
		}

		/// <summary>
		/// 从记录中加载一个显示数据
		/// </summary>
		/// <param name="dr">指定的单据源记录</param>
		/// <param name="dc">指定的列</param>
		/// <returns>object 对象数据</returns>
		private object GetColumnValue(DataRow dr,DataColumn dc) {
			// 先取得源数据出处
			string u=(string)dc.ExtendedProperties["uri"];
			// 数据处理，请求的数据是一个文档的一个数据
			if(u==null) return GetNullColumnValue(dc);
			// 分析uri
			int n=u.IndexOf('.');		//002
			int i=u.IndexOf('@');		//FILE(.003.JYS).INFO.编号.WorkID
			if(n<0) return dr[u];	//001 本表数据直接提取，请求源头有问题
			string sh="编号";  //缺省外键别名
			string sGuid,sSingleName;
			if(i<0) {
				sGuid=u.Substring(0,n);
				sSingleName=u.Substring(n+1);
			}
			else {
				sGuid=u.Substring(0,i);
				// The alias runs from just after '@' up to the first '.'. This only works when '@'
				// comes before the first '.'.
				sh=u.Substring(i+1,n-i-1);
				sSingleName=u.Substring(n+1);
			}
			// 请求本表数据关联的单据值，请求源头有问题
			object x=dr[sh];
			if(x==System.DBNull.Value) return GetNullColumnValue(dc);
			return Foundation.Property(sGuid,(string)x,sSingleName);
		}

		/// <summary>
		/// 得到一个列的对应的空缺值
		/// </summary>
		/// <param name="dc">给定数据列</param>
		/// <returns>object 空值</returns>
		private object GetNullColumnValue(DataColumn dc) {
			// 数据库中没有的数据没有解吸方案
			// 确定在数据表格中显示的数据
			switch(dc.DataType.Name) {
				case "Decimal":
					decimal a=new decimal(0);
					return a;
				case "DateTime":
					DateTime c=Global.LogDate;
					return c;
			}
			// 缺省按照文本类型处理
			string s="";
			return s;
		}


		/// <summary>
		/// 从XmlDocument 中加载一个筛选表格的数据
		/// </summary>
		/// <param name="dt">表格数据节点的父对象节点</param>
		public void LoadSource(DataTable dt) {
			if(!IsCouple) return;
			if(dt==null) return;
			foreach(DataRow dr in dt.Rows) {
				DataRow row=m_SrcTable.NewRow();
				foreach(DataColumn dc in m_SrcTable.Columns) {
					row[dc]=GetColumnValue(dr,dc); //需要动态关联确定数据
				}
				m_SrcTable.Rows.Add(row);   // 插入新行
			}
			// 清除改变信息
			m_SrcTable.AcceptChanges();
		}

		/// <summary>
		/// 加载全部的数据到明细表格中
		/// </summary>
		/// <param name="dt">数据来源表格</param>
		public void LoadAllSource(DataTable dt) {
			if(dt==null) return;
			m_DesTable.Clear();
			foreach(DataRow dr in dt.Rows) {
				DataRow row=m_DesTable.NewRow();
				foreach(DataColumn dc in m_DesTable.Columns) {
					// 可能从不相关的表格中提取资料，如果遇到错误则为空
					try{
						row[dc]=GetColumnValue(dr,dc); //需要动态关联确定数据
					}
					catch {
						row[dc]="";
					}
				}
				m_DesTable.Rows.Add(row);   // 插入新行
			}
			// 清除改变信息
			m_DesTable.AcceptChanges();
			// 重新计算各项信息
			ReCalcColumns();
		}

		/// <summary>
		/// 准备已有行的数据，显示给定的表中的指定行的数据行
		/// </summary>
		/// <param name="dt">指定的数据表</param>
		/// <param name="grid">指定的表格</param>
		/// <returns>bool 成功返回 true</returns>
		private bool SetFormValues(DataTable dt,DataGrid grid){
			if(grid.CurrentRowIndex<0) return false;
			DataRow dr=dt.DefaultView[grid.CurrentRowIndex].Row;
			// The marker row opens the dialog in new mode with no preset values.
			m_RowForm.IsEdit=!IsNullRow(dr);  // 这里设置的是标题为编辑历史记录
			// 确定原先录入的控件数据,若是新行，表示空行
			m_RowForm.Values=IsNullRow(dr)?null:GetRowValues(dr);
			return true;
		}


		/// <summary>
		/// 根据当前指针开始 编辑 当前行
		/// </summary>
		/// <param name="bOnSource">指定是否在项目列表表格上编辑</param>
		/// <returns>编辑成功则返回 true.</returns>
		private bool InputRow(bool bOnSource) {
			if(m_RowForm==null) return false;
			// 如果当前单元不允许编辑,则直接返回
			if(!m_bRedBack&&m_bLocked) return false;
			// 以下函数需要返回值是不是只能进行编辑，能不能删除
			if(m_BeforeRowInput!=null&&!m_BeforeRowInput()) return false;  // 响应前置事件，判断是否还可以进行后面的过程
			m_RowForm.IsEdit=false;
			m_RowForm.SetUnitClass(m_nUnitClass);
			// 确定编辑内容
			if(bOnSource) {   // 在项目列表表格上编辑
				if(!SetFormValues(m_SrcTable,srcGrid)) return false;
				m_RowForm.IsNewRow=false;
			}
			else {    // 在已经选择的表格上编辑
				if(!SetFormValues(m_DesTable,desGrid)) return false;
				m_RowForm.DesRowIndex=desGrid.CurrentRowIndex;
				// 指定是否为最后一行是否是新行
				m_RowForm.IsNewRow=desGrid.CurrentRowIndex>=0&&IsNullRow(m_DesTable.DefaultView[desGrid.CurrentRowIndex].Row);
			}
			m_RowForm.OnSource=bOnSource;
			if(m_RowForm.ShowDialog()==DialogResult.OK) {  // 编辑成功
				m_bModified=true;   // 确认单元格发生了变化
				// 记下正确的编辑位置,确保最后跳动到指定行，方便输入
				if(m_RowForm.DesRowIndex<m_DesTable.Rows.Count) desGrid.CurrentRowIndex=m_RowForm.DesRowIndex;
				// 先出场事件，使得子类能够为属性自动赋值
				RaiseChangedEvent();
				// 发送消息，刷新当前表头单元格指针
				RaiseEventCurrentRowChanged();
				// 后继事件，允许子类作一些完成后的检查工作
				if(m_AfterRowInput!=null) m_AfterRowInput();
				return true;
			}
			else return false;
		}

		/// <summary>
		/// 数据双击事件
		/// </summary>
		/// <param name="sender">表格指针</param>
		/// <param name="e">附加参数</param>
		private void SrcDataGrid_DoubleClick(object sender, System.EventArgs e) => InputRow(true);

		/// <summary>
		/// 数据双击事件
		/// </summary>
		/// <param name="sender">表格指针</param>
		/// <param name="e">附加参数</param>
		private void DesDataGrid_DoubleClick(object sender, System.EventArgs e) => InputRow(false);

		/// <summary>
		/// 网格控件进入事件
		/// </summary>
		/// <param name="sender">控件</param>
		/// <param name="e">附加参数</param>
		private void Control_Enter(object sender, System.EventArgs e) {}

		/// <summary>
		/// 得到本控件的指针以利于方便使用。
		/// </summary>
		public Control Control {
			get{return this;}
		}
		/// <summary>
		/// 确定相应的行是增加还是累计数据,增加返回 true. 实付数量可以从数值中分析得到,分费数量和折数可以用空格缺省值
		/// </summary>
		/// <param name="Values">Hashtable 存储了所有有效的字段值.</param>
		/// <param name="sError">Out 输出参数，表示在出现错误返回 false 的信息</param>
		/// <returns>bool 错误返回 false.</returns>
		public bool AddRowValues(Hashtable Values,out string sError) {
			sError=null;
			// 确定当前输入的行
			DataRow dr=FindRow(m_DesTable,Values);
			if (dr == null) dr = AddZeroRow(m_DesTable, Values);
			// 针对两联的特殊处理
			if(IsCouple) {
				DataRow sr=FindRow(m_SrcTable,Values);
				if(HasQuantity) {
					if(sr==null) sr=AddZeroRow(m_SrcTable,Values);
					// This captures the pending quantity before subtracting. IsLittleQuantity
					// compares it with what remains.
					decimal sd=GetRecordQuantity(sr);
					MinusRowValues(sr,Values);
					if(IsZeroRow(sr)) sr.Delete(); else{
						decimal dd=GetRecordQuantity(sr);
						// Any error here leads to RejectChanges below, which undoes the changes to
						// both tables.
						if(!IsLittleQuantity(sd,dd)) sError="输入数量太大。";
					}
				}
				else sr.Delete();	// 此种情况不会找不到原有的行
			}
			// 累计数据
			AddRowValues(dr,Values);
			// 检查数据的有效性
			if(HasQuantity) if(IsZeroRow(dr)) dr.Delete(); 
			else if(!m_bCaseLeft&&!IsRowValid(dr)) sError="输入数量不能为负值。";

			// 输出表的信息
			if(sError==null) {
				AcceptChanges();
				return true;
			}
			RejectChanges();
			return false;
		}
		/// <summary>
		/// 确定相应的行是树蛾子从新复制数据,编辑成功返回 true. 实付数量可以从数值中分析得到,分费数量和折数可以用空格缺省值
		/// </summary>
		/// <param name="nRowIndex">给定的行顺序</param>
		/// <param name="Values">Hashtable 存储了所有有效的字段值.</param>
		/// <param name="sError">Out 输出参数，表示在出现错误返回 false 的信息</param>
		/// <returns>bool 错误返回 false.</returns>
		public bool EditRowValues(int nRowIndex,Hashtable Values,out string sError) {
			sError=null;
			if(nRowIndex<0||nRowIndex>=m_DesTable.Rows.Count) {
				sError="EditRowValues 输入参数有错.";
				return false;
			}

			// 检查是否和已经存在的数据产生主关键字冲突
			DataRow dr=FindRow(m_DesTable,Values);
			DataRow drCurrent=m_DesTable.DefaultView[nRowIndex].Row;
			if(dr!=null&&dr!=drCurrent) {
				sError="本商品已经录入，不能再录入相同的商品";
				return false;
			}

			// 找到当前行，必须的
			if(drCurrent==null) drCurrent=AddZeroRow(m_DesTable,Values);

			// 如果是两联型的，先要调整待选数据
			if(IsCouple) {
				//找到原先待选的记录
				DataRow sr=FindRow(m_SrcTable,Values);
				if(HasQuantity) {
					if(sr==null) sr=AddZeroRow(m_SrcTable,Values);
					// This is the pending quantity before the edit. It is used below to judge
					// whether the new input overdraws it.
					decimal sd=GetRecordQuantity(sr);
					// The line's old quantities are given back to the pending row before the new
					// ones are taken. For example, pending 10, old line 4, new 6 gives 10+4-6 = 8.
					AddRowValues(sr,GetRowValues(drCurrent));
					MinusRowValues(sr,Values);
					if(IsZeroRow(sr)) sr.Delete();else {
						decimal dd=GetRecordQuantity(sr);
						if(!IsLittleQuantity(sd,dd)) sError="输入数量太大。";
					}
				}
			}

			// 设置本行的值
			SetRowValues(drCurrent,Values);
			// 检查数据的有效性
			if(HasQuantity) if(IsZeroRow(drCurrent)) drCurrent.Delete();
				else if(!m_bCaseLeft&&!IsRowValid(drCurrent)) sError="输入数量不能为负值。";

			// 输出表的信息
			if(sError==null) {
				AcceptChanges();
				return true;
			}
			RejectChanges();
			return false;
		}
		/// <summary>
		/// 确定相应的行是树蛾子从新复制数据,编辑成功返回 true. 实付数量可以从数值中分析得到,分费数量和折数可以用空格缺省值
		/// </summary>
		/// <param name="Values">Hashtable 存储了所有有效的字段值.</param>
		/// <param name="sError">Out 输出参数，表示在出现错误返回 false 的信息</param>
		/// <returns>bool 错误返回 false.</returns>
		public bool NewRowValues(Hashtable Values,out string sError) {
			sError=null;
			// 找到对应行
			DataRow dr=FindRow(m_DesTable,Values);
			if(dr==null) {
				dr=AddZeroRow(m_DesTable,Values);
				// 设置本行的值
				SetRowValues(dr,Values);
			}
			else {
				// 本身数量是"0"的行与空白行一样使用
				if(!HasQuantity||Common.Global.EditRowAddFlag) {
					sError="本商品已经录入，不能再录入相同的商品";
					return false;
				}
				{
					// 对话狂索取信任
					DialogResult p=MessageBox.Show(FindForm(),"本商品已经录入，要将数量加入吗？"
						,"提问",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
					// Yes adds the quantities to the existing line. No or Cancel return true
					// without changing anything.
					if(p==DialogResult.Yes)
						AddRowValues(dr,Values);
					else
						return true;
				}
			}
			// 检查数据的有效性
			if(HasQuantity) if(IsZeroRow(dr)) dr.Delete();
				else if(!m_bCaseLeft&&!IsRowValid(dr)) sError="输入数量不能为负值。";

			// 输出表的信息
			if(sError==null) {
				AcceptChanges();
				return true;
			}
			RejectChanges();
			return false;
		}
		/// <summary>
		/// 指定删除某行
		/// </summary>
		/// <param name="nRowIndex">选定行的顺序</param>
		public void DeleteRow(int nRowIndex) {
			if(nRowIndex<0) return;
			DataRow dr=m_DesTable.DefaultView[nRowIndex].Row;
			// The marker row is the input line and is never deleted.
			if(IsNullRow(dr)) return; // 空行不需要再删除了
			// 返还两联的项目行
			if(IsCouple) {
				// On delete, the line's quantities go back to the pending list. A new pending row
				// is created if that item is gone.
				Hashtable hs=GetRowValues(dr);
				DataRow sr=FindRow(m_SrcTable,hs);
				if(sr==null) sr=AddZeroRow(m_SrcTable,hs);
				AddRowValues(sr,hs);
			}
			// 删除数据行
			if(m_BeforeRowDelete!=null) m_BeforeRowDelete();
			dr.Delete();	// 已经删除的行直接删除
			AcceptChanges();
			Modified=true;
			RaiseChangedEvent();	//发送改变成功的消息
		}
		/// <summary>
		/// 接受修改，保存字段属性
		/// </summary>
		public void AcceptChanges() {
			if(m_SrcTable!=null) m_SrcTable.AcceptChanges();
			if(m_DesTable!=null) {
				// Accepting the changes also recalculates the aggregates and the related controls.
				m_DesTable.AcceptChanges();
				ReCalcColumns();
			}
		}
		/// <summary>
		/// 拒绝修改，恢复字段属性
		/// </summary>
		private void RejectChanges() {
			if(m_SrcTable!=null) m_SrcTable.RejectChanges();
			if(m_DesTable!=null) m_DesTable.RejectChanges();
		}

		/// <summary>
		/// 查找第一个具有  Values 值的行
		/// </summary>
		/// <param name="dt">被寻找的表格</param>
		/// <param name="Values">Hashtable 数值集合</param>
		/// <returns>DataRow 寻找到的数据行</returns>
		private DataRow FindRow(DataTable dt,Hashtable Values) => dt.Rows.Find(PremaryKeys(dt,Values));

		/// <summary>
		/// 增加零行。在 ADDRow 中找不到相应的项目的时候使用.
		/// 数量项先设置为空，而不是0值。在增加输入项目的时候实际上是独立的增加输入而不是设置。
		/// </summary>
		/// <param name="dt">被寻找的表格</param>
		/// <param name="Values">Hashtable 数值集合</param>
		/// <returns>DataRow 寻找到的数据行</returns>
		private DataRow AddZeroRow(DataTable dt,Hashtable Values) {
			// The no-row marker row is taken out before the new row is added and put back
			// afterwards. This keeps the marker as the last row, where the empty input line is
			// expected.
			DataRow dr=FindNullRow(dt);
			if(dr!=null) RemoveNullRow(dt);
			DataRow newRow=dt.NewRow();
			SetRowValues(newRow,Values);
			// The quantity columns start at zero, not at the incoming values. The callers then add
			// or subtract Values, so a new row ends up holding exactly one input's quantities.
			SetRowZero(newRow);
			dt.Rows.Add(newRow);
			if(dr!=null) AppendNullRow(dt);
			return newRow;
		}

		/// <summary>
		/// 得到当前行的数据集合
		/// </summary>
		/// <returns>Hashtable 返回当前行的数据集合</returns>
		private Hashtable GetRowValues(DataRow dr) {
			Hashtable Values=new Hashtable(16);
			foreach(DataColumn dc in dr.Table.Columns) Values[dc.ColumnName]=dr[dc];
			return Values;
		}
		/// <summary>
		/// 设置当前行的数据集合
		/// </summary>
		/// <param name="dr">指定的单据源记录</param>
		/// <param name="Values">Hashtable 数据集合.</param>
		private void SetRowValues(DataRow dr,Hashtable Values) {
			foreach(DataColumn dc in dr.Table.Columns) {
				// 仅仅在 Hashtable 中不存在的值忽略
				try {
					// A missing key yields null. Assigning null to a DataRow throws, so that
					// column is kept unchanged.
					dr[dc]=Values[dc.ColumnName];
				}
				catch{
				}
			}
		}

		/// <summary>
		/// 把数量列清空,设置为空值
		/// </summary>
		/// <param name="dr">指定的单据原始记录</param>
		private void SetRowZero(DataRow dr) {
			foreach(string s in m_NumCols) {
				if(dr.Table.Columns.IndexOf(s)<0) continue;
				dr[s]=new decimal(0);
			}
		}

		/// <summary>
		/// 把对一个数据集合把数量累计起来
		/// </summary>
		/// <param name="dr">指定的单据原始记录</param>
		/// <param name="Values">附加的数量</param>
		private void AddRowValues(DataRow dr,Hashtable Values) {
			if(dr==null) return;
			foreach(string s in m_NumCols) {
				if(dr.Table.Columns.IndexOf(s)<0) continue;
				// Every quantity column in the row and in Values must hold a decimal. A missing
				// Values entry throws on the cast.
				dr[s]=(decimal)dr[s]+(decimal)Values[s];
			}
		}
		/// <summary>
		/// 把对一个数据集合把数量冲减
		/// </summary>
		/// <param name="dr">指定的单据原始记录</param>
		/// <param name="Values">要冲减的数量</param>
		private void MinusRowValues(DataRow dr,Hashtable Values) {
			foreach(string s in m_NumCols) {
				if(dr.Table.Columns.IndexOf(s)<0) continue;
				dr[s]=(decimal)dr[s]-(decimal)Values[s];
			}
		}

		/// <summary>
		/// 如果当前行累计为 0，则返回 true
		/// </summary>
		/// <param name="dr">指定的单据原始记录</param>
		/// <returns>零行返回 true.</returns>
		private bool IsZeroRow(DataRow dr) {
			if(dr.Table.Columns.IndexOf(m_sQuantity)<0) return false;
			// The cast needs the quantity column to hold a decimal. A DBNull or an int column
			// would throw.
			return (decimal)dr[m_sQuantity]==new decimal(0);
		}
		/// <summary>
		/// 获取本记录的数量信息
		/// </summary>
		/// <param name="dr">被统计的数据行</param>
		/// <returns>decimal 数量信息.</returns>
		private decimal GetRecordQuantity(DataRow dr) {
			if(dr.Table.Columns.IndexOf(m_sQuantity)<0) return new decimal(0);
			decimal v=(decimal)dr[m_sQuantity];
			return v;
		}
		
		/// <summary>
		/// 判断是否有效
		/// </summary>
		/// <param name="srcQuantity">原有的数量数值，其值的正负概念应当和样本数相似</param>
		/// <param name="desQuantity">得到的数量数值，其值的正负概念应当和样本数相似</param>
		/// <returns>bool 数量不超过就有效.</returns>
		private bool IsLittleQuantity(decimal srcQuantity,decimal desQuantity) {
			//数量大于等于0 时，srcQuantity 大于零就不能小于零
			if(srcQuantity>=new decimal(0)) {
				if(desQuantity<new decimal(0)) return false;
			}
			else if(srcQuantity>desQuantity) return false;

			return true;
		}

		/// <summary>
		/// 判断行的有效性
		/// </summary>
		/// <param name="dr">指定的单据原始记录</param>
		/// <returns>有效返回 true.</returns>
		private bool IsRowValid(DataRow dr) {
			if(dr.Table.Columns.IndexOf(m_sQuantity)<0) return true;
			// Zero counts as invalid here. Callers test IsZeroRow first and delete such rows
			// instead.
			return (decimal)dr[m_sQuantity]>new decimal(0);
		}

		// *****************************************
		// 标志是不是一个数据库字段。一个数据库字段可以在单证页上显示，并加载和保存。
		public bool IsDataField {
			get{return m_bIsDataField;}
			set{m_bIsDataField=value;}
		}
		// **** 保存 *****
		/// <summary>
		/// 判断表格内容，返回是不是符合。
		/// </summary>
		public bool IsValid{
			get{
				if(m_DesTable.Rows.Count==0) return false;
				if(m_DesTable.Rows.Count>1) return true;
				// A single row is valid only when it is not the marker row.
				return !IsNullRow(m_DesTable.DefaultView[0].Row);
			}
		}
		/// <summary>
		/// 设置或者返回本控件是不是必须填写。
		/// 如果此参数为 yes ，用户退出单证的时候如果本参数为空，子窗体将跳动到含有本控件的子窗体上。
		/// </summary>
		public bool MustFill {
			get{return m_bMustFill;}
			set{ m_bMustFill=value;}
		}

		/// <summary>
		/// 得到或设置网格的分割线的位置，以方便保存
		/// </summary>
		public int SplitterPos {
			set{
				int i=value;
				// Values outside 21..79 fall back to 50. For example, Height 232 with 30 gives
				// SplitPosition 69.
				if(i<=20||i>=80) i=50;
				splitter.SplitPosition=this.Height*i/100;
			}
			get{
				if(Height==0) return 50;
				// This is the pending grid height as a percent of the control, rounded down by
				// integer division.
				return srcGrid.Height*100/this.Height;
			}
		}

		/// <summary>
		/// 重载控件的Enter 函数，让子表格有落焦时显示特征颜色
		/// </summary>
		/// <param name="e">标准参数</param>
		protected override void OnEnter(System.EventArgs e) {
			if(srcGrid!=null&&srcGrid.Focused) srcGrid.OnEnter(); 	// 待选表格
			if(desGrid!=null&&desGrid.Focused) desGrid.OnEnter(); 	// 已选表格
		}
		/// <summary>
		/// 重载控件的Leave函数，让子表格失去夯实数消失特征颜色
		/// </summary>
		/// <param name="e">标准参数</param>
		protected override void OnLeave(System.EventArgs e) {
			if(srcGrid!=null) srcGrid.OnLeave(); 	// 待选表格
			if(desGrid!=null) desGrid.OnLeave(); 	// 已选表格
		}
		/// <summary>
		/// 检查货物是不是已经全部取完
		/// </summary>
		/// <returns></returns>
		public bool CheckSourceLeft() {
			if(m_SrcTable==null) return false;
			// The pending list is finished only when it has no rows left.
			if(m_SrcTable.Rows.Count==0) return true;	// 0 个记录就是全部收完了
			return false;  // 没有全部收完
		}

		/// <summary>
		/// Returns the name of this IXControl.
		/// </summary>
		string IXControl.Name {
			get{return base.Name;}
		}	


		// 明细表列运算
		class CalcColumn{
			private string m_sName;
			// 本参数被子类使用。
			protected string m_sColumnName;
			protected decimal m_dValue;

			/// <summary>
			/// 解释xml模板来定义自己的参数,有四个属性：名称、对应列、对应表格、关联表格
			/// </summary>
			/// <param name="el">XmlElement XmlElement</param>
			public void Parse(XmlElement el){
				m_sName=el.GetAttribute("名称");
				m_sColumnName=el.GetAttribute("对应列");
			}
			/// <summary>
			/// 返回计算列的符号名字
			/// </summary>
			public string Name{
				get{return m_sName;}
			}
			/// <summary>
			/// 返回此纪录计算的值
			/// </summary>
			public decimal Value{
				get{return m_dValue;}
			}
			/// <summary>
			/// 把对应的表格中的记录求和
			/// </summary>
			/// <param name="dt">DataTable 原始数据表格</param>
			/// <param name="dg">Common.DataTableGrid 本来显示的是表格控件，为的是得到数据显示格式</param>
			public virtual void Calc(DataTable dt,DataTableGrid dg) { m_dValue=0;}
			protected static decimal ParseValue(string str){
				try{
					return decimal.Parse(str);
				}
				catch{
					return new decimal(0);
				}
			}
			
			protected static string GetColumnStr(DataRow dr, DataColumn dc, DataTableGrid dg) {
				// 按照 dg 得到的格式进行计算
				DataGridTableStyle ts=dg.TableStyle;
				DataGridColumnLabelStyle s=(DataGridColumnLabelStyle)ts.GridColumnStyles[dc.ColumnName];
				string f=s.FormatString;
				string v=((decimal)dr[dc]).ToString(f);
				// Aggregates parse the formatted text, not the raw decimal. So each value is
				// rounded to the column format first: with "0.00", 1.236 counts as 1.24.
				return v;
			}
		}

		/// <summary>
		/// 针对一列的求和计算
		/// </summary>
		class SumColumn:CalcColumn{
			/// <summary>
			/// 把对应的表格中的记录求和
			/// </summary>
			/// <param name="dt">DataTable 原始数据表格</param>
			/// <param name="dg">Common.DataTableGrid 本来显示的是表格控件，为的是得到数据显示格式</param>
			public override void Calc(DataTable dt,DataTableGrid dg) {
				m_dValue=0;
				DataColumn dc=dt.Columns[m_sColumnName];
				if(dc==null) return;
				foreach(DataRow dr in dt.Rows) {
					// 逐个的统计
					if(dr[dc]==System.DBNull.Value) continue;
					// 按照表格格式得到相应的数据
					string v=GetColumnStr(dr,dc,dg);
					m_dValue+=ParseValue(v);
				}
			}
		}
		/// <summary>
		/// 对一列求最小值
		/// </summary>
		class MinColumn:CalcColumn{
			/// <summary>
			/// 求对应的表格中的记录的最小值
			/// </summary>
			/// <param name="dt">DataTable 原始数据表格</param>
			/// <param name="dg">Common.DataTableGrid 本来显示的是表格控件，为的是得到数据显示格式</param>
			public override void Calc(DataTable dt,DataTableGrid dg) {
				// On an empty table the minimum stays decimal.MaxValue. If the column is missing,
				// the method returns with that value.
				m_dValue=decimal.MaxValue;
				DataColumn dc=dt.Columns[m_sColumnName];
				if(dc==null) return;
				foreach(DataRow dr in dt.Rows) {
					// 逐个的统计
					if(dr[dc]==System.DBNull.Value) continue;
					// 按照表格格式得到相应的数据
					string v=GetColumnStr(dr,dc,dg);
					decimal fValue=ParseValue(v);
					if(fValue<m_dValue) m_dValue=fValue;
				}
			}
		}
		/// <summary>
		/// 对一列求最大值
		/// </summary>
		class MaxColumn:CalcColumn{
			/// <summary>
			/// 求对应的表格中的记录的最大值
			/// </summary>
			/// <param name="dt">DataTable 原始数据表格</param>
			/// <param name="dg">Common.DataTableGrid 本来显示的是表格控件，为的是得到数据显示格式</param>
			public override void Calc(DataTable dt,DataTableGrid dg) {
				// On an empty table the result is decimal.MinValue. If the column is missing, the
				// method returns before m_dValue is set, so the previous result is kept.
				decimal max=decimal.MinValue;
				DataColumn dc=dt.Columns[m_sColumnName];
				if(dc==null) return;
				foreach(DataRow dr in dt.Rows) {
					// 逐个的统计
					if(dr[dc]==System.DBNull.Value) continue;
					// 按照表格格式得到相应的数据
					string v=GetColumnStr(dr,dc,dg);
					decimal fValue=ParseValue(v);
					if(fValue>max) max=fValue;
				}
				m_dValue=max;
			}
		}
		/// <summary>
		/// 对一列求平均值
		/// </summary>
		class AverageColumn:CalcColumn{
			/// <summary>
			/// 求对应的表格中的记录的平均值
			/// </summary>
			/// <param name="dt">DataTable 原始数据表格</param>
			/// <param name="dg">Common.DataTableGrid 本来显示的是表格控件，为的是得到数据显示格式</param>
			public override void Calc(DataTable dt,DataTableGrid dg) {
				m_dValue=0;
				DataColumn dc=dt.Columns[m_sColumnName];
				if(dc==null) return;
				foreach(DataRow dr in dt.Rows) {
					// 逐个的统计
					if(dr[dc]==System.DBNull.Value) continue;
					// 按照表格格式得到相应的数据
					string v=GetColumnStr(dr,dc,dg);
					m_dValue+=ParseValue(v);
				}
				// The divisor is every row, including rows skipped as DBNull and the marker row.
				// For example, values 2, 4 and DBNull over 3 rows give 6/3 = 2.
				if(dt.Rows.Count>0) m_dValue/=dt.Rows.Count;
			}
		}
	}
}
