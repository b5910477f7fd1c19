/*
 * Represents one document file of a record and moves it between the server and local folders under
 * SystemVariable.PrivateDataFileFolder. The parameterized constructors fill the identifying fields
 * from a DmsNode, a DataRow or plain values and then call SetHiddenPath, which derives the shared
 * work folder, the per-user edit folder and the PDF folder that the transfer, open, upload and
 * delete methods read. Each server call builds a DmsWebRequest from the file's identifiers, blocks
 * on its Task through Result, and copies any server message id and arguments into ResMessageId and
 * ResMessageArgs for the caller. Only SetHiddenPath recomputes the path fields, so after changing
 * FILE_ID, FILE_NAME, DOC_KIND_KBN, RECORD_ID or KAITEI_NO it must be called again.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json.Linq;
using Velmeren.Common.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// Carries the identifiers of one file plus its derived local paths; later results of server
    /// calls are kept on the instance in ResMessageId, ResMessageArgs, ErrorFiles and SuccessFiles,
    /// so one instance reports only its latest call.
    /// </summary>
    public class DmsRecordFile
    {
        private string _fileName;
        /// <summary>
        /// Never returns null: an unset or null backing field reads as an empty string, so
        /// FileNameSecure and the path building can use it without null checks.
        /// </summary>
        public string FILE_NAME
        {
            get
            {
                return _fileName ?? string.Empty;
            }
            set
            {
                _fileName = value;
            }
        }
        public string RECORD_NAME { set; get; }
        public string DragFilePath { get; set; }
        public long FileSize { get; set; }
        public string DOC_KIND_KBN { set; get; }
        public string FILE_ID { set; get; }
        public string RECORD_ID { get; set; }
        /// <summary>
        /// Nullable so a missing value can be told apart from zero; SetHiddenPath turns null into 0
        /// before it builds the PDF folder name.
        /// </summary>
        public int? KAITEI_NO { set; get; }
        /// <summary>
        /// Stays null when the source row or string has a blank value, because the DataRow and
        /// string constructors only parse a non-blank value.
        /// </summary>
        public int? OI_NO { set; get; }
        public string CO_USER_ID { set; get; }
        public string DOWNLOAD_PC { set; get; }
        public string MAIN_FILE_FLG { set; get; }
        public DateTime? FILE_MAKE_TIME { set; get; }
        public DateTime? FILE_UPD_TIME { set; get; }

        public string Hidden_FilePath { set; get; }
        public string Hidden_EditFilePath { set; get; }
        public string Hidden_PdfPath { set; get; }
        public string Hidden_FileName { set; get; }
        public string Hidden_PdfFileName { set; get; }
        public string MessageId { get; set; }
        /// <summary>
        /// Read-only alias of DOWNLOAD_PC that IsLastDLEmpty and IsLastDLLocal compare against.
        /// </summary>
        public string MachineName { get => DOWNLOAD_PC; }

        /// <summary>
        /// Replaces each of the characters \ / : * ? " &lt; &gt; | with an underscore so the name
        /// can be used as a Windows file name; for example "A/B:C" becomes "A_B_C", and a name with
        /// none of them is returned unchanged.
        /// </summary>
        public string FileNameSecure
        {
            get
            {
                return Regex.IsMatch(FILE_NAME, @"[\\/:*?""<>|]") ? Regex.Replace(FILE_NAME, @"[\\/:*?""<>|]", "_") : FILE_NAME;
            }
        }

        /**
         * <summary>
         * 図面ファイルクラスのコンストラクタ
         * </summary>
         */
        public DmsRecordFile()
        {
            // Sets every identifier and path to an empty string but does not call SetHiddenPath,
            // so the hidden paths stay empty until a caller sets the fields and calls it.
            this.FILE_ID = "";
            this.FILE_NAME = "";
            this.RECORD_NAME = "";
            this.DOC_KIND_KBN = "";
            this.DragFilePath = "";
            this.RECORD_ID = "";
            this.KAITEI_NO = 0;
            this.OI_NO = 0;

            this.Hidden_FileName = "";
            this.Hidden_FilePath = "";
            this.Hidden_EditFilePath = "";
            this.Hidden_PdfFileName = "";
            this.Hidden_PdfPath = "";
        }

        /**
         * <summary>
         * DmsNodeからDmsRecordFileをしたい場合
         * </summary>
         */
        public DmsRecordFile(DmsNode node)
        {
            this.FILE_ID = node.FILE_ID;
            // FILE_NAME and RECORD_NAME both come from the node's FOLDER_NAME, and KAITEI_NO is
            // fixed to 0 rather than read from the node.
            this.FILE_NAME = node.FOLDER_NAME;
            this.RECORD_NAME = node.FOLDER_NAME;
            this.DOC_KIND_KBN = node.DOC_KIND_KBN;
            this.RECORD_ID = node.RECORD_ID;
            this.KAITEI_NO = 0;
            this.OI_NO = node.OI_NO;
            this.DragFilePath = "";
            // Runs last so the paths are built from the fields assigned above; it also creates the
            // PDF folder on disk.
            SetHiddenPath();

        }

        public DmsRecordFile(DataRow row)
        {
            // Column names come from the TBW_FILE and TBW_RECORD enums, so the row must contain
            // each of these columns or the indexer throws.
            this.FILE_ID = row[TBW_FILE.FILE_ID.ToString()].ToString();
            this.FILE_NAME = row[TBW_FILE.FILE_NAME.ToString()].ToString();
            this.RECORD_NAME = row[TBW_RECORD.RECORD_NAME.ToString()].ToString();
            this.RECORD_ID = row[TBW_FILE.RECORD_ID.ToString()].ToString();
            // int.Parse throws on a blank or non-numeric KAITEI_NO, unlike OI_NO below, which is
            // skipped when blank.
            this.KAITEI_NO = int.Parse(row[TBW_RECORD.KAITEI_NO.ToString()].ToString());
            this.DOC_KIND_KBN = row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();

            if (!string.IsNullOrWhiteSpace(row[TBW_FILE.OI_NO.ToString()].ToString()))
            {
                this.OI_NO = int.Parse(row[TBW_FILE.OI_NO.ToString()].ToString());
            }

            // MAIN_FILE_FLG is optional in the row; when the column exists any value other than
            // "1" (including DBNull) becomes "0", and when it is missing the property stays null.
            if (row.Table.Columns.Contains("MAIN_FILE_FLG"))
            {
                this.MAIN_FILE_FLG = ("1".Equals(row["MAIN_FILE_FLG"]?.ToString())) ? "1" : "0";
            }
            this.DragFilePath = "";
            SetHiddenPath();

        }

        /// <summary>
        /// Builds the record from plain values; oiNo is parsed only when non-blank and throws on
        /// non-numeric text.
        /// </summary>
        public DmsRecordFile(string fileId, string fileName, string recordName, string recordId, int kaiteiNo, string docKindKbn, string oiNo)
        {
            this.FILE_ID = fileId;
            this.FILE_NAME = fileName;
            this.RECORD_NAME = recordName;
            this.RECORD_ID = recordId;
            this.KAITEI_NO = kaiteiNo;
            this.DOC_KIND_KBN = docKindKbn;
            if (!string.IsNullOrWhiteSpace(oiNo))
            {
                this.OI_NO = int.Parse(oiNo);
            }
            this.DragFilePath = "";
            SetHiddenPath();

        }

        /**
         * <summary>
         * ファイルのパスを設定するメソッド
         * </summary>
         */
        public void SetHiddenPath(bool isUseOnPreview = false)
        {
            if (Hidden_FilePath == null) Hidden_FilePath = "";
            if (Hidden_FileName == null) Hidden_FileName = "";
            if (Hidden_PdfPath == null) Hidden_PdfPath = "";
            if (Hidden_PdfFileName == null) Hidden_PdfFileName = "";

            // Null identifiers are replaced so Path.Combine and the string concatenations below
            // never receive null.
            RECORD_ID = RECORD_ID ?? string.Empty;
            KAITEI_NO = KAITEI_NO ?? 0;
            FILE_NAME = FILE_NAME ?? string.Empty;
            FILE_ID = FILE_ID ?? string.Empty;
            DOC_KIND_KBN = DOC_KIND_KBN ?? string.Empty;

            // The work folder is shared by all users and keyed by FILE_ID; Open with isReadOnly,
            // Upload and the save-as fallbacks use it.
            this.Hidden_FilePath = System.IO.Path.Combine(SystemVariable.PrivateDataFileFolder, "work", FILE_ID);
            // The edit folder adds the current user's id, so two users' edit copies of the same
            // FILE_ID live in separate folders.
            this.Hidden_EditFilePath = System.IO.Path.Combine(SystemVariable.PrivateDataFileFolder, UserInfo.GetInstance().UserId, FILE_ID);

            // DOC_KIND_KBN is appended directly to the sanitized name with no separator inserted.
            this.Hidden_FileName = this.FileNameSecure + this.DOC_KIND_KBN;

            this.Hidden_PdfPath = System.IO.Path.Combine(SystemVariable.PrivateDataFileFolder, "work");
            // One PDF folder per record revision, named RECORD_ID, underscore, KAITEI_NO; for
            // example RECORD_ID "R1" with KAITEI_NO 2 gives work\R1_2.
            this.Hidden_PdfPath = System.IO.Path.Combine(this.Hidden_PdfPath, this.RECORD_ID + "_" + KAITEI_NO);
            // The PDF folder is created here, so even constructing an instance creates a folder on
            // disk.
            if (!Directory.Exists(this.Hidden_PdfPath))
            {
                Directory.CreateDirectory(this.Hidden_PdfPath);
            }
            // With isUseOnPreview the name is fixed by revision, "R1_2.pdf" in the example above;
            // otherwise it follows the sanitized file name, and DownloadPdf may later replace it
            // with the name actually saved.
            this.Hidden_PdfFileName = (isUseOnPreview) ? $"{RECORD_ID}_{KAITEI_NO}.pdf" : FileNameSecure + ".pdf";
        }



        /**
         * <summary>
         * 画面で選択したドキュメントのダウンロード
         * </summary>
         */
        public bool DowonloadSaveTo(DmsBaseForm form, bool isMessageBox = true, bool isCheckSecurity = false)
        {
            // Holds the result; it ends false when the request leaves a message id and true
            // otherwise, whatever DoDownload reported.
            bool IsInvoked = false;

            //存在チェック
            if (string.IsNullOrWhiteSpace(this.FILE_ID))
            {
                // With isMessageBox false the error is only stored in ResMessageId for the caller
                // to show.
                if (isMessageBox) DMSMessageBox.ShowMessage("E0086");
                else ResMessageId = "E0086";

                return false;
            }

            string FilePath = this.Hidden_FilePath + Path.DirectorySeparatorChar + Hidden_FileName;

            VelmerenLogger.Info("Download To " + FilePath);

            if (!Directory.Exists(this.Hidden_FilePath))
            {
                Directory.CreateDirectory(this.Hidden_FilePath);
            }

            // Clears the read-only attribute that Open sets on work-folder files opened read-only,
            // so the download can overwrite the previous copy.
            if (File.Exists(FilePath))
            {
                FileAttributes Attr = File.GetAttributes(FilePath);
                File.SetAttributes(FilePath, Attr & ~FileAttributes.ReadOnly);
            }

            //ファイルチェック
            if (IsFileinUse())
            {
                object[] args = new string[] { DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.download), String.Join(", ", this.Hidden_FileName) };
                DMSMessageBox.ShowMessage("E0094", args);
                return false;
            }

            using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
            {
                dmsWR.WebAPI = WebAPIDefine.DownloadRealFile;

                dmsWR.SetParams("FILE_ID", this.FILE_ID);
                dmsWR.SetParams("DOC_KIND_KBN", this.DOC_KIND_KBN);
                dmsWR.SetParams("IS_SAVEAS", "0");
                dmsWR.SetParams("RECORD_ID", this.RECORD_ID);
                dmsWR.SetParams("KAITEI_NO", this.KAITEI_NO);
                // The local machine name is sent with the request; CheckDowmloadPC compares
                // against the server's record of the downloading machine.
                dmsWR.SetParams(Request.MachineName, Environment.MachineName);
                dmsWR.SetParams("IS_EDIT", "0");
                if (isCheckSecurity)
                {
                    dmsWR.ProcName = DmsLanguage.GetText(LabelId.download);
                    dmsWR.SetParams("CheckSecurityFlg", "1");
                }

                // The Task is awaited synchronously through Result, so the calling UI thread
                // blocks until the download ends.
                Task<Boolean> Result = dmsWR.DoDownload(this.Hidden_FilePath, this.Hidden_FileName, isMessageBox, false);
                if (Result.Result)
                {
                    IsInvoked = true;
                    // A successful transfer that still carries a server message is reported as
                    // false, with the message copied for the caller.
                    if (!string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        this.ResMessageId = dmsWR.ResMessageId;
                        this.ResMessageArgs = dmsWR.ResMessageArgs;
                        IsInvoked = false;
                    }

                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        this.ResMessageId = dmsWR.ResMessageId;
                        this.ResMessageArgs = dmsWR.ResMessageArgs;
                        IsInvoked = false;
                    }
                    else
                    {
                        // A failed DoDownload that leaves no message id is still reported as true.
                        IsInvoked = true;
                    }
                }


            }
            return IsInvoked;
        }

        /**
         * <summary>
         * 図面の編集保存
         * </summary>
         */
        public bool DowonloadEditFile(DmsBaseForm form, bool isMessageBox = true, bool isCheckSecurity = false)
        {
            bool IsInvoked = false;

            //存在チェック
            if (string.IsNullOrWhiteSpace(this.FILE_ID))
            {
                if (isMessageBox) DMSMessageBox.ShowMessage("E0086"); else ResMessageId = "E0086";

                return false;
            }

            string FilePath = this.Hidden_EditFilePath + Path.DirectorySeparatorChar + Hidden_FileName;

            VelmerenLogger.Info("Download To " + FilePath);

            if (!Directory.Exists(this.Hidden_EditFilePath))
            {
                Directory.CreateDirectory(this.Hidden_EditFilePath);
            }

            //ファイルチェック
            if (IsFileinUse(FilePath))
            {
                object[] args = new string[] { DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.download), String.Join(", ", this.Hidden_FileName) };
                DMSMessageBox.ShowMessage("E0094", args);
                return false;
            }

            using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
            {
                dmsWR.WebAPI = WebAPIDefine.DownloadRealFile;

                dmsWR.SetParams("FILE_ID", this.FILE_ID);
                dmsWR.SetParams("DOC_KIND_KBN", this.DOC_KIND_KBN);
                dmsWR.SetParams("IS_SAVEAS", "0");
                dmsWR.SetParams("RECORD_ID", this.RECORD_ID);
                dmsWR.SetParams("KAITEI_NO", this.KAITEI_NO);
                dmsWR.SetParams(Request.MachineName, Environment.MachineName);
                dmsWR.SetParams("IS_EDIT", "1");
                if (isCheckSecurity)
                {
                    dmsWR.ProcName = DmsLanguage.GetText(LabelId.download);
                    dmsWR.SetParams("CheckSecurityFlg", "1");
                }

                Task<Boolean> Result = dmsWR.DoDownload(this.Hidden_EditFilePath, this.Hidden_FileName, isMessageBox, false);
                // Returns true whenever no message id comes back, on both the success and the
                // failure branch, and false whenever one does.
                if (Result.Result)
                {
                    if (!string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        this.ResMessageId = dmsWR.ResMessageId;
                        this.ResMessageArgs = dmsWR.ResMessageArgs;
                        IsInvoked = false;

                    }
                    else
                    {
                        IsInvoked = true;

                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        this.ResMessageId = dmsWR.ResMessageId;
                        this.ResMessageArgs = dmsWR.ResMessageArgs;
                        IsInvoked = false;
                    }
                    else
                    {
                        IsInvoked = true;
                    }
                }

            }
            return IsInvoked;
        }

        /// <summary>
        /// Tells whether the local copy exists: isReadOnly picks the work folder, otherwise the
        /// edit folder.
        /// </summary>
        public bool HiddenFileExists(bool isReadOnly = false)
        {
            bool res = false;
            string FilePath = this.Hidden_FilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;
            // The default (isReadOnly false) checks the edit folder; true checks the work folder,
            // which the save-as fallbacks copy from.
            if (!isReadOnly)
            {
                FilePath = this.Hidden_EditFilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;
            }
            else
            {
                FilePath = this.Hidden_FilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;
            }

            if (File.Exists(FilePath))
            {
                res = true;
            }


            return res;
        }
        /**
         * <summary>
         * DMSサーバーからPDF変換ファイルをダウンロード
         * </summary>
         * <returns>正常ダウンロード：true 異常：false</returns>
         */
        public bool DownloadPdf(DmsBaseForm form, bool isMessageBox = true, bool isCheckSecurity = false, bool isUseOnPreview = false)
        {
            bool IsInvoked = false;

            // 実際のパスとファイル名生成
            SetHiddenPath(isUseOnPreview);

            String DownloadFilePath = this.Hidden_PdfPath + Path.DirectorySeparatorChar + Hidden_PdfFileName;

            // A PDF locked by a viewer is treated as already present: the method returns true with
            // no download and keeps the current name.
            if (IsFileinUse(DownloadFilePath)) return true;

            try
            {
                // Removes a stale copy so DoDownload writes a fresh file; a failed delete is
                // ignored and the download still proceeds.
                if (File.Exists(DownloadFilePath)) File.Delete(DownloadFilePath);
            }
            catch (Exception ex)
            {
            }

            // The server may deliver a TIFF instead of a PDF, so the same base name with .tif is
            // checked; for example "R1_2.pdf" gives "R1_2.tif".
            String TifDownloadFileName = Path.GetFileNameWithoutExtension(Hidden_PdfFileName) + ".tif";
            String TifDownloadFilePath = this.Hidden_PdfPath + Path.DirectorySeparatorChar + TifDownloadFileName;

            // If the TIFF is in use, the name is switched to it and true is returned, so callers
            // open the TIFF already on screen.
            if (IsFileinUse(TifDownloadFilePath))
            {
                Hidden_PdfFileName = TifDownloadFileName;
                return true;
            }

            try
            {
                if (File.Exists(TifDownloadFilePath)) File.Delete(TifDownloadFilePath);
            }
            catch (Exception ex)
            {
            }

            using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
            {
                dmsWR.WebAPI = CustomWebAPI.DownloadPdf;

                dmsWR.SetParams("RECORD_ID", this.RECORD_ID);
                dmsWR.SetParams("KAITEI_NO", this.KAITEI_NO.ToString());
                // RECORD_NAME is filled from FILE_NAME, not from the RECORD_NAME property.
                dmsWR.SetParams("RECORD_NAME", this.FILE_NAME);
                dmsWR.SetParams(Request.MachineName, Environment.MachineName);
                if (isCheckSecurity)
                {
                    dmsWR.ProcName = DmsLanguage.GetText(LabelId.disp);
                    dmsWR.SetParams("CheckSecurityFlg", "1");
                }
                // Outside preview no name is passed, so the file keeps the name the server gives
                // it.
                String reqFilePath = isUseOnPreview ? this.Hidden_PdfFileName : null;
                Task<Boolean> Result = dmsWR.DoDownload(this.Hidden_PdfPath, reqFilePath, isMessageBox, true);
                if (Result.Result)
                {

                    // DownloadFileName is the name the file was saved under, given or the server's,
                    // percent-encoded. Hidden_PdfFileName holds the unescaped name, so later opens
                    // use the name actually written to disk.
                    Hidden_PdfFileName = Uri.UnescapeDataString(dmsWR.DownloadFileName);

                    IsInvoked = true;
                }
                else
                {
                    // Only the failure branch copies message info; a success with a message id
                    // still returns true.
                    this.ResMessageId = dmsWR.ResMessageId;
                    this.ResMessageArgs = dmsWR.ResMessageArgs;

                }

            }
            return IsInvoked;
        }

        /**
         * <summary>
         * 図面ファイルのダウンロードを行う（名前を付けて保存
         * </summary>
         */
        public void DownloadSaveAs(DmsBaseForm form, bool isCheckSecurity = false)
        {
            // Without a FILE_ID the error box appears before the dialog opens.
            if (string.IsNullOrWhiteSpace(this.FILE_ID))
            {
                DrawingManagementCommon.FormControl.DMSMessageBox.ShowMessage("E0086");
                return;
            }

            // SaveFileDialogクラスのインスタンスを作成
            SaveFileDialog sfd = new SaveFileDialog();

            // ファイル名
            sfd.FileName = this.FileNameSecure + this.DOC_KIND_KBN;

            // ダイアログを表示する
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // ここでダウンロード
                using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
                {
                    dmsWR.WebAPI = WebAPIDefine.DownloadRealFile;

                    dmsWR.SetParams("FILE_ID", this.FILE_ID);
                    dmsWR.SetParams("DOC_KIND_KBN", this.DOC_KIND_KBN);
                    // IS_SAVEAS "1" marks this as a save-as download, unlike the "0" sent by the
                    // work and edit downloads.
                    dmsWR.SetParams("IS_SAVEAS", "1");
                    dmsWR.SetParams("RECORD_ID", this.RECORD_ID);
                    dmsWR.SetParams("KAITEI_NO", this.KAITEI_NO);
                    dmsWR.SetParams(Request.MachineName, Environment.MachineName);
                    dmsWR.SetParams("IS_EDIT", "0");
                    if (isCheckSecurity)
                    {
                        dmsWR.ProcName = DmsLanguage.GetText(LabelId.download);
                        dmsWR.SetParams("CheckSecurityFlg", "1");
                    }

                    Task<Boolean> Result = dmsWR.DoDownload(Path.GetDirectoryName(sfd.FileName), Path.GetFileName(sfd.FileName), true, false);
                    if (Result.Result)
                    {
                        // I0001 is shown only when the server returned no message id; otherwise
                        // the message already went through DoDownload with message boxes on.
                        if (string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage("I0001", new string[] { DmsLanguage.GetText(LabelId.saveAs) });
                        }


                    }
                    else
                    {
                        // When the request fails without a server message, an existing work-folder
                        // copy is copied to the chosen path instead.
                        if (string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                        {
                            if (HiddenFileExists(true))
                            {
                                string wkFile = this.Hidden_FilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;
                                File.Copy(wkFile, sfd.FileName);
                                DMSMessageBox.ShowMessage("I0001", new string[] { DmsLanguage.GetText(LabelId.saveAs) });
                            }
                        }


                    }


                }

            }

        }

        /// <summary>
        /// 渡されたフォルダにファイルをダウンロードする
        /// </summary>
        public bool DownloadSaveAt(DmsBaseForm form, string folderPath, bool isMessageBox = false, bool isCheckSecurity = false)
        {
            bool IsDownload = false;
            if (string.IsNullOrWhiteSpace(this.FILE_ID))
            {
                if (isMessageBox) DMSMessageBox.ShowMessage("E0086"); else
                {
                    ResMessageId = "E0086";
                }
                return IsDownload;
            }

            // The target name is Hidden_FileName, so SetHiddenPath must have run for the name to
            // be set.
            string FilePath = folderPath + Path.DirectorySeparatorChar + Hidden_FileName;

            VelmerenLogger.Info("Download To " + FilePath);

            //ファイルチェック
            if (IsFileinUse(FilePath))
            {
                // The in-use error is stored first and then shown through MessageId, which
                // ResMessageId writes, so the box shows E0094.
                ResMessageId = "E0094";
                ResMessageArgs = new string[] { DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.download), String.Join(", ", this.Hidden_FileName) };
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(this.MessageId, ResMessageArgs);
                }
                return IsDownload;
            }

            using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
            {
                dmsWR.WebAPI = WebAPIDefine.DownloadRealFile;

                dmsWR.SetParams("FILE_ID", this.FILE_ID);
                dmsWR.SetParams("DOC_KIND_KBN", this.DOC_KIND_KBN);
                dmsWR.SetParams("IS_SAVEAS", "1");
                dmsWR.SetParams("RECORD_ID", this.RECORD_ID);
                dmsWR.SetParams("KAITEI_NO", this.KAITEI_NO);
                dmsWR.SetParams(Request.MachineName, Environment.MachineName);
                dmsWR.SetParams("IS_EDIT", "0");
                if (isCheckSecurity)
                {
                    dmsWR.ProcName = DmsLanguage.GetText(LabelId.download);
                    dmsWR.SetParams("CheckSecurityFlg", "1");
                }

                Task<Boolean> Result = dmsWR.DoDownload(folderPath, this.Hidden_FileName, isMessageBox, false);
                // True is returned only for a transfer that succeeded with no message id.
                if (Result.Result)
                {
                    if (string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        IsDownload = true;
                    }
                    else
                    {
                        ResMessageId = dmsWR.ResMessageId;
                        ResMessageArgs = dmsWR.ResMessageArgs;
                    }

                }
                else
                {
                    if (string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        // The fallback copies the work-folder file into the target folder, but
                        // IsDownload stays false, so the return reports only a direct download.
                        if (HiddenFileExists(true))
                        {
                            string wkFile = this.Hidden_FilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;
                            File.Copy(wkFile, FilePath);
                        }
                    }
                    else
                    {
                        ResMessageId = dmsWR.ResMessageId;
                        ResMessageArgs = dmsWR.ResMessageArgs;
                    }

                }

            }
            return IsDownload;
        }

        /**
         * <summary>
         * 図面ファイルを開く
         * </summary>
         */
        public void Open(bool isReadOnly = false, bool isSetUpdateTime = false)
        {
            // The guard tests Hidden_FilePath even when the edit folder will be used, so an
            // instance whose paths were never built does nothing.
            if (!string.IsNullOrWhiteSpace(this.Hidden_FilePath) && !string.IsNullOrWhiteSpace(this.Hidden_FileName))
            {
                string FilePath = (isReadOnly) ? this.Hidden_FilePath : this.Hidden_EditFilePath;
                FilePath = FilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;

                VelmerenLogger.Debug("Open " + FilePath);

                // A missing file shows E0099 with the full path and opens nothing.
                if (!File.Exists(FilePath))
                {
                    string[] args = { FilePath };
                    DMSMessageBox.ShowMessage("E0099", args);
                    return;
                }
                //レポジトリから取ってきたデータの作成・更新の時間と見る
                if (isSetUpdateTime)
                {
                    // Copies the server's creation and update times onto the local file before it
                    // is opened.
                    SetFileUpdateTime(FilePath);
                }

                if (isReadOnly)
                {
                    FileAttributes Attr = File.GetAttributes(FilePath);
                    File.SetAttributes(FilePath, Attr | FileAttributes.ReadOnly);
                }

                // Process.Start with a file path hands the file to the program registered for its
                // type.
                Process.Start(FilePath);
            }

        }

        /**
         * <summary>
         * ファイルをサーバーにアップロードする
         * </summary>
         */
        public virtual bool Upload(DmsBaseForm form, bool isMessageBox = true)
        {
            bool IsInvoked = false;

            String UpFilePath = this.Hidden_FilePath + Path.DirectorySeparatorChar + Hidden_FileName;

            VelmerenLogger.Debug("Upload From " + UpFilePath);

            // A missing work-folder file always shows E0063, whatever isMessageBox says.
            if (!File.Exists(UpFilePath))
            {
                DMSMessageBox.ShowMessage("E0063");
                IsInvoked = false;
            }
            else
            {

                using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
                {
                    dmsWR.WebAPI = DrawingManagementCommon.Const.CustomWebAPI.FileUpload;

                    dmsWR.SetParams("FILE_ID", this.FILE_ID);
                    dmsWR.SetParams("DOC_KIND_KBN", this.DOC_KIND_KBN);
                    dmsWR.SetParams("RECORD_ID", this.RECORD_ID);

                    var files = new List<string>();
                    files.Add(UpFilePath);

                    Task<bool> UploadResult = dmsWR.FileuploadAsync(files, true);
                    if (UploadResult.Result)
                    {
                        // The message fields are overwritten even when the server returned none,
                        // which clears any earlier message.
                        this.ResMessageId = dmsWR.ResMessageId;
                        this.ResMessageArgs = dmsWR.ResMessageArgs;
                        if (string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                        {
                            // The server returns per-file results under ErrorFiles and
                            // UploadedFiles, deserialized into lists of this class.
                            ErrorFiles = dmsWR.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                            SuccessFiles = dmsWR.DeserializeObject<List<DmsRecordFile>>("UploadedFiles");

                            // Only the first failed file's message is shown; the local file is
                            // kept so the upload can be retried.
                            if (ErrorFiles.Count > 0)
                            {
                                DMSMessageBox.ShowMessage(ErrorFiles[0].MessageId, ErrorFiles[0].ResMessageArgs);
                            }
                            else
                            {
                                // After a clean upload the work-folder copy is deleted, so a later
                                // Open with isReadOnly needs a fresh download.
                                File.Delete(UpFilePath);
                                IsInvoked = true;
                            }

                        }

                    }
                    else
                    {
                        IsInvoked = false;
                    }

                }

            }

            return IsInvoked;
        }



        /**
         * <summary>
         * Reposファイルの削除
         * </summary>
         */
        public void Delete()
        {
            // Paths are recomputed first so the delete targets the edit folder for the current
            // field values and user.
            this.SetHiddenPath();

            if (!string.IsNullOrWhiteSpace(this.Hidden_EditFilePath) && !string.IsNullOrWhiteSpace(this.Hidden_FileName))
            {
                String FilePath = this.Hidden_EditFilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;

                VelmerenLogger.Info("Delete " + FilePath);

                if (!File.Exists(FilePath))
                {
                    string[] args = { FilePath };
                    DMSMessageBox.ShowMessage("E0099", args);
                    return;
                }

                File.Delete(FilePath);


            }

        }
        /**
         * <summary>
         * バックアップファイルのダウンロード
         * </summary>
         */
        public bool DownloadBackupFile(DmsBaseForm form, bool isMultiple, bool isCheckSecurity, string folderPath = null)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            //ファイル名
            sfd.FileName = this.FileNameSecure + this.DOC_KIND_KBN;
            // If this work-folder copy exists, it is copied and the server is not contacted at
            // all.
            String wkFile = this.Hidden_FilePath + Path.DirectorySeparatorChar + this.Hidden_FileName;

            FileInfo wkFile_fi = new FileInfo(wkFile);

            var flg_isDL = false;
            if (File.Exists(wkFile_fi.FullName))
            {
                flg_isDL = true;
            }
            if (isMultiple)
            {
                if (flg_isDL)
                {
                    // In multiple mode an existing file of the same name in folderPath is
                    // overwritten.
                    wkFile_fi.CopyTo(folderPath + Path.DirectorySeparatorChar + Hidden_FileName, true);
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(this.FILE_ID))
                    {
                        DMSMessageBox.ShowMessage("E0086");
                    }
                    else
                    {
                        var FilePath = folderPath + Path.DirectorySeparatorChar + Hidden_FileName;
                        if (IsFileinUse(FilePath))
                        {
                            ResMessageId = "E0094";
                            ResMessageArgs = new string[] { DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.download), String.Join(", ", this.Hidden_FileName) };
                            DMSMessageBox.ShowMessage(this.MessageId, ResMessageArgs);
                        }
                        else
                        {
                            using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
                            {
                                dmsWR.WebAPI = WebAPIDefine.DownloadRealFile;

                                dmsWR.SetParams("FILE_ID", this.FILE_ID);
                                dmsWR.SetParams("DOC_KIND_KBN", this.DOC_KIND_KBN);
                                dmsWR.SetParams("IS_SAVEAS", "1");
                                dmsWR.SetParams("RECORD_ID", this.RECORD_ID);
                                // Unlike the other download methods, these requests send no
                                // machine name.
                                dmsWR.SetParams("KAITEI_NO", this.KAITEI_NO);
                                if (isCheckSecurity)
                                {
                                    dmsWR.ProcName = DmsLanguage.GetText(LabelId.download);
                                    dmsWR.SetParams("CheckSecurityFlg", "1");
                                }

                                Task<Boolean> Result = dmsWR.DoDownload(folderPath, this.Hidden_FileName, true, false);
                                if (Result.Result)
                                {

                                }

                            }


                        }
                    }

                }

            }
            else
            {

                DialogResult result = sfd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (flg_isDL)
                    {
                        wkFile_fi.CopyTo(sfd.FileName, true);
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(this.FILE_ID))
                        {
                            DMSMessageBox.ShowMessage("E0086");
                        }
                        else
                        {
                            using (DrawingManagementCommon.Trans.DmsWebRequest dmsWR = new DmsWebRequest(form))
                            {
                                dmsWR.WebAPI = WebAPIDefine.DownloadRealFile;

                                dmsWR.SetParams("FILE_ID", this.FILE_ID);
                                dmsWR.SetParams("DOC_KIND_KBN", this.DOC_KIND_KBN);
                                dmsWR.SetParams("IS_SAVEAS", "1");
                                dmsWR.SetParams("RECORD_ID", this.RECORD_ID);
                                dmsWR.SetParams("KAITEI_NO", this.KAITEI_NO);
                                if (isCheckSecurity)
                                {
                                    dmsWR.ProcName = DmsLanguage.GetText(LabelId.download);
                                    dmsWR.SetParams("CheckSecurityFlg", "1");
                                }

                                Task<Boolean> Result = dmsWR.DoDownload(Path.GetDirectoryName(sfd.FileName), Path.GetFileName(sfd.FileName), true, false);
                                if (Result.Result)
                                {

                                }


                            }

                        }
                    }

                }
                else if (result == DialogResult.Cancel)
                {
                    // Only a cancelled dialog returns false; every other path, including a failed
                    // download, returns true.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Alias of MessageId, so setting either one changes both.
        /// </summary>
        public string ResMessageId { get => this.MessageId; set => this.MessageId = value; }
        public string[] ResMessageArgs { get; set; }
        public List<DmsRecordFile> ErrorFiles { get; set; }
        public List<DmsRecordFile> SuccessFiles { get; set; }

        /// <summary>
        /// Reports whether another process holds the file by trying an exclusive read open; the
        /// default path is the work-folder copy, and virtual lets derived types change the test.
        /// </summary>
        protected virtual bool IsFileinUse(string filePath = null)
        {
            var targetPath = filePath ?? Hidden_FilePath + Path.DirectorySeparatorChar + Hidden_FileName;
            FileInfo fi = new FileInfo(targetPath);
            FileStream stream = null;
            try
            {
                // A file that does not exist counts as not in use.
                if (fi.Exists)
                {
                    // FileShare.None makes the open fail with an IOException if any other handle
                    // is open on the file.
                    stream = fi.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                }
            }
            catch (IOException e)
            {
                // Only IOException means in use; other exceptions, such as access denied, pass to
                // the caller.
                return true;
            }
            finally
            {
                if (null != stream)
                    stream.Close();
            }
            return false;
        }

        /// <summary>
        /// ダウンロード端末チェック
        /// </summary>
        /// <returns>true = ダウンロード可能端末 false = ダウンロード不可能端末</returns>
        public bool CheckDowmloadPC(DmsBaseForm form, ref String downloadPC, bool isShowMessage = true)
        {
            bool Result = true;
            downloadPC = string.Empty;
            // フラグ
            bool isError = true;

            using (DmsWebRequest dmsWR = new DmsWebRequest(form))
            {
                dmsWR.WebAPI = WebAPIDefine.DownloadPCAPI;
                dmsWR.ProcName = DmsLanguage.GetText(LabelId.download);
                dmsWR.ProcId = ProcDefine.CHECK;

                dmsWR.SetParams("FILE_ID", this.FILE_ID);
                dmsWR.SetParams(Request.MachineName, Environment.MachineName);

                // An empty or failed reply leaves isError true, which returns false with the
                // server's message id, or C0006 when there is none.
                Task<Boolean> CheckResult = dmsWR.DoPostAsync(isShowMessage, "");
                if (CheckResult.Result)
                {
                    if (string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        String check_flag = dmsWR.ResJson["CHECK_FLAG"].ToString();
                        // Only a CHECK_FLAG of "1" allows the download without asking the user.
                        Result = check_flag.Equals("1");
                        downloadPC = dmsWR.ResJson["DOWNLOAD_PC"].ToString();
                        isError = false;
                    }
                }
                // ステータス
                if (isError == true)
                {
                    if (!string.IsNullOrWhiteSpace(dmsWR.ResMessageId))
                    {
                        this.ResMessageId = dmsWR.ResMessageId;
                        this.ResMessageArgs = dmsWR.ResMessageArgs;

                    }
                    else
                    {
                        this.ResMessageId = "C0006";
                    }
                    return false;
                }
            }

            if (Result == false)
            {
                // The prompt names the file by FILE_NAME, or by FILE_ID when the name is blank,
                // together with the recorded machine.
                String uploadFile = !string.IsNullOrWhiteSpace(FILE_NAME) ? FILE_NAME : FILE_ID;
                string[] args = {uploadFile, downloadPC};
                DialogResult dialog = DMSMessageBox.ShowMessage(MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, "E0126A", args);
                // Answering Yes lets the download go on, so the method then returns true.
                if (dialog == DialogResult.No)
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 作業用ファイルを削除する
        /// </summary>
        public bool DeleteWorkFiles()
        {
            // Errors such as a locked file stop the cleanup partway and leave the result false.
            bool Result = false;
            try
            {
                String PathStr = SystemVariable.PrivateDataFileFolder;
                PathStr = System.IO.Path.Combine(PathStr, "work");


                /* フォルダ削除 */
                string[] Dirs = System.IO.Directory.GetDirectories(PathStr);
                foreach (var D in Dirs)
                {
                    System.IO.Directory.Delete(D, true);
                }

                /* ファイル削除 */
                string[] DelFiles = System.IO.Directory.GetFiles(PathStr);
                foreach (var F in DelFiles)
                {
                    System.IO.File.Delete(F);
                }
                Result = true;
            }
            catch (Exception ex)
            {
            }


            return Result;
        }

        /// <summary>
        /// 処理指示中のドキュメントか
        /// </summary>
        public bool IsUserCheckout()
        {
            // True when the current user's id equals CO_USER_ID.
            return UserInfo.GetInstance().UserId == this.CO_USER_ID;
        }

        /// <summary>
        /// ダウンロード端末がブランクか
        /// </summary>
        public bool IsLastDLEmpty()
        {
            // True when the server recorded no downloading machine, either null or empty.
            return String.IsNullOrEmpty(MachineName);
        }

        /// <summary>
        /// ダウンロード端末がローカルかどうか
        /// </summary>
        public bool IsLastDLLocal()
        {
            // True when DOWNLOAD_PC exactly matches this machine's name; the comparison is
            // case-sensitive.
            return Environment.MachineName == MachineName;
        }

        /// <summary>
        /// 編集保存先ドキュメントフォルダにファイルが存在するか
        /// </summary>
        public bool IsEditFileExists()
        {
            // Same path as Open uses when not read-only.
            return File.Exists(Path.Combine(Hidden_EditFilePath, Hidden_FileName));
        }

        /// <summary>
        /// file更新時間、ファイルの作成・更新時間を設定する
        /// </summary>
        /// <param name="path">ドキュメントファイルパス</param>
        public void SetFileUpdateTime(string path)
        {
            DateTime? fileMakeTime = FILE_MAKE_TIME ?? FILE_UPD_TIME;
            DateTime? fileUpdTime = FILE_UPD_TIME ?? FILE_MAKE_TIME;
            //明細台帳の詳細欄の作成・更新の情報は日付を変換しないでフロントで見てることを注意する
            if (fileMakeTime.HasValue)
            {
                try
                {
                    // The value passed here is a local-zone time, so the local-time setter takes it.
                    File.SetCreationTime(path, ConvertDBTimeToLocalTimeZone(fileMakeTime.Value));
                }
                catch (Exception ex)
                {

                    // A failure is logged and not rethrown, so the file is still opened with its
                    // old timestamps.
                    VelmerenLogger.Fatal("setting makeDate fail", ex);
                }
            }
            if (fileUpdTime.HasValue)
            {
                try
                {
                    File.SetLastWriteTime(path, ConvertDBTimeToLocalTimeZone(fileUpdTime.Value));
                }
                catch (Exception ex)
                {

                    VelmerenLogger.Fatal("setting updateDate fail", ex);
                }
            }


        }
        /// <summary>
        /// Takes nine hours off a stored time, marks the result as UTC and converts it to the
        /// machine's zone; for example 18:00 becomes 09:00 UTC, which is 10:00 on a machine at
        /// UTC+1.
        /// </summary>
        public DateTime ConvertDBTimeToLocalTimeZone(DateTime time)
        {
            TimeZoneInfo zoneID = TimeZoneInfo.Local;
            // SpecifyKind discards the original Kind, so the input's own Kind has no effect on the
            // result.
            var wkTime = DateTime.SpecifyKind(time.AddHours(-9), DateTimeKind.Utc);
            DateTime target = TimeZoneInfo.ConvertTime(wkTime, zoneID);
            return target;
        }

    }

}
