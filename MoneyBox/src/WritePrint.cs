/*
 * Sends a caller-supplied buffer to a Windows printer through the spooler API in winspool.drv,
 * without any drawing through System.Drawing. Process opens the printer, then wraps a single write
 * in start-document and start-page calls and the matching end-page and end-document calls, and
 * finally closes the handle. It returns false only when the printer cannot be opened. Results of
 * the later calls are not checked, so true means the write was attempted. Two sets of imports
 * exist: public ones taking Int32 handles and private ones taking IntPtr, and Process uses the
 * IntPtr set.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace MoneyBox
{
    public class WritePrint
    {
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA")]
        public static extern int OpenPrinter(string pPrinterName, ref Int32 phPrinter, int pDefault);
        [DllImport("winspool.drv", EntryPoint = "ClosePrinter")]
        public static extern int ClosePrinter(Int32 phPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinter")]
        public static extern int StartDocPrinter(Int32 phPrinter, Int32 Level, ref DOCINFO pDocInfo);
        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter")]
        public static extern int EndDocPrinter(Int32 phPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter")]
        public static extern int StartPagePrinter(Int32 phPrinter);
        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter")]
        public static extern int EndPagePrinter(Int32 phPrinter);
        [DllImport("winspool.drv", EntryPoint = "WritePrinter")]
        public static extern int WritePrinter(Int32 phPrinter, char[] pBuf, UInt32 cdBuf, ref UInt32 pcWritten);

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA")]
        private static extern int OpenPrinter(string pPrinterName, ref IntPtr phPrinter, IntPtr pDefault);
        [DllImport("winspool.drv", EntryPoint = "ClosePrinter")]
        private static extern int ClosePrinter(IntPtr phPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinter")]
        private static extern int StartDocPrinter(IntPtr phPrinter, Int32 Level, ref DOCINFO pDocInfo);
        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter")]
        private static extern int EndDocPrinter(IntPtr phPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter")]
        private static extern int StartPagePrinter(IntPtr phPrinter);
        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter")]
        private static extern int EndPagePrinter(IntPtr phPrinter);
        [DllImport("winspool.drv", EntryPoint = "WritePrinter")]
        private static extern int WritePrinter(IntPtr phPrinter, char[] pBuf, UInt32 cdBuf, ref UInt32 pcWritten);


        /// <summary>
        /// Matches the spooler's level-1 document info. The field order must follow the native
        /// layout, since the struct is passed by reference.
        /// </summary>
        public struct DOCINFO
        {
            public string pDocName;

            public string pOutputFile;

            public string pDatatype;
        }

        /// <summary>
        /// buf is the number of elements of sWrittenData to write. The array's own length is not
        /// checked against it.
        /// </summary>
        public static bool Process(char[] sWrittenData, UInt32 buf)
        {
            IntPtr pdh;
            Int32 lError;
            UInt32 dwWritten = 0;
            Int32 dwRetValue;
            DOCINFO di = new DOCINFO();

            pdh = IntPtr.Zero;
            dwWritten = 0;

            // The dialog is never shown. It is created only so its PrinterSettings report the
            // default printer's name.
            PrintDialog prntDig = new PrintDialog();
            prntDig.Document = null;

            lError = OpenPrinter(prntDig.PrinterSettings.PrinterName, ref pdh, IntPtr.Zero);

            // OpenPrinter returns zero on failure. No handle exists then, so there is nothing to
            // close.
            if (lError == 0) return false; 

            di.pDocName = "Print";
            di.pOutputFile = null;
            di.pDatatype = null;

            // Level 1 tells StartDocPrinter to read di as the level-1 structure. The end calls
            // below run in reverse order of these start calls.
            dwRetValue = StartDocPrinter(pdh, 1, ref di);
            StartPagePrinter(pdh);
            // dwWritten receives the count actually written, but nothing compares it with buf.
            lError = WritePrinter(pdh, sWrittenData, buf, ref dwWritten);

            lError = EndPagePrinter(pdh);
            lError = EndDocPrinter(pdh);
            lError = ClosePrinter(pdh);

            return true;
        }

    }
}
