/*
 * Shows a user-permission editor as five tabs. Each tab holds one icon list of permission items,
 * and a button opens the permission dialog for the selected item. At construction, the foundation
 * and document lists are filled from 项 elements of the shared desktop XML whose 模块 attribute
 * matches. The report, query and tool lists are filled from XML text fetched through
 * Global.Request. Activating an item, or pressing the button on the current tab, passes a fixed
 * type key to SetCredence. SetCredence maps the key back to its list, reads the permission file
 * and opens FormCredence modally with the item's text and the names found under that key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

using Common;

namespace AccountTools
{
	/// <summary>
	/// CtrlUserCredence 的摘要说明。
	/// </summary>
	public class CtrlUserCredence : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button buttonSetCredence;
		/// <summary>
		/// Tabs appear in the order foundation, query, document, report, tools, which is set by the
		/// AddRange in InitializeComponent rather than by this field order.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlCredence;
		private System.Windows.Forms.TabPage tabPageFoundationCredence;
		private System.Windows.Forms.ListView listViewFoundation;
		private System.Windows.Forms.TabPage tabPageProofCredence;
		private System.Windows.Forms.TabPage tabPageQueryCredence;
		private System.Windows.Forms.ListView listViewQuery;
		private System.Windows.Forms.TabPage tabPageReportCredence;
		private System.Windows.Forms.ListView listViewReport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageToolsCredence;
		private System.Windows.Forms.ListView listViewTools;
        private System.Windows.Forms.ListView listViewProof;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CtrlUserCredence()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			// Lists are filled once at construction; changes to the desktop XML or server lists
			// need a new control to show.
			LoadAllCredence();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check is what lets Dispose
				// run without touching a null container.
				if (components != null)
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
			this.buttonSetCredence = new System.Windows.Forms.Button();
			this.tabControlCredence = new System.Windows.Forms.TabControl();
			this.tabPageFoundationCredence = new System.Windows.Forms.TabPage();
			this.listViewFoundation = new System.Windows.Forms.ListView();
			this.tabPageProofCredence = new System.Windows.Forms.TabPage();
			this.listViewProof = new System.Windows.Forms.ListView();
			this.tabPageQueryCredence = new System.Windows.Forms.TabPage();
			this.listViewQuery = new System.Windows.Forms.ListView();
			this.tabPageReportCredence = new System.Windows.Forms.TabPage();
			this.listViewReport = new System.Windows.Forms.ListView();
			this.tabPageToolsCredence = new System.Windows.Forms.TabPage();
			this.listViewTools = new System.Windows.Forms.ListView();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControlCredence.SuspendLayout();
			this.tabPageFoundationCredence.SuspendLayout();
			this.tabPageProofCredence.SuspendLayout();
			this.tabPageQueryCredence.SuspendLayout();
			this.tabPageReportCredence.SuspendLayout();
			this.tabPageToolsCredence.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonSetCredence
			// 
			this.buttonSetCredence.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonSetCredence.Location = new System.Drawing.Point(256, 408);
			this.buttonSetCredence.Name = "buttonSetCredence";
			this.buttonSetCredence.Size = new System.Drawing.Size(96, 24);
			this.buttonSetCredence.TabIndex = 3;
			this.buttonSetCredence.Text = "设置权限...";
			this.buttonSetCredence.Click += new System.EventHandler(this.buttonSetCredence_Click);
			// 
			// tabControlCredence
			// 
			this.tabControlCredence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlCredence.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.tabPageFoundationCredence,
																							this.tabPageQueryCredence,
																							this.tabPageProofCredence,
																							this.tabPageReportCredence,
																							this.tabPageToolsCredence});
			this.tabControlCredence.Location = new System.Drawing.Point(0, 32);
			this.tabControlCredence.Name = "tabControlCredence";
			this.tabControlCredence.SelectedIndex = 0;
			this.tabControlCredence.Size = new System.Drawing.Size(616, 368);
			this.tabControlCredence.TabIndex = 2;
			// 
			// tabPageFoundationCredence
			// 
			this.tabPageFoundationCredence.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.listViewFoundation});
			this.tabPageFoundationCredence.Location = new System.Drawing.Point(4, 21);
			this.tabPageFoundationCredence.Name = "tabPageFoundationCredence";
			this.tabPageFoundationCredence.Size = new System.Drawing.Size(608, 343);
			this.tabPageFoundationCredence.TabIndex = 0;
			this.tabPageFoundationCredence.Text = "基础信息权限";
			// 
			// listViewFoundation
			// 
			this.listViewFoundation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFoundation.Name = "listViewFoundation";
			this.listViewFoundation.Size = new System.Drawing.Size(608, 343);
			this.listViewFoundation.TabIndex = 0;
			this.listViewFoundation.View = System.Windows.Forms.View.LargeIcon;
			this.listViewFoundation.ItemActivate += new System.EventHandler(this.listViewFoundation_ItemActivate);
			// 
			// tabPageProofCredence
			// 
			this.tabPageProofCredence.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.listViewProof});
			this.tabPageProofCredence.Location = new System.Drawing.Point(4, 21);
			this.tabPageProofCredence.Name = "tabPageProofCredence";
			this.tabPageProofCredence.Size = new System.Drawing.Size(608, 343);
			this.tabPageProofCredence.TabIndex = 1;
			this.tabPageProofCredence.Text = "单据权限";
			this.tabPageProofCredence.Visible = false;
			// 
			// listViewProof
			// 
			this.listViewProof.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewProof.Name = "listViewProof";
			this.listViewProof.Size = new System.Drawing.Size(608, 343);
			this.listViewProof.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewProof.TabIndex = 1;
			this.listViewProof.View = System.Windows.Forms.View.LargeIcon;
			this.listViewProof.ItemActivate += new System.EventHandler(this.listViewProof_ItemActivate);
			// 
			// tabPageQueryCredence
			// 
			this.tabPageQueryCredence.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.listViewQuery});
			this.tabPageQueryCredence.Location = new System.Drawing.Point(4, 21);
			this.tabPageQueryCredence.Name = "tabPageQueryCredence";
			this.tabPageQueryCredence.Size = new System.Drawing.Size(608, 343);
			this.tabPageQueryCredence.TabIndex = 2;
			this.tabPageQueryCredence.Text = "查询权限";
			this.tabPageQueryCredence.Visible = false;
			// 
			// listViewQuery
			// 
			this.listViewQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewQuery.Name = "listViewQuery";
			this.listViewQuery.Size = new System.Drawing.Size(608, 343);
			this.listViewQuery.TabIndex = 0;
			this.listViewQuery.View = System.Windows.Forms.View.LargeIcon;
			this.listViewQuery.ItemActivate += new System.EventHandler(this.listViewQuery_ItemActivate);
			// 
			// tabPageReportCredence
			// 
			this.tabPageReportCredence.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.listViewReport});
			this.tabPageReportCredence.Location = new System.Drawing.Point(4, 21);
			this.tabPageReportCredence.Name = "tabPageReportCredence";
			this.tabPageReportCredence.Size = new System.Drawing.Size(608, 343);
			this.tabPageReportCredence.TabIndex = 3;
			this.tabPageReportCredence.Text = "报表权限";
			this.tabPageReportCredence.Visible = false;
			// 
			// listViewReport
			// 
			this.listViewReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewReport.Name = "listViewReport";
			this.listViewReport.Size = new System.Drawing.Size(608, 343);
			this.listViewReport.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewReport.TabIndex = 0;
			this.listViewReport.View = System.Windows.Forms.View.LargeIcon;
			this.listViewReport.ItemActivate += new System.EventHandler(this.listViewReport_ItemActivate);
			// 
			// tabPageToolsCredence
			// 
			this.tabPageToolsCredence.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.listViewTools});
			this.tabPageToolsCredence.Location = new System.Drawing.Point(4, 21);
			this.tabPageToolsCredence.Name = "tabPageToolsCredence";
			this.tabPageToolsCredence.Size = new System.Drawing.Size(608, 343);
			this.tabPageToolsCredence.TabIndex = 4;
			this.tabPageToolsCredence.Text = "工具权限";
			// 
			// listViewTools
			// 
			this.listViewTools.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewTools.Name = "listViewTools";
			this.listViewTools.Size = new System.Drawing.Size(608, 343);
			this.listViewTools.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewTools.TabIndex = 1;
			this.listViewTools.View = System.Windows.Forms.View.LargeIcon;
			this.listViewTools.ItemActivate += new System.EventHandler(this.listViewTools_ItemActivate);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(616, 32);
			this.label1.TabIndex = 4;
			this.label1.Text = "用户权限设置";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CtrlUserCredence
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.buttonSetCredence,
																		  this.tabControlCredence});
			this.Name = "CtrlUserCredence";
			this.Size = new System.Drawing.Size(616, 440);
			this.tabControlCredence.ResumeLayout(false);
			this.tabPageFoundationCredence.ResumeLayout(false);
			this.tabPageProofCredence.ResumeLayout(false);
			this.tabPageQueryCredence.ResumeLayout(false);
			this.tabPageReportCredence.ResumeLayout(false);
			this.tabPageToolsCredence.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 装载所有权限
		/// <summary>
		/// 装载所有权限
		/// </summary>
		private void LoadAllCredence()
		{
			// Without the desktop XML none of the five lists load, including the query and tool
			// lists that come from the server.
			if (Global.XmlDeskTop == null)
				return;
			LoadCredence(listViewFoundation,"基础信息");
			LoadCredence(listViewProof, "单据");
			// 报表权限按报表列表的名称 (NodeReport)
			LoadOtherCredence(listViewReport, "报表列表");
			LoadOtherCredence(listViewQuery,"QuerysList");
			LoadOtherCredence(listViewTools,"ToolsList");

		}
		/// <summary>
		/// 装载功能权限
		/// </summary>
		private void LoadCredence (ListView lv,string sType)
		{
			// Items added before an exception stay in the list; the catch only reports the
			// message.
			lv.Items.Clear();
			try
			{
				// sType is placed inside a quoted XPath literal, so a value containing an
				// apostrophe would break the query and land in the catch below.
				XmlNodeList nodeList	= Global.XmlDeskTop.DocumentElement.SelectNodes("//项[@模块='"+sType+"']");
				XmlElement node;
				foreach (XmlNode n in nodeList)
				{
					node	= (XmlElement) n;
					// GetAttribute yields an empty string when 标题 is absent, so such an element
					// still adds an item with blank text.
					lv.Items.Add(node.GetAttribute("标题"));
				}
			}
			catch (Exception err)
			{
				MessageBox.Show (this,err.Message,"错误");
			}
		}
		/// <summary>
		/// 装载其他权限
		/// </summary>
		/// <param name="lv"></param>
		/// <param name="sType"></param>
		private void LoadOtherCredence (ListView lv,string sType)
		{
			lv.Items.Clear();
			
			string sError;
			// This request sits outside the try, so only errors from parsing its text reach the
			// message box below; a throw here goes up to the constructor.
			string fileContent = Global.Request.LoadSvrXmlFuncFileContent(sType,out sError);
			// Empty or missing server content leaves the list cleared without any message; sError
			// is not shown.
			if (fileContent == "" || fileContent == null)
			{
				return;
			}
			try
			{
				XmlDocument doc = new XmlDocument();
				// No external DTDs or entities are fetched while parsing the server text.
				doc.XmlResolver = null;
				doc.LoadXml(fileContent);
				// The // axis takes 项 elements at any depth, so nested items end up flat in one
				// list, each showing its 名称 attribute.
				XmlNodeList nodeList	= doc.DocumentElement.SelectNodes("//项");
				XmlElement node;
				foreach (XmlNode n in nodeList)
				{
					node	= (XmlElement) n;
					lv.Items.Add(node.GetAttribute("名称"));
				}
			}
			catch (Exception err)
			{
				MessageBox.Show (this,err.Message,"错误");
			}
		}

		#endregion

		#region 设置权限
		private void listViewFoundation_ItemActivate(object sender, System.EventArgs e)
		{
			// The foundation list loads by module "基础信息" but SetCredence keys on "基本信息"; both
			// names must stay as they are for this page to work.
			SetCredence("基本信息");
		}

		/// <summary>
		/// Each handler passes a fixed key that must match both a case in SetCredence and an
		/// element name in the permission file.
		/// </summary>
		private void listViewProof_ItemActivate(object sender, System.EventArgs e)
		{
			SetCredence("单据");
		}

		private void listViewQuery_ItemActivate(object sender, System.EventArgs e)
		{
			SetCredence("查询");
		}

		private void listViewReport_ItemActivate(object sender, System.EventArgs e)
		{
			SetCredence("报表");
		}
		private void listViewTools_ItemActivate(object sender, System.EventArgs e)
		{
			SetCredence("工具");
		}

		private void buttonSetCredence_Click(object sender, System.EventArgs e)
		{
#region sType
			// Matches on the visible tab caption, so renaming a tab's Text silently disables the
			// button for that tab.
			switch (this.tabControlCredence.SelectedTab.Text)
			{
				// These caption-to-key pairs mirror the ItemActivate handlers, including the
				// 基础信息权限 caption mapping to 基本信息.
				case "基础信息权限":
					SetCredence("基本信息");
					break;
				case "单据权限":
					SetCredence("单据");
					break;
				case "查询权限":
					SetCredence("查询");
					break;
				case "报表权限":
					SetCredence("报表");
					break;
				case "工具权限":
					SetCredence("工具");
					break;
			}
#endregion
		}

		/// <summary>
		/// 设置权限
		/// </summary>
		/// <param name="sType"></param>
		private void SetCredence (string sType)
		{

			// lv stays null for any key outside the five cases, which ends the call below.
			ListView lv = null;
			#region sType
			switch (sType)
			{
				case "基本信息":
					lv = listViewFoundation;
					break;
				case "单据":
					lv = listViewProof;
					break;
				case "查询":
					lv = listViewQuery;
					break;
				case "报表":
					lv = listViewReport;
					break;
				case "工具":
					lv = listViewTools;
					break;
				default:
					break;
			}
			#endregion
			if (lv == null)
				return;
			// Only the first selected item is used; with nothing selected the dialog is not
			// opened.
			if (lv.SelectedItems.Count == 0)
				return;
			// This is the 标题 or 名称 value shown in the list, and it is passed on to FormCredence.
			string sTitle = lv.SelectedItems[0].Text;
			//装载xml
			XmlDocument xmlDocCredence = new XmlDocument ();
			xmlDocCredence.XmlResolver = null;
			// Read from disk on every call, so edits made by the dialog are picked up the next
			// time it opens.
			xmlDocCredence.Load (Common.Path.SysData + "权限.xml");

			//将标题夹到数组列表中
			ArrayList slTitles = new ArrayList(4);
			
			//选取结点
			XmlNode nodeParent = xmlDocCredence.DocumentElement.SelectSingleNode (sType);
			// The permission file needs a child element named exactly sType; otherwise nothing
			// opens and no message appears.
			if (nodeParent == null)
				return ;

			string[] lshUsers;
			// Child element names under the type node are used as the user list passed to the
			// dialog.
			lshUsers = new string[nodeParent.ChildNodes.Count];
			// ChildNodes holds every child node, so a comment inside the type element would add a
			// name such as #comment; for <单据><A/><B/></单据> the array is {"A","B"}.
			for (int i=0; i< nodeParent.ChildNodes.Count ; i++ )
				lshUsers[i] = nodeParent.ChildNodes[i].Name;

			
			FormCredence formCredence = new FormCredence (sType, sTitle, lshUsers);
			// ShowDialog blocks until the dialog closes; its result is not checked and the lists
			// are not reloaded afterward.
			formCredence.ShowDialog (this);
			return ;
		}
		#endregion
	}
}
