using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

// The default printer (scripts/printer.sh): cups-pdf writes each job as a PDF under the printing
// user's ~/PDF; CUPS keeps each job's document in its spool folder (d<job>-001).
static class Printer
{
	// cups-pdf.conf "Out ${HOME}/PDF": the home folder of the user in /etc/passwd
	public static readonly string PdfFolder = Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':'))
		.Where(f => f[0] == Environment.UserName).Select(f => f[5]).FirstOrDefault() ?? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
	public const string SpoolFolder = "/var/spool/cups";

	// The text (pdftotext) of the first PDF printed since `since` that holds `marker`; waits for it.
	public static string PdfText(DateTime since, string marker)
	{
		for (int i = 0; i < 150; i++)
		{
			if (Directory.Exists(PdfFolder))
				foreach (FileInfo f in new DirectoryInfo(PdfFolder).GetFiles("*.pdf").Where(f => f.LastWriteTime >= since.AddSeconds(-1)))
				{
					string text = PdfToText(f.FullName);
					if (text.Contains(marker))
						return text;
				}
			Application.DoEvents();
			Thread.Sleep(200);
		}
		throw new Exception("no PDF with \"" + marker + "\" printed");
	}

	static string PdfToText(string file)
	{
		ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -");
		psi.UseShellExecute = false;
		psi.RedirectStandardOutput = true;
		psi.StandardOutputEncoding = System.Text.Encoding.UTF8;
		using (Process p = Process.Start(psi))
		{
			string text = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return text;
		}
	}

	// The documents of the raw jobs spooled since `since`.
	public static byte[][] SpooledDocuments(DateTime since)
	{
		for (int i = 0; i < 50; i++)
		{
			byte[][] docs = new DirectoryInfo(SpoolFolder).GetFiles("d*-001").Where(f => f.LastWriteTime >= since.AddSeconds(-1))
				.OrderBy(f => f.Name).Select(f => File.ReadAllBytes(f.FullName)).ToArray();
			if (docs.Length > 0)
				return docs;
			Thread.Sleep(200);
		}
		return new byte[0][];
	}
}
