/*
 * Wraps a panel control named in configuration by a module (DLL) file and a class name. The
 * control is created by reflection each time Panel is read, and the last instance is remembered.
 * If that control implements IXPanel, its toolbar is exposed through ToolBar, and Selected gives
 * it focus.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using Common;

namespace XControls
{
	public class NodeOther : IXNode
	{
		public NodeOther()
		{
		}

		/// <summary>
		/// m_sModuleName and m_sClassName are read from the "DLL" and "Class" attributes. An empty
		/// module name means the class lives in this assembly.
		/// </summary>
		private string m_sTitle;
		private string m_sModuleName;
		private string m_sClassName;
		private Control m_Control=null;
		private IXPanel m_IXPanel=null;

		#region CreateNode
		/// <summary>
		/// Any exception while building the node is shown in a message box and turns into a null
		/// node instead of propagating.
		/// </summary>
		public TreeNode CreateNode(XmlElement el, ImageList treeViewImageList)
		{
			Debug.Assert(el!=null);
			Debug.Assert(treeViewImageList!=null);
			try
			{
				TreeNode node = new TreeNode();
				m_sTitle = el.GetAttribute("标题");
				m_sModuleName = el.GetAttribute("DLL");
				m_sClassName = el.GetAttribute("Class");
				node.Text  = m_sTitle;
				node.ImageIndex = AddImage(treeViewImageList,el.GetAttribute("图标"));
				node.SelectedImageIndex = AddImage(treeViewImageList,el.GetAttribute("选中图标"));
				if (node.SelectedImageIndex==0) node.SelectedImageIndex = node.ImageIndex;
				node.Tag = this;
				return node;
			}
			catch(Exception ex)
			{
				MessageBox.Show("建立查询节点时发生错误:"+ex.Message);
				return null;
			}
		}
		/// <summary>
		/// Returns the index of the added icon, or 5 if the file cannot be loaded.
		/// </summary>
		private int AddImage(ImageList imageList, string sIconFile)
		{
			try
			{
				return imageList.Images.Add(Image.FromFile(Common.Path.Image + sIconFile),imageList.TransparentColor);
			}
			catch 
			{
				return 5;
			}
		}
		#endregion

		/// <summary>
		/// Each read creates a new control instance. A null from CreateInstance (type not found) is
		/// reported and returns null, leaving the earlier m_Control in place.
		/// </summary>
		public Control Panel
		{
			get
			{
				Assembly asb;
				if (m_sModuleName == "")
					asb = Assembly.GetAssembly(typeof(NodeOther));
				else
				{
					asb = Assembly.LoadFrom(Common.Path.AppRun + m_sModuleName);
					if (asb == null)
					{
						MessageBox.Show(m_sModuleName + "不存在.");
						return null;
					}
				}
				object ob = asb.CreateInstance(m_sClassName);
				
				if (ob == null)
				{
					MessageBox.Show(m_sModuleName + "模块中的" + m_sClassName + "类不存在.");
					return null;
				}
				
				m_Control = (Control)ob;
				// The IXPanel check is by full interface name, so ToolBar stays null for controls
				// that do not implement it.
				if (m_Control.GetType().GetInterface("XControls.IXPanel")!=null)
					m_IXPanel = (IXPanel)m_Control;
				return m_Control;
			}
		}
		public ToolBar ToolBar
		{
			get
			{
				if (m_IXPanel==null)
					return null;
				return m_IXPanel.ToolBar;
			}
		}

		#region Expand
		public void Expand(TreeNode node)
		{
		}
		#endregion
		/// <summary>
		/// Does nothing until Panel has been read at least once.
		/// </summary>
		public void Selected(TreeNode node)
		{
			if (m_Control==null)
				return;
			m_Control.Select();
		}

		public string Title
		{
			get 
			{
				return m_sTitle;
			}
		}

		#region IXNode 成员

		public string FootNote
		{
			get
			{
				return m_sTitle;
			}
		}

		#endregion
		#region IXMenu 成员

		public ContextMenu NodeMenu
		{
			get
			{
				return null;
			}
		}

		public void RightClick(TreeNode node)
		{
		}

		#endregion
	}
}
