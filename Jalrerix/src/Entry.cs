/*
 * Starts the desktop application. It shows a half-second splash, loads the startup form from
 * XControls.dll by reflection, stores it as the global main form, and runs the message loop only
 * after Global.Login succeeds and the form's Init returns true. Exceptions that reach Main are
 * shown in an error message box.
 */
namespace Jalrerix
{
	using System;
	using System.Windows.Forms;
	using Common;

	public class Entry
	{
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				ShowSplash();

				IAppStartupForm form = LoadMainForm();
				if (form == null)
					return;
				Form mainForm = form.Form;
				// This is assigned before Global.Login is called.
				Global.MainForm = mainForm;
				if (Global.Login())
				{
					//先初始化数据，如果初始化失败则退出程序
					if (form.Init() == false)
						return;

					mainForm.Enabled = true;
					Application.DoEvents();
					Application.Run(mainForm);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "程序错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private static void ShowSplash()
		{
			Form form = new Form();
			PictureBox pb = new PictureBox();
			pb.Dock = DockStyle.Fill;
			pb.Image = System.Drawing.Image.FromFile(Common.Path.Image + "splash.jpg");
			form.StartPosition = FormStartPosition.CenterScreen;
			form.FormBorderStyle = FormBorderStyle.None;
			form.Size = pb.Image.Size;
			form.Controls.Add(pb);
			form.Show();

			// Busy-waits half a second while pumping messages so the splash paints, then closes
			// it.
			DateTime start = DateTime.Now;
			while (DateTime.Now - start < TimeSpan.FromSeconds(0.5))
				System.Windows.Forms.Application.DoEvents();

			form.Close();
		}

		private static IAppStartupForm LoadMainForm()
		{
			// Resolved against the application's install folder.
			System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XControls.dll"));
			if (assembly == null)
			{
				MessageBox.Show("'XControls.dll'不存在.");
				
				return null;
			}
			// Returns null when the type is absent. The cast below throws if the object doesn't
			// implement IAppStartupForm.
			object form = assembly.CreateInstance("XControls.FormStartup");
			if (form == null)
			{
				MessageBox.Show("XControls.dll模块中没有XControls.FormStartup类.");
				return null;
			}

			return (IAppStartupForm)form;
		}
	}
}
