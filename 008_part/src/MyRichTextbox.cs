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
	}
}
