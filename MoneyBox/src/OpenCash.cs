/*
 * Sends fixed control sequences to the printer named in a fresh PrintDialog's settings, which is
 * the default printer. Each method hands a hard-coded buffer and its length to WritePrint.Process
 * and returns whatever Process reports.
 */
using System;

namespace MoneyBox
{
    public class OpenCash
    {
        public static bool OpenBox()
        {
            char[] sWrittenData = new char[5];
            sWrittenData[0] = Convert.ToChar(27);
            sWrittenData[1] = Convert.ToChar(112);
            sWrittenData[2] = Convert.ToChar(0);
            sWrittenData[3] = Convert.ToChar(21);
            sWrittenData[4] = Convert.ToChar(37);
            // The length must equal the array's element count, because Process passes it on as the
            // write size.
            uint buf = 5;

            return WritePrint.Process(sWrittenData, buf);
        }

        public static bool CutPaper()
        {
            char[] sWrittenData = new char[2];
            sWrittenData[0] = Convert.ToChar(27);
            sWrittenData[1] = Convert.ToChar(109);
            uint buf = 2;

            return WritePrint.Process(sWrittenData, buf);

        }
    }
}
