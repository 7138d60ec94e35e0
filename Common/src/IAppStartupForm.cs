/*
 * Contract for a main window: its Form and an Init step.
 */
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 启动程序(Jalrerix)装入的主窗口
	/// </summary>
	public interface IAppStartupForm
	{
		Form Form { get; }
		bool Init();
	}
}
