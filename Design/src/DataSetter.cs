/*
 * Modal dialog that lists the template's data relations followed by fixed system fields,
 * preselects the entry matching an existing DataField, and on OK writes uri, Text and format back
 * into that same DataField object. The constructor fills listBoxData before decoding the uri
 * because selection is matched against list items. The selection handler keeps the statistic combo
 * usable only for detail items.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Design
{
	/// <summary>
	/// 设置数据: 把文本框绑定到模板数据关系中的一项(Content为uri, Title为名称)或打印的系统字段,
	/// 明细项可取统计值(#uri.总计/小计/总平均/页平均), 并选择格式。确定后写回传入的DataField。
	/// </summary>
	public class DataSetter : System.Windows.Forms.Form
	{
		// 打印时由Print类给出的系统字段
		private static readonly string[] SystemFields = { "#页码", "#总页数", "#第N页,共M页", "#打印日期", "#打印时间", "#行号", "#页行号", "#账套名称" };

		private DataField m_data;
		private System.Windows.Forms.Label labelData;
		private System.Windows.Forms.ListBox listBoxData;
		private System.Windows.Forms.Label labelSum;
		private System.Windows.Forms.ComboBox comboBoxSum;
		private System.Windows.Forms.Label labelFormat;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// ToString returns Title, so the ListBox shows titles while Content holds the value
		/// written to uri.
		/// </summary>
		private class DataItem
		{
			public string Title;
			public string Content;
			public bool Detail;		// 明细项(不是主表项)
			public override string ToString()
			{
				return Title;
			}
		}

		public DataSetter(DataField df, XmlElement 数据关系)
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			m_data = df;
			if (数据关系 != null)
				foreach (XmlNode node in 数据关系.ChildNodes)
				{
					XmlElement el = node as XmlElement;
					if (el == null)
						continue;
					DataItem item = new DataItem();
					item.Title = el.GetAttribute("Title");
					item.Content = el.GetAttribute("Content");
					// Every element not named 主表项 counts as detail, so only those can carry a
					// statistic; system fields keep the default false.
					item.Detail = el.Name != "主表项";
					listBoxData.Items.Add(item);
				}
			foreach (string s in SystemFields)
			{
				DataItem item = new DataItem();
				item.Title = s;
				item.Content = s;
				listBoxData.Items.Add(item);
			}

			// "#@金额.总计" 是明细项@金额的总计
			string sUri = df.uri;
			string sSum = "";
			int i = sUri.IndexOf('.');
			// Example: "#@金额.总计" gives i=4, so sSum="总计" and sUri="@金额". The i > 1 and
			// second-character tests keep undotted system fields such as "#页码" and plain uris
			// unsplit.
			if (i > 1 && sUri.StartsWith("#") && (sUri[1] == '@' || sUri[1] == '/'))
			{
				sSum = sUri.Substring(i + 1);
				sUri = sUri.Substring(1, i - 1);
			}
			foreach (DataItem item in listBoxData.Items)
				if (item.Content == sUri)
					listBoxData.SelectedItem = item;
			// Set after the list selection, because selecting a non-detail item resets this combo
			// to its blank entry.
			comboBoxSum.SelectedItem = sSum;
			comboBoxFormat.Text = df.format;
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

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.labelData = new System.Windows.Forms.Label();
			this.listBoxData = new System.Windows.Forms.ListBox();
			this.labelSum = new System.Windows.Forms.Label();
			this.comboBoxSum = new System.Windows.Forms.ComboBox();
			this.labelFormat = new System.Windows.Forms.Label();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelData
			// 
			this.labelData.Location = new System.Drawing.Point(16, 16);
			this.labelData.Name = "labelData";
			this.labelData.Size = new System.Drawing.Size(200, 20);
			this.labelData.Text = "数据项";
			// 
			// listBoxData
			// 
			this.listBoxData.ItemHeight = 12;
			this.listBoxData.Location = new System.Drawing.Point(16, 36);
			this.listBoxData.Name = "listBoxData";
			this.listBoxData.Size = new System.Drawing.Size(200, 208);
			this.listBoxData.TabIndex = 0;
			this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_SelectedIndexChanged);
			// 
			// labelSum
			// 
			this.labelSum.Location = new System.Drawing.Point(232, 36);
			this.labelSum.Name = "labelSum";
			this.labelSum.Size = new System.Drawing.Size(112, 20);
			this.labelSum.Text = "统计(明细项)";
			// 
			// comboBoxSum
			// 
			this.comboBoxSum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSum.Items.AddRange(new object[] {
															 "",
															 "总计",
															 "小计",
															 "总平均",
															 "页平均"});
			this.comboBoxSum.Location = new System.Drawing.Point(232, 56);
			this.comboBoxSum.Name = "comboBoxSum";
			this.comboBoxSum.Size = new System.Drawing.Size(112, 20);
			this.comboBoxSum.TabIndex = 1;
			// 
			// labelFormat
			// 
			this.labelFormat.Location = new System.Drawing.Point(232, 92);
			this.labelFormat.Name = "labelFormat";
			this.labelFormat.Size = new System.Drawing.Size(112, 20);
			this.labelFormat.Text = "格式";
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.Items.AddRange(new object[] {
																"",
																"大写",
																"0.00",
																"0.000",
																"0.0000",
																"日期",
																"加括号"});
			this.comboBoxFormat.Location = new System.Drawing.Point(232, 112);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new System.Drawing.Size(112, 20);
			this.comboBoxFormat.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(232, 188);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(112, 24);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(232, 220);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(112, 24);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "取消";
			// 
			// DataSetter
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 260);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelData,
																		  this.listBoxData,
																		  this.labelSum,
																		  this.comboBoxSum,
																		  this.labelFormat,
																		  this.comboBoxFormat,
																		  this.buttonOK,
																		  this.buttonCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataSetter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "设置数据";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 统计只对明细项有效。
		/// </summary>
		private void listBoxData_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataItem item = listBoxData.SelectedItem as DataItem;
			comboBoxSum.Enabled = item != null && item.Detail;
			if (!comboBoxSum.Enabled)
				comboBoxSum.SelectedIndex = 0;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			DataItem item = listBoxData.SelectedItem as DataItem;
			// With nothing selected, OK clears the field through Reset instead of writing a
			// binding.
			if (item == null)
			{
				m_data.Reset();
				return;
			}
			string sSum = (string)comboBoxSum.SelectedItem;
			// Appends a statistic only for a detail item with a non-blank choice, which builds the
			// same "#uri.sum" form the constructor splits. Text gets the matching "Title.sum".
			if (item.Detail && sSum != null && sSum != "")
			{
				m_data.uri = "#" + item.Content + "." + sSum;
				m_data.Text = item.Title + "." + sSum;
			}
			else
			{
				m_data.uri = item.Content;
				m_data.Text = item.Title;
			}
			m_data.format = comboBoxFormat.Text;
		}
	}
}
