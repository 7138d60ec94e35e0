/*
 * Configures an inherited list control with a default one-item XML tree, a content name and a
 * title before running the base initialization.
 */
using System.Windows.Forms;

using Common;
namespace AccountTools
{
	/// <summary>
	/// CtrlToolList 的摘要说明。
	/// </summary>
	public class CtrlToolList : DirectTextList
	{		
		#region 初始化功能列表
		protected override void Init()
		{
			DefaultXml = @"<级别 名称='全部工具'><项 名称='与总店通讯' /></级别>";
			ContentName = "ToolsList";
			Title = "工具列表";
			base.Init ();
		}
		#endregion
		public CtrlToolList() : base()
		{
		}
	}
}
