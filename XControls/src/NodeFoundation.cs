/*
 * Drives one tree branch of hierarchical classes (categories) for a foundation type, plus the
 * shared XDirFoundation panel that lists the items of the selected class. CreateNode builds the
 * root node, loads the panel template and hooks its toolbar. Child nodes are filled lazily from
 * Common.Foundation.GetTreeTable when a placeholder child is expanded. Edits, additions, deletions
 * and item moves go to the server through Common.Global.Request first. Only on success is the
 * local table updated and the tree patched. m_Node holds the selected class, and every operation
 * given a null node falls back to it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Diagnostics;
using System.Drawing;
using Common;

namespace XControls
{
	public class NodeFoundation : IXNode
	{
		/// <summary>
		/// Tree node carrying a class number (No) and remark. Tag points back to the owning
		/// NodeFoundation so the tree can route events to it. A class number starts with its
		/// parent's number: the root has "" and a child of "01" might be "0103".
		/// </summary>
		private class FdNode : TreeNode 
		{
			/// <summary>
			/// Text of the dummy child that makes an unloaded node show an expand button. Expand
			/// and the private AddClass both test for this exact text.
			/// </summary>
			public const string NULL_FLAG = "#null#";
			private string m_sNo="";
			private string m_sRemark="";

			public FdNode(IXNode ixnode)
			{
				this.Tag = ixnode;
			}
			public void AddNullChild()
			{
				TreeNode node = new TreeNode();
				node.Text = NULL_FLAG;
				this.Nodes.Add(node);
			}
			public string Comment
			{
				get 
				{
					return "";
				}
				set
				{
				}
			}
			public string No
			{
				get 
				{
					return m_sNo;
				}
				set
				{
					m_sNo = value;
				}
			}
			public string Remark
			{
				get 
				{
					return m_sRemark;
				}
				set
				{
					m_sRemark = value;
				}
			}
            public FdNode ParentNode
            {
                get
                {
                    return (FdNode)this.Parent;
                }
            }
		};

		/// <summary>
		/// Currently selected class node. It starts as the root from CreateNode and is replaced in
		/// Selected.
		/// </summary>
		private FdNode m_Node;
		private string m_sFoundationType;
		private XDirFoundation m_Dir;
		private ToolBar m_ToolBar;
		/// <summary>
		/// Item numbers taken from the panel by Cut and consumed by Paste.
		/// </summary>
		private string[] m_ClipNos;
		#region IXMenu 成员

		#region CreateNode
		/// <summary>
		/// Creates the root node and reads all settings from the element's attributes. The panel
		/// and toolbar are created here, so Panel and ToolBar return null until this has run.
		/// </summary>
		public TreeNode CreateNode(System.Xml.XmlElement el, ImageList treeViewImageList)
		{
			Debug.Assert(el!=null);
			Debug.Assert(treeViewImageList!=null);

			m_Node = new NodeFoundation.FdNode(this);
			m_Node.AddNullChild();
			m_Node.Text = el.GetAttribute("标题");
			m_Node.Comment = el.GetAttribute("备注");
			m_Node.ImageIndex = AddImage(treeViewImageList,el.GetAttribute("图标"));
			m_Node.SelectedImageIndex = AddImage(treeViewImageList,el.GetAttribute("选中图标"));
			// A failed selected-icon load gives 0 from AddImage, so the node falls back to its
			// normal icon.
			if (m_Node.SelectedImageIndex==0) m_Node.SelectedImageIndex = m_Node.ImageIndex;

			m_sFoundationType = el.GetAttribute("类别");
			m_sTitle = el.GetAttribute("标题");
			m_Dir = new XDirFoundation(m_sFoundationType, this);
			// The template must be loaded before GetToolBar, because the toolbar is taken from the
			// loaded panel and its click handler is attached once here.
			m_Dir.LoadTemplate(Common.Foundation.XmlDir(m_sFoundationType),m_Node.Text);
			m_ToolBar = m_Dir.GetToolBar();
			m_ToolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);

			return m_Node;
		}
		/// <summary>
		/// Appends the icon file from the image folder to the shared image list and returns its
		/// index. Any failure (missing file, bad image, empty name) yields 0 instead of throwing.
		/// </summary>
		private int AddImage(ImageList imageList, string sIconFile)
		{
			try 
			{
				return imageList.Images.Add(Image.FromFile(Common.Path.Image + sIconFile),imageList.TransparentColor);
			}
			catch 
			{
				return 0;
			}
		}
		#endregion

		public Control Panel
		{
			get
			{
				return m_Dir;
			}
		}
		public ToolBar ToolBar
		{
			get
			{
				return m_ToolBar;
			}
		}
		#region Expand
		/// <summary>
		/// Loads children only on the first expansion. A node whose single child is the placeholder
		/// gets it removed and its real children queried. Any node already loaded, or left empty,
		/// is left alone.
		/// </summary>
		public void Expand(TreeNode node)
		{
			if (node.Nodes.Count != 1)
				return;
			if (node.Nodes[0].Text == "#null#") 
			{
				node.Nodes.RemoveAt(0);
				LoadChildren((FdNode)node);
			}
		}
		
		/// <summary>
		/// Selects rows whose parent number equals this node's number, for example 父编号='01' for
		/// node "01". The root, with an empty number, matches rows whose parent number is NULL.
		/// </summary>
		private void LoadChildren(FdNode node)
		{
			DataTable TreeTable = Common.Foundation.GetTreeTable(m_sFoundationType);
			string sFilter;
			if (node.No=="")
				sFilter = "父编号 is NULL";
			else
				sFilter = "父编号='"+node.No+"'";
			DataRow[] rows = TreeTable.Select(sFilter);
			FdNode newNode;
			foreach(DataRow row in rows)
			{
				newNode = new FdNode(this);
				// Each new child gets its own placeholder, so its children are loaded only when it
				// is expanded in turn.
				newNode.AddNullChild();
				newNode.No = row["编号"].ToString();
				newNode.Text = row["名称"].ToString();
				newNode.Remark = row["备注"].ToString();
				node.Nodes.Add(newNode);
			}
		}
		#endregion
		/// <summary>
		/// Makes the node current and refills the panel list with that class's items. The later
		/// class operations depend on this.
		/// </summary>
		public void Selected(TreeNode node)
		{
			m_Node = (FdNode)node;
			m_Dir.RefreshList(m_Node.No,m_Node.Text,m_Node.Remark);
		}
		private string m_sTitle; 
		public string Title
		{
			get 
			{
				return m_sTitle;
			}
		}

		#region 工具条
		/// <summary>
		/// Buttons are matched by their caption text, so renaming a button in the template silently
		/// stops its action.
		/// </summary>
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			switch (e.Button.Text)
			{
				case "新建":
					NewFoundation();
					break;
				case "级别":
					EditClass(null);
					break;
				default:
					break;
			}
		}
		#region 新建单据
		private void NewFoundation()
		{
		}
		#endregion
		#endregion

		/// <summary>
		/// Builds a one-item class document with number, parent number, name and remark. The extra
		/// 连锁="1" attribute is added only for the foundation type "商品".
		/// </summary>
		private XmlDocument ClassXml(FormClass form,string sClassNo,string sParentNo)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<级别组/>");
			XmlElement el = doc.CreateElement("项");
			doc.DocumentElement.AppendChild(el);
			el.SetAttribute("编号", sClassNo);
			el.SetAttribute("父编号", sParentNo);
			if (m_sFoundationType=="商品")
				el.SetAttribute("连锁","1");
			el.SetAttribute("名称", form.ClassName);
			el.SetAttribute("备注", form.ClassRemark);
			return doc;
		}
		/// <summary>
		/// The form edits only the suffix after the parent's number. For example, node "0103" under
		/// "01" shows "03". Entering "05" sends "0105" with parent "01". The root, with an empty
		/// number, cannot be edited.
		/// </summary>
		public void EditClass(TreeNode node)
		{
			FdNode Node = (FdNode)node;
			if (Node == null)
				Node = m_Node;
			if (Node.No == "")
				return;

			FormClass form = new FormClass();
			int nLength = Node.ParentNode.No.Length;
			form.ClassNo = Node.No.Substring(nLength);
			form.ClassName = Node.Text;
			form.ClassRemark = Node.Remark;
			if (form.ShowDialog() != DialogResult.OK)
				return;
			string sError;
			string sClassNo = Node.ParentNode.No + form.ClassNo;
			XmlDocument doc = ClassXml(form, sClassNo, Node.ParentNode.No);
			// The local tree table and the node are changed only after the server accepts the
			// edit, so a failure leaves the display as it was.
			if (Common.Global.Request.ClassEdit(m_sFoundationType, doc.OuterXml, out sError))
			{
				Common.Foundation.UpdateLocalTree(m_sFoundationType,doc.OuterXml);
				Node.No = sClassNo;
				Node.Text = form.ClassName;
				Node.Remark = form.ClassRemark;
			}
			else 
				MessageBox.Show("向服务器添加级别时发生错误: \n\n"+sError,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// The new class number is the parent's number plus the code typed in the form. For
		/// example, parent "01" and code "07" give "0107". A null node adds under the current
		/// selection.
		/// </summary>
		public void AddClass(TreeNode node)
		{
			FdNode Node = (FdNode)node;
			if (Node == null)
				Node = m_Node;

			FormClass form = new FormClass();
			if (form.ShowDialog() != DialogResult.OK)
				return;

			// 发送级别增加请求。
			string sError;
			string sNo = Node.No + form.ClassNo;
			XmlDocument doc = ClassXml(form, sNo, Node.No);
			if (Common.Global.Request.ClassAdd(m_sFoundationType, doc.OuterXml, out sError))
			{
				Common.Foundation.UpdateLocalTree(m_sFoundationType,doc.OuterXml);
				AddClass(Node,sNo,form.ClassName,form.ClassRemark);
			}
			else 
				MessageBox.Show("向服务器添加级别时发生错误: \n\n"+sError,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
		}


		/// <summary>
		/// Removes the parent's placeholder before adding, so the new child is not listed next to
		/// "#null#". The new node gets no placeholder of its own, and the parent is expanded to
		/// show it.
		/// </summary>
		private void AddClass(FdNode node,string sNo,string sName, string sRemark)
		{
			if (node.Nodes.Count==1 && node.Nodes[0].Text == "#null#")
				node.Nodes.RemoveAt(0);
			
			FdNode newNode = new FdNode(this);
			newNode.No = sNo;
			newNode.Text = sName;
			newNode.Remark = sRemark;
			node.Nodes.Add(newNode);
			node.Expand();
		}
		
		// 剪切单据到剪贴板。
		string m_sClassNo = null;
		/// <summary>
		/// Records the current class and the items selected in the panel. With no selection, the
		/// class is cleared too, so a later Paste does nothing.
		/// </summary>
		public void Cut()
		{
			m_sClassNo = m_Node.No;
			m_ClipNos = m_Dir.SelectItemNos;
			if (m_ClipNos==null)
				m_sClassNo = null;
		}
		// 向剪贴版中粘贴单据。
		public void Paste()
		{
			// Pasting into the same class the items were cut from is ignored.
			if (m_sClassNo == null)
				return;
			if (m_sClassNo == m_Node.No)
				return;

			// 准备单据数据。
			string sXml = "<单据组>";
			string sError;
			// Wraps each clipped item's XML from the local store in one <单据组> element, which is
			// sent as a single move request to the current class.
			foreach (string sNo in m_ClipNos)
				sXml += Common.Foundation.GetXml(m_sFoundationType,sNo,out sError);
			sXml += "</单据组>";

			// 将指定单据改变单据组指向。
			if (Common.Global.Request.FoundationSetClass(m_sFoundationType, m_Node.No, sXml,out sError))
			{
				Common.Foundation.UpdateLocal(m_sFoundationType,sXml,m_Node.No);
				// A successful move clears the clip so the same items are not moved twice. On
				// failure the clip is kept so the paste can be retried.
				m_sClassNo = null;
			}
			else
				MessageBox.Show("改变项目级别时发生错误："+"\n"+sError,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		public void DeleteClass(TreeNode node)
		{
			// Refuses deletion while the panel's item list is non-empty. That list is the one
			// Selected last filled, so it is checked before the target node is resolved.
			if (m_Dir.ListCount>0)
				MessageBox.Show("本级别中还有数据，无法删除！" + "\n\n" + "可以将本级别中数据移动到别的级别中，然后再删除这个级别。","错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			else if (MessageBox.Show("真的删除级别吗?","提醒",MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				FdNode Node = (FdNode)node;
				if (Node == null)
					Node = m_Node;
				
				// The root has an empty number and cannot be deleted.
				if (Node.No == "")
					return;
				string sError;
				XmlDocument doc = new XmlDocument();
				doc.LoadXml("<级别组/>");
				XmlElement el = doc.CreateElement("项");
				doc.DocumentElement.AppendChild(el);
				// Deletion identifies the class by its number alone.
				el.SetAttribute("编号", Node.No);
		
				if (Common.Global.Request.ClassDelete(m_sFoundationType, doc.OuterXml, out sError))
				{
					Common.Foundation.UpdateLocalTree(m_sFoundationType,doc.OuterXml);
					// The node is removed from the tree only after the server and the local table
					// have both dropped the class.
					Node.Parent.Nodes.Remove(Node);
				}
				else 
					MessageBox.Show("向服务器删除级别时发生错误: \n\n"+sError,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region IXNode 成员

		public string FootNote
		{
			get
			{
				return "基础信息";
			}
		}

		#endregion


		#region IXMenu 成员

		#region OnMenu
		private void menuItemClassEdit_Click(object sender, EventArgs e)
		{
			EditClass(null);
		}
		private void menuItemClassDelete_Click(object sender, EventArgs e)
		{
			DeleteClass(null);
		}
		#endregion

		/// <summary>
		/// The context menu comes from the panel, and RightClick below tells the panel which node
		/// was clicked.
		/// </summary>
		public ContextMenu NodeMenu
		{
			get
			{
				return m_Dir.ContextMenu;
			}
		}

		public void RightClick(TreeNode node)
		{
			m_Dir.SetTreeNode(node);
		}
		#endregion
	}
}
