/*
 * A read-only DataGrid text column that shows null as blank and never opens an edit box, so the
 * cell behaves like a label; FormatString reads and writes the column's Format.
 */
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
			NullText = "";
		}

		// 像标签一样只显示, 不出现编辑框: 焦点留在表格上, 回车和双击由表格的事件处理
		protected override void Edit(CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
		}

		public string FormatString
		{
			get { return Format; }
			set { Format = value; }
		}
	}
}
