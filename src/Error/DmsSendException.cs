using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.FormControl;
using Stec.Common.Log;
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading.Tasks;


namespace DrawingManagementCommon.Error
{
    /// <summary>
    /// O𑗐MN
    /// </summary>
    public class DmsSendException
    {
        /// <summary>
        /// O𑗐M(b)
        /// ʂȎsONɂvO͕킸A
        /// bZ[WŎ肶_CAOŏI͂߂B
        /// O̓Xg[U<.NETGX勳Kg錾ŋLq
        /// </summary>
        /// <param name="ex">O</param>
        public static async Task doAsync(Exception ex, string userId, string pgId)
        {
            try
            {
                DMSMessageBox.ShowMessage(ex);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            doAsyncOnly(ex, pgId, userId);
        }

        /// <summary>
        /// O𑗐M()
        /// ʂȎsONɂvOł̂߁A
        /// ̃bZ[W_CAOoܹɊȌ\
        /// O̓Xg[U<.NETGX勳Kg錾ŋLq
        /// </summary>
        /// <param name="ex">O</param>
        public static void doAsyncShow(Exception ex, string pgId)
        {
            // Display errors are swallowed so that the report in doAsyncOnly always runs.
            try
            {
                DMSMessageBox.ShowMessage(ex);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            doAsyncOnly(ex, pgId);
        }
        /// <summary>
        /// O𑗐M(\)
        /// ʂȎsONɂvOł̂߁A
        /// _CAOʕ\Ȃ
        /// O̓Xg[U<.NETGX勳Kg錾ŋLq
        /// </summary>
        /// <param name="ex">O</param>
        public static void doAsyncOnly(Exception ex, string pgId, string userId = null)
        {
            try
            {
                // Without a given user id, reads the user of the current UserInfo singleton, which
                // may still be empty before login.
                userId = userId ?? UserInfo.GetInstance().UserId;
                StecLogger.Fatal(pgId + "例外発生", ex);

                using (var req = new DmsWebRequest())
                {
                    req.UserId = userId;
                    req.PgId = pgId;
                    // The send task is neither awaited nor observed, so the request is disposed
                    // when the using block ends and send failures never reach the caller.
                    _ = req.SendExceptionAsync(ex);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
