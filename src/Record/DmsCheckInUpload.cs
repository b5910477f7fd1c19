/*
 * Collects files for upload and check-in and runs them through a server check, upload and
 * check-in. Callers fill targetlist with the Add overloads. FileUploadCheckIn passes those record
 * ids to FileUpload, whose getDownloadPcMe call clears all four lists and refills targetlist and
 * exclusionList from the server's answer. FileUpload then refuses files locked by another process,
 * asks for confirmation, uploads the items that have a local path and calls Delete on each file
 * reported as uploaded, after which FileUploadCheckIn posts the refilled targetlist ids for
 * check-in. Every server call blocks on Task.Result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DrawingManagementCommon.Files;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Model;
using DrawingManagementCommon.Data;
using System.Threading.Tasks;

namespace DrawingManagementCommon.Record
{
    /// <summary>
    /// 一括登録のアップロード用Recordクラス
    /// </summary>
    public class DmsCheckInUpload
    {
        /// <summary>
        /// チェックイン対象リスト
        /// </summary>
        public List<DmsRecordFile> checkinlist;
        /// <summary>
        /// 返却リスト
        /// </summary>
        public List<DmsRecordFile> errlist;
        /// <summary>
        /// 操作対象リスト
        /// </summary>
        public List<DmsFileUploadItem> targetlist;
        /// <summary>
        /// 除外リスト
        /// </summary>
        public List<DmsRecordFile> exclusionList;
        /// <summary>
        /// 開いているフォーム
        /// </summary>
        public DmsBaseForm form;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsCheckInUpload()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form">開いているフォーム</param>
        public DmsCheckInUpload(DmsBaseForm form)
        {
            // Only this constructor creates the lists; the parameterless one leaves them null, so
            // Add, Count and the upload methods throw NullReferenceException unless the lists are
            // assigned first.
            checkinlist = new List<DmsRecordFile>();
            errlist = new List<DmsRecordFile>();
            this.form = form;
            targetlist = new List<DmsFileUploadItem>();
            exclusionList = new List<DmsRecordFile>();
        }

        /// <summary>
        /// DataRowからアップロード対象を設定
        /// </summary>
        /// <param name="row">アップロード対象</param>
        /// <param name="isHidden">ファイルの配置先を隠しフォルダとするか</param>
        public void Add(DataRow row, bool isHidden = true)
        {
            // The item is built from the row, and setHiddenFilePath is applied only when isHidden
            // is true, which is the default.
            DmsFileUploadItem item = new DmsFileUploadItem(row);

            if (isHidden)
            {
                item.setHiddenFilePath();
            }
            targetlist.Add(item);
        }

        /// <summary>
        /// DataRowのListからアップロード対象を設定
        /// </summary>
        /// <param name="rowlist">アップロード対象</param>
        public void Add(List<DataRow> rowlist, bool isHidden = true)
        {
            // Each row goes through the single-row Add with the same isHidden, in list order;
            // duplicate rows are kept.
            foreach (var row in rowlist)
            {
                this.Add(row, isHidden);
            }
        }

        /// <summary>
        /// アップロード対象を設定
        /// </summary>
        /// <param name="localpath">アップロードファイルのパス</param>
        /// <param name="recordId">RECORD_ID</param>
        /// <param name="fileId">FILE_ID</param>
        /// <param name="docKind">種類</param>
        /// <param name="mainFileFlg">主ファイルフラグ</param>
        public void Add(string localpath, string recordId, string fileId, string docKind, string mainFileFlg, string dragdropFlg)
        {
            // This overload sets LocalPath directly and does not call setHiddenFilePath;
            // FileUpload uploads only items whose LocalPath is non-blank.
            DmsFileUploadItem item = new DmsFileUploadItem();
            item.LocalPath = localpath;
            item.RECORD_ID = recordId;
            item.FILE_ID = fileId;
            item.DOC_KIND_KBN = docKind;
            item.MAIN_FILE_FLG = mainFileFlg;
            item.Drag_Drop_Flag = dragdropFlg;
            targetlist.Add(item);
        }

        /// <summary>
        /// アップロード対象を設定
        /// </summary>
        /// <param name="node">ノード</param>
        public void Add(IDmsNode node)
        {
            // Items built from a node always get setHiddenFilePath.
            DmsFileUploadItem item = new DmsFileUploadItem(node);
            item.setHiddenFilePath();
            targetlist.Add(item);
        }

        /// <summary>
        /// DmsRecordFileよりアップロード対象を設定
        /// </summary>
        /// <param name="file"></param>
        public void Add(DmsRecordFile file)
        {
            // Used for the records the server returns; MAIN_FILE_FLG is always "1" here, and
            // LocalPath is not set directly.
            DmsFileUploadItem item = new DmsFileUploadItem();
            item.RECORD_ID = file.RECORD_ID;
            item.FILE_ID = file.FILE_ID;
            item.FILE_NAME = file.FILE_NAME;
            item.DOC_KIND_KBN = file.DOC_KIND_KBN;
            item.MAIN_FILE_FLG = "1";
            item.setHiddenFilePath();
            targetlist.Add(item);
        }

        /// <summary>
        /// 除外リストを更新
        /// </summary>
        /// <param name="file"></param>
        public void AddExclusion(DmsRecordFile file)
        {
            // Records without a MessageId are ignored, so every exclusion entry has a message to
            // show.
            if (!string.IsNullOrWhiteSpace(file.MessageId))
                exclusionList.Add(file);
        }

        /// <summary>
        /// 除外数
        /// </summary>
        public int ExcludedCount
        {
            get { return exclusionList.Count; }
        }

        /// <summary>
        /// 除外リスト
        /// </summary>
        public List<DmsRecordFile> ExclusionList { get { return exclusionList; } }

        /// <summary>
        /// リストの件数
        /// </summary>
        public int Count
        {
            get
            {
                return targetlist.Count;
            }
        }

        /// <summary>
        /// Record_IDのみの配列
        /// </summary>
        public string[] PassedIds { get { return targetlist.Select(x => x.RECORD_ID).ToArray(); } }

        /// <summary>
        /// ファイル一括登録画面のチェックイン
        /// </summary>
        /// <param name="isConfirm">確認メッセージを表示するか</param>
        /// <param name="isMessage">メッセージを表示するか</param>
        /// <returns>チェックイン結果</returns>
        public virtual bool FileUploadCheckIn(bool isConfirm = true, bool isMessage = true)
        {
            // Stays false when targetlist is empty, so no request is sent at all.
            bool result = false;

            if (targetlist.Count > 0)
            {
                List<string> ids = new List<string>();

                // ローカルファイルの状態確認
                foreach (var item in targetlist)
                {
                    // These ids limit the server check to the caller's records, and FileUpload
                    // replaces targetlist with the server's records for them.
                    ids.Add(item.RECORD_ID);
                }
                // isForCheckIn true keeps records with message id E0086 as targets and labels any
                // exclusion message as check-in.
                result = FileUpload(ids.ToArray(), isConfirm, true);

                // 成功した時だけチェックイン処理
                if (result)
                {
                    // The ids are read again because getDownloadPcMe inside FileUpload cleared and
                    // refilled targetlist, so only the records the server accepted are checked in.
                    string[] recordIds = targetlist.Select(x => x.RECORD_ID).ToArray();

                    // ローカルファイルのチェックイン
                    using (DmsWebRequest req = new DmsWebRequest(form))
                    {
                        req.WebAPI = WebAPIDefine.CheckInOnly;
                        req.ProcName = DmsLanguage.GetText(LabelId.checkIn);
                        req.SetParams("RecordIds", recordIds);

                        Task<bool> res = req.DoPostAsync(true, "");

                        // Result blocks this thread until the post has completed.
                        if (res.Result)
                        {
                            if (string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                // A blank ResMessageId means the call itself succeeded; any
                                // ErrorRecords entry makes the whole check-in report false and
                                // shows all the entries in one bulk error.
                                List<Files.DmsRecordFile> errorLst = req.DeserializeObject<List<Files.DmsRecordFile>>("ErrorRecords");

                                // チェックインエラーあり（チェックインできなかったレコードあり）
                                if (errorLst.Count > 0)
                                {
                                    result = false;
                                    DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errorLst);
                                }
                                else
                                {
                                    result = true;
                                    // The completion message needs both isMessage and at least one
                                    // CheckinRecords entry, but the result is true either way.
                                    List<Files.DmsRecordFile> drawList = req.DeserializeObject<List<Files.DmsRecordFile>>("CheckinRecords");

                                    // チェックイン完了メッセージを表示
                                    if (drawList.Count > 0)
                                    {
                                        if (isMessage)
                                        {
                                            DMSMessageBox.ShowMessage("I0001", req.ProcName);
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // A message id in the response, or a failed post, gives false
                                // without a further message here.
                                result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// アップロード（Web／にファイル送信）
        /// </summary>
        /// <param name="recordIds">ダウンロード対象レコードID</param>
        /// <param name="isConfirm">確認ダイアログ表示フラグ</param>
        /// <returns>アップロード要求のステータス</returns>
        public virtual bool FileUpload(string[] recordIds = null, bool isConfirm = true, bool isForCheckIn = false)
        {
            bool result = true;

            // Refills targetlist and exclusionList from the server, so earlier Add calls are
            // discarded; a failed or non-continuable check ends here with false.
            if (!getDownloadPcMe(recordIds, isForCheckIn))
            {
                return false;
            }

            // Both counts are taken after that refill.
            bool isExist = (Count > 0);
            bool isExclusion = (ExcludedCount > 0);
            bool isFail = true;
            bool exeUpload = false;

            // チェックアウトリストに対象があるかどうか
            if (isExist)
            {
                result = false;
                isFail = false;
                DialogResult dialog = DialogResult.None;

                // チェックアウト対象のファイルRECORD_ID
                List<DmsFileUploadItem> targetItems = targetlist.FindAll(x => !string.IsNullOrWhiteSpace(x.LocalPath));

                //使用中ファイルがないか確認
                List<string> files = new List<string>();
                // Only items with a local path are checked for locks and uploaded; a lock on any
                // of them lists their names and cancels the whole upload.
                foreach (var fi in targetItems)
                {
                    if (IsFileinUse(fi))
                    {
                        files.Add(fi.FileName);
                    }
                }

                // ファイルが使用中の場合はメッセージ表示
                if (files.Count > 0)
                {
                    DMSMessageBox.ShowMessage("E0094",
                        DmsLanguage.GetText(LabelId.upload),
                        string.Join(", ", files)
                        );
                    return false;
                }

                // Targets without any local path need no upload, and that case returns true below.
                exeUpload = targetItems.Count > 0;

                if (exeUpload)
                {
                    // アップロードの場合は確認メッセージを出力
                    if (isConfirm)
                    {
                        dialog = ShowUploadConfirmMessage(targetItems);
                    }
                    else
                    {
                        dialog = DialogResult.Yes;
                    }
                }
                else
                {
                    // アップロード対象が無かった場合（チェックインのみだった場合）
                    if (isForCheckIn & isExclusion)
                    {
                        // With no file to send, success is returned even when exclusions exist;
                        // they are only shown, and only when checking in.
                        string procName = DmsLanguage.GetText(LabelId.checkIn);
                        string excMsg = CreateExclusionMessage(procName);
                        DMSMessageBox.ShowMessage("I0007", procName, string.Join("\n", excMsg));
                    }
                    return true;
                }

                // アップロード実行
                if (dialog == DialogResult.Yes)
                {
                    // Any answer other than Yes skips the upload; isFail is false then, so the
                    // method returns false with no further message.
                    if (targetItems.Count > 0)
                    {
                        using (DmsWebRequest req = new DmsWebRequest(form))
                        {
                            // アップロードWebAPI
                            req.WebAPI = WebAPIDefine.FileUpload;
                            // FileuploadAsync sends targetItems, and Result blocks until it
                            // finishes.
                            Task<bool> res = req.FileuploadAsync(targetItems, true);
                            
                            if (res.Result)
                            {
                                if (string.IsNullOrWhiteSpace(req.ResMessageId))
                                {
                                    // Server-side file errors are shown in bulk, and the method
                                    // then falls through to return false.
                                    List<Files.DmsRecordFile> errorFiles = req.DeserializeObject<List<Files.DmsRecordFile>>("ErrorFiles");
                                    // アップロード中にエラーが発生したか
                                    if (errorFiles.Count > 0)
                                    {
                                        DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errorFiles);
                                    }
                                    else
                                    {
                                        List<Files.DmsRecordFile> uploadedlist = req.DeserializeObject<List<Files.DmsRecordFile>>("UploadedFiles");
                                        //ファイルの削除
                                        foreach (var upFile in uploadedlist)
                                        {
                                            // Delete runs on every file the server reports as
                                            // uploaded, only after a fully successful upload, and
                                            // true is then returned without showing exclusions.
                                            upFile.Delete();
                                        }
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (isExclusion)
            {
                // エラーのみだった場合の対処
                isFail = true;
            }
            else
            {
                // No targets and no exclusions means there is nothing to do, which is reported as
                // success.
                return true;
            }
            
            // 対象外があればメッセージ表示
            if (isFail)
            {
                // Reached only when the server returned excluded records and no targets; every
                // exclusion is listed in one E0003 message and the result is false.
                result = false;
                StringBuilder sb = new StringBuilder();
                string label = DmsLanguage.GetText(isForCheckIn ? LabelId.checkIn : LabelId.upload);
                foreach (var excluded in exclusionList)
                {
                    string[] excMessageArgs = excluded.ResMessageArgs;

                    // Message E0061 takes the record's MachineName as its only argument. Other ids
                    // get the operation label as first argument unless DmsMessage.IsCritical
                    // holds, or the label as sole argument when no arguments came back; e.g. null
                    // arguments become an array holding just the label.
                    if (excluded.MessageId == "E0061")
                    {
                        excMessageArgs = new string[] { excluded.MachineName };
                    }
                    else
                    {
                        if (excMessageArgs != null && excMessageArgs.Length >= 1)
                        {
                            if (!DmsMessage.IsCritical(excluded.MessageId))
                                excMessageArgs[0] = label;
                        }
                        else
                        {
                            excMessageArgs = new[] { label };
                        }
                    }

                    sb.Append(
                        DmsMessage.GetMessageWithId(excluded.MessageId, excMessageArgs)
                        + $" ({excluded.FILE_NAME})\n"
                        );
                }
                DMSMessageBox.ShowMessage("E0003", label, sb.ToString());
            }

            return result;
        }

        /// <summary>
        /// アップロード確認メッセージ
        /// </summary>
        /// <param name="dispList">ダイアログに表示するリスト</param>
        /// <returns>Yes or No</returns>
        public DialogResult ShowUploadConfirmMessage(List<DmsFileUploadItem> dispList)
        {
            string[] dispLst = dispList.Select(x => x.FILE_NAME).ToArray();

            // Shows each item's FILE_NAME on its own line; with exclusions present it uses Q0015
            // to list them too, otherwise Q0011, and the user's answer is returned as is.
            if (exclusionList.Count > 0)
            {
                string exMessage = CreateExclusionMessage(LabelId.upload);
                return DMSMessageBox.ShowMessage("Q0015", string.Join("\n", dispLst), string.Join("\n", exMessage));
            }
            else
            {
                return DMSMessageBox.ShowMessage("Q0011", string.Join("\n", dispLst));
            }
        }

        /// <summary>
        /// Converts the label id to its text and delegates to the string overload.
        /// </summary>
        public string CreateExclusionMessage(LabelId label)
        {
            return CreateExclusionMessage(DmsLanguage.GetText(label));
        }

        /// <summary>
        /// 対象外があった場合のメッセージ
        /// </summary>
        /// <returns>アップロードが失敗した対象外メッセージ</returns>
        public string CreateExclusionMessage(string procName)
        {
            // Builds one line per excluded record: the formatted message followed by the file name
            // in parentheses and a newline; an empty exclusion list yields an empty string.
            StringBuilder sb = new StringBuilder();
            foreach (DmsRecordFile excluded in exclusionList)
            {
                string[] excMessageArgs = excluded.ResMessageArgs;

                // The arguments follow the same rules as the exclusion loop in FileUpload, with
                // procName in place of the label.
                if (excluded.MessageId == "E0061")
                {
                    excMessageArgs = new string[] { excluded.MachineName };
                }
                else
                {
                    if (excMessageArgs != null && excMessageArgs.Length >= 1)
                    {
                        if (!DmsMessage.IsCritical(excluded.MessageId))
                            excMessageArgs[0] = procName;
                    }
                    else
                    {
                        excMessageArgs = new[] { procName };
                    }
                }

                sb.Append(
                    DmsMessage.GetMessageWithId(excluded.MessageId, excMessageArgs)
                    + $" ({excluded.FILE_NAME})\n"
                    );
            }

            return sb.ToString();
        }

        /// <summary>
        /// ファイルが使用中かどうかの判定
        /// </summary>
        /// <param name="fileitem">対象ファイル</param>
        /// <returns>使用中かどうか</returns>
        /// <exception cref="ArgumentException"></exception>
        protected virtual bool IsFileinUse(DmsFileUploadItem fileitem)
        {
            // Opening with FileShare.None throws IOException while another handle is open, which
            // counts as in use; FileNotFoundException and DirectoryNotFoundException derive from
            // IOException, so a missing file also counts as in use, while other exceptions such as
            // denied access propagate.
            FileInfo file = new FileInfo(fileitem.LocalPath);
            FileStream stream = null;
            try
            {
                //ファイルに対するオプション、ファイルにアクセスする方法、他のプロセスが同じファイルにアクセスする方法を指定して、
                //filePathで指定されたパスにあるファイルを開く
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                // The probe handle is closed at once so that the upload can open the file later.
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        /// <summary>
        /// ダウンロードの多重起動確認
        /// </summary>
        /// <param name="recordIds"></param>
        /// <returns></returns>
        public virtual bool getDownloadPcMe(string[] recordIds = null, bool isForCheckIn = false)
        {
            // Posts the machine name, plus recordIds when given, to the upload-check API and
            // rebuilds the lists from the CheckDownloadMine result.
            using (DmsWebRequest req = new DmsWebRequest(form))
            {
                req.WebAPI = WebAPIDefine.FileUploadCheck;
                req.ProcId = ProcDefine.CHECK;
                req.ProcName = DmsLanguage.GetText(LabelId.check);
                req.SetParams(Request.MachineName, Environment.MachineName);
                if (recordIds != null)
                {
                    req.SetParams("RecordIds", recordIds);
                }

                // The lists are cleared before the post, so a failed check also leaves them empty.
                ClearBaseList();
                //ダウンロード中のファイルがあるかどうかを確認
                Task<bool> res = req.DoPostAsync(true, "");

                if (res.Result)
                {
                    // Message ids rejected by DmsMessage.IsCanContinu stop with false; an accepted
                    // non-blank id returns true with empty lists.
                    if (!DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        return false;
                    }
                    else if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        List<Files.DmsRecordFile> list = req.DeserializeObject<List<Files.DmsRecordFile>>("CheckDownloadMine");
                        // Without recordIds, every returned record becomes a target regardless of
                        // its MessageId; with them, only records whose RECORD_ID is in the array
                        // are sorted by SetItemToList, and the rest are dropped.
                        if (recordIds == null)
                        {
                            foreach (var item in list)
                            {
                                this.Add(item);
                            }
                        }
                        else
                        {
                            foreach (var item in list)
                            {
                                if (Array.Exists<string>(recordIds, x => x == item.RECORD_ID))
                                {
                                    SetItemToList(item, isForCheckIn);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A failed post also returns false.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 各種基礎的なリストを初期化
        /// </summary>
        protected virtual void ClearBaseList()
        {
            this.targetlist.Clear();
            this.errlist.Clear();
            this.exclusionList.Clear();
            this.checkinlist.Clear();
        }

        /// <summary>
        /// アップロード対象への格納先
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isForCheckIn"></param>
        protected virtual void SetItemToList(Files.DmsRecordFile item, bool isForCheckIn)
        {
            // A blank MessageId makes a record a target, and during check-in E0086 does too; any
            // other message sends the record to exclusionList.
            if (string.IsNullOrWhiteSpace(item.MessageId))
            {
                this.Add(item);
            }
            else if (isForCheckIn && "E0086".Equals(item.MessageId))
            {
                this.Add(item);
            }
            else
            {
                this.AddExclusion(item);
            }
        }
    }
}
