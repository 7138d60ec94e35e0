/*
 * Works out the application's folder paths once, in the static constructor, from
 * Application.StartupPath. Data folders sit under App\Data\, and each path ends with a separator.
 */
using System;
using System.Windows.Forms;

namespace Common
{
    public class Path
    {
        public static readonly string Disk;
        public static readonly string App;
        public static readonly string Image;
        public static readonly string Data;
        public static readonly string Html;
        public static readonly string Template;
        public static readonly string ProofPrint;
        public static readonly string SysData;
        public static readonly string AppRun;
        // The folders are handed to native code too (Image.FromFile), where no path mapping applies.
        private static readonly string Sep = System.IO.Path.DirectorySeparatorChar.ToString();
        static Path()
        {
            App = Application.StartupPath;
            AppRun = App + Sep;
            // From a build output folder, App moves to the parent of the folder that holds bin:
            // "C:\p\src\bin\Debug" gives "C:\p".
            if (App.IndexOf("\\bin") > 0)
            {
                string str = App.Substring(0, App.IndexOf("\\bin"));
                App = str.Substring(0, str.LastIndexOf('\\'));
            }
            // The first two characters of App, such as "C:".
            Disk = App.Substring(0, 2);

            Data = App + Sep + "Data" + Sep;
            Image = Data + "Images" + Sep;
            Html = Data + "Html" + Sep;
            Template = Data + "Template" + Sep;
            ProofPrint = Data + "ProofPrint" + Sep;
            SysData = Data + "Sys" + Sep;
        }
    }
}
