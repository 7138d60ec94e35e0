/*
 * A base Windows Forms user control that builds DataGrid table styles, either from XML template
 * elements or from a DataTable's columns, using a label column style for each column. LoadTemplate
 * is an empty virtual hook that derived controls override to load a template.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace XControls
{
	public class XDir : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		protected XmlElement m_XmlTemplate;
		protected DataGridTableStyle m_TableStyle;
		protected DataGridTableStyle m_SrcTableStyle;
		protected string m_sQuery;

		public XDir()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
		    this.Name = "XDir";
		    this.Size = new System.Drawing.Size(496, 384);
		}
	
		/// <summary>
		/// 装载指定的模板的XML结点，实现有关接口的显示（和操作功能）
		/// </summary>
		/// <param name="xmlTemplate">模板</param>
		/// <param name="sProofName">权限验证名</param>
		public virtual void LoadTemplate(XmlElement xmlTemplate, string sProofName)
		{
		}

		/// <summary>
		/// 分析一组结点以获取DataGrid接口所需要的表格格式
		/// </summary>
		/// <param name="nodes">指定的具有名、标题、宽、对齐方式属性的元素节点集合:<br>
		/// &lt;l 名=“Lhdm” 标题=“联合单位代码”  对齐=“左”  宽=“0”/&gt;</br></param>
		/// <returns>返回DataGrid的格式</returns>
		protected DataGridTableStyle ParseTableStyle(XmlNodeList nodes)
		{
			// A null or empty node list gives null rather than an empty style, so callers must
			// check the result.
			if(nodes==null)	return null;
			if(nodes.Count==0) return null;
			
			DataGridTableStyle ts=new DataGridTableStyle();
			foreach(XmlNode node in nodes)
			{
				if(node.NodeType!=XmlNodeType.Element) continue;
				XmlElement element=(XmlElement)node;
				// GetAttribute returns an empty string for a missing attribute, so elements
				// without 名 are skipped like non-element nodes.
				string sName=element.GetAttribute("名");
				if(sName=="") {
					continue;
				}
				DataGridColumnStyle cs=new Common.DataGridColumnLabelStyle();
				cs.MappingName=sName;
				string s=element.GetAttribute("标题");
				// The header falls back to the 名 value when 标题 is empty.
				cs.HeaderText=(s.Length>0)?s:sName;
				// Any other 对齐 value, including a missing one, gives Left.
				switch(element.GetAttribute("对齐")){
				case "左":
					cs.Alignment=HorizontalAlignment.Left;
					break;
				case "中":
					cs.Alignment=HorizontalAlignment.Center;
					break;
				case "右":
					cs.Alignment=HorizontalAlignment.Right;
					break;
				default:
					cs.Alignment=HorizontalAlignment.Left;
					break;
				}
				ts.GridColumnStyles.Add(cs);
				s=element.GetAttribute("宽");
				// A missing 宽 gives -1; otherwise int.Parse is used, so "80" gives 80 and
				// non-numeric text throws.
				if(s.Length==0) cs.Width=-1;					else cs.Width=int.Parse(s);
			}
			return ts;
		}

		/// <summary>
		/// 根据数据表的列生成DataGrid接口所需要的表格格式
		/// </summary>
		/// <param name="dt">数据表</param>
		/// <returns>返回DataGrid的格式</returns>
		protected DataGridTableStyle GetTableStyle(DataTable dt)
		{
			DataGridTableStyle ts=new DataGridTableStyle();
			// Mapping name, header and width -1 for every column come straight from the table
			// itself, with no template.
			ts.MappingName=dt.TableName;
			foreach(DataColumn col in dt.Columns)
			{
				DataGridColumnStyle cs=new Common.DataGridColumnLabelStyle();
				cs.MappingName=col.ColumnName;
				cs.HeaderText=col.ColumnName;
				cs.Width=-1;
				ts.GridColumnStyles.Add(cs);
			}
			return ts;
		}
	}
}
