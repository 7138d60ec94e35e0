/*
 * Looks up a named price for an item number and unit, optionally for a client, at
 * Global.LogDateString through Global.Request.
 */
namespace Common
{
    public class Price
    {
         public static decimal Get(string sPriceName, string sNo, string sUnit)
        {
            string sErr;
            decimal decResult = Global.Request.QueryDecimal(sPriceName, sNo, sUnit, Global.LogDateString, out sErr);
            // A -1 result becomes 0, and the error text is not used.
            if (decResult == -1m)
                return 0;
            else
                return decResult;
        }

         public static decimal GetWithClient(string sPriceName, string sNo, string sClientNo, string sUnit)
        {
            string sErr;
            decimal decResult = Global.Request.QueryDecimal(sPriceName, sNo,sClientNo, sUnit, Global.LogDateString, out sErr);
            if (decResult == -1m)
                return 0;
            else
                return decResult;
        }
    }
}
