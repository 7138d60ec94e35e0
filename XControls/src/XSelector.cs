/*
 * Lets the user pick a row from a table in a modal FormQueryTable dialog and takes one of its
 * columns as the selector's value. The table comes from the QueryTable event when a handler is
 * attached, and otherwise from the DataTable cached by the last successful Query call. After a
 * selection, every column of the chosen row is stored by name, so Property can return related
 * fields alongside the main value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Common;

namespace XControls
{
	/// <summary>
	/// XSelector 的摘要说明。
	/// </summary>
	public class XSelector : XSelectorBase
	{
		private string m_sFormTitle;
		private Size m_szFormSize;
		private string m_sValueColumn;
		private DataTable m_DataTable;

		// if special properties need return
		private Hashtable m_Properties; 

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// query data event
		/// </summary>
		public event DelegateQuery QueryTable;

		public XSelector()
		{
			InitializeComponent();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		public string ControlType
		{
			get { return "XSelector"; }
		}

		/// <summary>
		/// 根据查询名称和查询条件生成数据表
		/// </summary>
		/// <param name="sQueryName"></param>
		/// <param name="strConditions"></param>
		/// <returns></returns>
		public bool Query(string sQueryName,string[] strConditions)
		{
			string sError;
			// The error text from QueryList is discarded, and false only signals that no DataSet
			// came back; in that case the previously cached table is kept. On success, only the
			// first table of the result is used.
			DataSet ds = Global.Request.QueryList(sQueryName,out sError,strConditions);
            if (ds == null)
            {
                return false;
            }
            else
            {
                m_DataTable = ds.Tables[0];
                return true;
            }
		}

		/// <summary>
		/// 窗体标题，用于模式显示选择窗口
		/// </summary>
		public string FormTitle
		{
			set {m_sFormTitle = value;}
		}

		/// <summary>
		/// 窗体尺寸，用于模式显示选择窗口
		/// </summary>
		public Size FormSize
		{
			set {m_szFormSize = value;}
		}

		/// <summary>
		/// 主值所在的列名，值为空则，默认第一个的值
		/// </summary>
		public string ValueColumn
		{
			set {m_sValueColumn = value;}
		}

		/// <summary>
		/// 弹出列表窗口选择
		/// </summary>
        public override void FormSelect(bool bSelectFlag)
		{
			FormQueryTable formQueryTable = new FormQueryTable();
            // An attached QueryTable handler takes precedence and is called each time the dialog
            // opens, so its data can change between selections.
            if (this.QueryTable != null)
                formQueryTable.DataTable = this.QueryTable();
            else
			    formQueryTable.DataTable = this.m_DataTable;
			if(m_sFormTitle != null)
				formQueryTable.Text = m_sFormTitle;
			// A default Size is empty, so the dialog keeps its own size until FormSize is set.
			if(!m_szFormSize.IsEmpty)
				formQueryTable.Size = m_szFormSize;
			if(formQueryTable.ShowDialog(this.FindForm()) != DialogResult.OK)
				return;
			DataRow dr = formQueryTable.DataRow;
			CreateProperties(dr);
			// A null row leaves the value and any earlier properties unchanged.
			if(dr == null)
				return;
            m_sText = null;
			// Without ValueColumn, the first column supplies the value.
			if(m_sValueColumn == null || m_sValueColumn == "")
				ChangeValue(dr[0]);
			else
				ChangeValue(dr[m_sValueColumn]);
		}

		/// <summary>
		/// 创建特殊参数集，方便调用：比如输入IC卡号可以返回排产单等等信息
		/// </summary>
		/// <param name="dr"></param>
		private void CreateProperties(DataRow dr)
		{
			if(dr == null)
				return;
			// Each selection gets a fresh table, which drops the previous row's properties. Column
			// names within a DataTable are unique, so Add does not meet duplicates.
			m_Properties = new Hashtable();
			foreach(DataColumn col in dr.Table.Columns)
				m_Properties.Add(col.ColumnName,dr[col]);
		}

		/// <summary>
		/// 设置或读取与主参数有关的特殊参数
		/// </summary>
		/// <param name="sName"></param>
		/// <returns></returns>
		public override object Property(string sName)
		{
			// Returns null before any row has been selected, and also for names that are not
			// column names.
			if(m_Properties == null)
				return null;
			else
				return m_Properties[sName];
		}
	}
}
