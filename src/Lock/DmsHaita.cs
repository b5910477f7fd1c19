/*
 * Acquires, checks and releases exclusive locks on records through web API calls. Each call builds
 * a DmsWebRequest from the UserInfo instance and the caller's program ID, and sends the item list
 * as the "HaitaList" parameter. It then blocks until the post completes. Lock returns the list the
 * server sends back under "HaitaInfo", while UnLock only logs the item count. isEditable decides
 * locally, without a server call, by comparing the lock holder's user ID with the current user's.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DrawingManagementCommon.Lock
{
    /// <summary>
    /// DMS 排他管理クラス
    /// </summary>
    public class DmsHaita
    {
        /// <summary>
        /// 排他をかけます。かけれない時はNULLが返ってきます。
        /// </summary>
        /// <param name="pgId">呼び出し元プログラムID</param>
        /// <param name="item">対象アイテム</param>
        /// <returns>排他情報が入っているリスト</returns>
        public static DmsHaitaItem Lock(string pgId, DmsHaitaItem item, bool isnomal)
        {
            List<DmsHaitaItem> list = new List<DmsHaitaItem>();
            list.Add(item);
            // The single item is wrapped in a one-element list. The first returned entry is the
            // result, and null means the server returned nothing or the post reported failure.
            List<DmsHaitaItem> reslist = Lock(pgId, list, isnomal);
            if (reslist.Count > 0)
            {
                return reslist[0];
            }
            else {
                return null;
            }

        }

        /// <summary>
        /// ビジネス層排他処理を行う
        /// </summary>
        /// <param name="pgId">プログラムID</param>
        /// <returns>排他情報が入っているリスト</returns>
        public static List<DmsHaitaItem> Lock(string pgId, List<DmsHaitaItem> list, bool isnomal)
        {
            List<DmsHaitaItem> haitaList = new List<DmsHaitaItem>();
            // The using block disposes the request when the call ends, including when the call
            // throws.
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(),pgId))
            {

                if (isnomal)
                {
                    req.WebAPI = WebAPIDefine.HaitaLock;
                }
                //排他できているかのチェックと解除をまとめたもの  nomalflag == falseなら、チェックだけ
                else
                {
                    req.WebAPI = WebAPIDefine.HaitaLockCheckSingle;
                }
                req.SetParams("HaitaList", list);
                // Api呼出
                    Task <bool> t = req.DoPostAsync(false, "");
                    
                    // Reading t.Result blocks the calling thread until the post finishes. On
                    // false, the empty list created above is returned.
                    if (t.Result)
                    {
                    // The returned entries are read from the "HaitaInfo" response key, not from
                    // the input list.
                    haitaList = req.DeserializeObject<List<DmsHaitaItem>>("HaitaInfo");

                    }
            }
            return haitaList;
        }

        /// <summary>
        /// 排他情報を元に排他解除を行う.
        /// </summary>
        /// <param name="list">排他情報が入ったリスト</param>
        public static void UnLock(string pgId, DmsHaitaItem item)
        {

            List<DmsHaitaItem> list = new List<DmsHaitaItem>();
            list.Add(item);
            // The single-item form wraps the item in a one-element list and delegates.
            UnLock(pgId, list);

        }
        public static void UnLock(string pgId, List<DmsHaitaItem> list)
        {
            try
            {
                using (var req = new DmsWebRequest(UserInfo.GetInstance(),pgId))
                {
                    req.WebAPI = WebAPIDefine.HaitaRelease;
                    req.SetParams("HaitaList", list);
                    // Api呼出
                    Task<bool> t = req.DoPostAsync(false, "");
                    // When the post reports false, nothing is logged and no exception is raised,
                    // so the caller cannot tell success from failure.
                    if (t.Result)
                    {
                            StecLogger.Debug("排他解除処理が正常に完了しました。[" + list.Count.ToString() + "件]");
                    }
                }
            }
            catch(Exception){
                // A bare throw rethrows with the original stack trace, so the exception reaches
                // the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// 編集可能かどうかチェック（のべで、ユーザーIDの比較で判断してるだけ。あまり信用しすぎないように）
        /// </summary>
        /// <param name="item">排他対象</param>
        /// <returns>編集可能判定</returns>
        public static Boolean isEditable(DmsHaitaItem item)
        {
            bool isEditable = false;
            // A null item, meaning no lock record exists, counts as editable.
            if (item == null)
            {
                isEditable = true;
            }
            else{
                if (!string.IsNullOrWhiteSpace(item.HAITA_USER_ID))
                {
                    // string.Equals does an ordinal, case-sensitive comparison. An item whose
                    // HAITA_USER_ID is blank falls through as not editable.
                    if (item.HAITA_USER_ID.Equals(UserInfo.GetInstance().UserId))
                    {
                        // 編集可能
                        isEditable = true;

                    }
                }
            }
            return isEditable;
        }
    }
}
