using System.Windows.Forms;

namespace 模板设计器
{
	/// <summary>
	/// 为一个TextBox实现输入TAB的功能
	/// </summary>
	public class MyRichTextbox : System.Windows.Forms.RichTextBox
	{
		/// <summary>
		/// Sends four Space key-down events through OnKeyDown, one for each column of a tab.
		/// </summary>
		public void TypeTabKey()
		{
			int nCha = 0;
			for (int i = 0; i<4; i++)
			{
				KeyEventArgs e = new KeyEventArgs(Keys.Space);
				this.OnKeyDown(e);
				nCha++;
			}
		}

		/// <summary>
		/// Ctrl+V pastes the clipboard's text: Mono's own paste takes its "Rich Text Format", which it
		/// reports for any text and reads as ASCII, so Chinese comes out as '?'.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.V))
			{
				Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
