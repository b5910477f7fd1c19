/*
 * Checks one file path before it is registered, showing a DMSMessageBox message and returning
 * false at the first rule it breaks. The checks run in a fixed order: the file exists, is not
 * empty and is not a directory; its size fits the HTTP client's transfer limit in megabytes; the
 * extension is 1 to 20 bytes; the name without extension is at most 256 bytes; and, for uploads
 * only, the file can be opened exclusively. IsFileInUse does that exclusive-open test, and only
 * the first failure is reported.
 */
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Utility;
using System.IO;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// <see cref="DmsFileCheck"/>
    /// <para>ファイルチェック</para>
    /// </summary>
    public class DmsFileCheck
    {
        /// <summary>
        /// DmsFileCheck
        /// </summary>
        public DmsFileCheck()
        {
        }

        /// <summary>
        /// 指定したファイルが登録可能かチェックします。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="info">ファイル情報</param>
        /// <param name="isUpload">アップロード作業か（ファイル登録画面はアップロードしない、図面登録時は入れ込みで処理させ作業中を判断）</param>
        public static bool CheckFile(string filePath, out FileInfo info, bool isUpload = false)
        {
            // The out parameter is set before any check, so callers get a FileInfo even when false
            // is returned.
            info = new FileInfo(filePath);

            // ファイル存在確認
            var isDir = Directory.Exists(filePath);

            // Missing and zero-length files share one message, and a path naming a directory is
            // caught here too.
            if ((!info.Exists || info.Length == 0) || isDir)
            {
                DMSMessageBox.ShowMessage("E0099", filePath);
                return false;
            }
            // ファイルサイズ確認
            else if (info.Length > (DmsHttpClient.GetInstance().FileTransSize * 1024L * 1024L))
            {
                // The size shown is rounded up to whole megabytes, so a file just over the limit
                // is reported as over it.
                DMSMessageBox.ShowMessage("E0100", ((info.Length + 1048575) / 1048576).ToString(), DmsHttpClient.GetInstance().FileTransSize.ToString());
                // With FileTransSize 10 the limit is 10 * 1024 * 1024 = 10,485,760 bytes, and the
                // L suffix keeps the product in long. A file of 10,485,761 bytes fails and is
                // shown as (10,485,761 + 1,048,575) / 1,048,576 = 11.
                return false;
            }

            // 選択したファイルの拡張子切り出し
            var extension = info.Extension;
            // バイト数取得(バイト単位じゃないと、全角文字数をカウントしてしまうため)
            var extensionLength = StringUtility.GetByteCount(extension);

            // FileInfo.Extension includes the leading dot, so the dot counts toward the 20-byte
            // limit. A name with no extension yields an empty string and a count of 0.
            if (extensionLength == 0)
            {
                // 拡張子が取得できない場合
                DMSMessageBox.ShowMessage("E0105");
                return false;
            }
            else if (extensionLength > 20)
            {
                // 拡張子文字数チェック（拡張子最大文字数：20）
                DMSMessageBox.ShowMessage("E0075", info.Name);
                return false;
            }

            // ファイル名文字数チェック（ファイル名最大文字数：256）
            var fileNameLength = StringUtility.GetByteCount(Path.GetFileNameWithoutExtension(info.FullName));
            // Only the name without its extension is measured, so the extension's bytes never
            // count against the 256 limit. The message gets the label text, the limit and the
            // actual byte count.
            if (fileNameLength > 256)
            {
                DMSMessageBox.ShowMessage("E0004", DmsLanguage.GetText(LabelId.fileName), 256.ToString(), fileNameLength.ToString());
                return false;
            }

            // アップロードであれば作業中確認
            if (isUpload)
            {
                // Only uploads check for exclusive access, so a file another program holds open is
                // refused only on this path.
                if (IsFileInUse(info))
                {
                    DMSMessageBox.ShowMessage("E0094", DmsLanguage.GetText(LabelId.upload), info.FullName);
                    return false;
                }
            }

            // Reaching here means every check passed and no message was shown.
            return true;
        }

        /// <summary>
        /// ファイルアクセス可否チェック。コピー先へのファイル上書き時、ファイルにアクセス可能か確認するために使用
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool IsFileInUse(FileInfo file)
        {
            // Opening with FileShare.None fails with IOException while any other handle is open on
            // the file. FileNotFoundException derives from IOException, so a missing file also
            // returns true. Other exception types, such as UnauthorizedAccessException, are not
            // caught and reach the caller.
            FileStream stream = null;

            try
            {
                //読込/書込を許可しないでファイルを開く
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //ファイルが使用中
                return true;
            }
            finally
            {
                // The stream is closed at once; the method only tests access and keeps no handle.
                if (stream != null)
                    stream.Close();
            }

            //ファイルは使用されていない
            return false;
        }
    }
}
