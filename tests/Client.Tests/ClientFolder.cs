using System;
using System.Reflection;

namespace Client.Tests
{
	// The test host starts from the SDK's folder, so Common.Path (Application.StartupPath) would
	// look for Data\ there: point it at the client's Data folder copied beside the tests.
	static class ClientFolder
	{
		public static void Use()
		{
			string sep = System.IO.Path.DirectorySeparatorChar.ToString();
			string app = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			string data = app + sep + "Data" + sep;
			Set("App", app);
			Set("AppRun", app + sep);
			Set("Data", data);
			Set("Image", data + "Images" + sep);
			Set("Html", data + "Html" + sep);
			Set("Template", data + "Template" + sep);
			Set("ProofPrint", data + "ProofPrint" + sep);
			Set("SysData", data + "Sys" + sep);
		}

		static void Set(string name, string value)
		{
			typeof(Common.Path).GetField(name, BindingFlags.Public | BindingFlags.Static).SetValue(null, value);
		}
	}
}
