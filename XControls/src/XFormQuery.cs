/*
 * Shows a picker dialog over one query XML element. Each element child becomes a query type in the
 * combo, and choosing a type runs that type's directory query through Global.Request.QueryList
 * with the source number, then shows the first returned table in the grid. The caller shows the
 * dialog and, after OK or a double-click, reads SelectedItems (values of the chosen type's number
 * column) and ResultQuery. The source number is also put into the read-only 商户 field, whose
 * Changed handler shows its 名称 property beside it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Common;
namespace XControls
{
	public class XFormQuery : Form
	{
		private XmlElement m_XmlQuery;
		private string m_sSourceNo;
		private Label label1;
		private Label label商户名称;
		private XComboBox 查询类型;
		private Button buttonOK;
		private Button buttonCancel;
		private DataViewGrid dataViewGrid1;
		private Label labelFoundation;
		private XClient 商户;
		private System.ComponentModel.Container components = null;

		public XFormQuery(XmlElement xmlQuery, string sSourceNo)
		{
			InitializeComponent();

			// Both fields are set before Init runs, since Init reads m_XmlQuery and QueryDir later
			// sends m_sSourceNo with every query.
			m_XmlQuery = xmlQuery;
			m_sSourceNo = sSourceNo;
			商户.ChangeValue(sSourceNo);
			labelFoundation.Text = m_XmlQuery.GetAttribute("类型");
			Init();
		}
		void Init()
		{
			// Text, comment and other non-element children are skipped. A missing attribute gives
			// an empty string, so an item may have an empty title or query.
			查询类型.Items.Clear();
			foreach(XmlNode n in m_XmlQuery.ChildNodes)
			{
				if(n.NodeType != XmlNodeType.Element)
					continue;

				XmlElement e = (XmlElement)n;
				string sText = e.GetAttribute("标题");
				string sDirQuery = e.GetAttribute("目录查询");
				string sNo = e.GetAttribute("编号");
				string sResultQuery = e.GetAttribute("结果查询");
				Item item = new Item(sText,sDirQuery,sNo,sResultQuery);
				查询类型.Items.Add(item);
			}
			// Selecting the first type here means SelectedItem is already set when Load runs the
			// first query.
			if(查询类型.Items.Count >0)
				查询类型.SelectedIndex = 0;
		}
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
		private void InitializeComponent()
		{
			this.查询类型 = new XControls.XComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelFoundation = new System.Windows.Forms.Label();
			this.label商户名称 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.dataViewGrid1 = new XControls.DataViewGrid();
			this.商户 = new XControls.XClient();
			((System.ComponentModel.ISupportInitialize)(this.dataViewGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// 查询类型
			// 
			this.查询类型.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.查询类型.IsDataField = true;
			this.查询类型.Location = new System.Drawing.Point(344, 8);
			this.查询类型.Modified = false;
			this.查询类型.MustFill = false;
			this.查询类型.Name = "查询类型";
			this.查询类型.ReadOnly = false;
			this.查询类型.SelectedIndex = -1;
			this.查询类型.SelectedItem = null;
			this.查询类型.Size = new System.Drawing.Size(112, 24);
			this.查询类型.SourceUri = "";
			this.查询类型.TabIndex = 4;
			this.查询类型.Value = "";
			this.查询类型.Changed += new XControls.ChangedDelegate(this.查询类型_Changed);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(288, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 3;
			this.label1.Text = "查询类型";
			// 
			// labelFoundation
			// 
			this.labelFoundation.AutoSize = true;
			this.labelFoundation.Location = new System.Drawing.Point(8, 8);
			this.labelFoundation.Name = "labelFoundation";
			this.labelFoundation.Size = new System.Drawing.Size(29, 14);
			this.labelFoundation.TabIndex = 0;
			this.labelFoundation.Text = "商户";
			// 
			// label商户名称
			// 
			this.label商户名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label商户名称.Location = new System.Drawing.Point(120, 8);
			this.label商户名称.Name = "label商户名称";
			this.label商户名称.Size = new System.Drawing.Size(144, 21);
			this.label商户名称.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(166, 344);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "确认";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(254, 344);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "取消";
			// 
			// dataViewGrid1
			// 
			this.dataViewGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataViewGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataViewGrid1.CaptionVisible = false;
			this.dataViewGrid1.DataMember = "";
			this.dataViewGrid1.DataTable = null;
			this.dataViewGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataViewGrid1.Location = new System.Drawing.Point(0, 32);
			this.dataViewGrid1.Name = "dataViewGrid1";
			this.dataViewGrid1.Size = new System.Drawing.Size(496, 304);
			this.dataViewGrid1.TabIndex = 5;
			this.dataViewGrid1.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
			// 
			// 商户
			// 
			this.商户.IsDataField = true;
			this.商户.Location = new System.Drawing.Point(40, 8);
			this.商户.MaxLength = 32767;
			this.商户.Modified = false;
			this.商户.Multiline = false;
			this.商户.MustFill = false;
			this.商户.Name = "商户";
			this.商户.ReadOnly = true;
			this.商户.Size = new System.Drawing.Size(80, 21);
			this.商户.SourceUri = "";
			this.商户.TabIndex = 1;
			this.商户.TabStop = false;
			this.商户.Value = "";
			this.商户.Changed += new XControls.ChangedDelegate(this.商户_Changed);
			// 
			// XFormQuery
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(492, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.商户,
																		  this.dataViewGrid1,
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.label商户名称,
																		  this.labelFoundation,
																		  this.label1,
																		  this.查询类型});
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 400);
			this.Name = "XFormQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "待结算项目列表";
			this.Load += new System.EventHandler(this.XFormQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataViewGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// One query type. Text is shown in the combo, DirQuery fills the grid, and NoColumnName
		/// names the column returned for each selected row.
		/// </summary>
		private struct Item
		{
			public readonly string Text, DirQuery;
			public readonly string NoColumnName;
			public readonly string ResultQuery;
			public Item(string sText,string sDirQuery,string sNoColumnName,string sResultQuery)
			{
				Text = sText;
				DirQuery = sDirQuery;
				NoColumnName = sNoColumnName;
				ResultQuery = sResultQuery;
			}
			public override string ToString()
			{
				return Text;
			}			
		}

		/// <summary>
		/// The getter returns the combo's Value as text, while the setter picks the type by its
		/// title rather than by its index.
		/// </summary>
		public string QueryType
		{get{return 查询类型.Value.ToString();}
		 set{
				foreach(Item item in 查询类型.Items)
				{
					// Matching is on title text. An unknown title leaves the selection and
					// ReadOnly unchanged, while a match locks the choice.
					if(item.Text == value)
					{
						查询类型.ReadOnly = true;
						查询类型.Value = value;
						break;
					}
				}
			}
		}
		private void QueryDir(Item item)
		{
			string sErr;
			System.Data.DataSet ds = Global.Request.QueryList(item.DirQuery,out sErr,m_sSourceNo);
			// A null DataSet signals failure, and the grid then keeps its previous table.
			if(ds == null)
				MessageBox.Show(this,sErr,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			else
				dataViewGrid1.DataTable = ds.Tables[0];
		}

		private void XFormQuery_Load(object sender, System.EventArgs e)
		{
			// The query XML must hold at least one element child, since the selected item is read
			// unconditionally.
			Item item = (Item)查询类型.SelectedItem;
			QueryDir(item);
		}

		/// <summary>
		/// Every change of type reloads the grid from that type's directory query.
		/// </summary>
		private void 查询类型_Changed(IXControl ctrl)
		{
			Item item = (Item)查询类型.Items[查询类型.SelectedIndex];
			QueryDir(item);
		}

		/// <summary>
		/// Closes the same way as the OK button, so the caller then reads SelectedItems for the
		/// highlighted rows or the current row.
		/// </summary>
		private void Grid_DoubleClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void 商户_Changed(IXControl ctrl)
		{
			label商户名称.Text = ctrl.PropertyString("名称");
		}
		/// <summary>
		/// Read after the dialog closes, so it belongs to whichever type is selected at that
		/// moment.
		/// </summary>
		public string ResultQuery{get{return ((Item)查询类型.SelectedItem).ResultQuery;}}
		public ArrayList SelectedItems
		{
			get
			{
				int row_count=0;
				string ColName = ((Item)查询类型.SelectedItem).NoColumnName;
				ArrayList items = new ArrayList();
				
				System.Data.DataView dv = dataViewGrid1.DataView;
				// An empty view yields an empty list, which keeps CurrentRowIndex from indexing an
				// empty view below.
				if(dv.Count <= 0)
					return items;
				// Rows are tested by view index, so values come in the view's order. For example,
				// highlighted rows 0 and 2 give two values from ColName, in that order.
				for(int i=0;i<dv.Count;i++)
				{
					if(dataViewGrid1.IsSelected(i))
					{
						items.Add(dv[i][ColName]);
						row_count ++;
					}
				}
				// With no row selected, the current row's number is returned. A double-click or OK
				// on one highlighted row still yields exactly one item.
				if(row_count == 0)
					items.Add(dv[dataViewGrid1.CurrentRowIndex][ColName]);
				return items;
			}
		}
	}
}
