using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 只读的表格列, FormatString用于数值和日期的显示格式
	/// </summary>
	public class DataGridColumnLabelStyle : DataGridTextBoxColumn
	{
		public DataGridColumnLabelStyle()
		{
			ReadOnly = true;
		}

		public string FormatString
		{
			get { return Format; }
			set { Format = value; }
		}
	}
}
