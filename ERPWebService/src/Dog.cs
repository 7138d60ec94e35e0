/*
 * Checks for a hardware key and publishes the edition, branch ID and user count through
 * GlobalState. Defaults of a probation edition, "SHI" and 3 users are set first. Those defaults
 * stay when the device cannot be opened or a step throws. Device values are read only after a
 * random encrypt/decrypt round trip succeeds.
 */
using System;
using System.Web;

namespace ERPWebService
{
	// 加密狗
	public class Dog
	{
        public static void CheckDog(out bool bHaveDog, out bool bChainFlag, out bool bProbationDog, out string strError)
        {
            // All three flags start true, so a device that fails to open still reports bHaveDog
            // and bProbationDog as true.
            strError = "";
            bHaveDog = true;
            bProbationDog = true;
            bChainFlag = true;

            GlobalState.EditionString = "__Probation__";
            GlobalState.ZongBranchID = "SHI";
            GlobalState.UserCount = 3;
            DogImplement DogObj = new DogImplement();
            try
            {
                int nRet = DogObj.OpenSense3();
                // A result of 128 or more closes the device and returns with the defaults and
                // flags unchanged.
                if (nRet >= 128)
                {
                    DogObj.CloseSense3();
                    return;
                }

                if (!CheckRandFlag(DogObj))
                {
                    bHaveDog = false;
                    strError = "加密狗内部出现错误,请寄回公司总部查证,如想查询请拔出加密狗在试用版状态下运行!";
                    return;
                }

                bProbationDog = false;

                bChainFlag = DogObj.CheckChainDog("CHAIN_KEY_PLACEHOLDER");
                if (bChainFlag == true)
                {
                    GlobalState.ZongBranchID = DogObj.GetZongBranchID();
                }
                GlobalState.EditionString = DogObj.GetVersionID();
                // The stored user count is the device's quantity plus one.
                GlobalState.UserCount = DogObj.GetUserQuantity() + 1;
                DogObj.CloseSense3();
            }
            catch
            {
                // Any exception closes the device and keeps whatever values were already assigned.
                DogObj.CloseSense3();
            }
        }

        private static bool CheckRandFlag(DogImplement DogObj)
        {
            // Runs a round trip for 1 to 5 random pairs, each value between 0 and 32767. Copies
            // are encrypted and then decrypted by the device, and every pair must come back equal
            // to its original. The count is at most 5, which matches the array size.
            int[] i = new int[5] { 0, 0, 0, 0, 0 };
            int[] j = new int[5] { 0, 0, 0, 0, 0 };
            int[] k = new int[5] { 0, 0, 0, 0, 0 };
            int[] l = new int[5] { 0, 0, 0, 0, 0 };

            Random MyRand = new Random();
            int nNum = Convert.ToInt32(MyRand.NextDouble() * 10000) % 5 + 1;
            for (int m = 0; m < nNum; m++)
            {
                i[m] = Convert.ToInt32(MyRand.NextDouble() * 100000000) % 32768;
                k[m] = i[m];

                j[m] = Convert.ToInt32(MyRand.NextDouble() * 100000000) % 32768;
                l[m] = j[m];

                DogObj.EncryCode(ref k[m], ref l[m]);
            }

            for (int n = 0; n < nNum; n++)
            {
                DogObj.DecryCode(ref k[n], ref l[n]);

                if (i[n] != k[n] || j[n] != l[n])
                {
                    return false;
                }
            }

            return true;
        }
	}
}
