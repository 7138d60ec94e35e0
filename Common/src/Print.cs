/*
 * Lays out and prints reports described by an XML template, filling them from an XML data
 * document. The template root gives page settings, and its child elements become seven sections
 * (page header and footer, report header and footer, table header and footer, and a data body).
 * Each section holds text and line items, plus named total and query fields registered in tables
 * shared through the Print object. Construction parses the template and counts pages with a dry
 * run that moves the same row cursor the real drawing uses, then rewinds it. Each PrintPage event
 * calls Draw, which lays sections top to bottom while the body takes data rows until space, a
 * fixed row count or a change of sort group ends the page; after the last page BeginPrint resets
 * all counters so the same object can print again.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Printing;
using System.Drawing;

/**
'控制打印报表
*/
namespace Common
{
	///<summary>
	///	<para>报表打印类</para>
	///	<para>使用范例</para>
	///	<code>
	///		Print.ShowPrintDialog(sTemplateFile, xmlData) ;
	///	</code>
	/// <para>类库使用说明：</para>
	/// <para>最简单的报表打印方法</para>
	/// <para>(1)生成打印xml模版｛程序中自行生成或制作｝</para>
	/// <para>(2)生成打印数据xml文档｛程序自行生成数据xml文档｝</para>
	/// <para>(3)调用本类：Print.ShowPrintDialog(sTemplateFile, xmlData) ;</para>
	/// <para>
	/// 参数说明:
	/// sTemplateFile  打印模版文件的名字，不含路径，模版文件必须放在Path.ProofPrint目录下
	///	xmlData      打印数据xml文档</para>
	///	<para>其他用法参见FormProofPrint对话框</para>
	///	<para>打印数据xml文档，不含数据主键的明细数据xml</para>
	///	<code>
	///	&lt;?xml version='1.0' encoding='gb2312' ?&gt;
	///	&lt;单位开票 报表编号='单位开票'&gt;
	///	&lt;行 序='1' id='1' &gt; ...... &lt;/行&gt;
	///	&lt;行 序='2' id='2' &gt; ...... &lt;/行&gt;
	///	......
	///	......
	///	&lt;报表/&gt;   ///请注意XML数据格式这一段是系统自动加的，不要写进去，否则会出错
	///	</code>
	/// <para>打印数据xml文档，含数据主键的明细数据xml</para>
	///	<code>
	///	&lt;?xml version='1.0' encoding='gb2312' ?&gt;
	///	&lt;单位开票 报表编号='单位开票' main_ids='1,2.......,n'&gt;
	///	&lt;行 序='1' id='1' &gt; 
	///	......含所有相关资料的明细数据
	///	&lt;/行&gt;
	///	&lt;行 序='2' id='2' &gt; ...... &lt;/行&gt;
	///	......
	///	......
	///	&lt;报表/&gt;   ///请注意XML数据格式这一段是系统自动加的，不要写进去，否则会出错
	///	</code>
	///	<para>打印模版XML格式（这种模版XML表达方式，仅用于打印，考虑了可读性，所以比较冗长）</para>
	///	<code>
	///	&lt;?xml version='1.0' encoding='gb2312' ?&gt;
	///	&lt;报表 横向="bool" 数据源="模版中的数据源ID:模版中的数据源ID"&gt;
	///	&lt;纸型="A4"&gt;
	///	&lt;行数="int, 0表示连续打印"/&gt;
	///	&lt;左边距="float, 单位是mm"/&gt;
	///	&lt;右边距="float, 单位是mm"/&gt;
	///	&lt;上边距="float, 单位是mm"/&gt;
	///	&lt;下边距="float, 单位是mm"/&gt;
	///	&lt;页宽="float, 单位是mm"/&gt;
	///		
	///	&lt;页眉 高="float, 单位是mm"&gt;
	///	&lt;文 左="mm" 上="mm" 高="mm" 宽="mm" 格式="日期/大写/0,000" 对齐="左/中/右/区左/区中/区右" 
	///	 竖对齐="上/中/下/区上/区中/区下" 字体="宋体" 大小="float" &gt;
	///		 文字信息
	///	&lt;/文&gt;
	///	&lt;横线 左="mm" 上="mm" 长="mm" 粗="mm" 颜色=""/&gt;
	///	&lt;竖线 左="mm" 上="mm" 长="mm" 粗="mm" 颜色=""/&gt;
	///	&lt;文 uri="#账套名称"/&gt;
	///	&lt;文 uri="#打印日期"/&gt;
	///	&lt;文 uri="#第N页,共M页"/&gt;
	///	&lt;/页眉&gt;
	///		
	///	&lt;页脚 高="float, 单位是mm"&gt;
	///	&lt;文 左="mm" 上="mm" 高="mm" 宽="mm" 格式="日期/大写/0,000" 对齐="左/中/右/区左/区中/区右" 
	///	 竖对齐="上/中/下/区上/区中/区下" 字体="宋体" 大小="float" &gt;
	///		 文字信息
	///	&lt;/文&gt;
	///	&lt;/页脚&gt;
	///		
	///	&lt;报表头 高="mm"&gt;
	///	&lt;文 左="mm" 上="mm" 高="mm" 宽="mm" 格式="日期/大写/0,000" 对齐="左/中/右/区左/区中/区右" 
	///	 竖对齐="上/中/下/区上/区中/区下"字体="宋体" 大小="float" &gt;
	///		 文字信息
	///	&lt;/文&gt;
	///	&lt;横线 左="mm" 上="mm" 长="mm" 粗="mm" 颜色=""/&gt;
	///	&lt;文 uri="data"/&gt;
	///	&lt;/报表头&gt;
	///		
	///	&lt;表头 高="mm"&gt;
	///	&lt;文 左="mm" 上="mm" 高="mm" 宽="mm" 格式="日期/大写/0,000" 对齐="左/中/右/区左/区中/区右" 
	///	 竖对齐="上/中/下/区上/区中/区下"  字体="宋体" 大小="float" &gt;
	///		 文字信息
	///	&lt;/文&gt;
	///	&lt;横线 左="mm" 上="mm" 长="mm" 粗="mm" 颜色=""/&gt;
	///	&lt;文 uri="data"/&gt;
	///	&lt;/表头&gt;
	///	&lt;表体 uri="报表数据结点(sql: //行)" 高="mm" 排序="uri 排序依据"&gt;
	///	&lt;文 左="mm" 上="mm" 高="mm" 宽="mm"格式="日期/大写/0,000" 对齐="左/中/右/区左/区中/区右" 
	///	 竖对齐="上/中/下/区上/区中/区下"  字体="宋体" 大小="float"&gt;
	///		 文字信息
	///	&lt;/文&gt;
	///	&lt;横线 左="mm" 上="mm" 长="mm" 粗="mm" 颜色=""/&gt;
	///	&lt;文 uri="data"/&gt;
	///	&lt;运算字段 uri="子节点数据" 名称="name" "&gt;
	///		///可以是0,1,2,3,，可以分别使用
	///		///$name.总计，$name.小计，$name.总平均，$name.页平均作为数据源
	///	&lt;/运算字段&gt;
	///	&lt;查询字段 uri1="" uri2="" uri3="" uri4="" sql="" 名称="name" "&gt;
	/////可以是0,1,2,3,，可以分别使用#name.属性 作为数据源
	/////如：#数量.yy   与此节点上的数量字段值相加得到yy值
	/////如：#数量.yy   与此节点上的数量字段值相加得到yy值
	/////如：#人员.姓名  到#人员表里去取相应此节点上人员关系的姓名值
	/////sql中参数如下形式 ｛0｝替换为查询字段的节点uri1对应的值，可以使用 $基础列表ID.属性.子属性 替换为基础列表对应属性设置的sql
	/////${1}替换为查询字段的节点uri2对应的值
	/////${2}替换为查询字段的节点uri3对应的值
	/////${3}替换为查询字段的节点uri4对应的值
	///	&lt;/查询字段&gt;
	///	&lt;/表体&gt;
	///		
	///	&lt;表尾 高="mm"&gt;
	///	&lt;文 左="mm" 上="mm" 高="mm"  宽="mm" 格式="日期/大写/0,000" 对齐="左/中/右/区左/区中/区右" 
	///	 竖对齐="上/中/下/区上/区中/区下"  字体="宋体" 大小="float" &gt;
	///		 文字信息
	///	&lt;/文&gt;
	///	&lt;横线 左="mm" 上="mm" 长="mm" 粗="mm" 颜色=""/&gt;
	///	&lt;/表尾&gt;
	///		
	///	&lt;报表尾 高="mm"&gt;
	///	&lt;文 左="mm" 上="mm" 高="mm" 宽="mm" 格式="日期/大写/0,000" 对齐="左/中/右/区左/区中/区右" 
	///	 竖对齐="上/中/下/区上/区中/区下"  字体="宋体" 大小="float" &gt;
	///		 文字信息
	///	&lt;/文&gt;
	///	&lt;横线 左="mm" 上="mm" 长="mm" 粗="mm" 颜色=""/&gt;
	///	&lt;文 uri="data"/&gt;
	///	&lt;/报表尾&gt;
	///	&lt;/报表&gt;
	///	</code>
	///<p><strong>注意：所有打印报表都为空时，不打印页眉，页脚。</strong></p>
	///	<newpara><strong>关于字段名的理解：数据输入是 采用xpath语法。</strong></newpara>
	///</summary>
	public class Print
	{
		#region XML 打印数据结点字段相关类

		/// <summary>
		/// 字段类
		/// </summary>
		private class FieldItem
		{
			private Section m_Parent ;		// 父部件
			private string m_sName ;		// 字段名称
			private string m_sUri ;			// 查询字段
			/// <summary>
			/// Whole-run total and row count, cleared only by Clear; the page pair below is also
			/// cleared by ChangePage at the start of every page.
			/// </summary>
			private decimal m_dSum ;			// 总计
			private int m_nRows ;			// 累计行数
			private decimal m_dPageSum ;		// 本页小计
			private int m_nPageRows ;		// 本页累计行数

			public FieldItem( Section sec )
			{
				m_Parent	= sec ;
				m_dSum		= 0 ;
				m_nRows		= 0 ;
				m_dPageSum	= 0 ;
				m_nPageRows = 0 ;
			}

			public string Name
			{
				get { return m_sName ; }
			}

			/// <summary>
			/// The name becomes this field's key in Print.Fields, and uri is an XPath evaluated
			/// against each data row.
			/// </summary>
			public void Parse( XmlElement el )
			{
				m_sName = el.GetAttribute( "名称" ) ;
				m_sUri	= el.GetAttribute( "uri" ) ;
			}

			/// <summary>
			/// Only rows whose node exists and parses as a decimal are counted, so averages ignore
			/// the rest: rows holding "10", "abc" and "20" give a sum of 30 over 2 rows, an average
			/// of 15. Only DataSection.Draw calls this, so the page-counting dry run leaves totals
			/// untouched.
			/// </summary>
			public void CalcData( XmlNode nodeData )
			{
				if ( nodeData == null ) return ;
				try
				{
					XmlNode node = nodeData.SelectSingleNode( m_sUri ) ;
					if ( node == null ) return ;
					decimal dValue = decimal.Parse( node.InnerText ) ;

					m_dSum	+= dValue ;
					m_nRows ++ ;
					m_dPageSum	+= dValue ;
					m_nPageRows ++ ;
				}
				catch
				{
				}
			}

			public decimal Sum		// 总计
			{
				get { return m_dSum ; }
			}

			public decimal PageSum	// 本页小计
			{
				get { return m_dPageSum ; }
			}

			public int Rows			// 累计行数
			{
				get { return m_nRows ; }
			}

			public int PageRows		// 本页累计行数
			{
				get { return m_nPageRows ; }
			}

			/// <summary>
			/// Print.ChangePage calls this at the start of each DrawPage, so 小计 and 页平均 cover only
			/// rows drawn on the current page.
			/// </summary>
			public void ChangePage()
			{
				m_dPageSum	= 0 ;
				m_nPageRows = 0 ;
			}

			/// <summary>
			/// BeginPrint calls this, so totals restart whenever the report is drawn from its first
			/// page again.
			/// </summary>
			public void Clear()		// 开始打印
			{
				m_dSum		= 0 ;
				m_nRows		= 0 ;
				m_dPageSum	= 0 ;
				m_nPageRows = 0 ;
			}

			/// <summary>
			/// Maps the suffix of a "#name.prop" text uri to a value; an unknown suffix gives 0,
			/// and the averages give 0 when no rows were counted. A 总计 of 30 over 2 rows makes 总平均
			/// 15.
			/// </summary>
			public decimal Prop( string sPropName )
			{
				switch ( sPropName )
				{
					case "总计" :
						return m_dSum ;
					case "小计" :
						return m_dPageSum ;
					case "总平均" :
						return m_nRows > 0 ? m_dSum / m_nRows : 0 ;
					case "页平均" :
						return m_nPageRows > 0 ? m_dPageSum / m_nPageRows : 0 ;
				}
				return 0 ;
			}
		}

		/// <summary>
		/// 查询字段类
		/// </summary>
		private class QueryItem
		{
			private Section m_Parent ;				// 父部件
			private string m_sName ;				// 查询字段名
			private string m_sSql ;					// 查询语句
			/// <summary>
			/// Rebuilt from m_sSql on every MakeQuery, so values from a previous row never remain
			/// in it.
			/// </summary>
			private string m_sExecSql ;				// 执行查询语句
			/// <summary>
			/// Paths, relative to the current row, whose values fill the {0} to {3} markers of the
			/// SQL text; a path starting with '*' is a base-list lookup instead.
			/// </summary>
			private string m_sUri1, m_sUri2, m_sUri3, m_sUri4 ;
			private string m_sUriData1, m_sUriData2, m_sUriData3, m_sUriData4 ;
			/// <summary>
			/// Result of the latest query; Prop reads only its first table's first row.
			/// </summary>
			private DataSet m_aDs = null ;			// 查询结果集

			public QueryItem( Section sec )
			{
				m_Parent = sec ;
			}

			public string Name
			{
				get { return m_sName ; }
			}

			public void Parse( XmlElement el )
			{
				m_sName		= el.GetAttribute( "名称" ) ;
				m_sSql		= el.GetAttribute( "sql" ) ;
				m_sUri1		= el.GetAttribute( "uri1" ) ;
				m_sUri2		= el.GetAttribute( "uri2" ) ;
				m_sUri3		= el.GetAttribute( "uri3" ) ;
				m_sUri4		= el.GetAttribute( "uri4" ) ;
			}

			/// <summary>
			/// Runs once per call for the given row: reads up to four values, fills {0} from uri1,
			/// {1} from uri2, {2} from uri3 and {3} from uri4, and sends the text to
			/// Global.Request.ExecuteSQLQuery. The returned error message is not examined, and any
			/// exception is swallowed, in which case m_aDs keeps the result of the previous call.
			/// </summary>
			public void MakeQuery( XmlNode nodeData )
			{
				try
				{
					m_sUriData1 = GetUriData( nodeData, m_sUri1 ) ;
					m_sUriData2 = GetUriData( nodeData, m_sUri2 ) ;
					m_sUriData3 = GetUriData( nodeData, m_sUri3 ) ;
					m_sUriData4 = GetUriData( nodeData, m_sUri4 ) ;
					// Copying the template each time keeps earlier substitutions from leaking into
					// this row's query.
					m_sExecSql = m_sSql ;
					if ( m_sExecSql.IndexOf( "{0}" ) > 0 ) m_sExecSql = m_sExecSql.Replace( "{0}", m_sUriData1 ) ;
					if ( m_sExecSql.IndexOf( "{1}" ) > 0 ) m_sExecSql = m_sExecSql.Replace( "{1}", m_sUriData2 ) ;
					if ( m_sExecSql.IndexOf( "{2}" ) > 0 ) m_sExecSql = m_sExecSql.Replace( "{2}", m_sUriData3 ) ;
					if ( m_sExecSql.IndexOf( "{3}" ) > 0 ) m_sExecSql = m_sExecSql.Replace( "{3}", m_sUriData4 ) ;
					string sErrorMsg ;
					m_aDs = Global.Request.ExecuteSQLQuery( m_sExecSql, out sErrorMsg ) ;
				}
				catch
				{
				}
			}

			/// <summary>
			/// Returns "" for a blank path, a missing node or any failure, a null row included.
			/// Otherwise it returns the node text with each single quote doubled so it can sit
			/// inside a quoted SQL literal, e.g. it's becomes it''s.
			/// </summary>
			private string GetUriData( XmlNode nodeData, string sUri )
			{
				if ( sUri.Trim() == "" ) return "" ;

				string sValue ;
				XmlNode node ;

				try
				{
					if ( sUri[0] == '*' )
					{
						sValue = GetFoundationProperty( nodeData, sUri ) ;
						return sValue ;
					}

					node = nodeData.SelectSingleNode( sUri ) ;
					if ( node == null )
					{
						sValue = "" ;
						return sValue ;
					}
					sValue = node.InnerText.Replace( "'", "''" ) ;
					return sValue ;
				}
				catch
				{
					sValue = "" ;
				}
				return sValue ;
			}

			/// <summary>
			/// Splits a "*list.field.cond" path: the text between '*' and the first dot names the
			/// list, the segment up to the second dot is an XPath read from the row, and everything
			/// after it is passed whole as the condition. For "*人员.员工号.姓名", Foundation.Property is
			/// called with 人员, the row's 员工号 text and 姓名. With fewer than two dots the result is
			/// "".
			/// </summary>
			private string GetFoundationProperty( XmlNode node, string sUri )
			{
				string sValue = "" ;
				string sPath, sField, sCond ;
				int nIndex = sUri.IndexOf( '.' ) ;

				if ( nIndex > 0 )
				{
					sPath = sUri.Substring( 1, nIndex - 1 ) ;
					sCond = sUri.Substring( nIndex + 1 ) ;
				}
				else
				{
					return "" ;
				}
				nIndex = sCond.IndexOf( '.' ) ;
				if ( nIndex > 0 )
				{
					sField = sCond.Substring( 0, nIndex ) ;
					sCond = sCond.Substring( nIndex + 1 ) ;
				}
				else
				{
					return "" ;
				}
				sField = GetProperty( node, sField ) ;
				sValue = Foundation.Property( sPath, sField, sCond ) ;

				return sValue ;
			}

			/// <summary>
			/// Text of the first node matching the path under this row, or "" when nothing matches.
			/// </summary>
			private string GetProperty( XmlNode node, string sUri )
			{
				string sValue = "" ;

				XmlNode node1 = node.SelectSingleNode( sUri ) ;
				if ( node1 != null )
					sValue = node1.InnerText ;

				return sValue ;
			}

			/// <summary>
			/// A missing result or an empty first table gives ""; otherwise the named column of the
			/// first row is returned as text, and a name that is not a column raises the DataRow
			/// indexer's exception.
			/// </summary>
			public string Prop( string sPropName )
			{
				if ( m_aDs == null ) return "" ;
				if ( m_aDs.Tables[ 0 ].Rows.Count <= 0 ) return "" ;
				DataRow dataRow = ( DataRow )m_aDs.Tables[ 0 ].Rows[ 0 ] ;
				string sValue = dataRow[ sPropName ].ToString() ;
				return sValue ;
			}
		}
		#endregion

		#region XML 打印模板相关类

		/// <summary>
		/// 报表节类
		/// </summary>
		private class Section
		{
			/// <summary>
			/// Height and item coordinates are stored in drawing units, converted from the
			/// template's millimetres by ToY and ToX.
			/// </summary>
			protected Print		m_Parent ;			// 父容器
			protected float		m_fHeight ;			// 本节高度	 
			/// <summary>
			/// Drawable items in template order; total and query fields are kept out of this list
			/// because they draw nothing.
			/// </summary>
			protected ArrayList	m_Items = new ArrayList() ;	// 构件列表

			public Section( Print print ) { m_Parent = print ; }

			/// <summary>
			/// These pass through to the owning Print so that items in any section read one shared
			/// set of fields, page numbers and row counters.
			/// </summary>
			public Hashtable Fields { get { return m_Parent.Fields ; } }

			public Hashtable QueryFields { get { return m_Parent.QueryFields ; } }

			public float Height { get { return m_fHeight ; } }

			public int PageNum { get { return m_Parent.PageNum ; } }

			public int PageCount { get { return m_Parent.PageCount ; } }

			public int RowNum { get { return m_Parent.RowNum ; } }

			public int PageRowNum { get { return m_Parent.PageRowNum ; } }

			//节点解析
			public virtual void Parse( XmlElement el )
			{
				// The 高 attribute is required: a missing or non-numeric value makes float.Parse
				// throw, which aborts the Print constructor.
				m_fHeight = ToY( float.Parse( el.GetAttribute( "高" ) ) ) ;

				foreach ( XmlNode nodeChild in el.ChildNodes )
				{
					// Every child must be an element, since any other node type, such as a
					// comment, fails this cast.
					XmlElement elChild = ( XmlElement ) nodeChild ;
					Item item ;
					switch ( elChild.Name )
					{
						case "文" :					// 文字
							item = new TextItem( this ) ;
							break ;
						case "横线" :					// 横线
							item = new HLineItem( this ) ;
							break ;
						case "竖线" :					// 竖线
							item = new VLineItem( this ) ;
							break ;
						// Fields go into the report-wide table keyed by 名称, so a body field can be
						// shown from the table footer; Hashtable.Add throws when the same name
						// appears twice anywhere in the template.
						case "运算字段" :					// 运算字段
							FieldItem fitem = new FieldItem( this ) ;
							fitem.Parse( elChild ) ;
							m_Parent.Fields.Add( fitem.Name, fitem ) ;
							continue ;
						case "查询字段" :					// 查询字段
							QueryItem qitem = new QueryItem( this ) ;
							qitem.Parse( elChild ) ;
							m_Parent.QueryFields.Add( qitem.Name, qitem ) ;
							continue ;
						// An unrecognized element still reads its position and colour but draws
						// nothing.
						default : 					// 通用
							item = new Item( this ) ;
							break ;
					}
					item.Parse( elChild ) ;
					m_Items.Add( item ) ;
				}
			}

			// 描绘函数
			public virtual void Draw( Graphics g, XmlNode node, float fLeft, float fTop, float fWidth, float fHeight )
			{
				// Items receive this section's own height rather than the caller's, so the 区中 and
				// 区下 vertical alignments work within the section.
				foreach ( Item item in m_Items )
					item.Draw( g, node, fLeft, fTop, fWidth, m_fHeight ) ;
			}
		}

		/// <summary>
		/// 明细节类
		/// </summary>
		private class DataSection : Section
		{
			/// <summary>
			/// XPath selecting the row nodes from the data root; each match is one body row.
			/// </summary>
			private string m_sUri ;				// 明细行节点样式
			/// <summary>
			/// Height taken by the rows of the latest Draw or CalcuDraw call; DrawPage places the
			/// table footer right below it.
			/// </summary>
			private float m_fUsedHeight ;		// 已用高度
			private bool m_bHasMorePages = false ;	// 是否有剩余打印行
			/// <summary>
			/// Selected once by SetDataNodes and cached; Init sets it back to null so the next run
			/// selects again.
			/// </summary>
			private XmlNodeList	m_DataNodes = null ;	// 数据节点dom[sUri]
			/// <summary>
			/// Cursor into the sorted view when sorting is active, otherwise into m_DataNodes; the
			/// dry run and the real drawing both advance it, so ReInit or Init must rewind it
			/// between them.
			/// </summary>
			private int m_nNodeIndex ;				// 行节点索引
			private string m_sOrderUri ;			// 排序判断依据的路径 要计算分页，必须设置排序字段
			/// <summary>
			/// Only the first this-many characters of the sort value form the group key; 0 uses the
			/// whole value.
			/// </summary>
			private int m_nOrderFilter ;			// 排序节点取值范围（0：取整个节点的值，>0表示取值范围，其他无效）
			/// <summary>
			/// True only when SetOrderNodes built a key for every row; otherwise rows are taken in
			/// document order.
			/// </summary>
			private bool m_bOrderFlag ;				// 排序表标识
			private DataTable m_tTable ;				// 排序表
			/// <summary>
			/// Group key of the current page; a row with a different key ends the page.
			/// </summary>
			private string m_sOrderStr ;			// 排序结点值
			/// <summary>
			/// Index into m_DataNodes of the row to draw, or -1 for a blank row or a stop.
			/// </summary>
			private int m_nNodeNo ;					// 排序后的结点索引顺号

			public DataSection( Print print ) : base( print ) { }

			//节点解析
			public override void Parse( XmlElement el )
			{
				base.Parse( el ) ;

				m_sUri = el.GetAttribute( "uri" ) ;

				// 解析排序6符
				m_sOrderUri	= el.GetAttribute( "排序" ) ;
				string sOrderFilter = el.GetAttribute( "排序长度" ) ;
				// A non-integer 排序长度 makes int.Parse throw out of template parsing.
				if ( sOrderFilter.Length > 0 ) m_nOrderFilter = int.Parse( sOrderFilter ) ;
			}

			public bool HasMorePages	{ get { return m_bHasMorePages ; } set { m_bHasMorePages = value ; } }

			public float UsedHeight { get { return m_fUsedHeight ; } }

			/// <summary>
			/// Full reset before a real print: dropping the node list and sort table makes the next
			/// SetDataNodes rebuild both.
			/// </summary>
			public void Init()
			{
				m_DataNodes = null ;
				m_nNodeIndex = 0 ;
				m_bHasMorePages = true ;
				m_bOrderFlag = false ;
				m_sOrderStr = "" ;
				m_tTable = null ;
			}

			/// <summary>
			/// Rewinds after the page-count dry run while keeping the node list and sort table
			/// already built.
			/// </summary>
			public void ReInit()
			{
				m_nNodeIndex = 0 ;
				m_sOrderStr = "" ;
			}

			public int DataRowCount { get { if ( m_DataNodes == null ) return 0 ; else return m_DataNodes.Count ; } }

			/// <summary>
			/// Does nothing once a node list exists, so calling it for every page neither reselects
			/// rows nor resets the cursor.
			/// </summary>
			public void SetDataNodes( XmlNode nodeData )		// 获取数据节点列表
			{
				if ( m_DataNodes == null )
				{
					m_DataNodes = nodeData.SelectNodes( m_sUri ) ;
					m_nNodeIndex = 0 ;

					// 解析排序依据节点（必须有排序依据节点）
					if ( m_sOrderUri.Trim() != "" )
					{
						SetOrderNodes() ;
						m_sOrderStr = "" ;
					}
				}
			}

			// 设置排序节点列表
			private void SetOrderNodes()
			{
				// Builds one table row per data node holding its sort key and original index, then
				// sorts a view by key, so rows with equal keys come together. With 排序长度 4, values
				// ABCD1, ABCD2 and ABCE1 give keys ABCD, ABCD and ABCE. A row without the sort
				// node, or with a value shorter than the key length, throws inside the loop and
				// returns early with m_bOrderFlag still false.
				if ( m_DataNodes == null ) return ;
				m_tTable = new DataTable() ;
				ArrayList aryPremary = null ;
				aryPremary = new ArrayList() ;
				DataColumn dc = m_tTable.Columns.Add( "排序内容", typeof( System.String ) ) ;
				aryPremary.Add( dc ) ;
				dc = m_tTable.Columns.Add( "节点编号", typeof( System.Int32 ) ) ;
				aryPremary.Add( dc ) ;
				// Pairing the key with the unique node index keeps rows with equal keys from
				// violating the primary key.
				m_tTable.PrimaryKey = PrimaryKey( aryPremary ) ;
				for ( int i = 0 ; i < m_DataNodes.Count ; i ++ )
				{
					try
					{
						XmlNode oRootNode = m_DataNodes[ i ] ;
						XmlNode oNode = oRootNode.SelectSingleNode( m_sOrderUri ) ;
						DataRow dr = m_tTable.NewRow() ;
						string sOrderStr = oNode.InnerText ;
						if ( m_nOrderFilter > 0 ) sOrderStr = sOrderStr.Substring( 0, m_nOrderFilter ) ;
						dr[ "排序内容" ] = sOrderStr ;
						dr[ "节点编号" ] = i ;
						m_tTable.Rows.Add( dr ) ;
					}
					catch
					{
						return ;
					}
				}
				m_tTable.DefaultView.Sort = "排序内容" ;
				m_bOrderFlag = true ;
			}

			// 设置主键检索数组
			private DataColumn[] PrimaryKey( ArrayList premaryKeyList )
			{
				if ( premaryKeyList.Count == 0 ) return null ;
				DataColumn[] dc = new DataColumn[premaryKeyList.Count] ;

				int i = 0 ;
				foreach ( DataColumn oItem in premaryKeyList )
				{
					dc[ i ] = oItem ;
					i ++ ;
				}
				return dc ;
			}

			// 描绘函数
			public override void Draw( Graphics g, XmlNode nodeData, float fLeft, float fTop, float fWidth, float fHeight )
			{
				// Draws one row per loop pass until a stop rule fires. With no fixed row count (行数
				// 0) the page ends when the data runs out, when the next sorted row starts a new
				// group, or when another row would not fit. With a fixed count, rows run up to
				// that count and blank rows pad the page once the data or its group ends; the
				// height check still applies. Example, 5 rows per page and 7 unsorted rows: page
				// one draws rows 0 to 4, page two draws rows 5 and 6 plus three blank rows.
				m_fUsedHeight = 0 ;
				// An area of at most one unit ends the report rather than producing pages that can
				// hold no row.
				if ( fHeight <= 1 ) { m_bHasMorePages = false ; return ; }

				SetDataNodes( nodeData ) ;

				bool flag = true ;		// 同索引标志
				while ( true )
				{
					// 找到排序后的索引
					if ( m_bOrderFlag )
					{
						if ( flag == false ) { m_nNodeNo = -1 ; }
						else
						{
							if ( m_nNodeIndex >= m_DataNodes.Count ) { m_nNodeNo = - 1 ; }
							else
							{
								DataRow dr = m_tTable.DefaultView[ m_nNodeIndex ].Row ;
								// The first row of each page fixes the group key for the rest of
								// that page.
								if ( m_Parent.PageRowNum == 0 ) m_sOrderStr = dr["排序内容"].ToString() ;
								if ( m_sOrderStr == dr[ "排序内容" ].ToString() )
								{
									m_nNodeNo = ( int ) dr[ "节点编号" ] ;
									m_nNodeIndex ++ ;
								}
								else
								{
									// The cursor is not advanced here, so the first row of the new
									// group becomes the first row of the next page. Keys A, A, B:
									// page one draws both A rows, page two starts with B.
									flag = false ;
									m_nNodeNo = -1 ;
									m_sOrderStr = dr[ "排序内容" ].ToString() ;
								}
							}
						}
					}
					else
					{
						if ( m_nNodeIndex < m_DataNodes.Count ) 
							m_nNodeNo = m_nNodeIndex ;
						else 
							m_nNodeNo = -1 ;
						// Advances even past the end, so the end tests below see the cursor beyond
						// the last row.
						m_nNodeIndex ++ ;
					}

					XmlNode node ;
					if ( m_nNodeNo >= 0 )
					{
						// Totals are fed only for real rows and before the row is drawn, so a
						// row's own #name.总计 text already includes its value.
						node = m_DataNodes[ m_nNodeNo ] ;
						// 累加计算字段
						foreach ( string fieldName in m_Parent.Fields.Keys )
							( ( FieldItem ) m_Parent.Fields[ fieldName ] ).CalcData( node ) ;
					}
					else
					{
						node = null ;
						// In continuous mode a blank row is never drawn: the page ends, and more
						// pages remain only if rows are still unread.
						if ( m_Parent.SetPageRowNum == 0 )
						{
							if ( m_nNodeIndex >= m_DataNodes.Count )
								m_bHasMorePages = false ;
							else
								m_bHasMorePages = true ;
							break;
						}
					}
					
					// Blank padding rows count too, so #行号 and #页行号 keep advancing; their text
					// items show nothing because the row node is null.
					m_Parent.RowNum ++ ;
					m_Parent.PageRowNum ++ ;
					
					// 开始绘图
					base.Draw( g, node, fLeft, fTop + m_fUsedHeight, fWidth, m_fHeight ) ;
					
					m_fUsedHeight += m_fHeight ;
					if ( m_Parent.SetPageRowNum != 0 )
					{
						// The page is full at the fixed count; more pages remain only while unread
						// rows exist.
						if ( m_Parent.PageRowNum >= m_Parent.SetPageRowNum )
						{
							if ( m_nNodeIndex >= m_DataNodes.Count )
								m_bHasMorePages = false ;
							else
								m_bHasMorePages = true ;
							break;
						}
					}
					else
					{
						if ( m_nNodeIndex >= m_DataNodes.Count )
						{
							m_bHasMorePages = false ;
							break ;
						}
						if ( !flag )
						{
							m_bHasMorePages = true ;
							break;
						}
					}
					// Stops before a row that would overrun the area, so a page never draws a
					// partial row.
					if ( m_fUsedHeight + m_fHeight > fHeight )
					{
						m_bHasMorePages = true ;
						break ;
					}
				}
			}
		
			/// <summary>
			/// Repeats Draw's row selection and stop rules, moving the cursor and row counters the
			/// same way but drawing nothing and feeding no totals. CalcuPage uses it to count
			/// pages, so any change to Draw's rules has to be made here as well to keep the count
			/// equal to the printed pages.
			/// </summary>
			public void CalcuDraw( XmlNode nodeData, float fLeft, float fTop, float fWidth, float fHeight )
			{
				m_fUsedHeight = 0 ;
				if ( fHeight <= 1 ) { m_bHasMorePages = false ; return ; }

				SetDataNodes( nodeData ) ;
				
				bool flag = true ;		// 同索引标志
				while ( true )
				{
					// 找到排序后的索引
					if ( m_bOrderFlag )
					{
						if ( flag == false ) { m_nNodeNo = -1 ; }
						else
						{
							if ( m_nNodeIndex >= m_DataNodes.Count ) { m_nNodeNo = - 1 ; }
							else
							{
								DataRow dr = m_tTable.DefaultView[ m_nNodeIndex ].Row ;
								if ( m_Parent.PageRowNum == 0 ) m_sOrderStr = dr["排序内容"].ToString() ;
								if ( m_sOrderStr == dr[ "排序内容" ].ToString() )
								{
									m_nNodeNo = ( int ) dr[ "节点编号" ] ;
									m_nNodeIndex ++ ;
								}
								else
								{
									flag = false ;
									m_nNodeNo = -1 ;
									m_sOrderStr = dr[ "排序内容" ].ToString() ;
								}
							}
						}
					}
					else
					{
						if ( m_nNodeIndex < m_DataNodes.Count ) 
							m_nNodeNo = m_nNodeIndex ;
						else 
							m_nNodeNo = -1 ;
						m_nNodeIndex ++ ;
					}
					// Same early stop as Draw in continuous mode: a blank row ends the page
					// without using height.
					if ( m_nNodeNo < 0 && m_Parent.SetPageRowNum == 0 )
					{
						if ( m_nNodeIndex >= m_DataNodes.Count )
							m_bHasMorePages = false ;
						else
							m_bHasMorePages = true ;
						break;
					}

					m_Parent.RowNum ++ ;
					m_Parent.PageRowNum ++ ;

					m_fUsedHeight += m_fHeight ;

					if ( m_Parent.SetPageRowNum != 0 )
					{
						if ( m_Parent.PageRowNum >= m_Parent.SetPageRowNum )
						{
							if ( m_nNodeIndex >= m_DataNodes.Count )
								m_bHasMorePages = false ;
							else
								m_bHasMorePages = true ;
							break;
						}
					}
					else
					{
						if ( m_nNodeIndex >= m_DataNodes.Count )
						{
							m_bHasMorePages = false ;
							break ;
						}
						if ( !flag )
						{
							m_bHasMorePages = true ;
							break;
						}
					}
					if ( m_fUsedHeight + m_fHeight > fHeight )
					{
						m_bHasMorePages = true ;
						break ;
					}
				}
			}
		}
		
		/// <summary>
		/// 部件类
		/// </summary>
		private class Item
		{
			/// <summary>
			/// Position relative to the section's top-left corner, in drawing units; the colour is
			/// black when 颜色 is empty.
			/// </summary>
			protected Section	m_Parent ;
			protected Color		m_Color ;				// 描绘颜色
			protected float		m_fLeft	= 0 ;			// 部件的左
			protected float		m_fTop	= 0 ;			// 部件的上
		
			public Item( Section sec ) { m_Parent = sec ; }

			//节点解析
			public virtual void Parse( XmlElement el )
			{
				try
				{
					// Parsing stops at the first missing or non-numeric value and the exception is
					// swallowed, so later attributes, colour included, keep their defaults.
					m_fLeft = ToX( float.Parse( el.GetAttribute( "左" ) ) ) ;
					m_fTop	= ToY( float.Parse( el.GetAttribute( "上" ) ) ) ;
					string sColor = el.GetAttribute( "颜色" ) ;
					m_Color = sColor != "" ? Color.FromName( sColor ) : Color.Black ;
				}
				catch
				{
				}
			}

			// 描绘函数
			public virtual void Draw( Graphics g, XmlNode node, float fLeft, float fTop, float fWidth, float fHeight ) { }
		}

		/// <summary>
		/// 文本部件类
		/// </summary>
		private class TextItem : Item
		{
			/// <summary>
			/// Fixed text from the element body; when not blank, "##" in it is replaced by the
			/// value read through uri.
			/// </summary>
			private string		m_sText ;							// 文本的原始内容
			private string		m_sUri ;							// 数据路径
			private string		m_sFormat ;							// 格式化参数
			private string		m_sAlign ;							// 对齐方式	
			private string		m_sVAlign ;							// 对齐方式
			private Font		m_Font ;							// 字体
			/// <summary>
			/// Spaces inserted between characters of the value; 0 leaves it as is.
			/// </summary>
			private int			m_nDis ;							// 间距
			/// <summary>
			/// Starting values that Parse always overwrites from 宽 and 高.
			/// </summary>
			private float		m_fWidth				= 10000 ;	// 文本区域宽度
			private float		m_fHeight				= 10000 ;	// 文本区域高度

			public TextItem( Section sec ) : base( sec ) { }

			//节点解析
			public override void Parse( XmlElement el )
			{
				base.Parse( el ) ;
				// 宽 and 高 are required on every text element; unlike the base attributes, a parse
				// failure here is not caught and aborts template loading.
				m_fWidth = ToX( float.Parse( el.GetAttribute( "宽" ) ) ) ;
				m_fHeight = ToY( float.Parse( el.GetAttribute( "高" ) ) ) ;
				m_sText = el.InnerText ;
				m_sUri = el.GetAttribute( "uri" ) ;
				m_sFormat = el.GetAttribute( "格式" ) ;
				m_sAlign = el.GetAttribute( "对齐" ) ;
				m_sVAlign = el.GetAttribute( "竖对齐" ) ;

				string sFontName = el.GetAttribute( "字体" ) ;
				// Defaults to 宋体 at size 9 when the font attributes are empty.
				if ( sFontName == "" ) sFontName = "宋体" ;
				string sFontSize = el.GetAttribute( "大小" ) ;
				if ( sFontSize == "" ) sFontSize = "9" ;
				float fFontSize = float.Parse( sFontSize ) ;
				
				m_Font = new Font( sFontName, fFontSize ) ;

				sFontSize = el.GetAttribute( "间距" ) ;
				// A blank or non-integer 间距 means no spacing.
				if ( sFontSize.Trim() == "" )
				{
					m_nDis = 0 ;
				}
				else
				{
					try
					{
						m_nDis = int.Parse( sFontSize ) ;
					}
					catch
					{
						m_nDis = 0 ;
					}			
				}
			}

			// 描绘函数
			public override void Draw( Graphics g, XmlNode node, float fLeft, float fTop, float fWidth, float fHeight )
			{
				// The value is measured first because every alignment except the plain left and
				// top ones needs its size.
				string sRealText = RealText( node ) ;
				SizeF size = g.MeasureString( sRealText, m_Font ) ;

				float fDrawAtX = fLeft ;
				// Plain alignments work inside the item's own box; the 区 ones ignore the item
				// offset and align within the whole section width. Example: section left 100, item
				// left 20, width 200, text 50 wide, 中 gives 100 + 20 + 75 = 195. An unrecognized
				// value leaves X at the section's left edge, as 区左 does.
				switch ( m_sAlign )
				{
					case "" :
					case "左" :
						fDrawAtX += m_fLeft ;
						break ;
					case "中" :
						fDrawAtX += m_fLeft + ( m_fWidth - size.Width ) / 2 ;
						break ;
					case "右" :
						fDrawAtX += m_fLeft + m_fWidth - size.Width ;
						break ;
					case "区左" :
						break ;
					case "区中" :
						fDrawAtX += ( fWidth - size.Width ) / 2 ;
						break ;
					case "区右" :
						fDrawAtX += fWidth - size.Width ;
						break ;
				}
				
				float fDrawAtY = fTop ;
				// Same scheme vertically, where the 区 variants use the section height passed down
				// by Section.Draw.
				switch ( m_sVAlign)
				{
					case "" :
					case "上" :
						fDrawAtY += m_fTop ;
						break ;
					case "中" :
						fDrawAtY += m_fTop + ( m_fHeight - size.Height) / 2 ;
						break ;
					case "下" :
						fDrawAtY += m_fTop + m_fHeight - size.Height ;
						break ;
					case "区上" :
						break ;
					case "区中" :
						fDrawAtY += ( fHeight - size.Height) / 2 ;
						break ;
					case "区下" :
						fDrawAtY += fHeight - size.Height ;
						break ;
				}

				// The text is clipped to a box of the item's width and height starting at the
				// aligned point, and LineLimit shows only lines that fit whole.
				g.DrawString( sRealText, m_Font, new SolidBrush( m_Color ),
					new RectangleF( fDrawAtX, fDrawAtY, m_fWidth, m_fHeight ), new StringFormat( StringFormatFlags.LineLimit ) ) ;
			}

			// 取真正的字符串 
			private string RealText( XmlNode node )
			{
				// A null row, as in blank padding rows, yields "" before the template text is
				// considered, so even fixed labels vanish there; sections other than the body
				// receive the data root here.
				if ( node == null ) return "" ;
				string sText = "" ;
				switch ( m_sUri )
				{
					case "#Name" :
						sText = "Greate World." ;
						break ;
					case "#总页数" :
						sText = m_Parent.PageCount.ToString() ;
						break ;
					// PageNum is zero-based while a page is being drawn because DrawPage
					// increments it afterwards, hence the + 1.
					case "#页码" :
						sText = ( m_Parent.PageNum + 1 ).ToString() ;
						break ;
					case "#打印日期" :
						sText = DateTime.Now.ToLongDateString() ;
						break ;
					case "#打印时间" :
						sText = DateTime.Now.ToLongTimeString() ;
						break ;
					case "#行号" :
						sText = m_Parent.RowNum.ToString() ;
						break ;
					case "#页行号" :
						sText = m_Parent.PageRowNum.ToString() ;
						break ;
					case "#账套名称" :
						sText = Global.AccountName ;
						break ;
					case "#第N页,共M页" :
						sText = "第 " + ( m_Parent.PageNum + 1 ) + " 页, 共 " + m_Parent.PageCount + " 页" ;
						break ;
					// The first character picks the source: '#' a report field or company setting,
					// '*' a base-list lookup, '%' a query field, anything else an XPath relative
					// to the row.
					default:
						if ( m_sUri.Length == 0 ) break ;
						if ( m_sUri[ 0 ] == '#' ) sText = GetItemProperty( node ) ;							// 本报表中对象属性
						else if ( m_sUri[ 0 ] == '*' ) sText = GetFoundationProperty( node ) ;				// 基础列表中对象属性
						else if ( m_sUri[ 0 ] == '%' ) sText = GetQueryProperty( node ) ;					// 查询字段属性
						else sText = GetProperty( node, m_sUri ) ;
						break ;
				}
				// Removes dots and spreads the characters out: with 间距 1, "12.50" becomes "1250"
				// and then "1 2 5 0".
				if ( sText.Trim() != "" && m_nDis != 0 )
				{
					string sTemp ;
					int i, n ;
					sText = sText.Replace( ".", "" ) ;
					sTemp = "" ;
					for ( i = 0 ; i < m_nDis ; i ++ ) sTemp += " " ;
					n = sText.Length ;
					for ( i = n - 1 ; i > 0 ; i -- )
						sText = sText.Insert( i, sTemp ) ;
					sText = sText.Trim() ;
				}
				// Template text "合计：##元" with value 30 prints 合计：30元; template text without ##
				// prints unchanged.
				return m_sText.Trim() == "" ? sText : m_sText.Replace( "##", sText ) ;
			}

			// 获取本报表中对象属性值
			private string GetItemProperty( XmlNode node )
			{
				// "#name.prop" reads a total from the named field, spelled in words for 大写 or
				// formatted by decimal.ToString otherwise; a name not in Print.Fields gives null
				// and the Prop call throws. Sections drawn before the body on a page see totals up
				// to the previous page and a zero page subtotal, since ChangePage runs first,
				// while the table footer sees this page's rows.
				string sText = "" ;
				int n = m_sUri.IndexOf( '.' ) ;
				if ( n > 0 )
				{
					string sFiled = m_sUri.Substring( 1, n - 1 ) ;
					string sProp = m_sUri.Substring( n + 1 ) ;
					FieldItem fieldItem = ( FieldItem ) m_Parent.Fields[ sFiled ] ;
					decimal dValue = fieldItem.Prop( sProp ) ;
					sText = m_sFormat == "大写" ? ChineseMoney( dValue ) : dValue.ToString( m_sFormat ) ;
				}
				else
				{
					// Without a dot, the rest of the uri is an XPath into Global.XmlCompany's root
					// element, and 加括号 wraps the result in full-width parentheses.
					string sFoundationPath = m_sUri.Substring( 1 ) ;//去除#号提取名字
					XmlNode oValue =  Global.XmlCompany.DocumentElement.SelectSingleNode( sFoundationPath ) ;
					if ( oValue != null )
						sText = oValue.InnerText ;
					if ( m_sFormat == "加括号" ) sText = "（" + sText + "）" ;
				}
				return sText ;
			}
		
			// 获取基础列表中对象属性值
			private string GetFoundationProperty( XmlNode node )
			{
				// Same three-part split as QueryItem.GetFoundationProperty, with the result passed
				// through this item's format.
				string sText = "" ;
				string sPath, sField, sCond ;
				int n = m_sUri.IndexOf( '.' ) ;

				if ( n > 0 )
				{
					sPath = m_sUri.Substring( 1, n - 1 ) ;
					sCond = m_sUri.Substring( n + 1 ) ;
				}
				else
				{
					return "" ;
				}
				n = sCond.IndexOf( '.' ) ;
				if ( n > 0 )
				{
					sField = sCond.Substring( 0, n ) ;
					sCond = sCond.Substring( n + 1 ) ;
				}
				else
				{
					return "" ;
				}
				sField = GetProperty( node, sField ) ;
				sText = Foundation.Property( sPath, sField, sCond ) ;

				sText = GetFormatText( sText ) ;

				return sText ;
			}

			// 获取查询字段属性值
			private string GetQueryProperty( XmlNode node )
			{
				// "%name.column": the named query is rerun against this row on every call, so each
				// text item using it issues its own query. Without a dot the result is "".
				string sText = "" ;

				int n = m_sUri.IndexOf( '.' ) ;
				if ( n > 0 )
				{
					string sFiled = m_sUri.Substring( 1, n - 1 ) ;
					string sProp = m_sUri.Substring( n + 1 ) ;
					// A name missing from QueryFields gives null here and MakeQuery throws.
					QueryItem queryItem = ( QueryItem ) m_Parent.QueryFields[ sFiled ] ;
					queryItem.MakeQuery( node ) ;
					sText = queryItem.Prop( sProp ) ;
					sText = GetFormatText( sText ) ;
				}
				return sText ;
			}

			// 获取对象属性值
			private string GetProperty( XmlNode node, string sUri )
			{
				// Every value read by path goes through GetFormatText, so an empty format prints
				// the raw node text.
				string sText = "" ;

				XmlNode node1 = node.SelectSingleNode( sUri ) ;
				if ( node1 != null )
					sText = node1.InnerText ;
				sText = GetFormatText( sText ) ;

				return sText ;
			}

			// 获取格式化文本
			private string GetFormatText( string sText )
			{
				// Blank format or blank text passes through. 大写 spells the amount in words, 日期
				// rewrites a date, and any other format is a .NET numeric format applied to the
				// value parsed as decimal, e.g. "0,000.00" turns 1234.5 into 1,234.50; text that
				// is not a number then throws.
				if ( m_sFormat.Length > 0 && sText.Length > 0 )
				{
					switch ( m_sFormat )
					{
						case "大写" :
							sText = ChineseMoney( decimal.Parse( sText ) ) ;
							break ;
						case "日期" :
							sText = ChineseDate( sText ) ;
							break ;
						default :
							sText = decimal.Parse( sText ).ToString( m_sFormat ) ;
							break ;
					}
				}

				return sText ;
			}

			// 将一个字符串转成汉字大写金额
			private static string ChineseMoney( decimal dValue )
			{
				// Values of 10^15 and above get a fixed message instead.
				if ( dValue >= 1000000000000000 ) return "数额超限" ;

				string cDigit = "零壹贰叁肆伍陆柒捌玖" ;
				string scale = "拾佰仟" ;
				string sUnits = "元万亿" ;
				string sMinMunit = "角分整" ;

				long j ;
				// Integer digits, least significant first; 15 slots match the 15-digit limit
				// above.
				byte[] Num = new byte[15] ;
				int n = 0 ;
				int zeroCount ;		// 零计数
				int numIndex ;		// 小节与前一小节之间有多少‘零个’
				int nowzeroCount ;	// 每小节内 有多少'零'
				int i ;				// loop treantise
				decimal decValue ;
				string sOutput = "" ;//数据返回，保留上面成员变量是提高速度？

				// Rounding to cents first makes the later cents extraction exact; an amount that
				// rounds to zero prints as 零 alone.
				decValue = decimal.Round( dValue, 2 ) ;
				if ( decValue == 0 ) return "零" ;
				if ( decValue < 0 ) 
				{
					decValue = 0 - decValue ;
					sOutput += "负" ;
				}
				j = ( long ) decValue ;
				// For 10005.30 this stores 5, 0, 0, 0, 1 and n becomes 5.
				for ( ; j > 0 ; j = j / 10 , n ++ ) Num[ n ] = ( byte ) ( j % 10 );

				numIndex = 1 ;
				zeroCount = 0 ;
				// Walks digits from the most significant. Position i % 4 gives 拾, 佰 or 仟 within a
				// four-digit group and i / 4 the group unit 元, 万 or 亿. A zero inside a group
				// prints one 零 only when a lower digit of that group is nonzero and no 零 was just
				// written; 元 and 亿 are always written at their boundary, but 万 only when its group
				// printed a digit. So 10005.30 starts 壹万零伍元, and 100000000 gives 壹亿元.
				for ( i = n - 1 ; i >= 0 ; i -- )
				{
					if( Num[ i ] == 0 )
					{
						nowzeroCount = i % 4 ;
						if( nowzeroCount != 0 )
						{
							int numJ = 0 ;
							int numK ;
							for( numK = 0 ; numK < nowzeroCount ; numK ++ ) numJ += Num[ i - numK - 1 ] ;
							if( numJ == 0 ) continue ;
							if( numIndex == 0 ) continue ;
							numIndex = 0 ;
							sOutput = sOutput + cDigit[ Num[ i ] ] ;
							zeroCount ++ ;
							continue ;
						}
					}
					else
					{
						sOutput = sOutput + cDigit[ Num[ i ] ] ;
						zeroCount ++ ;
					}
					numIndex = 1 ;
					if( i % 4 == 0 )
					{
						if( zeroCount != 0 || i / 4 != 1 )
							sOutput = sOutput + sUnits[ i / 4 ] ;
						zeroCount = 0 ;
					}
					else
						sOutput = sOutput + scale[ i % 4 - 1 ] ;
				}
				// Cents: 30 gives 叁角 followed by 整, since no 分 digit follows; 5 gives 伍分; no cents
				// at all ends with 整. Amounts below one print no 元, e.g. 0.5 gives 伍角整.
				j = ( long ) decValue ;
				decValue = decValue - j ;
				j = ( long ) ( decValue * 100 );	// j 保留2位的金额
				j %= 100 ;
				if( j != 0 )
				{
					Num[ 1 ] = ( byte ) ( j % 10 );
					Num[ 0 ] = ( byte ) ( j / 10 );
					if( Num[ 0 ] != 0 )
					{
						sOutput = sOutput + cDigit[ Num[ 0 ] ] ;
						sOutput = sOutput + sMinMunit[ 0 ] ;
					}
					if( Num[ 1 ] != 0 )
					{
						sOutput = sOutput + cDigit[ Num[ 1 ] ] ;
						if( Num[ 1 ] != 0 ) sOutput = sOutput + sMinMunit[ 1 ] ;
					}
					else sOutput = sOutput + sMinMunit[ 2 ] ;
				}
				else sOutput = sOutput + sMinMunit[ 2 ] ;
				return sOutput ;
			}

			// 将一个yyyy-MM-ddD的字符格式化为ＤＤＤＤ年ＭＭ月ＤＤ日
			public static string ChineseDate( string str )
			{

				// Convert.ToDateTime parses with the current culture and throws on text it cannot
				// read; month and day are not zero-padded, so month 3 prints as 3月.
				DateTime dt ;
				dt = Convert.ToDateTime( str ) ;
				return dt.Year + "年" + dt.Month + "月" + dt.Day + "日" ;
			}			
		}

		/// <summary>
		/// 线对象类
		/// </summary>
		private class LineItem : Item
		{
			protected float	m_fLength ;			// 线长度
			protected float	m_fThickness ;		// 线宽度
		
			public LineItem( Section sec ) : base( sec ) { }

			//节点解析
			public override void Parse( XmlElement el )
			{
				base.Parse( el ) ;
				// 长 and 粗 are required; a missing value throws out of template loading since only
				// the base attributes are guarded.
				m_fLength		= ToX( float.Parse( el.GetAttribute( "长" ) ) ) ;
				m_fThickness	= ToY( float.Parse( el.GetAttribute( "粗" ) ) ) ;
			}
		}

		/// <summary>
		/// 竖线对象类
		/// </summary>
		private class VLineItem : LineItem
		{
			public VLineItem( Section sec ) : base( sec ) { }
			// 描绘函数
			public override void Draw( Graphics g, XmlNode node, float fLeft, float fTop, float fWidth, float fHeight )
			{
				// Runs downward from the item's corner by m_fLength, with the pen width set by
				// m_fThickness.
				g.DrawLine( new Pen( m_Color, m_fThickness ), 
					fLeft + m_fLeft, fTop + m_fTop, 
					fLeft + m_fLeft, fTop + m_fTop + m_fLength ) ;
			}
		}

		/// <summary>
		/// 横线对象类
		/// </summary>
		private class HLineItem : LineItem
		{
			public HLineItem( Section sec ) : base( sec ) { }
			// 描绘函数
			public override void Draw( Graphics g, XmlNode node, float fLeft, float fTop, float fWidth, float fHeight )
			{
				// Runs rightward from the item's corner by m_fLength.
				g.DrawLine( new Pen( m_Color, m_fThickness ), 
					fLeft + m_fLeft, fTop + m_fTop, 
					fLeft + m_fLeft + m_fLength, fTop + m_fTop ) ;
			}
		}

		/// <summary>
		/// 打印模板XML 页类
		/// </summary>
		private class Page
		{
			/// <summary>
			/// Returned by Print.PageSetting and assigned to each PrintDocument's default page
			/// settings.
			/// </summary>
			public PageSettings					m_setting;		// PageSettings 对象
			public PaperSize					m_paperSize ;	// 本报表的打印纸型 如果m_setting 为空就用默认的
			/// <summary>
			/// Page width in display units (hundredths of an inch), used when a caller passes no
			/// width.
			/// </summary>
			private float						m_fPageWidth ;	// 页宽
			/// <summary>
			/// 0 means the body fills each page by height alone.
			/// </summary>
			private int							m_nPageRowNum = 0;	// 每页打印行数

			public Page()
			{
				m_setting = new PageSettings() ;
			}

			public float PageWidth { get { return m_fPageWidth ; } }
			public int PageRowNum { get { return m_nPageRowNum ; } }

			public void Parse( XmlElement el )
			{
				// bool.Parse accepts True or False in any letter case and throws on anything else.
				if ( el.GetAttribute( "横向" ) != "" )
					m_setting.Landscape = bool.Parse( el.GetAttribute( "横向" ) ) ;

				m_paperSize = m_setting.PrinterSettings.DefaultPageSettings.PaperSize ;
				// The paper name must equal one of the default printer's paper names exactly;
				// otherwise that printer's default paper stays.
				if ( el.GetAttribute( "纸型" ) != "" )
				{
					string sPaperName = el.GetAttribute( "纸型" ) ;
					for ( int i = 0 ; i < m_setting.PrinterSettings.PaperSizes.Count ; i ++ )
						if ( sPaperName == m_setting.PrinterSettings.PaperSizes[i].PaperName )
						{
							m_paperSize = m_setting.PrinterSettings.PaperSizes[ i ] ;
							break ;
						}
				}
				m_setting.PaperSize = m_paperSize ;
				// Written back to the printer settings as well, so a printer dialog opened later
				// starts on the same paper.
				m_setting.PrinterSettings.DefaultPageSettings.PaperSize = m_paperSize ;

				if ( el.GetAttribute( "行数" ) != "" )
					m_nPageRowNum = int.Parse( el.GetAttribute( "行数" ) ) ;

				// Millimetres times ten give tenths of a millimetre, converted to display units
				// and truncated: 20 mm becomes 200 tenths, about 78.7, stored as 78. An absent
				// margin takes the printer's default.
				if ( el.GetAttribute( "左边距" ) != "" )
					m_setting.Margins.Left = 
						( int ) PrinterUnitConvert.Convert( 
						float.Parse( el.GetAttribute( "左边距" ) ) * 10, 
						PrinterUnit.TenthsOfAMillimeter,
						PrinterUnit.Display
						);
				else m_setting.Margins.Left = m_setting.PrinterSettings.DefaultPageSettings.Margins.Left;

				if ( el.GetAttribute( "上边距" ) != "" )
					m_setting.Margins.Top	= 
						( int ) PrinterUnitConvert.Convert( 
						float.Parse( el.GetAttribute( "上边距" ) ) * 10, 
						PrinterUnit.TenthsOfAMillimeter, 
						PrinterUnit.Display
						) ;
				else m_setting.Margins.Top = m_setting.PrinterSettings.DefaultPageSettings.Margins.Top;

				if ( el.GetAttribute( "下边距" ) != "" )
					m_setting.Margins.Bottom = 
						( int ) PrinterUnitConvert.Convert( 
						float.Parse( el.GetAttribute( "下边距" )  ) * 10, 
						PrinterUnit.TenthsOfAMillimeter,
						PrinterUnit.Display 
						) ;
				else m_setting.Margins.Bottom = m_setting.PrinterSettings.DefaultPageSettings.Margins.Bottom;

				if ( el.GetAttribute( "右边距" ) != "" )
				   m_setting.Margins.Right	= 
					   ( int ) PrinterUnitConvert.Convert( 
					   float.Parse( el.GetAttribute( "右边距" ) ) * 10,
					   PrinterUnit.TenthsOfAMillimeter,
					   PrinterUnit.Display
					   ) ;
				else m_setting.Margins.Right = m_setting.PrinterSettings.DefaultPageSettings.Margins.Right;

				// Without 页宽 the paper's own width, in the same units, is used, without swapping
				// for landscape.
				if ( el.GetAttribute( "页宽" ) != "" ) 
					m_fPageWidth	= 
						( int ) PrinterUnitConvert.Convert( 
						float.Parse( el.GetAttribute( "页宽" ) ) * 10, 
						PrinterUnit.TenthsOfAMillimeter,
						PrinterUnit.Display
						) ;
				else m_fPageWidth = m_paperSize.Width ;
			}
		}

		#endregion

		// 全局样式决定一些
		private static XmlDocument m_TemplateXml ;	// XML 打印模板对象
		/// <summary>
		/// Data document; every section resolves its paths from its root element.
		/// </summary>
		private XmlDocument	m_DataXml ;				// XML 打印数据对象

		private Section m_ReportHead ;		// 报表头
		private Section m_TableHead ;		// 表头
		private DataSection m_TableData ;	// 表体
		private Section m_TableFoot ;		// 表尾
		private Section m_ReportFoot ;		// 报表尾

		private Section m_PageHead ;	// 页眉
		private Section m_PageFoot ;	// 页脚

		private Page m_page ;						// 页设置

		/// <summary>
		/// Number of pages drawn so far; while a page is drawn it is that page's zero-based index.
		/// </summary>
		private int m_nPageNum			= 0 ;		// 打印页码
		/// <summary>
		/// -1 until counted; CalcPageCount fills it at construction and again when drawing starts.
		/// </summary>
		private int m_nPageCount		= -1 ;		// 总页数
		private int m_nRowNum			= 0 ;		// 总行数
		/// <summary>
		/// Rows, blank ones included, placed on the current page so far.
		/// </summary>
		private int m_nPageRowNum		= 0 ;		// 每页行数
		/// <summary>
		/// Fixed rows per page copied from the template's 行数; 0 means continuous.
		/// </summary>
		private int m_nSetPageRowNum	= 0 ;		// 设置每页行数
		/// <summary>
		/// Inclusive one-based page range; Draw compares it with m_nPageNum after each page, when
		/// that count equals the number of the page just drawn.
		/// </summary>
		private int m_nFromPage			= 0 ;		// 从几页开始
		private int m_nToPage			= 0 ;		// 到几页为止

		/// <summary>
		/// Name to FieldItem, filled during template parsing from any section.
		/// </summary>
		private Hashtable m_Fields = new Hashtable() ;				// 字段集合[FieldItem]
		private Hashtable m_QueryFields = new Hashtable() ;			// 查询字段集合[FieldItem]
		private float m_fPageWidth = 0 ;							// 报表宽
		/// <summary>
		/// Height used when DrawPage or CalcuPage receives none; set by CalcPageCount.
		/// </summary>
		private float m_fPageHeight = 0 ;							// 报表高

		/// <summary>
		/// The data arrives as XML text and the template as a file path; both are parsed before
		/// Init.
		/// </summary>
		public Print( string sTemplateFile, string sDataXml )
		{
			XmlDocument xmlData = new XmlDocument() ;
			xmlData.LoadXml( sDataXml ) ;
			XmlDocument xmlTemplate = new XmlDocument() ;
			xmlTemplate.Load( sTemplateFile ) ;
			Init( xmlTemplate, xmlData ) ;
		}

		public Print( string sTemplateFile, XmlDocument xmlData )
		{
			XmlDocument xmlTemplate = new XmlDocument() ;
			xmlTemplate.Load( sTemplateFile ) ;
			Init( xmlTemplate, xmlData ) ;
		}

		public Print( XmlDocument xmlTemplate, XmlDocument xmlData ) 
		{
			Init( xmlTemplate, xmlData ) ;
		}

		/// <summary>
		/// Sections must exist before Parse fills them. The first page count here uses the page
		/// bounds and full paper size; Draw counts again with the real margin area when printing
		/// starts.
		/// </summary>
		private void Init( XmlDocument xmlTemplate, XmlDocument xmlData )
		{
			m_TemplateXml = xmlTemplate ;
			m_DataXml = xmlData ;

			m_ReportHead	= new Section( this ) ;
			m_TableHead		= new Section( this ) ;
			m_TableData		= new DataSection( this ) ;
			m_TableFoot		= new Section( this ) ;
			m_ReportFoot	= new Section( this ) ;

			m_PageHead = new Section( this ) ;		// 页眉
			m_PageFoot = new Section( this ) ;		// 页脚

			m_page = new Page() ;

			Parse();

			m_nSetPageRowNum = m_page.PageRowNum ;	// 应注意的是此语句必须位于页设置之后

			// 页面大小
			float fPageWidth;
			float fPageHeight;
			// Paper sizes are given portrait, so landscape swaps width and height.
			if ( PageSetting.Landscape )
			{
				fPageWidth = UserPaperSize.Height ;
				fPageHeight = UserPaperSize.Width ;
			}
			else
			{
				fPageWidth = UserPaperSize.Width ;
				fPageHeight = UserPaperSize.Height ;
			}

			// 计算总页数
			m_nPageCount = CalcPageCount( m_DataXml.DocumentElement
				, PageSetting.Bounds.Left, PageSetting.Bounds.Top
				, fPageWidth, fPageHeight ) ;
			m_fPageWidth = m_page.PageWidth ;			
		}

		// 打印文档
		public static void ShowPrintDialog( XmlElement elTemplates, XmlDocument xmlData )
		{
			// A null template list is reported to the user; null data returns silently.
			if ( elTemplates == null ) { MessageBox.Show( "没有找到打印模版，打印无法进行。" ) ; return ; }
			if ( xmlData == null ) return ;

			// 选择打印模版
			FormPrintDlg frmPrintDlg = new FormPrintDlg() ;
			frmPrintDlg.Templates = elTemplates ;
			if ( frmPrintDlg.ShowDialog() != DialogResult.OK ) return ;
			// Each selected entry reads "file|display name": the part before the first '|' names a
			// template under Path.ProofPrint and the rest titles the preview.
			string[] aNames = frmPrintDlg.TemplateFileNames ;
			foreach ( string sName in aNames )
			{
				int pos = sName.IndexOf('|');
				string displayName = sName.Substring(pos + 1);
				string templateName = sName.Substring(0, pos);

				try
				{
					// Each template gets its own Print and PrintDocument; a failure is shown and
					// the loop moves to the next template.
					Print print = new Print( Path.ProofPrint + templateName, xmlData ) ;
					PrintDocument pd = new PrintDocument() ;
					pd.DefaultPageSettings = print.PageSetting ;
					pd.DefaultPageSettings.PaperSize = print.UserPaperSize ;
					pd.PrintPage += new PrintPageEventHandler( print.PrintDocument_PrintPage ) ;
					// The document name is the counted page total.
					pd.DocumentName = print.PageCount.ToString() ;

					// When the chooser asked for printer settings and the user cancels them, only
					// this template is skipped.
					if ( frmPrintDlg.SetPrint && !print.SetPrintDialog( pd ) ) continue ;

					// Without a chosen range the printer settings' MinimumPage and MaximumPage
					// become the range, which by default span 0 to 9999 and so take in every page.
					if ( pd.PrinterSettings.PrintRange != PrintRange.AllPages )
					{
						print.FromPage = pd.PrinterSettings.FromPage ;
						print.ToPage = pd.PrinterSettings.ToPage ;
					}
					else
					{
						print.FromPage = pd.PrinterSettings.MinimumPage ;
						print.ToPage = pd.PrinterSettings.MaximumPage ;
					}

					if ( frmPrintDlg.Preview )
					{
						// StandardPrintController prints without the progress dialog.
						pd.PrintController = new StandardPrintController();
						PrintPreviewDialog oPrintPreviewDialog = new PrintPreviewDialog();
						oPrintPreviewDialog.PrintPreviewControl.Document = pd ;
						oPrintPreviewDialog.Text = "打印预览－" + displayName;
						oPrintPreviewDialog.MinimumSize = new Size( 640, 480 ) ;
						oPrintPreviewDialog.WindowState = FormWindowState.Maximized ;
						oPrintPreviewDialog.Document = pd ;
						// The preview renders by running the PrintPage handler; since the handler
						// resets the report after its last page, printing from the preview starts
						// again at page one.
						oPrintPreviewDialog.ShowDialog() ;
					}
					else
					{
						pd.PrintController = new StandardPrintController();
						pd.Print() ;
					}
				}
				catch ( System.Exception error )
				{
					MessageBox.Show( error.Message, "打印错误", MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
				}
			}

		}

		// 设置打印标准对话框; false when the user cancels it
		private bool SetPrintDialog( PrintDocument pd )
		{
			// Shares the document's PrinterSettings, so the printer and page range chosen land on
			// pd; returns true only for OK.
			PrintDialog printDialog = new PrintDialog();
			printDialog.AllowSelection = true;
			printDialog.AllowSomePages = true;
			printDialog.AllowPrintToFile = false;
			printDialog.Document = pd;
			printDialog.PrinterSettings = pd.PrinterSettings;
			printDialog.PrinterSettings.DefaultPageSettings.PaperSize = pd.DefaultPageSettings.PaperSize;
			return printDialog.ShowDialog() == DialogResult.OK;
		}

		// 打印文档
		public static void ShowPrintDialog( XmlDocument xmlTemplate, XmlDocument xmlData )
		{
			// This overload always asks for printer settings and then shows a preview, never
			// printing directly.
			if ( xmlTemplate == null ) return ;
			if ( xmlData == null ) return ;
			try
			{
				Print print = new Print( xmlTemplate, xmlData ) ;
				PrintDocument pd = new PrintDocument() ;
				pd.DefaultPageSettings = print.PageSetting ;
				pd.DefaultPageSettings.PaperSize = print.UserPaperSize ;
				pd.PrintController = new StandardPrintController();
				pd.PrintPage += new PrintPageEventHandler( print.PrintDocument_PrintPage ) ;
				pd.DocumentName = print.PageCount.ToString() ;

				if ( !print.SetPrintDialog( pd ) ) return ;

				if ( pd.PrinterSettings.PrintRange != PrintRange.AllPages )
				{
					print.FromPage = pd.PrinterSettings.FromPage ;
					print.ToPage = pd.PrinterSettings.ToPage ;
				}
				else
				{
					print.FromPage = pd.PrinterSettings.MinimumPage ;
					print.ToPage = pd.PrinterSettings.MaximumPage ;
				}

				PrintPreviewDialog oPrintPreviewDialog = new PrintPreviewDialog();
				oPrintPreviewDialog.Text = "打印预览";
				oPrintPreviewDialog.MinimumSize = new Size( 640, 480 ) ;
				oPrintPreviewDialog.WindowState = FormWindowState.Maximized ;
				oPrintPreviewDialog.Document = pd ;
				oPrintPreviewDialog.ShowDialog() ; 
			}
			catch ( System.Exception error )
			{
				MessageBox.Show( error.Message, "打印错误", MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
			}
		}

		// 打印文档
		/// <summary>
		/// 打印文档	
		/// </summary>
		/// <param name="sTemplate">打印模板（xml文件）</param>
		/// <param name="xmlData">打印数据（xml文件）</param>
		public static void ShowPrintDialog( string sTemplate, XmlDocument xmlData )
		{
			// Prints straight to the default printer with every page and no dialogs; a blank
			// template name or null data does nothing.
			if ( sTemplate.Trim() == "" ) return ;
			if ( xmlData == null ) return ;
			try
			{
				Print print = new Print( Path.ProofPrint + sTemplate, xmlData ) ;	// 模版路径硬编码在这
				PrintDocument pd = new PrintDocument() ;
				pd.DefaultPageSettings = print.PageSetting ;
				pd.DefaultPageSettings.PaperSize = print.UserPaperSize ;
				pd.PrintController = new StandardPrintController();
				pd.PrintPage += new PrintPageEventHandler( print.PrintDocument_PrintPage ) ;
				print.FromPage = pd.PrinterSettings.MinimumPage ;
				print.ToPage = pd.PrinterSettings.MaximumPage ;
				pd.Print() ;			
			}
			catch ( System.Exception error )
			{
				MessageBox.Show( error.Message, "打印错误", MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
			}
		}

		// 解析打印数据
		private void Parse()
		{
			// Root attributes give the page setup, then each child element fills the section of
			// the same name. Unknown names are ignored, and sections never defined keep zero
			// height and no items, so they take no space.
			m_page.Parse( m_TemplateXml.DocumentElement ) ;
			foreach ( XmlNode node in m_TemplateXml.DocumentElement.ChildNodes )
			{
				// Non-element children such as comments fail this cast.
				XmlElement el = ( XmlElement ) node ;
				switch ( el.Name )
				{
					case "页眉" :
						m_PageHead.Parse( el ) ;
						break ;
					case "报表头" :
						m_ReportHead.Parse( el ) ;
						break ;
					case "表头" :
						m_TableHead.Parse( el ) ;
						break ;
					case "表体" :
						m_TableData.Parse( el ) ;
						break ;
					case "表尾" :
						m_TableFoot.Parse( el ) ;
						break ;
					case "报表尾" :
						m_ReportFoot.Parse( el ) ;
						break ;
					case "页脚" :
						m_PageFoot.Parse( el ) ;
						break ;
				}
			}
		}

		/// <summary>
		/// Millimetres to drawing units at 95 units per 25.4 mm: 25.4 mm gives 95, 10 mm about
		/// 37.4. ToY uses the same factor.
		/// </summary>
		private static float ToX( float mm ) { return 95f * mm / 25.4f; }

		private static float ToY( float mm ) { return 95f * mm / 25.4f; }

		public PageSettings PageSetting { get { return m_page.m_setting ; } }

		public PaperSize UserPaperSize { get { return m_page.m_paperSize ; } }

		public Hashtable Fields { get { return m_Fields ; } }

		public Hashtable QueryFields { get { return m_QueryFields ; } }

		/// <summary>
		/// One-based inclusive range of pages actually emitted; pages before it are still laid out
		/// so rows and totals advance, then erased.
		/// </summary>
		public int FromPage
		{
			get { return m_nFromPage ; }
			set { m_nFromPage = value ; }
		}

		public int ToPage
		{
			get { return m_nToPage ; }
			set { m_nToPage = value ; }
		}

		// 换页
		private void ChangePage()
		{
			// Runs at the start of every DrawPage, clearing the page row count and each field's
			// page subtotal.
			m_nPageRowNum = 0 ;
			foreach ( string field in m_Fields.Keys )
				( ( FieldItem ) m_Fields[ field ] ).ChangePage() ;
		}

		/// <summary>
		/// 打印出一页
		/// 返回值是否还有下一页 true 有下一页，false 没有下一页
		/// </summary>
		/// <param name="g"></param>
		/// <param name="fLeft"></param>
		/// <param name="fTop"></param>
		/// <param name="fWidth"></param>
		/// <param name="fHeight"></param>
		/// <returns></returns>
		public bool Draw( Graphics g, float fLeft, float fTop, float fWidth, float fHeight )
		{
			// Starting from page zero resets all state and recounts pages with the real margin
			// area, replacing the estimate made in Init; the recount rewinds the row cursor, so
			// drawing still starts at the first row.
			if ( m_nPageNum == 0 )
			{
				BeginPrint() ;
				m_nPageCount = CalcPageCount( m_DataXml.DocumentElement
					, fLeft, fTop, fWidth, fHeight ) ;
				m_fPageWidth = m_page.PageWidth ;
			}

			bool HasMorePages ;
			// Draws pages until one falls inside the requested range, clearing the surface before
			// each so skipped pages leave no marks. With FromPage 3, the first call draws pages 1,
			// 2 and 3 and keeps only page 3. If the data ends first, the surface is cleared and
			// false ends the job.
			while ( true )
			{
				g.Clear( Color.White ) ;

				HasMorePages = DrawPage( g, fLeft, fTop, fWidth, fHeight ) ;

				if ( m_nPageNum >= m_nFromPage && m_nPageNum <= m_nToPage ) break ;

				if ( !HasMorePages ) 
				{
					g.Clear( Color.White ) ;
					break ;
				}
			}
			// Reaching ToPage ends the job even when data remains, e.g. ToPage 3 stops after page
			// 3.
			if ( m_nPageNum == m_nToPage ) HasMorePages = false ;
			return HasMorePages ;
		}

		/// <summary>
		/// 打印出一页
		/// 返回值是否还有下一页 true 有下一页，false 没有下一页
		/// </summary>
		/// <param name="g"></param>
		/// <param name="fLeft"></param>
		/// <param name="fTop"></param>
		/// <param name="fWidth"></param>
		/// <param name="fHeight"></param>
		/// <returns></returns>
		public bool DrawPage( Graphics g, float fLeft, float fTop, float fWidth, float fHeight )
		{
		    // Non-positive sizes fall back to the width and height stored by Init and
		    // CalcPageCount.
		    if ( fWidth <= 0 ) fWidth = m_fPageWidth ;
			if ( fHeight <= 0 )	fHeight = m_fPageHeight ;
			
			// Must run before any section draws, so page subtotals and the page row count start
			// from zero.
			ChangePage() ;

			float top	= fTop ;

			// 页眉
			m_PageHead.Draw( g, m_DataXml.DocumentElement, fLeft, top, fWidth, fHeight ) ;
			top	+= m_PageHead.Height ;

			// 报表头
			if ( m_nPageNum == 0 )
			{
				m_ReportHead.Draw( g, m_DataXml.DocumentElement, fLeft, top, fWidth, fHeight ) ;
				top += m_ReportHead.Height ;
			}

			// 表头
			m_TableHead.Draw( g, m_DataXml.DocumentElement, fLeft, top, fWidth, fHeight ) ;
			top += m_TableHead.Height ;

			// 表体
			float dataHeight = fTop + fHeight - top - m_TableFoot.Height - m_PageFoot.Height ;
			// The body gets what remains above the table and page footers. With top 100, height
			// 1000, page header 50, report header 80 on page one and table header 40, the running
			// top reaches 270; footers of 30 and 40 leave 100 + 1000 − 270 − 30 − 40 = 760.
			m_TableData.Draw( g, m_DataXml.DocumentElement, fLeft, top, fWidth, dataHeight ) ;
			// The table footer follows the rows actually drawn rather than sitting at the bottom
			// of the page.
			top += m_TableData.UsedHeight ;

			// 表尾
			m_TableFoot.Draw( g, m_DataXml.DocumentElement, fLeft, top, fWidth, fHeight ) ;
			top += m_TableFoot.Height ;

			// 报表尾
			if ( !m_TableData.HasMorePages ) 
				m_ReportFoot.Draw( g, m_DataXml.DocumentElement, fLeft, top, fWidth, fHeight ) ;

			// 页脚
			m_PageFoot.Draw( g, m_DataXml.DocumentElement, fLeft, fTop + fHeight - m_PageFoot.Height, fWidth, fHeight ) ;

			// Counted after drawing, which is why text on this page reads a zero-based PageNum.
			m_nPageNum ++ ;

			return m_TableData.HasMorePages ;
		}

		// 计算总页数
		public int CalcPageCount( XmlNode nodeData, float fLeft, float fTop, float fWidth, float fHeight )
		{
			// A non-positive height counts on a single tall page of 100000 units; the page height
			// then becomes all rows stacked plus every header and footer height plus 50.
			bool flag		= true ;
			if ( fHeight <= 0 ) { fHeight = 100000 ; flag = false ; }

			int nCount		= 0 ;
			m_TableData.SetDataNodes( nodeData ) ;
			float fTempHeight = TableHeadHeight + TableFootHeight + PageHeadHeight + PageFootHeight ;
			bool HasMorePages = false ;
			// Loops CalcuPage until no rows remain, so the count is at least one even with no
			// data.
			do
			{
				nCount ++ ;
				HasMorePages = CalcuPage( fLeft, fTop, fWidth, fHeight ) ;
			} while ( HasMorePages ) ;
			if ( flag ) m_fPageHeight = fHeight ;
			else m_fPageHeight = m_TableData.DataRowCount * m_TableData.Height 
					+ fTempHeight + ReportHeadHeight + ReportFootHeight + 50 ;
			// Zeroing the counters and rewinding the cursor lets real drawing start at the first
			// row.
			m_nRowNum		= 0 ;
			m_nPageRowNum	= 0 ;
			m_nPageNum		= 0 ;
			m_TableData.ReInit() ;
			return nCount ;
		}

		// 计算每页打印信息
		public bool CalcuPage( float fLeft, float fTop, float fWidth, float fHeight )
		{
			// Mirrors DrawPage's height arithmetic, including the report header on the first page
			// only, so both split rows into the same pages.
			if ( fWidth <= 0 ) fWidth = m_fPageWidth ;
			if ( fHeight <= 0 ) fHeight = m_fPageHeight ;

			// Assigns the page row count directly instead of calling ChangePage, so field page
			// subtotals are untouched.
			m_nPageRowNum = 0 ;

			float top	= fTop ;

			// 页眉
			top	+= m_PageHead.Height ;

			// 报表头
			if ( m_nPageNum == 0 )
				top += m_ReportHead.Height ;

			// 表头
			top += m_TableHead.Height ;

			// 表体
			float dataHeight = fTop + fHeight - top - m_TableFoot.Height - m_PageFoot.Height ;
			m_TableData.CalcuDraw( m_DataXml.DocumentElement, fLeft, top, fWidth, dataHeight ) ;
			top += m_TableData.UsedHeight ;

			// 表尾
			top += m_TableFoot.Height ;

			m_nPageNum ++ ;

			return m_TableData.HasMorePages ;
		}

		/// <summary>
		/// Section heights in drawing units, read by CalcPageCount.
		/// </summary>
		public float PageHeadHeight { get { return m_PageHead.Height ; } }
		
		public float PageFootHeight { get { return m_PageFoot.Height ; } }

		public float ReportHeadHeight { get { return m_ReportHead.Height ; } }

		public float TableHeadHeight { get { return m_TableHead.Height ; } }

		public float TableDataHeight { get { return m_TableData.Height ; } }

		public float TableFootHeight { get { return m_TableFoot.Height ; } }

		public float ReportFootHeight { get { return m_ReportFoot.Height ; } }

		public int PageNum { get { return m_nPageNum ; } }
		
		public int PageCount { get { return m_nPageCount ; } }

		/// <summary>
		/// Settable so DataSection can advance the shared row counters as it places rows.
		/// </summary>
		public int RowNum { get { return m_nRowNum ; } set { m_nRowNum = value ; } }
		
		public int PageRowNum  { get { return m_nPageRowNum ; } set { m_nPageRowNum = value ; } }
		
		public int SetPageRowNum  { get { return m_nSetPageRowNum ; } set { m_nSetPageRowNum = value ; } }
		
		public void PrintDocument_PrintPage( object sender, PrintPageEventArgs ev )
		{
			// Mono (libgdiplus) draws on its PostScript printer page in points instead of display
			// units (1/100 inch) and clips in display units: page unit points, scaled to display units.
			if ( Type.GetType( "Mono.Runtime" ) != null && !( ( PrintDocument ) sender ).PrintController.IsPreview )
			{
				ev.Graphics.PageUnit = GraphicsUnit.Point ;
				ev.Graphics.ScaleTransform( 0.72f, 0.72f ) ;
			}
			// The event's margin bounds are the drawing area, so margins from the template or the
			// printer dialog shift and size every page.
			ev.HasMorePages = this.Draw( ev.Graphics, ev.MarginBounds.Left, ev.MarginBounds.Top, ev.MarginBounds.Width, ev.MarginBounds.Height ) ;
			// Resetting after the last page lets the same document print again, for example from
			// the preview window.
			if ( !ev.HasMorePages ) this.BeginPrint() ;
		}

		// 开始打印
		public void BeginPrint()
		{
			// Page count -1 marks it as not yet counted; Draw, seeing page zero, counts again. The
			// page row count is left to ChangePage and CalcuPage.
			m_nPageNum = 0 ;
			m_nRowNum = 0 ;
			m_nPageCount = -1 ;
			if ( m_TableData != null ) m_TableData.Init() ;
			foreach ( string field in m_Fields.Keys )
				( ( FieldItem ) m_Fields[ field ] ).Clear() ;
		}
	}
}
