/*
 * Shows the records of one foundation type for the chosen class in a grid, with a toolbar, a
 * header with the class details and a search box. The owner first calls LoadTemplate, which builds
 * the grid columns from the XML template, loads an XFormFoundation subclass from the DLL the
 * template names, and works out view and edit rights. RefreshList then binds the DataView for a
 * class number and keeps that view's RowFilter as the class filter. Double-click or Enter opens a
 * row in the detail form, Insert and 新建 open that form for a new record, and Delete removes rows
 * both locally and on the server. Searches AND a filter built column by column onto the class
 * filter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace XControls
{
	/// <summary>
	/// 基础信息 的摘要说明。
	/// </summary>
	public class XDirFoundation : XControls.XDir
	{
		/// <summary>
		/// View returned by Common.Foundation.GetView for the current class; null until RefreshList
		/// runs, which ListCount and the double-click handler check for.
		/// </summary>
		private System.Data.DataView m_DirView  = null;

		/// <summary>
		/// Detail editor created in LoadTemplate; stays null when the template names no DLL or
		/// class, or when the type does not derive from XFormFoundation.
		/// </summary>
		private XFormFoundation m_Form  = null;
		/// <summary>
		/// Node set through SetTreeNode and passed to m_NodeFoundation by the class menu items.
		/// </summary>
		private System.Windows.Forms.TreeNode m_TreeNode = null;
	
		private string m_sFoundationType = null;
		/// <summary>
		/// Current class number, set by RefreshList; an empty number makes labelNo show "(----)".
		/// </summary>
		private string m_sClassNo = null;

		private NodeFoundation m_NodeFoundation  = null;
		private System.Windows.Forms.DataGrid dataGrid;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarButtonNew;
		private System.Windows.Forms.ToolBarButton toolBarButtonClass;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelNo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.ContextMenu contextMenuClass;
		private System.Windows.Forms.MenuItem menuItemClassEdit;
		private System.Windows.Forms.MenuItem menuItemClassDelete;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.ToolBarButton toolBarButton连锁;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBarButton toolBarButtonSearch;

		/// <summary>
		/// 1 grants and 0 denies; set by SetProofCredence, and proofNew gates new, delete and every
		/// class menu action.
		/// </summary>
		private byte proofNew = 0;
		private byte proofSee = 0;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.TextBox textBoxSearch;

		/// <summary>
		/// Last trimmed search text that was applied; SearchProof skips the work when the text has
		/// not changed.
		/// </summary>
		private string m_sFilter = null;
		/// <summary>
		/// Filter that GetView put on the view for the class; every search is ANDed with it, and
		/// clearing a search restores it.
		/// </summary>
		private string m_sClassFilter = null;

		private System.ComponentModel.IContainer components = null;

		public XDirFoundation(string sFoundationType, NodeFoundation nodeFoundation)
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
			
			m_sFoundationType = sFoundationType;
			// The 连锁 toggle is shown only when the foundation type is "商品".
			toolBarButton连锁.Visible = m_sFoundationType == "商品";
			m_NodeFoundation = nodeFoundation;

			// The designer fills the box with its own name; clearing it here, together with
			// m_sFilter, means the first search compares two empty strings and does nothing.
			textBoxSearch.Text = "";
			m_sFilter = "";
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XControls.XDirFoundation));
			this.dataGrid = new System.Windows.Forms.DataGrid();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonClass = new System.Windows.Forms.ToolBarButton();
			this.contextMenuClass = new System.Windows.Forms.ContextMenu();
			this.menuItemClassEdit = new System.Windows.Forms.MenuItem();
			this.menuItemClassDelete = new System.Windows.Forms.MenuItem();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.toolBarButtonSearch = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton连锁 = new System.Windows.Forms.ToolBarButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelRemark = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelNo = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.textBoxSearch = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.AccessibleName = "DataGrid";
			this.dataGrid.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
			this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGrid.CaptionVisible = false;
			this.dataGrid.DataMember = "";
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Location = new System.Drawing.Point(0, 49);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size(496, 335);
			this.dataGrid.TabIndex = 1;
			this.dataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGrid_KeyDown);
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonNew,
																					   this.toolBarButtonDelete,
																					   this.toolBarButtonClass,
																					   this.toolBarButtonSearch,
																					   this.toolBarButton连锁});
			this.toolBar.ButtonSize = new System.Drawing.Size(60, 22);
			this.toolBar.Cursor = System.Windows.Forms.Cursors.Default;
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(496, 25);
			this.toolBar.TabIndex = 2;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.ImageIndex = 0;
			this.toolBarButtonNew.Text = "新建";
			// 
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.ImageIndex = 1;
			this.toolBarButtonDelete.Text = "删除";
			// 
			// toolBarButtonClass
			// 
			this.toolBarButtonClass.DropDownMenu = this.contextMenuClass;
			this.toolBarButtonClass.ImageIndex = 2;
			this.toolBarButtonClass.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButtonClass.Text = "级别";
			// 
			// contextMenuClass
			// 
			this.contextMenuClass.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemClassEdit,
																							 this.menuItemClassDelete,
																							 this.menuItemNew});
			// 
			// menuItemClassEdit
			// 
			this.menuItemClassEdit.Index = 0;
			this.menuItemClassEdit.Text = "编辑级别";
			this.menuItemClassEdit.Click += new System.EventHandler(this.menuItemClassEdit_Click);
			// 
			// menuItemClassDelete
			// 
			this.menuItemClassDelete.Index = 1;
			this.menuItemClassDelete.Text = "删除级别";
			this.menuItemClassDelete.Click += new System.EventHandler(this.menuItemClassDelete_Click);
			// 
			// menuItemNew
			// 
			this.menuItemNew.Index = 2;
			this.menuItemNew.Text = "新增级别";
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			// 
			// toolBarButtonSearch
			// 
			this.toolBarButtonSearch.ImageIndex = 4;
			this.toolBarButtonSearch.Text = "查询";
			this.toolBarButtonSearch.Visible = false;
			// 
			// toolBarButton连锁
			// 
			this.toolBarButton连锁.ImageIndex = 3;
			this.toolBarButton连锁.Pushed = true;
			this.toolBarButton连锁.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton连锁.Text = "连锁";
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.buttonSearch,
																				 this.textBoxSearch,
																				 this.labelRemark,
																				 this.label3,
																				 this.labelName,
																				 this.label2,
																				 this.labelNo,
																				 this.label1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(496, 24);
			this.panel1.TabIndex = 3;
			// 
			// labelRemark
			// 
			this.labelRemark.AutoSize = true;
			this.labelRemark.Location = new System.Drawing.Point(327, 5);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Size = new System.Drawing.Size(0, 14);
			this.labelRemark.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(290, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "说明:";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(205, 5);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(29, 14);
			this.labelName.TabIndex = 3;
			this.labelName.Text = "名称";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(141, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "级别名称:";
			// 
			// labelNo
			// 
			this.labelNo.AutoSize = true;
			this.labelNo.Location = new System.Drawing.Point(71, 5);
			this.labelNo.Name = "labelNo";
			this.labelNo.Size = new System.Drawing.Size(29, 14);
			this.labelNo.TabIndex = 1;
			this.labelNo.Text = "编号";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(8, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "级别编号:";
			// 
			// buttonSearch
			// 
			this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonSearch.Location = new System.Drawing.Point(396, 0);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(39, 24);
			this.buttonSearch.TabIndex = 23;
			this.buttonSearch.Text = "查询";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.textBoxSearch.Location = new System.Drawing.Point(436, 0);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(56, 23);
			this.textBoxSearch.TabIndex = 22;
			this.textBoxSearch.Text = "textBoxSearch";
			this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
			this.textBoxSearch.Leave += new System.EventHandler(this.textBoxSearch_Leave);
			// 
			// XDirFoundation
			// 
			this.ContextMenu = this.contextMenuClass;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dataGrid,
																		  this.panel1,
																		  this.toolBar});
			this.Name = "XDirFoundation";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void LoadTemplate(XmlElement xmlTemplate, string sProofName)
		{
			m_XmlTemplate = xmlTemplate;

			if( xmlTemplate == null ) return;
			string sDllName = null;
			string sClassName = null;
			m_TableStyle = ParseTableStyle( xmlTemplate.ChildNodes );
			dataGrid.TableStyles.Clear();
			// RefreshList later sets this style's MappingName to the bound table's name, so that
			// the columns apply.
			dataGrid.TableStyles.Add( m_TableStyle );

			sDllName = xmlTemplate.GetAttribute("DLL");
			if( sDllName == "" ) return;
			sClassName = xmlTemplate.GetAttribute("Class");
			if( sClassName == "" ) return;
			//动态加载dll文件
			Assembly a = Assembly.LoadFrom( Common.Path.AppRun + sDllName );
			if( a == null ) return;
			object o = a.CreateInstance( sClassName );
			if( o == null ) return;
			// IsSubclassOf is false for XFormFoundation itself, so only derived types are
			// accepted.
			if( !o.GetType().IsSubclassOf(typeof(XFormFoundation)) ) return;
			m_Form = (XFormFoundation)o;
			m_Form.Owner = this.ParentForm;
			// The "打印" child becomes the print template; SelectSingleNode gives null when it is
			// absent.
			m_Form.PrintTemplate = (XmlElement)xmlTemplate.SelectSingleNode("打印");
			SetProofCredence( sProofName );
			m_Form.ProofSedence( proofSee, proofNew, 0, 0 );
		}

		private void SetProofCredence( string sProofName )
		{
			// Both rights are reset to 0, so a failed or empty lookup leaves the user with no
			// rights.
			proofNew = 0;
			proofSee = 0;

			// An empty operator number gets full rights and skips every lookup.
			if( Common.Global.OperatorNo == "" )
			{
				proofNew = 1;
				proofSee = 1;
				return;
			}

			XmlDocument xmlProof = null;
			DataSet ds = null;
			DataRow dr = null;
			string sSQLResult = null;
			// With SystemTypeID 2, rights come from the post permission table. Any other system
			// type asks the server through GetNameUserCredence.
			if( Common.Global.SystemTypeID == 2 )
			{
				string sPostNo = Common.Global.OperatorPostNo == null ? null : Common.Global.OperatorPostNo.Replace( "'", "''" );
				string sSafeProofName = sProofName == null ? null : sProofName.Replace( "'", "''" );
				ds = Common.Global.Request.ExecuteSQLQuery( "Select * From 岗位权限_基础信息 Where 编号='"+sPostNo+"' And 名称='"+sSafeProofName+"'", out sSQLResult );
				// Only the first row is read. Its 权限 column holds XML, and a root attribute 查看 or
				// 编辑 equal to "Y" grants that right. A parse error is swallowed, which leaves both
				// rights at 0.
				if( ds != null && ds.Tables[0].Rows.Count > 0 )
				{
					xmlProof = new XmlDocument();
					dr = ds.Tables[0].Rows[0];
					try
					{
						xmlProof.LoadXml( dr["权限"].ToString() );
						if( xmlProof.DocumentElement.GetAttribute("查看") == "Y" ) proofSee = 1;
						if( xmlProof.DocumentElement.GetAttribute("编辑") == "Y" ) proofNew= 1;
					}
					catch
					{
					}
				}
			}
			else
			{
				ds = Common.Global.Request.GetNameUserCredence( "基本信息", sProofName, Common.Global.OperatorNo, out sSQLResult );
				if( ds != null )
				{
					// When there are several rows, the last one wins; each value is unboxed
					// straight to byte.
					foreach( DataRow drr in ds.Tables[0].Rows )
					{
						proofSee = (byte)drr["查看"];
						proofNew = (byte)drr["编辑"];
					}
				}
				// The toolbar buttons are disabled only in this branch.
				if( proofNew == 0 ) 
				{
					toolBarButtonNew.Enabled = false;
					toolBarButtonDelete.Enabled = false;
					toolBarButtonClass.Enabled = false;
				}
			}
		}


		private void ShowDetail( DataView dv, int nIndex )
		{
			if( nIndex < 0 || nIndex >= dv.Table.Rows.Count ) return;
			if( m_Form == null ) return;
			string sNo = dv[nIndex]["编号"].ToString();
			string sClassNo;
			string sXml = Common.Foundation.GetXml( m_sFoundationType, sNo, out sClassNo );
			if( sXml == null || sXml.Trim() == "" )
				MessageBox.Show( this, "获取基础信息发生错误。\n", "错误", MessageBoxButtons.OK, MessageBoxIcon.Information );
			else
			{
				// The record belongs to another class, so its name and remark are looked up
				// through the tree table's primary key. Values become empty when that class is not
				// found.
				if( m_sClassNo.Trim() != sClassNo.Trim() )
				{
					//不在左边我当前结点里的数据
					m_Form.ClassNo = sClassNo;
					DataTable dt = Common.Foundation.GetTreeTable( m_sFoundationType );
					DataRow drClass = dt.Rows.Find( sClassNo );
					if( drClass == null )
					{
						m_Form.ClassName = "";
						m_Form.ClassRemark = "";
					}
					else
					{
						m_Form.ClassName = drClass["名称"].ToString();
						m_Form.ClassRemark = drClass["备注"].ToString();
					}
				}
				else
				{
					//正好是我当前结点里的数据
					m_Form.ClassNo = m_sClassNo;
					m_Form.ClassName = labelName.Text;
					m_Form.ClassRemark = labelRemark.Text;
				}
				// The XML is loaded into the form before it is shown modally.
				m_Form.SetXmlDoc( sXml );
				m_Form.ShowDialog( this );
			}
		}

		/// <summary>
		/// Switches the grid to class sNo. The class filter is captured here, before any search
		/// changes RowFilter.
		/// </summary>
		public void RefreshList( string sNo, string sName, string sRemark )
		{
			m_sClassNo = sNo;
			m_DirView = Common.Foundation.GetView( m_sFoundationType, m_sClassNo );
			m_sClassFilter = m_DirView.RowFilter;
			m_TableStyle.MappingName = m_DirView.Table.TableName;
			dataGrid.SetDataBinding( m_DirView, null );
			labelNo.Text = sNo==""?"(----)":sNo;
			labelName.Text = sName;
			labelRemark.Text = sRemark;
		}

		private void dataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			if( m_DirView == null ) return;
			ShowDetail( m_DirView, dataGrid.CurrentRowIndex );
		}

		public System.Windows.Forms.ToolBar GetToolBar()
		{
			return toolBar;
		}

		public int ListCount 
		{
			get
			{
				if( m_DirView == null ) return 0;
				else return m_DirView.Count;
			}
		}

		private void dataGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				switch( e.KeyCode )
				{
					case Keys.Insert:			//Insert键盘,新建
						NewFoundation();
						break;
					case Keys.Delete:			//Del键盘,删除
						DeleteSelectedRows();
						break;
					case Keys.Enter:
						ShowDetail( m_DirView, dataGrid.CurrentRowIndex );
						break;
				}
			}
			catch( Exception ee )
			{
				MessageBox.Show( ee.Message );
			}
		}

		/// <summary>
		/// Builds a &lt;信息组&gt; document with one &lt;项 编号=...&gt; element per chosen row. The rows
		/// are deleted from the local table before the server call, and a server failure is only
		/// reported.
		/// </summary>
		private void DeleteSelectedRows()
		{
			if( proofNew == 0 ) return;
			switch( MessageBox.Show( this, "删除了将无法恢复. \n\n真的要删除吗？", 
				"提醒", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ) )
			{
				case DialogResult.No:		//没有
					return;
				case DialogResult.Cancel:		//取消
					return;
				case DialogResult.Yes:			//删除
					break;
			}
			XmlDocument xmlProofs = new XmlDocument();
			xmlProofs.LoadXml( "<信息组/>" );
			XmlElement xmlProof = null;
			// Rows are collected first and deleted after the loop, because deleting them while
			// walking the view would shift the indexes of later rows.
			ArrayList rowsToDelete = new ArrayList();
			// SelectItemNos is null when no row is highlighted.
			bool bNoneSelected = SelectItemNos == null;
			for( int i=0; i < m_DirView.Count; i++ )
			{
				// With nothing highlighted the current row counts as selected, so Del deletes the
				// row under the cursor; otherwise only the highlighted rows go.
				if( !dataGrid.IsSelected( i ) && !( bNoneSelected && i == dataGrid.CurrentRowIndex ) )
				{
					//没有被选定的行的
					continue;
				}
				xmlProof = xmlProofs.CreateElement("项");
				xmlProof.SetAttribute( "编号", m_DirView[i]["编号"].ToString() );
				xmlProofs.DocumentElement.AppendChild( xmlProof );
				rowsToDelete.Add( m_DirView[i].Row );
			}
			foreach( DataRow row in rowsToDelete )
				row.Delete();
			string sErrInfo;
			if( !Common.Global.Request.FoundationDelete( m_sFoundationType, xmlProofs.OuterXml, out sErrInfo ) )
				MessageBox.Show( this, "从服务器删除基础信息时发生错误: \n\n"+sErrInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );			
		}
	
		private void menuItemClassEdit_Click(object sender, System.EventArgs e)
		{
			if( proofNew == 0 ) return;
			m_NodeFoundation.EditClass( m_TreeNode );
		}

		private void menuItemClassDelete_Click(object sender, System.EventArgs e)
		{
			if( proofNew == 0 ) return;
			m_NodeFoundation.DeleteClass( m_TreeNode );
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatches on the button text; the 级别, 查询 and 连锁 buttons do nothing here.
			switch( e.Button.Text )
			{
				case "新建":
					NewFoundation();
					break;
				case "删除":
					DeleteSelectedRows();
					break;
			}
		}

		private void NewFoundation()
		{
			if( proofNew == 0 ) return;
			// For SystemTypeID 2 with a named operator, the operator's filter must start with the
			// current class number. For example, filter "0102" allows class "01" but returns
			// silently for class "03". An empty filter allows any class.
			if( Common.Global.SystemTypeID == 2 && Common.Global.OperatorNo != "" )
			{
				string sFilter = Common.Foundation.GetFoundationFilter( m_sFoundationType );
				if( !sFilter.StartsWith( m_sClassNo ) && sFilter != "" ) return;
			}
			// "商品" records cannot be added at the root, where the class number is empty or null.
			if( m_sFoundationType == "商品" && ( m_sClassNo == "" || m_sClassNo == null ) )
			{
				MessageBox.Show( base.FindForm(), "商品不能加入根级别，请先选择商品级别或者添加商品级别。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			m_Form.ClassNo = m_sClassNo;
			m_Form.ClassName = labelName.Text;
			m_Form.ClassRemark = labelRemark.Text;
			// Called after the class fields are set, so the reset form already carries the class.
			m_Form.NewQueryReset();
			m_Form.ShowDialog( this );
		}

		private void menuItemNew_Click(object sender, System.EventArgs e)
		{
			if( proofNew == 0 ) return;
			m_NodeFoundation.AddClass( m_TreeNode );
		}

		/// <summary>
		/// Makes two passes, one to count the highlighted rows and one to fill the array. Returns
		/// null when none is highlighted; the cast requires 编号 to be a string.
		/// </summary>
		public string[] SelectItemNos
		{
			get
			{
				int nCount = m_DirView.Count;
				int nSelectedCount = 0;
				for( int i=0; i<nCount; i++ ) if( dataGrid.IsSelected(i) ) nSelectedCount++;
				if( nSelectedCount == 0 ) return null;

				string[] sNos = new string[nSelectedCount];
				nSelectedCount = 0;
				for( int i=0; i<nCount; i++ ) if( dataGrid.IsSelected(i) )
				{
					sNos[nSelectedCount] = (string)m_DirView[i]["编号"];
					nSelectedCount++;
				}
				return sNos;
			}
		}

		public void SetTreeNode( TreeNode node )
		{
			m_TreeNode = node;
		}

		/// <summary>
		/// Each ';'-separated piece filters the grid column at the same position. For example, with
		/// the first column "连锁", "A01;;5" gives "colB Like '*A01*' And colD =5", where colB and
		/// colD are the second and fourth columns. This is then ANDed after the class filter.
		/// </summary>
		private void SearchProof( DataGrid dg, string sFilter )
		{
			string sRowFilter = "";
			// Splits into at most 51 pieces; the last piece keeps any remaining semicolons.
			string[] sFilters = sFilter.Split( new char[]{';'}, 51 );

			int k = 0;
			// A leading 连锁 column is skipped, so piece 0 maps to the first data column.
			if( dg.TableStyles[0].GridColumnStyles[0].MappingName == "连锁" ) k = 1;
			DataView dataView = (DataView)dg.DataSource;
			for( int i=0; i<sFilters.Length; i++ )
			{
				// Pieces stop one short of the table's column count.
				if( i >= dataView.Table.Columns.Count-1 ) break;
				string sSub = sFilters[i];
				if( sSub.Trim() == "" ) continue;
				string sColumnName;
				try
				{
					// A piece with no matching column style is skipped.
					sColumnName = dg.TableStyles[0].GridColumnStyles[i+k].MappingName;
				}
				catch
				{
					continue;
				}
				DataColumn dColumn = dataView.Table.Columns[sColumnName];
				if( sRowFilter.Trim() != "" ) sRowFilter += " And ";
				// String and DateTime columns use a Like '*text*' match. Other types compare for
				// equality with the raw text.
				if( dColumn.DataType == typeof(string) )
				{
					//字符串类型的
					sRowFilter += dColumn.ColumnName + " Like '*" + sSub.Replace( "'", "''" ) + "*' ";
				}
				else if( dColumn.DataType == typeof(DateTime) )
				{
					//日期时间型，也是按条件查询
					sRowFilter += dColumn.ColumnName + " Like '*" + sSub.Replace( "'", "''" ) + "*' ";
				}
				else
				{
					//数值类型的
					sRowFilter += dColumn.ColumnName + " =" + sSub + " ";
				}
			}
			if( m_sClassFilter.Trim() != "" )
				if( sRowFilter.Trim() != "" )
					sRowFilter = m_sClassFilter + " And " + sRowFilter;
				else
					sRowFilter = m_sClassFilter;
			// When the expression is invalid, the class filter is restored and the error is shown.
			try
			{
				dataView.RowFilter = sRowFilter;
			}
			catch( Exception ee )
			{
				dataView.RowFilter = m_sClassFilter;
				MessageBox.Show( this, ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

		private void SearchProof()
		{
			string sFilter = textBoxSearch.Text.Trim();
			// Unchanged text does nothing; empty text restores the class filter alone.
			if( sFilter == m_sFilter ) return;
			DataView dataView = (DataView)dataGrid.DataSource;
			if( sFilter == "" )
				dataView.RowFilter = m_sClassFilter;
			else	
				SearchProof( dataGrid, sFilter );
			// Recorded even when the filter expression failed, so the same text is not retried.
			m_sFilter = sFilter;
			// The current row is moved to 0 when its index is beyond the table's row count.
			if( dataGrid.CurrentRowIndex >= dataView.Table.Rows.Count )
				dataGrid.CurrentRowIndex = 0;
			dataGrid.Select();
		}

		private void textBoxSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch( e.KeyCode )
			{
				case Keys.Enter:
					// Searches only while the box has focus.
					if( this.ActiveControl == textBoxSearch )
						SearchProof();
					break;
			}
		}

		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			// Clears the search instead of running it: the box is emptied, the class filter
			// restored and m_sFilter reset, so the next text typed is applied.
			textBoxSearch.Text = "";
			DataView dataView = (DataView)dataGrid.DataSource;
			dataView.RowFilter = m_sClassFilter;
			m_sFilter = "";
		}

		private void textBoxSearch_Leave(object sender, System.EventArgs e)
		{
			// Leaving the box applies the search; because the text is compared first, pressing
			// Enter and then leaving does not filter twice.
			SearchProof();
		}

	}
}
